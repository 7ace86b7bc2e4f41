using Newtonsoft.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// This class is used to represent an offline event details
    /// </summary>
    public class OfflineEventDetails
    {
        /// <summary>
        /// Gets or sets Offline Event ID
        /// </summary>
        [JsonProperty("id")]
        public string OfflineEventId { get; set; }

        /// <summary>
        /// Gets or sets Offline Event Name
        /// </summary>
        [JsonProperty("name")]
        public string OfflineEventName { get; set; }

        /// <summary>
        /// Gets or sets matched entries for an offline event
        /// </summary>
        [JsonProperty("matched_entries")]
        public long MatchedEntries { get; set; }

        /// <summary>
        /// Gets or sets valid entries for an offline event.
        /// </summary>
        [JsonProperty("valid_entries")]
        public long ValidEntries { get; set; }

        /// <summary>
        /// Gets or sets Event Stats Raw string
        /// </summary>
        [JsonProperty("event_stats")]
        public string? EventStatsRaw { get; set; }

        /// <summary>
        /// Gets or sets Event Stats data for an offline event
        /// </summary>
        public OfflineEventStat EventStats { get; set; }
    }
}
