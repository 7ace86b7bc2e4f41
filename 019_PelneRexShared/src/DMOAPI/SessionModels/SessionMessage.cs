/*
 * Carries a session identifier, bound to the JSON key "sessionId".
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.SessionModels
{
    public class SessionMessage
    {
        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }
    }
}
