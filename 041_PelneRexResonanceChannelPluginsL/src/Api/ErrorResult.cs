using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    /// <summary>
    /// This object represents the data returned from LiveRamp API in case on error.
    /// </summary>
    public class ErrorResult
    {
        /// <summary>
        /// Starts empty, so a body without an errors key gives an empty list rather than null.
        /// </summary>
        [JsonProperty("errors")]
#pragma warning disable CA1002 // Do not expose generic lists
        public List<ErrorResponse> Errors { get; set; } = new List<ErrorResponse>();
#pragma warning restore CA1002 // Do not expose generic lists
    }
}
