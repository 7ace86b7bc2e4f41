/*
 * Describes one log entry as Json.NET reads it: two integer ids, name, user, status, machine,
 * path, counts of details and sublogs, and start and end times. Each property is bound to its
 * camel-case JSON key.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class LogInfo
    {
        [JsonProperty(PropertyName = "logId")]
        public int LogId { get; set; }

        [JsonProperty(PropertyName = "parentId")]
        public int ParentId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "user")]
        public string User { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "machine")]
        public string Machine { get; set; }

        [JsonProperty(PropertyName = "path")]
        public string Path { get; set; }

        [JsonProperty(PropertyName = "detailCount")]
        public int DetailCount { get; set; }

        [JsonProperty(PropertyName = "sublogCount")]
        public int SublogCount { get; set; }

        /// <summary>
        /// Both times stay as 64-bit integers exactly as the JSON gives them; no unit or epoch
        /// conversion happens here.
        /// </summary>
        [JsonProperty(PropertyName = "startTime")]
        public long StartTime { get; set; }

        [JsonProperty(PropertyName = "endTime")]
        public long EndTime { get; set; }
    }
}
