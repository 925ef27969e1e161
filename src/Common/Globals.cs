namespace Syviza.Notification.Common
{
    /// <summary>
    /// Publisher and product names of the ClickOnce deployment. The assembly's company and
    /// description attributes (Syviza.Notification.csproj) carry the same values.
    /// </summary>
    public static class Globals
    {
        public const string PublisherName = "Syviza";
        public const string ProductName = "Syviza Notification";
    }
}
