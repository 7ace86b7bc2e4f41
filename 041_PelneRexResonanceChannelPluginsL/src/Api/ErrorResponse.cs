using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    /// <summary>
    /// One error entry in an error body. Detail is the part collected into exception messages.
    /// </summary>
    public class ErrorResponse
    {
        /// <summary>
        /// The error code for the error that occurred. Provides a numeric (4 character) 
        /// or alphabetic value (AUTH, VAL, RQD, NFND) that aligns to a standard HTTP error.
        /// </summary>
        [JsonProperty("code")]
        public string? Code { get; set; }

        /// <summary>
        /// This provides a description of the error that provides additional clarity 
        ///  on the purpose of the error.
        /// </summary>
        [JsonProperty("detail")]
        public string Detail { get; set; }

        /// <summary>
        /// The attribute associated witht he error being generated if available.
        /// </summary>
        [JsonProperty("attribute")]
        public string? Attribute { get; set; }
    }
}
