using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// The event definition the uploaded instances were scheduled under; it keys the send lookup.
    /// </summary>
    public class EventDetailResult
    {
        [JsonProperty("event_definition_id")]
        public string? EventDefinitionId { get; set; }
    }
}
