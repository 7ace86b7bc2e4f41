/*
 * Holds session and project IDs, a Start/Count pair, a nullable process node ID and info, error
 * and warning flags, serialized under the camelCase attribute keys. It has the same fields and
 * JSON keys as ProjectMessagesParams.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class MessageCountParams
    {
        #region Constructors

        public MessageCountParams()
        {
        }

        /// <summary>
        /// processNodeId is a plain int, so this constructor always sets ProcessNodeId; it stays
        /// null only when the parameterless constructor is used and the property is never set.
        /// </summary>
        public MessageCountParams(string sessionId, int projectId, int start, int count, int processNodeId, bool infoFilter, bool errorFilter, bool warningFilter)
        {
            SessionId = sessionId;
            ProjectId = projectId;
            Start = start;
            Count = count;
            ProcessNodeId = processNodeId;
            InfoFilter = infoFilter;
            ErrorFilter = errorFilter;
            WarningFilter = warningFilter;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "projectId")]
        public int ProjectId { get; set; }

        [JsonProperty(PropertyName = "start")]
        public int Start { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        [JsonProperty(PropertyName = "processNodeId")]
        public int? ProcessNodeId { get; set; }

        [JsonProperty(PropertyName = "infoFilter")]
        public bool InfoFilter { get; set; }

        [JsonProperty(PropertyName = "errorFilter")]
        public bool ErrorFilter { get; set; }

        [JsonProperty(PropertyName = "warningFilter")]
        public bool WarningFilter { get; set; }

        #endregion
    }
}
