using Newtonsoft.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Response to an offline-event upload.
    /// </summary>
    public class OfflineEventUploadResult
    {
        /// <summary>
        /// ID for the new or updated offline event
        /// </summary>
        [JsonProperty("id")]
        public string OfflineEventSetId { get; set; }

        /// <summary>
        /// Count of processed data entry assigned to the given offline event.
        /// </summary>
        [JsonProperty("num_processed_entries")]
        public long ProcessedEntries { get; set; }

        /// <summary>
        /// Number of offline conversions successfully received over the last 7 days.
        /// </summary>
        [JsonProperty("events_received")]
        public long EventsReceived { get; set; }
    }
}
