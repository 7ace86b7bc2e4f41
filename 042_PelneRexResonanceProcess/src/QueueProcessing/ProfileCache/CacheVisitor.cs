using Newtonsoft.Json;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    /// <summary>
    /// A visitor of the site that has opened devices.
    /// </summary>
    internal record CacheVisitor
    {
        /// <summary>
        /// Unique ID of the visitor
        /// </summary>
        [JsonProperty(Order = 1)]
        public string? VisitorID { get; set; }

        /// <summary>
        /// Unique ID of the session
        /// </summary>
        [JsonProperty(Order = 2)]
        public string? SessionID { get; set; }

        /// <summary>
        /// First date the visitor performed an action.
        /// </summary>
        [JsonProperty(Order = 3)]
        public DateTime FirstRegister { get; set; }

        /// <summary>
        /// Last date the visitor performed an action.
        /// </summary>
        [JsonProperty(Order = 4)]
        public DateTime LastRegister { get; set; }

        /// <summary>
        /// Devices that have been accessed by the visitor
        /// </summary>
        [JsonProperty(Order = 5)]
        public List<CacheDevice> Devices { get; set; } = new List<CacheDevice>();

        /// <summary>
        /// True if the visitor is not tracked.
        /// </summary>
        [JsonProperty(Order = 6)]
        public bool IsNoTrack { get; set; }
    }
}
