using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Result of an event upload. An asynchronous upload first answers with a status URL; the status
    /// then reports "pending" until every event instance is processed. Counts come back as strings.
    /// </summary>
    public class EventUploadResult
    {
        [JsonProperty("status")]
        public string? Status { get; set; }

        [JsonProperty("message")]
        public string? Message { get; set; }

        [JsonProperty("url")]
        public string? Url { get; set; }

        [JsonProperty("scheduled_messages")]
        public string? ScheduledMessages { get; set; }

        [JsonProperty("processed_event_instances")]
        public string? ProcessedEventInstances { get; set; }

        [JsonProperty("errors")]
        public string? Errors { get; set; }

        [JsonProperty("details")]
        public EventUploadResultDetails? Details { get; set; }
    }
}
