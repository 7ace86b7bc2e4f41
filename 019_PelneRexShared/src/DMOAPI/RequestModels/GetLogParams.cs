/*
 * Names one log by LogId within a session, plus an IncludePerformance flag, as a JSON object keyed
 * by the attribute names; the constructor copies its three arguments straight into the properties.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class GetLogParams
    {
        #region Constructors

        public GetLogParams()
        {
        }

        public GetLogParams(string sessionId, int logId, bool includePerformance)
        {
            SessionId = sessionId;
            LogId = logId;
            IncludePerformance = includePerformance;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "logId")]
        public int LogId { get; set; }

        [JsonProperty(PropertyName = "includePerformance")]
        public bool IncludePerformance { get; set; }

        #endregion
    }
}
