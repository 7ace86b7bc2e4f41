/*
 * Carries only a session ID and a project ID as a JSON object with the keys sessionId and
 * projectId; the parameterless constructor leaves them null and 0 until they are set.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class SessionParams
    {
        #region Constructors

        public SessionParams()
        {
        }

        public SessionParams(string sessionId, int projectId)
        {
            SessionId = sessionId;
            ProjectId = projectId;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "projectId")]
        public int ProjectId { get; set; }

        #endregion
    }
}
