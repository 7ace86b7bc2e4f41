using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Response of an event upload or of its status URL; the service wraps everything in "body".
    /// </summary>
    public class EventUploadResultsBody
    {
        [JsonProperty("body")]
        public EventUploadResults? EventUploadResults { get; set; }
    }
}
