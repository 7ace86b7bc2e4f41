using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core
{
    public record CacheSettingsConfig
    {
        /// <summary>
        /// The list of caches to use beyond the internal managed cache.
        /// </summary>
        public List<CacheConfig> Caches { get; set; }

        /// <summary>
        /// Allows you to reconfigure how data is assigned to caches or stored within caches. Note that you
        /// should only use this if you know what you're doing.
        /// </summary>
        public List<DataMapConfig> DataMaps { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can iterate them when configuration
        /// has no Caches or DataMaps entries.
        /// </summary>
        public CacheSettingsConfig()
        {
            Caches = new List<CacheConfig>();
            DataMaps = new List<DataMapConfig>();
        }
    }
}
