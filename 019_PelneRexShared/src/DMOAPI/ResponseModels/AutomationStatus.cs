/*
 * Receives a project ID, name, log ID, state, attached flag and run result from JSON; with no
 * constructor declared, Newtonsoft.Json uses the implicit default one and fills the setters by
 * key.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class AutomationStatus
    {
        #region Properties

        [JsonProperty(PropertyName = "projectId")]
        public int ProjectId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "logId")]
        public int LogId { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "attached")]
        public bool Attached { get; set; }

        [JsonProperty(PropertyName = "runResult")]
        public string RunResult { get; set; }

        #endregion
    }
}
