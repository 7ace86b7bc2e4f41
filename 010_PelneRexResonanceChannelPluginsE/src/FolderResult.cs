/*
 * Deserialised page of folders: the JSON "elements" array fills Folders, which starts empty rather
 * than null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    /// <summary>A page of folders.</summary>
    public class FolderResult
    {
        [JsonProperty("elements")]
        public List<Folder> Folders { get; set; } = new List<Folder>();
    }
}
