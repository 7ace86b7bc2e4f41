/*
 * Describes the cache layer as two lists: named caches, each with an assembly, a class and
 * key/value settings, and data maps that tie a map type to a cache by name.
 * ConfigurationHelper.GetCacheHelper turns these into a CacheHelper. It matches DataMapConfig.Type
 * against its fixed map names and DataMapConfig.Cache against CacheConfig.Name, ignoring case in
 * both.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class CacheSettingsConfig
    {
        #region __ Constructor __

        public CacheSettingsConfig()
        {
            Caches = new List<CacheConfig>();
            DataMaps = new List<DataMapConfig>();
        }

        #endregion

        #region -- Public Properties --

        public List<CacheConfig> Caches { get; set; }

        public List<DataMapConfig> DataMaps { get; set; }

        #endregion
    }

    public class CacheConfig
    {
        #region __ Constructor __

        public CacheConfig()
        {
            Settings = new List<KeyValueConfig>();
        }

        #endregion

        #region -- Public Proeprties --

        public string Name { get; set; }

        public string Assembly { get; set; }

        public string Class { get; set; }

        public List<KeyValueConfig> Settings { get; set; }

        #endregion
    }

    public class DataMapConfig
    {

        #region __ Constructor __


        public DataMapConfig()
        {
            CompressData = false;
            // Unless overridden, a map persists for 365 days; GetProfileSettings copies this into
            // ProfileSettings.DaysLifetime.
            DaysToPersist = 365;
        }

        #endregion

        #region -- Public Properties --

        public string Type { get; set; }

        public string Cache { get; set; }

        public int DaysToPersist { get; set; }

        public bool CompressData { get; set; }

        public string KeySuffix { get; set; }

        #endregion
    }
}
