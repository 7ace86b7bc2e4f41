/*
 * Models the error object Facebook returns for a failed call, mapping its JSON fields by name. It
 * can turn itself into a short display string or fill itself from a raw error message.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Text;
    using Newtonsoft.Json;

    /// <summary>
    /// Error returned by Facebook for a particular call.
    /// </summary>
    public class FacebookError
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("type")]
        public String Type { get; set; }

        [JsonProperty("code")]
        public Int32 Code { get; set; }

        [JsonProperty("error_subcode")]
        public Int32 ErrroSubcode { get; set; }

        [JsonProperty("is_transient")]
        public Boolean IsErrorTransient { get; set; }

        [JsonProperty("error_user_title")]
        public String ErrorTitle { get; set; }

        [JsonProperty("error_user_msg")]
        public String ErrrorMessage { get; set; }

        [JsonProperty("fbtrace_id")]
        public String FacebookTraceId { get; set; }

        /// <summary>
        /// Joins Type and Message as 'Type: Message'; for example, OAuthException and Invalid token
        /// give 'OAuthException: Invalid token'. An empty Type yields ': Message', and both empty
        /// yield an empty string.
        /// </summary>
        public String GetDisplayError()
        {
            var builder = new StringBuilder(128);
            if (!String.IsNullOrEmpty(this.Type))
            {
                builder.Append(this.Type);
            }

            if (!String.IsNullOrEmpty(this.Message))
            {
                builder.Append(": ").Append(this.Message);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Parses through FacebookHelper.GetFacebookError and copies only Message and Type. On a
        /// null result it returns false and leaves this object unchanged.
        /// </summary>
        public Boolean ParseError(String errorMessage)
        {
            var error = FacebookHelper.GetFacebookError(errorMessage);
            if (error == null)
            {
                return false;
            }

            this.Message = error.Message;
            this.Type = error.Type;
            return true;
        }
    }
}
