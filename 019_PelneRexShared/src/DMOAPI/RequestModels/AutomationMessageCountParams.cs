/*
 * Holds the session, project and step IDs plus three boolean message filters, serialized under the
 * camelCase keys given by the JsonProperty attributes.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class AutomationMessageCountParams
    {
        #region Constructors

        /// <summary>
        /// Lets Newtonsoft.Json create an instance and fill it through the setters; any filter left
        /// unset stays false and any ID left unset stays 0.
        /// </summary>
        public AutomationMessageCountParams()
        {
        }

        public AutomationMessageCountParams(string sessionId, int projectId, int stepId, bool infoFilter, bool errorFilter, bool warningFilter)
        {
            SessionId = sessionId;
            ProjectId = projectId;
            StepId = stepId;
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

        [JsonProperty(PropertyName = "stepId")]
        public int StepId { get; set; }

        [JsonProperty(PropertyName = "infoFilter")]
        public bool InfoFilter { get; set; }

        [JsonProperty(PropertyName = "errorFilter")]
        public bool ErrorFilter { get; set; }

        [JsonProperty(PropertyName = "warningFilter")]
        public bool WarningFilter { get; set; }

        #endregion
    }
}
