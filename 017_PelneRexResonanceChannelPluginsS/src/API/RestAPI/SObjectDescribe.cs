using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// An object's description (sobjects/{name}/describe): its fields.
    /// </summary>
    public class SObjectDescribe
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("fields")]
        public List<SObjectField> Fields { get; set; }
    }
}
