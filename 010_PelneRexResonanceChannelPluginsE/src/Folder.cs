using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    /// <summary>
    /// A folder of the service's email, campaign or dynamic content assets; its parent is named by
    /// folderId. (In this namespace, so that the API client and the channel screens read this
    /// one and not the client database's Folder.)
    /// </summary>
    public class Folder
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("folderId")]
        public string ParentFolderId { get; set; }

        [JsonProperty("isSystem")]
        public bool IsSystem { get; set; }
    }
}
