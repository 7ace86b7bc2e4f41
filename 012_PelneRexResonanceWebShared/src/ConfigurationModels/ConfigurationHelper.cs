/*
 * Turns the static RealtimeConfig into runtime objects: a CacheHelper that wires fixed data-map
 * names to caches, plugin and queue factories created by reflection from assembly and type names,
 * product recommendation lookups, and lazily built geolocation providers. The builders catch
 * exceptions, log them through TraceLogHelper, and return an empty or null result instead of
 * throwing. The key/value readers search KeyValueConfig lists case-insensitively, convert with
 * TypeDescriptor and fall back silently to a caller default. Encrypted config values carry a
 * "*RP*" prefix and encrypted visitor IDs carry "_RP_", so each decrypt helper can tell encrypted
 * input from plain input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Configuration;
using System.ComponentModel;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions.Geolocation;
using PelneRex.Resonance.Web.Shared.Security;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class ConfigurationHelper
    {

        #region -- Public Properties --

        /// <summary>
        /// This field and the Configuration property read and write the same instance. Replacing it
        /// does not reset the cached geolocation provider, which keeps whatever it was built from
        /// on first access.
        /// </summary>
        public static RealtimeConfig _Configuration = new RealtimeConfig();

        public static RealtimeConfig Configuration
        {
            get
            {
                return _Configuration;
            }

            set
            {
                _Configuration = value;
            }
        }


        #endregion

        #region -- Public Methods --

        /// <summary>
        /// First copies every cache into AllCacheSettings, then assigns one CacheAccess per fixed
        /// map name. Example: caches A and B, no cache named "default", and one data map of type
        /// "visitor history" pointing at B. Visitor Profile, Non Visitor Data and Product
        /// Recommendations get A, Visitor History gets B, and the backup, message and
        /// readonly-parameter slots stay unassigned. On any exception it logs and returns a bare
        /// CacheHelper.
        /// </summary>
        public static CacheHelper GetCacheHelper(RealtimeConfig config)
        {
            try
            {

                CacheSettingsConfig cacheSettings = config.CacheSettings;

                CacheHelper helper = new CacheHelper();
                helper.ClientID = config.AppSettings.NORTALIAClientID;
                //-- Load Cache Settings --

                foreach (CacheConfig element in cacheSettings.Caches)
                {
                    helper.AllCacheSettings.Add(new CacheSettings()
                    {
                        Name = element.Name,
                        Assembly = element.Assembly,
                        Class = element.Class,
                        Settings = element.Settings
                    });
                }

                //-- Find default --

                CacheSettings defaultCache = helper.AllCacheSettings.Where(c => c.Name.Equals("default", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                // A cache named "default" in any case wins; otherwise the first listed cache
                // becomes the fallback.
                if (defaultCache == null) defaultCache = helper.AllCacheSettings.FirstOrDefault();
                // With no caches at all, only ClientID is set and no CacheAccess is built.
                if (defaultCache == null) return helper;

                //-- determine which caches are profiles and which are user defined --
                List<string> defaultMapNames = new List<string>(new string[] { "Visitor Profile", "Visitor History", "Non Visitor Data", "Product Recommendations", "Visitor Backup", "Message History", "Visitor Readonly Parameters" });

                // Order matters here: Visitor Profile is handled first, so DefaultCache already
                // exists when the Visitor History branch reads DefaultCache.CacheSettings.
                foreach(string mapName in defaultMapNames)
                {                                       
                    ProfileSettings settings = null; //needs to remain null if not configured!
                    CacheSettings cacheToUse = null;

                    if (cacheSettings.DataMaps != null)
                    {
                        // Map types compare case-insensitively in the current culture, and the
                        // first matching entry wins. A map that names an unknown cache leaves
                        // cacheToUse null.
                        DataMapConfig dataMap = cacheSettings.DataMaps.Where(elem => elem.Type != null && elem.Type.Equals(mapName, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();

                        if (dataMap != null)
                        {
                            settings = GetProfileSettings(dataMap, mapName);

                            string cacheName = dataMap.Cache;

                            cacheToUse = helper.AllCacheSettings.Where(c => c.Name.Equals(cacheName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        }
                    }

                    // Maps with no data map entry get a ProfileSettings that carries only the
                    // name. Only Visitor Profile, Visitor History, Non Visitor Data and Product
                    // Recommendations then fall back to the default cache; the other three need an
                    // explicit data map.
                    if (settings == null)
                        settings = new ProfileSettings() { Name = mapName };

                    //-- last chance to find a cache
                    if (cacheToUse == null && mapName != "Visitor Backup" && mapName != "Message History" && mapName != "Visitor Readonly Parameters")
                        cacheToUse = defaultCache;

                    //cacheToUse can still be null, for example if you are not enabling caching sync cachce output or message history

                    if(mapName == "Visitor Profile")
                    {
                        // Its CacheSettings is the reference that the Visitor History branch
                        // compares against.
                        helper.DefaultCache = new CacheAccess() { CacheSettings = cacheToUse, Profile = settings };
                    }
                    else if (mapName == "Visitor History" && cacheToUse != helper.DefaultCache.CacheSettings)
                    {
                        // Reached only when the history cache differs by reference from the
                        // profile cache. When both resolve to the same CacheSettings, no later
                        // branch matches and HistoryCache is not assigned.
                        helper.HistoryCache = new CacheAccess() { CacheSettings = cacheToUse, Profile = settings };
                    }
                    else if(mapName == "Non Visitor Data")
                    {
                        helper.MetaCache = new CacheAccess() { CacheSettings = cacheToUse, Profile = settings };
                    }
                    else if(mapName == "Product Recommendations")
                    {
                        helper.ProductRecommendationCache = new CacheAccess() { CacheSettings = cacheToUse, Profile = settings };
                    }
                    else if(mapName == "Visitor Backup" && cacheToUse != null)
                    {
                        // This slot and the next two are filled only when a data map named an
                        // existing cache, because they never take the default.
                        helper.VisitorBackupCache = new CacheAccess() { CacheSettings = cacheToUse, Profile = settings };
                    }
                    else if(mapName == "Message History" && cacheToUse != null)
                    {
                        helper.MessageHistoryCache = new CacheAccess() { CacheSettings = cacheToUse, Profile = settings };
                    }
                    else if (mapName == "Visitor Readonly Parameters" && cacheToUse != null)
                    {
                        helper.VisitorParameterCache = new CacheAccess() { CacheSettings = cacheToUse, Profile = settings };
                    }
                }
                return helper;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Creating cache configuration section");
                return new CacheHelper();
            }
        }

        //-- Since there are times where a config will never be sent and we just want to default it, maintain this method

        public static CacheHelper GetCacheHelper()
        {
            // Builds from the static Configuration, so the result reflects whatever was last
            // assigned there.
            return GetCacheHelper(ConfigurationHelper.Configuration);
        }

        /// <summary>
        /// Reads the static Configuration directly. Each entry is built in its own try block, so a
        /// bad entry is logged and skipped while the rest still load. Only a failure to enumerate
        /// the list itself, such as a null Plugins, returns an empty list.
        /// </summary>
        public static List<IRealtimePluginFactory> GetPluginFactories()
        {
            try
            {
                List<IRealtimePluginFactory> factories = new List<IRealtimePluginFactory>();

                foreach (PluginConfig element in Configuration.Plugins)
                {

                    try
                    {
                        // Entries with no factory, or with a blank assembly or type, are skipped
                        // without logging.
                        if (element.Factory == null || string.IsNullOrWhiteSpace(element.Factory.Assembly) || string.IsNullOrWhiteSpace(element.Factory.Type)) continue;                        

                        Assembly pluginAssembly = Assembly.Load(element.Factory.Assembly);

                        //-- Create an instance of the assembly and class, passing nulls for binder and culture -- 
                        IRealtimePluginFactory factory = (IRealtimePluginFactory)pluginAssembly.CreateInstance(element.Factory.Type, true, BindingFlags.Default, null, null, null, null);

                        // Filter setup runs before Initialize, so Type and the filters are already
                        // set when the factory initializes.
                        if(factory is IFilterableRealtimePluginFactory && element.Type != null)  //Then we store the type to know if we are filtering by api context                        
                        {
                            (factory as IFilterableRealtimePluginFactory).Type = element.Type.Name;
                            
                            // Only "exclude" in any case switches to exclusion; a null operator,
                            // "Include" or any other value means include.
                            if(element.Type.ApiContentFilterOperator != null && element.Type.ApiContentFilterOperator.Equals("exclude", StringComparison.InvariantCultureIgnoreCase))
                            {
                                (factory as IFilterableRealtimePluginFactory).IsIncludeAPIContextFilters = false;
                            }
                            else
                            {
                                (factory as IFilterableRealtimePluginFactory).IsIncludeAPIContextFilters = true;
                            }

                            (factory as IFilterableRealtimePluginFactory).APIContextFilters = new List<string>();
                            if (element.Type.ApiContextFilters != null)
                            {
                                // Each filter is trimmed and lower-cased and blanks are dropped,
                                // so " Visitor/Get " is stored as "visitor/get".
                                foreach (string api in element.Type.ApiContextFilters)
                                {
                                    if (!string.IsNullOrWhiteSpace(api))
                                    {
                                        (factory as IFilterableRealtimePluginFactory).APIContextFilters.Add(api.Trim().ToLower());
                                    }
                                }
                            }
                        }
                        

                        // If the type was not found, CreateInstance returns null, this call
                        // throws, and the per-entry handler logs the error.
                        factory.Initialize(element.Name, element.Settings);

                        factories.Add(factory);
                    }
                    catch(Exception ex)
                    {
                        TraceLogHelper.SendTraceError(ex, "Creating Plugin Factory");
                    } 
                }

                return factories;
            }
            catch(Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Reading Plugin Factory Config Section");
                return new List<IRealtimePluginFactory>();
            }
        }

        /// <summary>
        /// Copies each config into a ProductRecommendation and each of its lookup entries into a
        /// ProductRecommendationLookup, setting type-specific fields by RecommendationType. A null
        /// list, or a null Lookup on any entry, throws inside the try, so the whole result is
        /// logged and comes back as an empty list.
        /// </summary>
        public static List<ProductRecommendation> GetProductRecommendationLookups(List<ConfigurationModels.ProductRecommendationsConfig> recConfigs)
        {
            try
            {
                List<ProductRecommendation> recs = new List<ProductRecommendation>();

                foreach (ProductRecommendationsConfig element in recConfigs)
                {
                    ProductRecommendation newRec = new ProductRecommendation()
                    {
                        Name = element.Name,
                        ClientID = element.ClientID,
                        PersistLookupHash = element.PersistLookupHash,
                        SendToDatabase = element.SendResponseToDatabase,
                        ResponseTableName = element.ResponseTableName
                    };
                    
                    foreach (ProductRecommendationsLookupConfig configLookup in element.Lookup)
                    {
                        RecommendationType configType = RecommendationType.Profile;

                        if (!string.IsNullOrWhiteSpace(configLookup.Type))
                        {
                            // TryParse is case-sensitive and accepts numeric strings. It
                            // overwrites configType even on failure and leaves the enum's zero
                            // value.
                            Enum.TryParse<RecommendationType>(configLookup.Type, out configType);
                        }

                        ProductRecommendationLookup newLookup = new ProductRecommendationLookup()
                        {
                            RecType = configType,                         
                            ResponseName = configLookup.ResponseName,
                            DefaultResponse = configLookup.DefaultResponse
                        };

                        // Profile lookups take only the DB parameter name, and Table lookups take
                        // the table location, refresh interval and extra fields. Any other type
                        // keeps only the common response fields.
                        switch (configType)
                        {
                            case RecommendationType.Profile:
                                newLookup.ParameterName = configLookup.DBParameter;
                                break;

                            case RecommendationType.Table:
                                newLookup.TableName = configLookup.TableName;
                                newLookup.SchemaName = configLookup.SchemaName;
                                newLookup.DatabaseID = configLookup.DatabaseID;
                                newLookup.RefreshInterval = configLookup.RefreshTriggerMinutes;
                                newLookup.Fields = new List<ProductRecommendationField>();

                                if (configLookup.AdditionalFields != null && configLookup.AdditionalFields.Count > 0)
                                {
                                    foreach (AdditionalFieldConfig field in configLookup.AdditionalFields)
                                    {
                                        // Unnamed fields are dropped; DefaultValue is copied as
                                        // is.
                                        if (!string.IsNullOrWhiteSpace(field.Name))
                                        {
                                            newLookup.Fields.Add(new ProductRecommendationField() { Name = field.Name, DefaultValue = field.DefaultValue });
                                        }
                                    }
                                }
                                break;
                        }

                        newRec.Lookups.Add(newLookup);
                    }

                    recs.Add(newRec);
                }

                return recs;
            }
            catch(Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Creating Product Recommendation Config Section");
                return new List<Shared.ProductRecommendation>();
            }
        }

        /// <summary>
        /// Loads the named assembly, creates the type and hands it Settings. Any failure returns
        /// null after logging, so callers must check for null. Failures include null settings, a
        /// missing assembly, or a type not found (null instance, then Initialize throws).
        /// </summary>
        public static IQueueInstanceFactory GetQueueInstanceFactory(QueueSettingsConfig settings)
        {
            try
            {
                Assembly pluginAssembly = Assembly.Load(settings.Assembly);

                //-- Create an instance of the assembly and class, passing nulls for binder and culture -- 
                IQueueInstanceFactory factory = (IQueueInstanceFactory)pluginAssembly.CreateInstance(settings.Type, true, BindingFlags.Default, null, null, null, null);

                factory.Initialize(settings.Settings);

                return factory;
            }
            catch(Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Creating Queue Instance");
                return null;
            }
        }
        #endregion

        #region -- Private Methods --
        /// <summary>
        /// Name comes from the fixed map list, not from dataMap.Type, so it keeps that list's
        /// casing even when the config used another case.
        /// </summary>
        private static ProfileSettings GetProfileSettings(DataMapConfig dataMap, string name)
        {          
                ProfileSettings settings = new ProfileSettings()
                {
                    Name = name,                    
                    DaysLifetime = dataMap.DaysToPersist,
                    Compress = dataMap.CompressData,
                    KeySuffix = dataMap.KeySuffix
                };

                return settings;                     
        }

        #endregion
        #region -- Geolocation --

        /// <summary>
        /// Built on the first read of GeolocationProvider and reused after that.
        /// </summary>
        private static Decisions.Geolocation.IGeolocationProvider _GeolocationProvider = null;

        /// <summary>
        /// Stays null until the IP lookup plugin is enabled and loads; while it is null, every read
        /// of GeoIPLookupProvider re-evaluates the settings.
        /// </summary>
        private static Decisions.Geolocation.IGeoIPLookupPlugin _GeoIPLookupProvider = null;

        /// <summary>
        /// "bing" in any case gives BingGeolocationProvider. Otherwise a plugin is loaded when
        /// PluginAssembly and PluginType are both set, and otherwise AzureMapsProvider is used. So
        /// with the default Provider "Azure" and both plugin fields filled in, the plugin is still
        /// chosen.
        /// </summary>
        public static Decisions.Geolocation.IGeolocationProvider GeolocationProvider
        {
            get
            {
                if (_GeolocationProvider == null)
                {
                    //-- Configure --
                    if (Configuration.GeolocationSettings != null)
                    {                        
                        if (Configuration.GeolocationSettings.Provider?.Equals("bing", StringComparison.InvariantCultureIgnoreCase) ?? false)
                        {
                            _GeolocationProvider = new Decisions.Geolocation.BingGeolocationProvider();
                        }
                        else if (!string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.PluginAssembly) && !string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.PluginType))
                        {
                            try
                            {
                                Assembly pluginAssembly = Assembly.Load(Configuration.GeolocationSettings.PluginAssembly);

                                //-- Create an instance of the assembly and class, passing nulls for binder and culture -- 
                                _GeolocationProvider = (IGeolocationProvider)pluginAssembly.CreateInstance(Configuration.GeolocationSettings.PluginType, true, BindingFlags.Default, null, null, null, null);

                                // If the type is not found, the field stays null and the property
                                // returns null, then tries again on the next read. Initialize is
                                // skipped when PluginSettings is null.
                                if (_GeolocationProvider != null && Configuration.GeolocationSettings.PluginSettings != null)
                                {
                                    _GeolocationProvider.Initialize(Configuration.GeolocationSettings.PluginSettings);
                                }
                            }
                            catch (Exception ex)
                            {
                                TraceLogHelper.SendTraceError(ex, "Unable to create plugin geolocation provider");
                                // The fallback is returned without being stored, so the next read
                                // tries to load the plugin again.
                                return new Decisions.Geolocation.AzureMapsProvider();
                            }
                        }
                        else
                        {
                            _GeolocationProvider = new Decisions.Geolocation.AzureMapsProvider();
                        }
                    }
                    else
                    {
                        _GeolocationProvider = new Decisions.Geolocation.AzureMapsProvider();
                    }
                }

                return _GeolocationProvider;
            }
        }

        /// <summary>
        /// Unlike GeolocationProvider there is no built-in fallback. The property returns null
        /// unless EnableGeoIPLookup is true and both plugin fields are set.
        /// </summary>
        public static Decisions.Geolocation.IGeoIPLookupPlugin GeoIPLookupProvider
        {
            get
            {
                if (_GeoIPLookupProvider == null)
                {
                    //-- Configure --
                    if (Configuration.GeolocationSettings?.IPLookupPlugin?.EnableGeoIPLookup == true && !string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.IPLookupPlugin.PluginAssembly) && !string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.IPLookupPlugin.PluginType))
                    {
                        try
                        {
                            Assembly pluginAssembly = Assembly.Load(Configuration.GeolocationSettings.IPLookupPlugin.PluginAssembly);

                            //-- Create an instance of the assembly and class, passing nulls for binder and culture -- 
                            _GeoIPLookupProvider = (IGeoIPLookupPlugin)pluginAssembly.CreateInstance(Configuration.GeolocationSettings.IPLookupPlugin.PluginType, true, BindingFlags.Default, null, null, null, null);

                            if (_GeoIPLookupProvider != null && Configuration.GeolocationSettings.IPLookupPlugin.PluginSettings != null)
                            {
                                _GeoIPLookupProvider.Initialize(Configuration.GeolocationSettings.IPLookupPlugin.PluginSettings);
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, "Unable to create plugin geolocation ip lookup provider");
                            return null;
                        }                        
                    }
                    else
                    {
                        return null; //this may or may not be selected and should not default back
                    }
                }

                return _GeoIPLookupProvider;
            }
        }
          
        #endregion

        #region -- Config Settings --
        /// <summary>
        /// Takes the first entry whose key matches ignoring case and converts its Value with the
        /// type's converter in the invariant culture. Example: an entry "timeout" = "30" read as
        /// int returns 30, while "abc" makes the converter throw and the default comes back. A null
        /// key, null list, missing entry or null Value also gives the default.
        /// </summary>
        public static T GetKeyValue<T>(string key, List<KeyValueConfig> values, T defaultValue)
        {
            try
            {
                if (key == null) return defaultValue;

                var val = values.Where(i => i.Key != null && i.Key.ToLower() == key.ToLower()).FirstOrDefault();

                if (val == null || val.Value == null) return defaultValue;

                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(val.Value);
            }
            catch(Exception ex)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// A non-empty Values list takes precedence over Value. When Values is null or empty, a
        /// non-null Value becomes a one-element list. If any item fails to convert, the whole
        /// default is returned, never a partial list.
        /// </summary>
        public static List<T> GetKeyValueCollection<T>(string key, List<KeyValueConfig> values, List<T> defaultValue)
        {
            try
            {
                if (key == null) return defaultValue;

                var val = values.Where(i => i.Key != null && i.Key.ToLower() == key.ToLower()).FirstOrDefault();

                if (val == null) return defaultValue;

                if (val.Values == null || !val.Values.Any())
                {
                    if (val.Value == null) return defaultValue;

                    List<T> single = new List<T>();

                    single.Add((T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(val.Value));

                    return single;
                }

                List<T> values2 = new List<T>();

                foreach (string s in val.Values)
                {
                    values2.Add((T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(s));
                }

                return values2;                
            }
            catch (Exception ex)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The "*RP*" prefix lets GetDecryptedKeyValue recognise the result. Null or empty input,
        /// or any failure, returns an empty string.
        /// </summary>
        public static string GetEncryptedKeyValue(string value)
        {
            try
            {           
                if (string.IsNullOrEmpty(value)) return string.Empty;

                return "*RP*" + EncryptionHelper.Encrypt(value, "CONFIG_VALUE_ENCRYPTION_KEY_PLACEHOLDER", false);
            }
            catch(Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Values starting with "*RP*" are decrypted after those four characters are stripped, and
        /// any other value is returned unchanged, so plain and encrypted settings can be mixed. A
        /// decryption failure returns defaultValue.
        /// </summary>
        public static string GetDecryptedKeyValue(string key, List<KeyValueConfig> values, string defaultValue)
        {
            try
            {
                if (key == null) return defaultValue;

                var val = values.Where(i => i.Key != null && i.Key.ToLower() == key.ToLower()).FirstOrDefault();

                if (val == null || val.Value == null) return defaultValue;

                if (val.Value.StartsWith("*RP*"))
                {
                    return EncryptionHelper.Decrypt(val.Value.Substring(4), "CONFIG_VALUE_ENCRYPTION_KEY_PLACEHOLDER");
                }

                return val.Value;
            }
            catch(Exception ex)
            {
                return defaultValue;
            }
        }

        #endregion

        #region -- VisitorID encryption --

        /// <summary>
        /// Returns the ID unchanged when HashVisitorID is off, the ID is blank, or it already
        /// starts with "_RP_", so an ID is never encrypted twice. '=', '/' and '+' in the encrypted
        /// text become '!', '_' and '-'; any failure returns the original ID.
        /// </summary>
        public static string GetEncryptedVisitorID(string visitorID)
        {
            try
            {
                if (!Configuration.AppSettings.HashVisitorID || string.IsNullOrWhiteSpace(visitorID) || visitorID.StartsWith("_RP_")) return visitorID;

                return "_RP_" + EncryptionHelper.Encrypt(visitorID, "VISITOR_ID_ENCRYPTION_KEY_PLACEHOLDER", true).Replace('=', '!').Replace('/', '_').Replace('+', '-');
            }
            catch(Exception ex)
            {
                return visitorID;
            }
        }

        
        /// <summary>
        /// Decrypts any "_RP_" ID whatever HashVisitorID says. The character swaps run after the
        /// prefix is removed, so the prefix's own underscores never become '/'. Failures return the
        /// input as given.
        /// </summary>
        public static string GetDecryptedVisitorID(string visitorID)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(visitorID)) return visitorID;

                if (visitorID.StartsWith("_RP_"))
                {
                    return EncryptionHelper.Decrypt(visitorID.Substring(4).Replace('!', '=').Replace('_', '/').Replace('-', '+'), "VISITOR_ID_ENCRYPTION_KEY_PLACEHOLDER");
                }

                return visitorID;
            }
            catch(Exception ex)
            {
                return visitorID;
            }
        }

        #endregion
    }
}
