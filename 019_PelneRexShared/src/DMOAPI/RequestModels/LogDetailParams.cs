/*
 * Identifies a log by LogId within a session and adds a Start/Count pair, all written under the
 * camelCase keys from the attributes; nothing here checks that Start or Count is non-negative.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class LogDetailParams
    {
        #region Constructors

        public LogDetailParams()
        {
        }

        public LogDetailParams(string sessionId, int logId, int start, int count)
        {
            SessionId = sessionId;
            LogId = logId;
            Start = start;
            Count = count;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "logId")]
        public int LogId { get; set; }

        [JsonProperty(PropertyName = "start")]
        public int Start { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        #endregion
    }
}
