/*
 * Reads a project's name, state, attached flag, completion percentage and run result from JSON.
 * StringEnumConverter maps State and RunResult to and from enum member names, and RunResult is
 * nullable, so a null or missing runResult leaves it null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneRex.Shared.DMOAPI.ResponseModels
{
    public class ProjectStatus
    {
        #region Properties

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "state")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ProjectState State { get; set; }

        [JsonProperty(PropertyName = "attached")]
        public bool Attached { get; set; }

        [JsonProperty(PropertyName = "completionPercentage")]
        public int CompletionPercentage { get; set; }

        [JsonProperty(PropertyName = "runResult")]
        [JsonConverter(typeof(StringEnumConverter))]
        public RunResult? RunResult { get; set; }

        #endregion
    }
}
