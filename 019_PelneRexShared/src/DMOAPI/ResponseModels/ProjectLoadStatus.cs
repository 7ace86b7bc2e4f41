/*
 * Reads a project ID, a status string and a log ID from JSON, matching each property by the key in
 * its attribute.
 */
using Newtonsoft.Json;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class ProjectLoadStatus
    {
        #region Properties

        [JsonProperty(PropertyName = "projectId")]
        public int ProjectId { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "logId")]
        public int LogId { get; set; }

        #endregion
    }
}
