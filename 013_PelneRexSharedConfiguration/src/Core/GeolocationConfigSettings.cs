/*
 * Holds geolocation settings as mutable properties: provider, weather units and a ten-minute
 * coordinate cache have defaults, while the API key, plugin assembly, plugin type and IP lookup
 * plugin start null.
 */
using System.Collections.Generic;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Configuration.Core
{
    public class GeolocationConfigSettings
    {
        public string APIKey { get; set; }
        public string Provider { get; set; } = "Azure";
        public string WeatherUnits { get; set; } = "Metric";
        public int CoordsCacheTimespanMinutes { get; set; } = 10;
        public string PluginAssembly { get; set; }
        public string PluginType { get; set; }
        public GeoIPLookupPluginSettings IPLookupPlugin { get; set; }
        /// <summary>
        /// Starts as an empty list, not null, so entries can be added without a null check.
        /// </summary>
        public List<KeyValueConfig> PluginSettings { get; set; } = new List<KeyValueConfig>();
    }
}
