using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Nodes;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    /// <summary>
    /// A file and its associated FileMeta JSON blob
    /// </summary>
    internal record FileMetaItem
    {
        /// <summary>
        /// ID in the DB
        /// </summary>
        [JsonProperty(Order = 1)]
        public int ID { get; set; }

        /// <summary>
        /// FileMeta JSON blob
        /// </summary>
        [JsonProperty(Order = 2)]
        public JsonObject? FileMeta { get; set; }

        /// <summary>
        /// Date added
        /// </summary>
        [JsonProperty(Order = 3)]
        public DateTime DateAdded { get; set; } = DateTime.UtcNow;
    }
}
