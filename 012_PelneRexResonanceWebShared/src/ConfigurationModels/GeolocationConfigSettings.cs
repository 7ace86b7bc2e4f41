/*
 * Geolocation settings: a provider name, an optional plugin loaded by assembly and type name, and
 * a nested IP lookup plugin. ConfigurationHelper.GeolocationProvider chooses Bing by name,
 * otherwise the plugin when both plugin fields are set, otherwise AzureMapsProvider.
 * GeoIPLookupProvider needs EnableGeoIPLookup plus both of its own plugin fields.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class GeolocationConfigSettings
    {
        #region Constructors

        public GeolocationConfigSettings()
        {
            this.CoordsCacheTimespanMinutes = 10;
            this.WeatherUnits = "Metric";
            // Any value other than "bing" leads to the plugin or the AzureMapsProvider path.
            // IPLookupPlugin stays null, which GeoIPLookupProvider treats as disabled.
            this.Provider = "Azure";
            this.PluginSettings = new List<KeyValueConfig>();
        }

        #endregion

        #region -- Public Properties --

        public string Provider { get; set; }

        public string APIKey { get; set; }

        public string PluginAssembly { get; set; }

        public string PluginType { get; set; }

        public string WeatherUnits { get; set; }

        public int CoordsCacheTimespanMinutes { get; set; }

        public List<KeyValueConfig> PluginSettings { get; set; }

        public GeoIPLookupPluginSettings IPLookupPlugin { get; set; }

        #endregion

        

    }

    public class GeoIPLookupPluginSettings
    {
        #region Constructors

        public GeoIPLookupPluginSettings()
        {
            this.EnableGeoIPLookup = false;
            this.PluginSettings = new List<KeyValueConfig>();
            this.CoordsCacheTimespanMinutesIPLookup = 30;
        }

        #endregion

        public bool EnableGeoIPLookup { get; set; }
        
        public int CoordsCacheTimespanMinutesIPLookup { get; set; }

        public string PluginAssembly { get; set; }

        public string PluginType { get; set; }

        public List<KeyValueConfig> PluginSettings { get; set; }
    }
}
