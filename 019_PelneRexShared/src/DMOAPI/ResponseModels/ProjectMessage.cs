/*
 * Holds one project message read from JSON, made up of status, text, sequence number, source and a
 * long timestamp, each matched by its camelCase key; the status stays a plain string.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class ProjectMessage
    {
        #region Properties

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "sequence")]
        public int Sequence { get; set; }

        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        [JsonProperty(PropertyName = "timestamp")]
        public long Timestamp { get; set; }

        #endregion
    }
}
