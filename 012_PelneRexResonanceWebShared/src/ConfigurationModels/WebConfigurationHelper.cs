/*
 * Turns the process-wide RealtimeConfig into runtime objects: a CacheHelper that maps each profile
 * data type to a named cache, plugin and queue factories loaded by reflection, and lazily created
 * geolocation and GeoIP lookup providers. It also reads typed, list and encrypted values from
 * key/value setting lists, and marks and reverses encrypted visitor IDs. Configuration is shared
 * static state that the parameterless members read. The two providers are built from the
 * Configuration present on first successful use and are kept after that. Most methods log failures
 * through TraceLogHelper or swallow them, and return an empty, null or default result instead of
 * throwing.
 */
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Resonance.Web.Shared.Cache;
using PelneRex.Resonance.Web.Shared.Decisions.Geolocation;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Text.Json.Nodes;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    [Localizable(false)]
    public static class WebConfigurationHelper
    {
        /// <summary>
        /// Read through Configuration on every access, so it follows any later replacement of
        /// Configuration.
        /// </summary>
        public static Guid ClientID { get { return Configuration.AppSettings.NORTALIAClientID; } }

        /// <summary>
        /// Built on the first read of GeolocationProvider and reused afterwards. Replacing
        /// Configuration does not reset it.
        /// </summary>
        private static IGeolocationProvider _geolocationProvider;

        /// <summary>
        /// Set only when the GeoIP lookup plugin is created successfully; null results are never
        /// stored, so they are worked out again on each read.
        /// </summary>
        private static IGeoIPLookupPlugin _geoIPLookupProvider;

        /// <summary>
        /// Replacing this affects every later call that reads it, but not providers already cached
        /// in the two fields above.
        /// </summary>
        static public RealtimeConfig Configuration { get; set; } = new();

        /// <summary>
        /// Copies every configured cache into the helper, picks a default, then gives each profile
        /// data type a CacheAccess resolved from the data maps. Any exception is logged and a new
        /// empty CacheHelper is returned instead of the partly built one.
        /// </summary>
        static public CacheHelper GetCacheHelper(RealtimeConfig config)
        {
            try
            {
                CacheSettingsConfig cachesConfig = config.CacheSettings;
                var cache = new CacheHelper()
                {
                    ClientID = config.AppSettings.NORTALIAClientID
                };

                // Each configured cache is copied as a CacheSettings entry; the data maps below
                // look entries up by name in this list.
                foreach (var cacheConfig in cachesConfig.Caches)
                {
                    cache.AllCacheSettings.Add(new CacheSettings()
                    {
                        Name = cacheConfig.Name,
                        Assembly = cacheConfig.Assembly,
                        Class = cacheConfig.Class,
                        Settings = cacheConfig.Settings
                    });
                }

                // get the default (or first available) cache
                CacheSettings? defaultCache = cache.AllCacheSettings.FirstOrDefault(c => c.Name.Equals("default", StringComparison.InvariantCultureIgnoreCase))
                    ?? cache.AllCacheSettings.FirstOrDefault();
                // With no caches configured, the helper carries only ClientID and an empty
                // settings list, and no CacheAccess is created.
                if (defaultCache == null)
                {
                    // no cache to work with
                    return cache;
                }

                // Order matters: "Visitor Profile" must come before "Visitor History", because the
                // history branch compares against DefaultCache, which is set during the profile
                // pass.
                var profileTypes = new List<string>() { "Visitor Profile", "Visitor History", "Non Visitor Data", "Product Recommendations", "Visitor Backup", "Message History", "Visitor Readonly Parameters", "Offer History" };
                foreach (string mapName in profileTypes)
                {
                    ProfileSettings? profileSettings = null;
                    CacheSettings? cacheSettings = null;
                    if (cachesConfig.DataMaps != null)
                    {
                        // The first data map whose Type matches the name, ignoring case, wins. A
                        // map that names an unknown cache leaves cacheSettings null, so the
                        // fallback below decides.
                        DataMapConfig? mapConfig = cachesConfig.DataMaps.FirstOrDefault(elem => elem.Type != null && elem.Type.Equals(mapName, StringComparison.CurrentCultureIgnoreCase));
                        if (mapConfig != null)
                        {
                            profileSettings = GetProfileSettings(mapConfig, mapName);
                            string cacheName = mapConfig.Cache;
                            cacheSettings = cache.AllCacheSettings.FirstOrDefault(c => c.Name.Equals(cacheName, StringComparison.InvariantCultureIgnoreCase));
                        }
                    }
                    // Types without a data map still get ProfileSettings carrying only their name,
                    // so every CacheAccess built below has a profile.
                    if (profileSettings == null)
                    {
                        profileSettings = new ProfileSettings() { Name = mapName };
                    }
                    // Example: with caches "main" and "default" and no data maps, the first four
                    // types use "default" and the last four resolve to no cache.
                    if (cacheSettings == null && mapName != "Visitor Backup" && mapName != "Message History" && mapName != "Visitor Readonly Parameters" && mapName != "Offer History")
                    {
                        // backup cache, message history, readonly parameters and offer history is not required. If not specified use the default cache for anything else.
                        cacheSettings = defaultCache;
                    }
                    // DefaultCache is always assigned here, even when cacheSettings is the
                    // fallback default.
                    if (mapName == "Visitor Profile")
                    {
                        cache.DefaultCache = new CacheAccess()
                        {
                            CacheSettings = cacheSettings,
                            Profile = profileSettings
                        };
                    }
                    else if (mapName == "Visitor History")
                    {
                        // This is a reference comparison; both sides come from AllCacheSettings,
                        // so they are equal when both resolve to the same named cache. If profile
                        // and history are both unmapped, both get defaultCache and HistoryCache
                        // keeps CacheHelper's initial value. If profile maps to another cache and
                        // history is unmapped, HistoryCache is set to the default cache.
                        if (cacheSettings != cache.DefaultCache.CacheSettings)
                        {
                            cache.HistoryCache = new CacheAccess()
                            {
                                CacheSettings = cacheSettings,
                                Profile = profileSettings
                            };
                        }
                    }
                    else if (mapName == "Non Visitor Data")
                    {
                        cache.MetaCache = new CacheAccess()
                        {
                            CacheSettings = cacheSettings,
                            Profile = profileSettings
                        };
                    }
                    else if (mapName == "Product Recommendations")
                    {
                        cache.ProductRecommendationCache = new CacheAccess()
                        {
                            CacheSettings = cacheSettings,
                            Profile = profileSettings
                        };
                    }
                    else if (mapName == "Visitor Backup" && cacheSettings != null)
                    {
                        // The four optional types get a CacheAccess only when a cache was actually
                        // resolved for them. Otherwise their property keeps CacheHelper's initial
                        // value.
                        cache.VisitorBackupCache = new CacheAccess()
                        {
                            CacheSettings = cacheSettings,
                            Profile = profileSettings
                        };
                    }
                    else if (mapName == "Message History" && cacheSettings != null)
                    {
                        cache.MessageHistoryCache = new CacheAccess()
                        {
                            CacheSettings = cacheSettings,
                            Profile = profileSettings
                        };
                    }
                    else if (mapName == "Visitor Readonly Parameters" && cacheSettings != null)
                    {
                        cache.VisitorParameterCache = new CacheAccess()
                        {
                            CacheSettings = cacheSettings,
                            Profile = profileSettings
                        };
                    }
                    else if (mapName == "Offer History" && cacheSettings != null)
                    {
                        cache.OfferHistoryCache = new CacheAccess()
                        {
                            CacheSettings = cacheSettings,
                            Profile = profileSettings
                        };
                    }
                }

                return cache;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to return an empty helper, so the caller
                // never receives the partly built one.
                TraceLogHelper.SendTraceError(ex, "Creating cache configuration section", null, RealtimeLogCategory.Shared);
            }
            return new CacheHelper();
        }

        static public CacheHelper GetCacheHelper()
        {
            // Builds a new CacheHelper from the static Configuration on every call; nothing is
            // cached.
            return GetCacheHelper(Configuration);
        }

        /// <summary>
        /// Loads one IRealtimePluginFactory per configured plugin by reflection, sets up filtering
        /// on filterable factories, then initializes each one with the plugin's name and settings.
        /// A failing plugin is logged and skipped so the others still load. A failure while reading
        /// the plugin list returns an empty list.
        /// </summary>
        static public List<IRealtimePluginFactory> GetPluginFactories()
        {
            try
            {
                List<IRealtimePluginFactory> plugins = [];
                foreach (var pluginConfig in Configuration.Plugins)
                {
                    try
                    {
                        // Entries without a factory assembly or type are skipped without being
                        // logged.
                        if (pluginConfig.Factory is null || String.IsNullOrWhiteSpace(pluginConfig.Factory.Assembly) || String.IsNullOrWhiteSpace(pluginConfig.Factory.Type))
                        {
                            continue;
                        }
                        var ass = System.Reflection.Assembly.Load(pluginConfig.Factory.Assembly);
                        // CreateInstance is called with ignoreCase true, so the type name matches
                        // regardless of case. It returns null when the type is not found in the
                        // assembly.
                        var factory = (IRealtimePluginFactory?)ass.CreateInstance(pluginConfig.Factory.Type, true);
                        // Contract.Assert calls run only when DEBUG or CONTRACTS_FULL is defined.
                        // Otherwise a null factory fails at Initialize below and is logged by the
                        // inner catch.
                        Contract.Assert(factory != null, "ConfigurationHelper.GetPluginFactories ==> factory != null");
                        if (factory is IFilterableRealtimePluginFactory filterablePluginFactory && pluginConfig.Type is not null)
                        {
                            filterablePluginFactory.Type = pluginConfig.Type.Name;
                            // Only the operator "exclude", in any case, switches to exclude mode;
                            // null or any other value means include.
                            if (pluginConfig.Type.ApiContentFilterOperator != null && pluginConfig.Type.ApiContentFilterOperator.Equals("exclude", StringComparison.InvariantCultureIgnoreCase))
                            {
                                filterablePluginFactory.IsIncludeAPIContextFilters = false;
                            }
                            else
                            {
                                filterablePluginFactory.IsIncludeAPIContextFilters = true;
                            }
                            // The filter list is rebuilt from scratch on each load. Entries are
                            // trimmed and lowercased, and blank ones are dropped; for example, "
                            // Checkout " becomes "checkout".
                            filterablePluginFactory.APIContextFilters = [];
                            if (pluginConfig.Type.ApiContextFilters is not null)
                            {
                                foreach (var filter in pluginConfig.Type.ApiContextFilters)
                                {
                                    if (!String.IsNullOrWhiteSpace(filter))
                                    {
                                        filterablePluginFactory.APIContextFilters.Add(filter.Trim().ToLower());
                                    }
                                }
                            }
                        }
                        // Initialization follows the filter setup, and the factory is added to the
                        // result only if Initialize returns without throwing.
                        factory.Initialize(pluginConfig.Name, pluginConfig.Settings);
                        plugins.Add(factory);
                    }
                    catch (Exception ex)
                    {
                        TraceLogHelper.SendTraceError(ex, "Creating Plugin Factory", null, RealtimeLogCategory.Shared);
                    }
                }
                return plugins;
            }
            catch (Exception ex)
            {
                // Reached only when enumerating Configuration.Plugins itself fails; per-plugin
                // errors are handled by the inner catch.
                TraceLogHelper.SendTraceError(ex, "Reading Plugin Factory Config Section", null, RealtimeLogCategory.Shared);
                return [];
            }
        }

        /// <summary>
        /// Creates the queue factory named by the settings' assembly and type and initializes it
        /// with the settings list. If creation or Initialize throws, the error is logged and null
        /// is returned.
        /// </summary>
        static public IQueueInstanceFactory? GetQueueInstanceFactory(QueueSettingsConfig settings)
        {
            try
            {
                IQueueInstanceFactory? queueInstanceFactory = PluginClassCreator.CreateObject<IQueueInstanceFactory>(settings.Assembly, settings.Type);
                // If CreateObject returns null and the assert is inactive, Initialize throws and
                // the catch below turns that into a null result.
                Contract.Assert(queueInstanceFactory != null, "ConfigurationHelper.GetQueueInstanceFactory ==> factory != null");
                queueInstanceFactory.Initialize(settings.Settings);
                return queueInstanceFactory;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Creating Queue Instance", null, RealtimeLogCategory.Shared);
            }
            return null;
        }

        /// <summary>
        /// Copies a data map's persistence options (days to persist, compression, key suffix) into
        /// ProfileSettings under the given type name.
        /// </summary>
        private static ProfileSettings GetProfileSettings(DataMapConfig dataMap, string name)
        {
            return new ProfileSettings()
            {
                Name = name,
                DaysLifetime = dataMap.DaysToPersist,
                Compress = dataMap.CompressData,
                KeySuffix = dataMap.KeySuffix
            };
        }

        /// <summary>
        /// Resolved once and then reused. Provider "bing", in any case, gives
        /// BingGeolocationProvider; otherwise a plugin is loaded when both its assembly and type
        /// are set; otherwise AzureMapsProvider is used. AzureMapsProvider is also used when
        /// GeolocationSettings is absent.
        /// </summary>
        static public IGeolocationProvider GeolocationProvider
        {
            get
            {
                if (_geolocationProvider == null)
                {
                    if (Configuration.GeolocationSettings is not null)
                    {
                        if (Configuration.GeolocationSettings.Provider?.Equals("bing", StringComparison.InvariantCultureIgnoreCase) ?? false)
                        {
                            _geolocationProvider = new BingGeolocationProvider();
                        }
                        else if (!string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.PluginAssembly) && !string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.PluginType))
                        {
                            try
                            {
                                _geolocationProvider = PluginClassCreator.CreateObject<IGeolocationProvider>(Configuration.GeolocationSettings.PluginAssembly, Configuration.GeolocationSettings.PluginType);
                                // Initialize is called only when plugin settings are present.
                                if (_geolocationProvider != null && Configuration.GeolocationSettings.PluginSettings != null)
                                {
                                    _geolocationProvider.Initialize(Configuration.GeolocationSettings.PluginSettings);
                                }
                            }
                            catch (Exception ex)
                            {
                                // On a plugin failure an AzureMapsProvider is returned but not
                                // stored, so every later read tries the plugin again and logs
                                // again if it still fails.
                                TraceLogHelper.SendTraceError(ex, "Unable to create plugin geolocation provider", null, RealtimeLogCategory.Shared);
                                _geolocationProvider = null;
                                // use the default
                                return new AzureMapsProvider();
                            }
                        }
                        else
                        {
                            _geolocationProvider = new AzureMapsProvider();
                        }
                    }
                    else
                    {
                        _geolocationProvider = new AzureMapsProvider();
                    }
                }
                return _geolocationProvider;
            }
        }

        /// <summary>
        /// Returns null when lookup is disabled, when the plugin assembly or type is missing, or
        /// when creation fails. None of these null results is stored, so each read checks
        /// Configuration again.
        /// </summary>
        static public IGeoIPLookupPlugin? GeoIPLookupProvider
        {
            get
            {
                if (_geoIPLookupProvider == null)
                {
                    // A missing GeolocationSettings or IPLookupPlugin counts as disabled, because
                    // the null-conditional chain falls back to false.
                    if (Configuration.GeolocationSettings?.IPLookupPlugin?.EnableGeoIPLookup ?? false)
                    {
                        if (!string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.IPLookupPlugin.PluginAssembly) && !string.IsNullOrWhiteSpace(Configuration.GeolocationSettings.IPLookupPlugin.PluginType))
                        {
                            try
                            {
                                _geoIPLookupProvider = PluginClassCreator.CreateObject<IGeoIPLookupPlugin>(Configuration.GeolocationSettings.IPLookupPlugin.PluginAssembly, Configuration.GeolocationSettings.IPLookupPlugin.PluginType);
                                if (_geoIPLookupProvider != null && Configuration.GeolocationSettings.IPLookupPlugin.PluginSettings != null)
                                {
                                    _geoIPLookupProvider.Initialize(Configuration.GeolocationSettings.IPLookupPlugin.PluginSettings);
                                }
                            }
                            catch (Exception ex)
                            {
                                TraceLogHelper.SendTraceError(ex, "Unable to create plugin geolocation ip lookup provider", null, RealtimeLogCategory.Shared);
                                _geoIPLookupProvider = null;
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        // disabled in config
                        return null;
                    }
                }
                return _geoIPLookupProvider;
            }
        }

        /// <summary>
        /// Finds the first entry whose key equals key after lowercasing both, then converts its
        /// text with the type's TypeConverter in the invariant culture. A null key, null list,
        /// missing entry, null value or failed conversion returns defaultValue. Example: entry
        /// "clientid"="42" read as int with key "ClientID" gives 42, while "abc" gives the default.
        /// </summary>
        static public T GetKeyValue<T>(string key, List<KeyValueConfig> values, T defaultValue)
        {
            try
            {
                if (key == null)
                {
                    return defaultValue;
                }
                KeyValueConfig? keyValue = values.FirstOrDefault(i => i.Key != null && i.Key.ToLower() == key.ToLower());
                if (keyValue == null || keyValue.Value == null)
                {
                    return defaultValue;
                }
                var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(T));
                return (T)converter.ConvertFromInvariantString(keyValue.Value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Works like GetKeyValue, but for lists. The entry's Values are converted one by one; when
        /// Values is null or empty, its single Value becomes a one-element list. One bad element
        /// discards the whole list, so Values ["1","x"] read as int returns defaultValue, not [1].
        /// </summary>
        static public List<T> GetKeyValueCollection<T>(string key, List<KeyValueConfig> values, List<T> defaultValue)
        {
            try
            {
                if (key == null)
                {
                    return defaultValue;
                }
                KeyValueConfig? keyValue = values.FirstOrDefault(i => i.Key != null && i.Key.ToLower() == key.ToLower());
                if (keyValue == null)
                {
                    return defaultValue;
                }
                if (keyValue.Values == null || !keyValue.Values.Any())
                {
                    if (keyValue.Value == null)
                    {
                        return defaultValue;
                    }
                    return [(T)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(keyValue.Value)];
                }

                // A single converter instance is reused for every element, since they all convert
                // to the same T.
                var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(T));
                List<T> results = [];
                foreach (var stringValue in keyValue.Values)
                {
                    results.Add((T)converter.ConvertFromInvariantString(stringValue));
                }
                return results;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Prefixes the encrypted text with the "*RP*" marker so GetDecryptedKeyValue can tell
        /// encrypted values from plain ones. Null, empty input or failed encryption gives an empty
        /// string.
        /// </summary>
        static public string GetEncryptedKeyValue(string value)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    return string.Empty;
                }
                return "*RP*" + EncryptionHelper.Encrypt(value, "SETTINGS-ENCRYPTION-KEY-PLACEHOLDER", false);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads a setting that may be stored either plain or encrypted. The key is matched the
        /// same way as in GetKeyValue, and a failed decryption returns defaultValue rather than the
        /// marked text.
        /// </summary>
        static public string GetDecryptedKeyValue(string key, List<KeyValueConfig> values, string defaultValue)
        {
            try
            {
                if (key == null)
                {
                    return defaultValue;
                }
                KeyValueConfig? keyValue = values.FirstOrDefault(i => i.Key != null && i.Key.ToLower() == key.ToLower());
                if (keyValue == null || keyValue.Value == null)
                {
                    return defaultValue;
                }
                // The marker is four characters long, so [4..] leaves just the encrypted text.
                // Values without the marker are returned as they are.
                if (keyValue.Value.StartsWith("*RP*"))
                {
                    return EncryptionHelper.Decrypt(keyValue.Value[4..], "SETTINGS-ENCRYPTION-KEY-PLACEHOLDER");
                }
                return keyValue.Value;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Encrypts a visitor ID and marks it with "_RP_", but only when HashVisitorID is on. Blank
        /// IDs and IDs that already carry the marker pass through unchanged, so calling it twice
        /// does not encrypt twice. Any failure returns the ID unchanged.
        /// </summary>
        static public string GetEncryptedVisitorID(string visitorID)
        {
            try
            {
                if (!Configuration.AppSettings.HashVisitorID || string.IsNullOrWhiteSpace(visitorID) || visitorID.StartsWith("_RP_"))
                {
                    return visitorID;
                }
                // GetDecryptedVisitorID reverses these three character swaps before decrypting;
                // for example, "a+b/c=" is written as "a-b_c!". Both methods must change together.
                return "_RP_" + EncryptionHelper.Encrypt(visitorID, "VISITOR-ID-ENCRYPTION-KEY-PLACEHOLDER", true).Replace('=', '!').Replace('/', '_').Replace('+', '-');
            }
            catch (Exception)
            {
                return visitorID;
            }
        }

        /// <summary>
        /// returns decrypted visitor id if they start with _RP_ otherwise same value as visitor id
        /// </summary>
        /// <param name="visitorID">raw visitor id string we get from CE</param>
        /// <returns>decrypted visitor id or string if it doesnt start with _RP_</returns>
        static public string GetDecryptedVisitorID(string visitorID)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(visitorID))
                {
                    return visitorID;
                }
                // The marker is checked regardless of HashVisitorID, so IDs marked earlier can
                // still be decrypted after hashing is turned off.
                if (visitorID.StartsWith("_RP_"))
                {
                    // The marker is cut off before the swaps, so its underscores are not turned
                    // into slashes. If decryption fails, the catch returns the marked ID exactly
                    // as given.
                    return EncryptionHelper.Decrypt(visitorID[4..].Replace('!', '=').Replace('_', '/').Replace('-', '+'), "VISITOR-ID-ENCRYPTION-KEY-PLACEHOLDER");
                }
                return visitorID;
            }
            catch (Exception)
            {
                return visitorID;
            }
        }
    }
}
