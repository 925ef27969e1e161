namespace Syviza.Notification.Helper
{
    /// <summary>
    /// Shared UI strings and codes compared against server responses.
    /// </summary>
    public static class Constants
	{
        public const string MessageBoxCaption = "Syviza Notification";

        public const string ErrorMessage = "Some error has occured please contact support team.";
        public const string GateWayTimeOutMessage = "Failed to connect to server,please try after some time.";
        

        public enum FormType
        {
            Order = 0,
            Configure = 1
        }

        /// <summary>
        /// Numeric values are the server's response codes and must stay as given; they are not
        /// sequential.
        /// </summary>
        public enum Response
        {
            /// <summary>
            /// Api call successfull
            /// </summary>
             Success = 0,
            /// <summary>
            /// No records found in provided request
            /// </summary>
             NoRecordFound = 8,
            /// <summary>
            /// Invalid API credentials
            /// </summary>
             Invalid_API_credentials = 11,
            /// <summary>
            /// Request Failed
            /// </summary>
            Faliure = 1104

        }
    }
}
