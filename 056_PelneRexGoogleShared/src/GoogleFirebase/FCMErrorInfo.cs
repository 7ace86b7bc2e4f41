using Newtonsoft.Json;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    /// <summary>
    /// FCM Error information
    /// </summary>
    public class FcmErrorInfo
    {
        /// <summary>
        /// Error code.
        /// Examples: https://developers.google.com/identity/protocols/oauth2/web-server#exchange-authorization-code
        /// </summary>
        [JsonProperty("code")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Error Message
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Error Status
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Error details
        /// </summary>
        public string ErrorDetails
        {
            // Computed on each read for logging. A null status or message renders as empty text,
            // and ErrorCode is 0 when the reply carried no code.
            get => $"Error Code: {ErrorCode}, Status: {Status}, Message: {Message}";
        }
    }
}
