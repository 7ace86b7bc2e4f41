using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Outcome of one event upload batch: the service's result or error, with the batch number and
    /// record count it was sent with.
    /// </summary>
    public class EventUploadResults
    {
        [JsonProperty("result", NullValueHandling = NullValueHandling.Ignore)]
        public EventUploadResult? Result { get; set; }

        [JsonProperty("error", NullValueHandling = NullValueHandling.Ignore)]
        public string? Error { get; set; }

        [JsonProperty("batch")]
        public int BatchId { get; set; }

        [JsonProperty("count")]
        public int RecordCount { get; set; }

        /// <summary>
        /// Set when the status confirmation was cancelled before the upload finished.
        /// </summary>
        [JsonIgnore]
        public bool IsCancelled { get; set; }
    }
}
