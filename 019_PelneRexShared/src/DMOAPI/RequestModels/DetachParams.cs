/*
 * Packs a session ID, project ID and a Disconnected flag into one JSON object under the camelCase
 * attribute keys; the parameterless constructor leaves the flag false and the ID 0 until the
 * serializer or a caller sets them.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class DetachParams
    {
        #region Constructors

        public DetachParams()
        {
        }

        public DetachParams(string sessionId, int projectId, bool disconnected)
        {
            SessionId = sessionId;
            ProjectId = projectId;
            Disconnected = disconnected;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "projectId")]
        public int ProjectId { get; set; }

        [JsonProperty(PropertyName = "disconnected")]
        public bool Disconnected { get; set; }

        #endregion
    }
}
