/*
 * Json.NET ISO date converter that writes and parses dates with a given format, defaulting to
 * day/month/year and 24-hour time.
 */
using Newtonsoft.Json.Converters;

namespace Syviza.Notification.Helper
{
    public class DateFormatConverter : IsoDateTimeConverter
    {
        public DateFormatConverter(string format)
        {
            DateTimeFormat = format;
        }
        public DateFormatConverter()
        {
            DateTimeFormat = "dd/MM/yyyy HH:mm:ss";
        }
    }
}
