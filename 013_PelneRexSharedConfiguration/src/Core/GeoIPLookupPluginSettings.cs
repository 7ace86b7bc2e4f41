/*
 * Holds the on/off switch, cache minutes (default 30), plugin assembly and type names, and
 * key/value settings for GeoIP lookup.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core
{
    public record GeoIPLookupPluginSettings
    {
        public bool EnableGeoIPLookup { get; set; }
        public int CoordsCacheTimespanMinutesIPLookup { get; set; } = 30;

        /// <summary>
        /// Null until set; null! only silences nullable warnings.
        /// </summary>
        public string PluginAssembly { get; set; } = null!;
        public string PluginType { get; set; } = null!;

        public List<KeyValueConfig> PluginSettings { get; set; } = new();

    }
}
