namespace Syviza.Notification.Interface
{
    /// <summary>
    /// Server addresses and timing settings for the app.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// Production Base address
        /// </summary>
        string BaseAddress { get; }

        /// <summary>
        /// AWS server Base address
        /// </summary>
        string AWSBaseAddress { get; }

        /// <summary>
        /// Reminder intevals
        /// </summary>
        int[] ReminderValue { get; }

        /// <summary>
        /// Get version data
        /// </summary>
        string GetVersionInfo { get; }

        /// <summary>
        /// Order pull interval
        /// </summary>
        int OrderPullInterval { get; }
    }
}
