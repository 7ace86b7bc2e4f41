/*
 * Maps one log message from JSON, made up of process node, sequence number, status, text, source,
 * timestamp and phase, to properties by the camelCase keys in the attributes; the status and phase
 * arrive as plain strings, not enums.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class LogMessage
    {
        #region Properties

        [JsonProperty(PropertyName = "processNode")]
        public int ProcessNode { get; set; }

        [JsonProperty(PropertyName = "sequence")]
        public int Sequence { get; set; }

        [JsonProperty(PropertyName = "logStatus")]
        public string LogStatus { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        [JsonProperty(PropertyName = "timestamp")]
        public long Timestamp { get; set; }

        [JsonProperty(PropertyName = "phase")]
        public string Phase { get; set; }

        #endregion
    }
}
