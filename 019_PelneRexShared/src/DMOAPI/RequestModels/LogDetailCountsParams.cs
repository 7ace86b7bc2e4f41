/*
 * Pairs a session ID with an array of log IDs under the keys sessionId and logIds; the array is
 * stored by reference and serializes as a JSON array of numbers.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class LogDetailCountsParams
    {
        #region Constructors

        public LogDetailCountsParams()
        {
        }

        public LogDetailCountsParams(string sessionId, int[] logIds)
        {
            SessionId = sessionId;
            LogIds = logIds;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "logIds")]
        public int[] LogIds { get; set; }

        #endregion
    }
}
