/*
 * Carries a session ID, project ID and message as one JSON object whose keys are the camelCase
 * names in the JsonProperty attributes, so renaming a C# property leaves the wire format
 * unchanged.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class AbortParams
    {
        #region Constructors

        public AbortParams()
        {
        }

        public AbortParams(string sessionId, int projectId, string message)
        {
            SessionId = sessionId;
            ProjectId = projectId;
            Message = message;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "projectId")]
        public int ProjectId { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        #endregion
    }
}
