/*
 * Binds a workspace JSON object's id and name fields to string properties.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api
{
    public class WorkspaceData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
