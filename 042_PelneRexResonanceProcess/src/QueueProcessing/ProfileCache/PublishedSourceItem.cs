using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    /// <summary>
    /// An item and its published source
    /// </summary>
    internal record PublishedSourceItem
    {
        /// <summary>
        /// ID in the DB
        /// </summary>
        [JsonProperty(Order = 1)]
        public int ID { get; set; }

        /// <summary>
        /// Published source
        /// </summary>
        [JsonProperty(Order = 2)]
        public string? PublishedSource { get; set; }

        /// <summary>
        /// Date added
        /// </summary>
        [JsonProperty(Order = 3)]
        public DateTime DateAdded { get; set; } = DateTime.UtcNow;
    }
}
