/*
 * Bundles session and project IDs, a Start/Count pair, a nullable process node ID and info, error
 * and warning flags into one JSON object keyed by the attribute names; its fields and keys match
 * MessageCountParams exactly.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class ProjectMessagesParams
    {
        #region Constructors

        public ProjectMessagesParams()
        {
        }

        /// <summary>
        /// Because processNodeId is a non-nullable int, this constructor always fills
        /// ProcessNodeId, so a caller who passes 0 sends 0, not null; sending null needs the
        /// parameterless constructor.
        /// </summary>
        public ProjectMessagesParams(string sessionId, int projectId, int start, int count, int processNodeId, bool infoFilter, bool errorFilter, bool warningFilter)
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
