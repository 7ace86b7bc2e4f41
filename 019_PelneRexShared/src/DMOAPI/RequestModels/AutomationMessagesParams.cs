/*
 * Bundles a session ID, project ID, step ID and a Start/Count pair into one JSON object keyed by
 * the attribute names; values are stored as passed, with no range or null checks.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class AutomationMessagesParams
    {
        #region Constructors

        public AutomationMessagesParams()
        {
        }

        /// <summary>
        /// Assigns all five properties, so an instance built here always carries the caller's
        /// values for every key.
        /// </summary>
        public AutomationMessagesParams(string sessionId, int projectId, int stepId, int start, int count)
        {
            SessionId = sessionId;
            ProjectId = projectId;
            StepId = stepId;
            Start = start;
            Count = count;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "projectId")]
        public int ProjectId { get; set; }

        [JsonProperty(PropertyName = "stepId")]
        public int StepId { get; set; }

        [JsonProperty(PropertyName = "start")]
        public int Start { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        #endregion
    }
}
