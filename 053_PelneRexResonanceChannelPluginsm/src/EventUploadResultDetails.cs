using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Details of an event upload result.
    /// </summary>
    public class EventUploadResultDetails
    {
        [JsonProperty("event")]
        public EventDetailResult? EventDetailResult { get; set; }
    }
}
