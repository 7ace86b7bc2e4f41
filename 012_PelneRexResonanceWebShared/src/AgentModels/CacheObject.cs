namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    /// <summary>
    /// Class encapsulating a cache object for inserting into a profilecache
    /// </summary>
    public record CacheObject
    {
        /// <summary>
        /// Key and Value are both nullable, and nothing here requires either to be set.
        /// </summary>
        public string? Key { get; set; }
        public string? Value { get; set; }
    }
}
