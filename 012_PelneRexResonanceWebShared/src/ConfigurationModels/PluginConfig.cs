/*
 * Describes one plugin by its name, the factory assembly and type to create by reflection,
 * optional type info with API context filters, and the settings passed to the factory's
 * Initialize.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class PluginConfig
    {
        #region __ Constructor __

        public PluginConfig()
        {
            Name = string.Empty;
            Factory = new PluginFactoryConfig();
            Settings = new List<KeyValueConfig>();
        }

        #endregion

        #region -- Public Properties --

        public string Name { get; set; }

        public PluginFactoryConfig Factory { get; set; }

        /// <summary>
        /// Has no default and may stay null, in which case GetPluginFactories skips filter setup
        /// even for filterable factories.
        /// </summary>
        public PluginTypeConfig Type { get; set; }

        public List<KeyValueConfig> Settings { get; set; }

        #endregion
    }

    public class PluginFactoryConfig
    {
        #region -- Public Properties --

        public string Assembly { get; set; }

        public string Type { get; set; }

        #endregion
    }

    public class PluginTypeConfig
    {
        #region --__ Constructor __ --

        public PluginTypeConfig()
        {
            ApiContextFilters = new List<string>();
            // Only "exclude" in any case switches to exclusion; this default and any other value
            // mean include.
            ApiContentFilterOperator = "Include";
        }

        #endregion

        #region -- Public Properties --

        public string Name { get; set; }

        public List<string> ApiContextFilters { get; set; }
        
        public string ApiContentFilterOperator { get; set; }

        #endregion
    }
}
