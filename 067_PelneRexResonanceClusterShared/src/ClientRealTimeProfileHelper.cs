/*
 * Converts a realtime profile to and from the JSON document kept under "RealtimeAPIConfiguration".
 * RealTimeProfileImport checks the file and its version, then fills a fresh RealtimeProfile one
 * section at a time through private Get* readers. Each reader returns false for an empty array, so
 * the caller either clears the list or keeps the defaults. RealTimeProfileExportContents copies a
 * profile into a RealtimeConfig and serialises it. It then adds queue factory settings,
 * recommendations (through ProcessRecos), plugins (through ProcessPlugins), and fixed logging and
 * build sections. Cache providers are matched by display name on export and by assembly name on
 * import; profile keys carry a provider prefix and file keys do not.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Queues;
using PelneRex.Shared.RealtimeProfile;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// The class holds no state of its own: every member is static and works only on its arguments,
    /// the files it reads and the JSON it builds, so import and export can be called in any order.
    /// Localizable(false) marks its string literals as not meant for translation. These literals
    /// are file keys, assembly and class names, and JSON templates, and changing any of them breaks
    /// the round trip between export and import.
    /// </summary>
    [Localizable(false)]
    public static class ClientRealTimeProfileHelper
    {
        #region Import

        /// <summary>
        /// Builds a profile from an exported JSON file. The file needs a top-level
        /// "RealtimeAPIConfiguration" object with an "NORTALIAVersion" of 5.0 or above. Each section is
        /// then read over a fresh RealtimeProfile, so any setting the file leaves out keeps the
        /// profile's own default.
        /// </summary>
        public static RealtimeProfile RealTimeProfileImport(string profilePath)
        {
            JObject importFile;

            // The catch order matters, because the specific exceptions are tested before the
            // general one. A missing directory raises DirectoryNotFoundException, which is not a
            // FileNotFoundException, so it is reported as a general read failure. A file whose
            // root is a JSON array rather than an object fails JObject.Parse with a
            // JsonReaderException and is reported as not a valid JSON document.
            try
            {
                importFile = JObject.Parse(
                    File.ReadAllText(profilePath)
                );
            }
            catch (FileNotFoundException e)
            {
                throw ConfigurationClientException.ImportFileNotFound(e);
            }
            catch (JsonReaderException e)
            {
                throw ConfigurationClientException.ImportFileIsNotAValidJSONDocument(e);
            }
            catch (Exception e)
            {
                throw ConfigurationClientException.FailedToReadInputFile(e);
            }

            // TryGetValue matches the property name exactly, so a differently cased
            // "realtimeAPIConfiguration" counts as missing. Only this element is read. The
            // Logging, FileLogging and Build sections that the export writes beside it are ignored
            // on import. A file without this element is rejected before any setting is read, so a
            // partly filled profile is never returned.
            if (!importFile.TryGetValue("RealtimeAPIConfiguration", out var configFile))
            {
                throw ConfigurationClientException.TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile();
            }

            Version exportedVersion;
            try
            {
                // A missing or malformed "NORTALIAVersion" fails here and is reported as an
                // undeterminable version. Version.Parse needs at least major and minor, as in
                // "5.0".
                exportedVersion = Version.Parse(
                    configFile.Value<string>("NORTALIAVersion")
                );
            }
            catch (Exception e)
            {
                throw ConfigurationClientException.CouldNotDetermineRealtimeConfigVersionFromProvidedFile(e);
            }

            // Version.CompareTo ranks an unset build number below any set one. So "5.0" equals the
            // floor and passes, "5.0.1" is above it and passes, and "4.9" is rejected. The export
            // writes only major.minor, taken from ClientWebUpgradeHelper.LatestMaxVersion, so its
            // own files pass this check whenever that major version is 5 or higher.
            if (exportedVersion.CompareTo(new Version(5, 0)) < 0)
            {
                throw ConfigurationClientException.RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0(exportedVersion);
            }

            // The new profile supplies every default that the ?? fallbacks below fall back to, so
            // a setting the file leaves out ends up with the same value a brand-new profile would
            // have. Exceptions raised from here to the end of the method are no longer wrapped in
            // ConfigurationClientException; they reach the caller as thrown.
            var returnProfile = new RealtimeProfile();
            // Serialising the configuration token and parsing it again gives the readers a
            // separate JObject, detached from importFile. JObject.Parse throws here if
            // "RealtimeAPIConfiguration" holds an array or a plain value instead of an object.
            var jsonObject = JObject.Parse(
                JsonConvert.SerializeObject(configFile));

            //appsettings
            var appSettings = jsonObject["AppSettings"];
            // Every app setting follows one pattern: read the typed value, and if the property is
            // absent or JSON null, keep what the new profile holds. The nullable reads (int?,
            // bool?) let a missing number or flag fall through to the default instead of turning
            // into 0 or false. A value that cannot be converted, such as the text "abc" for an int
            // setting, throws instead of falling back. The AppSettings, Queues, IdentitySettings
            // and CacheSettings sections are indexed without a null check.
            returnProfile.AppSettings.NORTALIAAuthToken = appSettings.Value<string>("NORTALIAAuthToken") ??
                                                     returnProfile.AppSettings.NORTALIAAuthToken;
            returnProfile.AppSettings.RealtimeAgentAddress = appSettings.Value<string>("RealtimeAgentAddress") ??
                returnProfile.AppSettings.RealtimeAgentAddress;
            returnProfile.AppSettings.RealtimeAgentAuthToken = appSettings.Value<string>("RealtimeAgentAuthToken") ??
                returnProfile.AppSettings.RealtimeAgentAuthToken;
            // Example: a file holding "ThresholdBetweenPageVisitsMinutes": 30 sets 30. A file
            // holding null, or leaving the key out, keeps the new profile's threshold.
            returnProfile.AppSettings.ThresholdBetweenPageVisitsMinutes =
                appSettings.Value<int?>("ThresholdBetweenPageVisitsMinutes") ??
                returnProfile.AppSettings.ThresholdBetweenPageVisitsMinutes;
            returnProfile.AppSettings.MessageDaysExpiry = appSettings.Value<int?>("MessageDaysExpiry") ??
                                                          returnProfile.AppSettings.MessageDaysExpiry;
            returnProfile.AppSettings.CacheWebFormData = appSettings.Value<bool?>("CacheWebFormData") ??
                                                         returnProfile.AppSettings.CacheWebFormData;
            returnProfile.AppSettings.CachedAttributeLoadTimeoutMS = appSettings.Value<int?>("CachedAttributeLoadTimeoutMS") ??
                                                                     returnProfile.AppSettings.CachedAttributeLoadTimeoutMS;
            returnProfile.AppSettings.MessageHistoryRefreshIntervalMinutes = appSettings.Value<int?>("MessageHistoryRefreshIntervalMinutes") ??
                                                                             returnProfile.AppSettings.MessageHistoryRefreshIntervalMinutes;
            returnProfile.AppSettings.EnableHelpPages = appSettings.Value<bool?>("EnableHelpPages") ??
                                                        returnProfile.AppSettings.EnableHelpPages;
            returnProfile.AppSettings.NoDaysPersistWebEvents = appSettings.Value<int?>("NoDaysPersistWebEvents") ??
                                                               returnProfile.AppSettings.NoDaysPersistWebEvents;
            returnProfile.AppSettings.NoMinsCacheSelectionResults =
                appSettings.Value<int?>("NoMinsCacheSelectionResults") ??
                returnProfile.AppSettings.NoMinsCacheSelectionResults;
            returnProfile.AppSettings.MapAPIKey = appSettings.Value<string>("MapAPIKey") ??
                                                  returnProfile.AppSettings.MapAPIKey;
            returnProfile.AppSettings.PelneRexMLServiceAddress = appSettings.Value<string>("PelneRexMLServiceAddress") ??
                                                                 returnProfile.AppSettings.PelneRexMLServiceAddress;
            // OverrideMinThreadPoolSize and MinThreadPoolSizeOverride are read independently. A
            // file can carry a pool size while the override flag stays at its default; the import
            // does not link the two.
            returnProfile.AppSettings.OverrideMinThreadPoolSize = appSettings.Value<bool?>("OverrideMinThreadPoolSize") ??
                                                                  returnProfile.AppSettings.OverrideMinThreadPoolSize;
            returnProfile.AppSettings.MinThreadPoolSizeOverride = appSettings.Value<int?>("MinThreadPoolSizeOverride") ??
                                                                  returnProfile.AppSettings.MinThreadPoolSizeOverride;

            // GetParamToDataMappings returns false only when the array is empty. In that case the
            // list is cleared instead of being left at its defaults, so an empty array in the file
            // means no mappings. A non-empty array replaces the collection object outright, so
            // anything bound to the old collection instance does not see the new entries.
            var success = GetParamToDataMappings(appSettings, out var dataMaps);
            if (success)
                returnProfile.AppSettings.ParameterToDataMappings = dataMaps;
            else
                returnProfile.AppSettings.ParameterToDataMappings.Clear();

            //queues
            var queues = jsonObject["Queues"];
            // Queue paths follow the same keep-default pattern. ClientQueueSettings and
            // ListenerQueueSettings, which the export adds under Queues, are not read back here,
            // because every export rebuilds them from the queue connectors.
            returnProfile.Queues.FormQueuePath = queues.Value<string>("FormQueuePath") ?? returnProfile.Queues.FormQueuePath;
            returnProfile.Queues.EventsQueuePath = queues.Value<string>("EventsQueuePath") ?? returnProfile.Queues.EventsQueuePath;
            returnProfile.Queues.CacheOutputQueueEnabled = queues.Value<bool?>("CacheOutputQueueEnabled") ??
                                                           returnProfile.Queues.CacheOutputQueueEnabled;
            returnProfile.Queues.CacheOutputQueuePath = queues.Value<string>("CacheOutputQueuePath") ?? returnProfile.Queues.CacheOutputQueuePath;
            returnProfile.Queues.ListenerQueuePath = queues.Value<string>("ListenerQueuePath") ?? returnProfile.Queues.ListenerQueuePath;
            returnProfile.Queues.RecommendationsQueuePath = queues.Value<string>("RecommendationsQueuePath") ??
                                                            returnProfile.Queues.RecommendationsQueuePath;

            //identitysettings
            var idSettings = jsonObject["IdentitySettings"];
            // Unlike every other setting, a missing MasterKeyName becomes the empty string instead
            // of the profile's default.
            returnProfile.IdentitySettings.MasterKeyName = idSettings.Value<string>("MasterKeyName") ?? string.Empty;
            // The three identity lists follow the mapping pattern: a non-empty array in the file
            // replaces the list, and an empty one clears it. Alias and alternative keys arrive as
            // plain JSON strings.
            var idaSuccess = GetAliasKeys(idSettings, out var masterKeyAliases);
            if (idaSuccess)
                returnProfile.IdentitySettings.MasterKeyAliases = masterKeyAliases;
            else
                returnProfile.IdentitySettings.MasterKeyAliases.Clear();

            var idaAlSuccess = GetAlternateKeys(idSettings, out var alternateKeys);
            if (idaAlSuccess)
                returnProfile.IdentitySettings.AlternativeKeys = alternateKeys;
            else
                returnProfile.IdentitySettings.AlternativeKeys.Clear();

            // IdentityParameters entries carry ParameterName and KeyName. Either one comes back
            // null when the file's element leaves it out.
            var idpSuccess = GetIdParams(idSettings, out var idparams);
            if (idpSuccess)
                returnProfile.IdentitySettings.IdentityParameters = idparams;
            else
                returnProfile.IdentitySettings.IdentityParameters.Clear();

            //cachesettings
            var cacheSettings = jsonObject["CacheSettings"];
            // GetDefaultCache returns false in three cases: Caches or DataMaps is missing or
            // empty, a cache names an assembly it does not list, or a data map has an unknown
            // Type. In each case none of its out values are applied. The profile then keeps its
            // default cache type, cache settings and advanced settings, even if some caches were
            // read before the failure.
            var cacheDefSuccess = GetDefaultCache(cacheSettings, out var defaultCache, out var defaultCacheSettings, out var rtAdditionalCaches);
            if (cacheDefSuccess)
            {
                // The cache type is one of the display strings the export switch matches, such as
                // "Redis" or "CosmosDB", so a later export picks the same provider. The type stays
                // the empty string when no cache is named Default, and the export treats an empty
                // type the same as no type.
                returnProfile.RealtimeCacheType = defaultCache;

                // Each key GetDefaultCache produced, such as "ConnectionStringRedis", has to exist
                // already in RealtimeCacheSettings. For a missing key, FirstOrDefault returns null
                // and the assignment throws NullReferenceException. Keys the file does not mention
                // keep their default values.
                foreach (KeyValuePair<string, string> cacheSetting in defaultCacheSettings)
                {
                    returnProfile.RealtimeCacheSettings.FirstOrDefault(p => p.Key == cacheSetting.Key).Value =
                        cacheSetting.Value;
                }

                // AdvancedCacheSettings is replaced whole. It carries the non-default caches and
                // the four data maps that GetDefaultCache updated from the file.
                returnProfile.AdvancedCacheSettings = rtAdditionalCaches;
            }

            //recommendations
            returnProfile.RealTimeRecos.Clear();
            // The recommendation list was cleared just before this, so an empty array in the file
            // leaves the profile with no recommendations instead of its defaults. ToArray is
            // called directly on the indexed token, so the ProductRecommendations section must be
            // present.
            var recoSection = jsonObject["ProductRecommendations"].ToArray();
            var readSuccess = GetRecos(recoSection, out var newRecoProfiles);

            // readSuccess is false only for an empty array. Because the list was already cleared,
            // the profile then carries no recommendations.
            if (readSuccess)
                returnProfile.RealTimeRecos = newRecoProfiles;

            //plugin
            returnProfile.RealtimePlugins.Clear();
            // Plugins use the same clear-then-replace pattern: the list is emptied first, an empty
            // Plugins array leaves it empty, and the section itself must be present.
            var pluginSection = jsonObject["Plugins"].ToArray();
            var pluginresult = GetPlugins(pluginSection, out var newPluginProfiles);
            if (pluginresult)
                returnProfile.RealtimePlugins = newPluginProfiles;

            return returnProfile;
        }

        #endregion

        #region Export

        /// <summary>
        /// Builds the text of a profile export and returns it through exportContent.
        /// cliOpsConnString goes to GetQueueConfigJSON and decides where the queue connectors are
        /// read from. clientsList turns client names into IDs for database additional caches and
        /// for recommendations. Whenever the method returns, the result is true; any failure inside
        /// is wrapped by FailedToGenerateRealtimeProfileExportContent and thrown instead of
        /// producing false.
        /// </summary>
        public static bool RealTimeProfileExportContents(this RealtimeProfile exportProfile, string cliOpsConnString, out string exportContent, List<ClientFullDetails> clientsList)
        {
            try
            {
                var exportRtConfig = new RealtimeConfig();
                var topElement = new JObject();

                var configVersion = ClientWebUpgradeHelper.LatestMaxVersion;

                // Only major and minor are written, so a LatestMaxVersion of 6.2.3 becomes "6.2".
                // The import parses this back with Version.Parse and accepts it only when it is at
                // least 5.0.
                exportRtConfig.NORTALIAVersion = $"{configVersion.Major}.{configVersion.Minor}";

                //New AppSettings process
                exportRtConfig.AppSettings.CachedAttributeLoadTimeoutMS = exportProfile.AppSettings.CachedAttributeLoadTimeoutMS;
                // App settings are copied one by one under the same names the import reads back,
                // so each value survives a round trip through its keep-default read.
                exportRtConfig.AppSettings.CacheWebFormData = exportProfile.AppSettings.CacheWebFormData;
                exportRtConfig.AppSettings.EnableHelpPages = exportProfile.AppSettings.EnableHelpPages;
                exportRtConfig.AppSettings.MessageDaysExpiry = exportProfile.AppSettings.MessageDaysExpiry;
                exportRtConfig.AppSettings.MinThreadPoolSizeOverride = exportProfile.AppSettings.MinThreadPoolSizeOverride;
                exportRtConfig.AppSettings.NoDaysPersistWebEvents = exportProfile.AppSettings.NoDaysPersistWebEvents;
                exportRtConfig.AppSettings.NoMinsCacheSelectionResults = exportProfile.AppSettings.NoMinsCacheSelectionResults;
                exportRtConfig.AppSettings.OverrideMinThreadPoolSize = exportProfile.AppSettings.OverrideMinThreadPoolSize;
                exportRtConfig.AppSettings.RealtimeAgentAddress = exportProfile.AppSettings.RealtimeAgentAddress;
                exportRtConfig.AppSettings.RealtimeAgentAuthToken = exportProfile.AppSettings.RealtimeAgentAuthToken;
                exportRtConfig.AppSettings.PelneRexMLServiceAddress = exportProfile.AppSettings.PelneRexMLServiceAddress;
                exportRtConfig.AppSettings.NORTALIAAuthToken = exportProfile.AppSettings.NORTALIAAuthToken;
                exportRtConfig.AppSettings.ThresholdBetweenPageVisitsMinutes = exportProfile.AppSettings.ThresholdBetweenPageVisitsMinutes;

                // Each mapping is copied into a new ParameterToDataMappingConfig, so the exported
                // config holds its own objects and not the profile's. The Count check only skips
                // an empty loop. With no mappings, the config's list is left as RealtimeConfig
                // created it.
                if (exportProfile.AppSettings.ParameterToDataMappings.Count > 0)
                {
                    foreach (var item in exportProfile.AppSettings.ParameterToDataMappings)
                    {
                        exportRtConfig.AppSettings.ParameterToDataMappings.Add(
                            new ParameterToDataMappingConfig
                            {
                                ParameterName = item.ParameterName,
                                CALName = item.CALName
                            });
                    }
                }

                //identitySettings
                exportRtConfig.IdentitySettings.MasterKeyName = exportProfile.IdentitySettings.MasterKeyName;

                // Alias and alternative keys are written as a plain array of strings. GetAliasKeys
                // and GetAlternateKeys read this back element by element with ToString.
                if (exportProfile.IdentitySettings.MasterKeyAliases.Count > 0)
                {
                    foreach (var item in exportProfile.IdentitySettings.MasterKeyAliases)
                    {
                        exportRtConfig.IdentitySettings.MasterKeyAliases.Add(item.AKey);
                    }
                }

                if (exportProfile.IdentitySettings.AlternativeKeys.Count > 0)
                {
                    foreach (var item in exportProfile.IdentitySettings.AlternativeKeys)
                    {
                        exportRtConfig.IdentitySettings.AlternativeKeys.Add(item.AltKey);
                    }
                }

                //Caches
                var settingsCollection = exportProfile.RealtimeCacheSettings;

                //Cache Defaults
                var cacheOne = new CacheConfig
                {
                    Name = "Default",
                    Assembly = "PelneRex.Resonance.RedisCache",
                    Class = "PelneRex.Resonance.RedisCache.RedisCacheHandler",
                    Settings = new List<KeyValueConfig>
                    {
                        new KeyValueConfig
                        {
                            Key = "ConnectionString",
                            Value = "localhost:6379,ssl=False"
                        }
                    }
                };

                // settingValue is shared by every case of the switch below. Each case assigns it
                // immediately before adding the matching setting, so no value carries over from
                // one setting to the next.
                string settingValue;

                // cacheOne, built above, is the fallback default cache. It is named "Default",
                // points at the Redis handler assembly and class, and holds a single fixed local
                // connection string. A blank or whitespace-only type writes it unchanged. Its Name
                // stays "Default" in every branch, which is how the import tells the default cache
                // apart from the additional ones.
                if (String.IsNullOrWhiteSpace(exportProfile.RealtimeCacheType))
                {
                    exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                }
                else
                {
                    // The switch matches display strings exactly and case-sensitively; these are
                    // the strings GetDefaultCache assigns on import. A profile setting is written
                    // only when an entry with its key exists. The profile key carries the provider
                    // prefix ("CassandraKeyspace") and the file key drops it ("Keyspace"). An
                    // entry that exists with a null Value is still written, with a null value.
                    switch (exportProfile.RealtimeCacheType)
                    {
                        // The Redis case keeps cacheOne's assembly and class and only replaces the
                        // fixed connection string with the profile's "ConnectionStringRedis"
                        // entry. Because the settings list is cleared first, a missing entry
                        // produces a default cache with no settings at all, not with the fixed
                        // fallback string.
                        case "Redis":

                            cacheOne.Settings.Clear();

                            // Each setting is looked up twice: once to check that the entry exists
                            // and once to read its Value. With a null settingsCollection, the
                            // null-conditional makes the check false, so no settings are added and
                            // nothing throws.
                            if (settingsCollection?.FirstOrDefault(p => p.Key == "ConnectionStringRedis") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "ConnectionStringRedis")?.Value;
                                cacheOne.Settings.Add(new KeyValueConfig
                                {
                                    Key = "ConnectionString",
                                    Value = settingValue
                                });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;

                        // Azure Redis differs from Redis only in its assembly, its class and its
                        // profile key "ConnectionStringAzureRedis". Both write the file key
                        // "ConnectionString", so the import tells the two apart by assembly name
                        // alone.
                        case "Azure Redis":

                            cacheOne.Assembly = "PelneRex.Resonance.AzureRedisCache";
                            cacheOne.Class = "PelneRex.Resonance.AzureRedisCache.AzureRedisCacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "ConnectionStringAzureRedis") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "ConnectionStringAzureRedis")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "ConnectionString",
                                        Value = settingValue
                                    });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;

                        // SAP Hana writes up to four settings in the order server, schema,
                        // username, password, each one only if the profile holds it.
                        // GetDefaultCache maps "Server", "Schema", "Username" and "Password" back
                        // to the prefixed profile keys.
                        case "SAP Hana":

                            cacheOne.Assembly = "PelneRex.Resonance.SAPHANACache";
                            cacheOne.Class = "PelneRex.Resonance.SAPHANACache.SAPHANACacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "SAPHanaServer") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "SAPHanaServer")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Server",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "SAPHanaSchema") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "SAPHanaSchema")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Schema",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "SAPHanaUsername") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "SAPHanaUsername")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Username",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "SAPHanaPassword") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "SAPHanaPassword")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Password",
                                        Value = settingValue
                                    });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;

                        // Memcached carries a single setting, the section name, renamed from
                        // "MemcachedSectionName" to "SectionName".
                        case "Memcached":

                            cacheOne.Assembly = "PelneRex.Resonance.Memcached";
                            cacheOne.Class = "PelneRex.Resonance.Memcached.MemcachedHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MemcachedSectionName") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MemcachedSectionName")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "SectionName",
                                        Value = settingValue
                                    });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);

                            break;

                        // The Cassandra assembly and class names have no Resonance segment, and
                        // the import switch matches this exact spelling. The username is written
                        // under "Username". The import compares against "UserName" with a
                        // case-insensitive test, so the two spellings still match.
                        case "Cassandra":

                            cacheOne.Assembly = "PelneRex.CassandraCache";
                            cacheOne.Class = "PelneRex.CassandraCache.CassandraCacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CassandraKeyspace") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CassandraKeyspace")?.Value;
                                cacheOne.Settings.Add(
                                new KeyValueConfig
                                {
                                    Key = "Keyspace",
                                    Value = settingValue
                                });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CassandraContactPoints") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CassandraContactPoints")?.Value;
                                cacheOne.Settings.Add(
                                new KeyValueConfig
                                {
                                    Key = "ContactPoints",
                                    Value = settingValue
                                });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CassandraUsername") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CassandraUsername")?.Value;
                                cacheOne.Settings.Add(
                                new KeyValueConfig
                                {
                                    Key = "Username",
                                    Value = settingValue
                                });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CassandraPassword") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CassandraPassword")?.Value;
                                cacheOne.Settings.Add(
                                new KeyValueConfig
                                {
                                    Key = "Password",
                                    Value = settingValue
                                });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);

                            break;

                        // The default Couchbase cache writes "PelneRex.Resonance.CouchbaseCache".
                        // The import matches on that name.
                        case "Couchbase":

                            // Couchbase writes up to four settings: server, username, password and
                            // bucket name, each with the "Couchbase" prefix removed from its key.
                            cacheOne.Assembly = "PelneRex.Resonance.CouchbaseCache";
                            cacheOne.Class = "PelneRex.Resonance.CouchbaseCache.CouchbaseCacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CouchbaseServer") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CouchbaseServer")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Server",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CouchbaseUsername") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CouchbaseUsername")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Username",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CouchbasePassword") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CouchbasePassword")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Password",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CouchbaseBucketName") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CouchbaseBucketName")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "BucketName",
                                        Value = settingValue
                                    });
                            }


                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;

                        // MongoDB writes server, port, database and collection name. The port is
                        // written as the profile's string value and is not converted to a number;
                        // the import also reads it back as a string.
                        case "MongoDB":

                            cacheOne.Assembly = "PelneRex.Resonance.MongoDBCache";
                            cacheOne.Class = "PelneRex.Resonance.MongoDBCache.MongoDBCacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MongoDBServer") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MongoDBServer")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Server",
                                        Value = settingValue
                                    }
                                );
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MongoDBPort") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MongoDBPort")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Port",
                                        Value = settingValue
                                    }
                                );
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MongoDBDatabase") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MongoDBDatabase")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Database",
                                        Value = settingValue
                                    }
                                );
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MongoDBCollectionName") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MongoDBCollectionName")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "CollectionName",
                                        Value = settingValue
                                    }
                                );
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);

                            break;

                        // NCache writes "CacheID" and "ServerList", taken from "NCacheCacheID" and
                        // "NCacheServerList". The server list is passed through as one string,
                        // whatever separator it contains.
                        case "NCache":

                            cacheOne.Assembly = "PelneRex.Resonance.NCache";
                            cacheOne.Class = "PelneRex.Resonance.NCache.NCacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "NCacheCacheID") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "NCacheCacheID")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "CacheID",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "NCacheServerList") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "NCacheServerList")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "ServerList",
                                        Value = settingValue
                                    });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;

                        // The "CosmosDB" label maps to the DocumentDBCache assembly and class. On
                        // import, that assembly name is what sets the type back to "CosmosDB". Up
                        // to three settings follow: database ID, connection string and container
                        // name.
                        case "CosmosDB":

                            cacheOne.Assembly = "PelneRex.Resonance.DocumentDBCache";
                            cacheOne.Class = "PelneRex.Resonance.DocumentDBCache.DocumentDBCacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CosmosDBDatabaseId") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CosmosDBDatabaseId")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "DatabaseId",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CosmosDBConnectionString") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CosmosDBConnectionString")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "ConnectionString",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "CosmosDBContainerName") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "CosmosDBContainerName")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "ContainerName",
                                        Value = settingValue
                                    });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;

                        // MemoryDB Redis writes up to five settings. The SSL flag goes under the
                        // lower-case file key "ssl" and the user name under "UserName". The import
                        // compares keys case-insensitively, so both spellings are read back.
                        case "MemoryDB Redis":

                            cacheOne.Assembly = "PelneRex.Resonance.MemoryDBRedisCache";
                            cacheOne.Class = "PelneRex.Resonance.MemoryDBRedisCache.MemoryDBRedisCacheHandler";

                            cacheOne.Settings.Clear();

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MemoryDBHost") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MemoryDBHost")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Host",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MemoryDBPort") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MemoryDBPort")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Port",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MemoryDBSSL") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MemoryDBSSL")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "ssl",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MemoryDBUserName") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MemoryDBUserName")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "UserName",
                                        Value = settingValue
                                    });
                            }

                            if (settingsCollection?.FirstOrDefault(p => p.Key == "MemoryDBPassword") != null)
                            {
                                settingValue = settingsCollection.FirstOrDefault(p => p.Key == "MemoryDBPassword")?.Value;
                                cacheOne.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "Password",
                                        Value = settingValue
                                    });
                            }

                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;

                        // An unrecognised display string still writes cacheOne with its Redis
                        // assembly and fixed local connection string. So the export contains a
                        // cache named Default whatever RealtimeCacheType holds.
                        default:
                            exportRtConfig.CacheSettings.Caches.Add(cacheOne);
                            break;
                    }
                }

                //Alternative Caches

                if (exportProfile.AdvancedCacheSettings?.AdditionalCaches != null && exportProfile.AdvancedCacheSettings.AdditionalCaches.Count > 0)
                {
                    // Each additional cache becomes its own CacheConfig, named after
                    // AdditionalCacheName and appended after the default cache. On import, any
                    // cache whose name equals "Default" (ignoring case) is treated as the default
                    // cache. An additional cache with that name would therefore be read back as
                    // the default one.
                    foreach (var item in exportProfile.AdvancedCacheSettings.AdditionalCaches)
                    {
                        var cacheItem = new CacheConfig
                        {
                            Name = item.AdditionalCacheName
                        };

                        // This switch is on the AdditionalCacheProvider enum, not on a display
                        // string. A provider value with no matching case leaves Assembly and Class
                        // unset, and the cache is still appended by the Add that follows the
                        // switch.
                        switch (item.AdditionalCacheProvider)
                        {
                            // Settings are read from item.AdditionalCacheSettings through a
                            // null-conditional. An additional cache whose settings list is null is
                            // therefore written with only its name, assembly and class.
                            case AdditionalCacheProvider.Redis:

                                cacheItem.Assembly = "PelneRex.Resonance.RedisCache";
                                cacheItem.Class = "PelneRex.Resonance.RedisCache.RedisCacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "ConnectionStringRedis") != null)
                                {
                                    var redisConnection = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "ConnectionStringRedis")?.Value;
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "ConnectionString",
                                            Value = redisConnection
                                        });
                                }

                                break;

                            case AdditionalCacheProvider.AzureRedis:

                                cacheItem.Assembly = "PelneRex.Resonance.AzureRedisCache";
                                cacheItem.Class = "PelneRex.Resonance.AzureRedisCache.AzureRedisCacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "ConnectionStringAzureRedis") != null)
                                {
                                    var azureRedisConnection = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "ConnectionStringAzureRedis")?.Value;
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "ConnectionString",
                                            Value = azureRedisConnection
                                        });
                                }

                                break;

                            // The member named SAPHanaServer selects the SAP Hana handler. Its
                            // four settings are read inline instead of through settingValue, with
                            // the same prefixed-to-plain key renaming as the default cache.
                            case AdditionalCacheProvider.SAPHanaServer:

                                cacheItem.Assembly = "PelneRex.Resonance.SAPHANACache";
                                cacheItem.Class = "PelneRex.Resonance.SAPHANACache.SAPHANACacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "SAPHanaServer") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Server",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "SAPHanaServer")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "SAPHanaSchema") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Schema",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "SAPHanaSchema")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "SAPHanaUsername") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Username",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "SAPHanaUsername")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "SAPHanaPassword") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Password",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "SAPHanaPassword")?.Value
                                        });
                                }

                                break;

                            // The member named SectionName selects the Memcached handler.
                            // GetDefaultCache tags a Memcached additional cache with this same
                            // member, so the provider survives a round trip.
                            case AdditionalCacheProvider.SectionName:

                                cacheItem.Assembly = "PelneRex.Resonance.Memcached";
                                cacheItem.Class = "PelneRex.Resonance.Memcached.MemcachedHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MemcachedSectionName") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "SectionName",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MemcachedSectionName")?.Value
                                        });
                                }

                                break;

                            // The database cache is the only provider whose handler lives in the
                            // shared web assembly, and the only one that needs clientsList.
                            // Besides the optional "DatabaseID" taken from "DBCacheDatabaseID", a
                            // "ClientID" entry is always added.
                            case AdditionalCacheProvider.Database:

                                cacheItem.Assembly = "PelneRex.Resonance.Web.Shared";
                                cacheItem.Class = "PelneRex.Resonance.Web.Shared.Cache.DatabaseCache";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "DBCacheDatabaseID") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "DatabaseID",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "DBCacheDatabaseID")?.Value
                                        });
                                }

                                // The client ID comes from the first client whose Name equals the
                                // profile's NORTALIAClientName and whose Status renders as
                                // "Installed". When no client matches, FirstOrDefault yields the
                                // default value of the ID type, which is then converted with
                                // ToString. clientsList must be non-null for this provider.
                                var clientId = clientsList
                                    .Where(client => client.Name == exportProfile.NORTALIAClientName && client.Status.ToString() == "Installed")
                                    .Select(client => client.ID)
                                    .FirstOrDefault()
                                    .ToString();

                                cacheItem.Settings.Add(
                                    new KeyValueConfig
                                    {
                                        Key = "ClientID",
                                        Value = clientId
                                    });

                                break;

                            // As in the default cache switch, the Cassandra assembly name here has
                            // no Resonance segment, and the keys are renamed from the prefixed
                            // profile form to the plain file form.
                            case AdditionalCacheProvider.Cassandra:

                                cacheItem.Assembly = "PelneRex.CassandraCache";
                                cacheItem.Class = "PelneRex.CassandraCache.CassandraCacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CassandraKeyspace") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Keyspace",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CassandraKeyspace")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CassandraContactPoints") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "ContactPoints",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CassandraContactPoints")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CassandraUsername") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Username",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CassandraUsername")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CassandraPassword") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Password",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CassandraPassword")?.Value
                                        });
                                }

                                break;

                            case AdditionalCacheProvider.Couchbase:

                                // This additional-cache assembly differs from the one written for
                                // a default Couchbase cache. The import switch recognises both
                                // names.
                                cacheItem.Assembly = "PelneRex.CouchbaseCache";
                                cacheItem.Class = "PelneRex.CouchbaseCache.CouchbaseCacheHandler";

                                // Couchbase additional settings mirror the default case: server,
                                // username, password and bucket name, each written only when
                                // present.
                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CouchbaseServer") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Server",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CouchbaseServer")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CouchbaseUsername") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Username",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CouchbaseUsername")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CouchbasePassword") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Password",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CouchbasePassword")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CouchbaseBucketName") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "BucketName",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CouchbaseBucketName")?.Value
                                        });
                                }

                                break;

                            case AdditionalCacheProvider.MongoDB:

                                // The MongoDB additional cache uses the same assembly, class and
                                // four keys as the default MongoDB cache.
                                cacheItem.Assembly = "PelneRex.Resonance.MongoDBCache";
                                cacheItem.Class = "PelneRex.Resonance.MongoDBCache.MongoDBCacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MongoDBServer") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Server",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MongoDBServer")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MongoDBPort") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Port",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MongoDBPort")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MongoDBDatabase") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Database",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MongoDBDatabase")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MongoDBCollectionName") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "CollectionName",
                                            Value = item.AdditionalCacheSettings
                                                .FirstOrDefault(p => p.Key == "MongoDBCollectionName")?.Value
                                        });
                                }

                                break;

                            case AdditionalCacheProvider.NCache:

                                // The NCache additional cache writes "CacheID" and "ServerList"
                                // exactly as the default NCache case does.
                                cacheItem.Assembly = "PelneRex.Resonance.NCache";
                                cacheItem.Class = "PelneRex.Resonance.NCache.NCacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "NCacheCacheID") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "CacheID",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "NCacheCacheID")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "NCacheServerList") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "ServerList",
                                            Value = item.AdditionalCacheSettings
                                                .FirstOrDefault(p => p.Key == "NCacheServerList")?.Value
                                        });
                                }

                                break;

                            case AdditionalCacheProvider.CosmosDB:

                                // A CosmosDB additional cache is written with the DocumentDBCache
                                // assembly, which the import maps back to
                                // AdditionalCacheProvider.CosmosDB.
                                cacheItem.Assembly = "PelneRex.Resonance.DocumentDBCache";
                                cacheItem.Class = "PelneRex.Resonance.DocumentDBCache.DocumentDBCacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CosmosDBDatabaseId") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "DatabaseId",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CosmosDBDatabaseId")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CosmosDBConnectionString") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "ConnectionString",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CosmosDBConnectionString")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "CosmosDBContainerName") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "ContainerName",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "CosmosDBContainerName")?.Value
                                        });
                                }

                                break;

                            case AdditionalCacheProvider.MemoryDBRedis:

                                // The MemoryDB Redis additional cache writes the same five keys as
                                // the default case, including the lower-case "ssl".
                                cacheItem.Assembly = "PelneRex.Resonance.MemoryDBRedisCache";
                                cacheItem.Class = "PelneRex.Resonance.MemoryDBRedisCache.MemoryDBRedisCacheHandler";

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MemoryDBHost") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Host",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MemoryDBHost")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MemoryDBPort") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Port",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MemoryDBPort")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MemoryDBSSL") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "ssl",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MemoryDBSSL")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MemoryDBUserName") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "UserName",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MemoryDBUserName")?.Value
                                        });
                                }

                                if (item.AdditionalCacheSettings?.FirstOrDefault(p => p.Key == "MemoryDBPassword") != null)
                                {
                                    cacheItem.Settings.Add(
                                        new KeyValueConfig
                                        {
                                            Key = "Password",
                                            Value = item.AdditionalCacheSettings.FirstOrDefault(p => p.Key == "MemoryDBPassword")?.Value
                                        });
                                }

                                break;
                        }

                        // Every additional cache is appended once its switch finishes, whether a
                        // case matched or not, so the Caches array keeps the profile's order after
                        // the default cache.
                        exportRtConfig.CacheSettings.Caches.Add(cacheItem);
                    }
                }

                //Datamaps
                if (exportProfile.AdvancedCacheSettings != null && exportProfile.AdvancedCacheSettings.CacheDataMaps.Count == 4)
                {
                    foreach (var item in exportProfile.AdvancedCacheSettings.CacheDataMaps)
                    {
                        var dataMapItem = new DataMapConfig();

                        // Only the two visitor maps copy CacheCompress. For Non Visitor Data and
                        // Product Recommendations, CompressData keeps whatever a new DataMapConfig
                        // holds. A CacheType missing from this switch leaves Type unset, but the
                        // map is still added.
                        switch (item.CacheType)
                        {
                            case CacheType.VisitorProfile:
                                dataMapItem.Type = "Visitor Profile";
                                dataMapItem.CompressData = item.CacheCompress;
                                break;

                            case CacheType.VisitorHistory:
                                dataMapItem.Type = "Visitor History";
                                dataMapItem.CompressData = item.CacheCompress;
                                break;

                            case CacheType.NonVisitor:
                                dataMapItem.Type = "Non Visitor Data";
                                break;

                            case CacheType.ProductRecommendation:
                                dataMapItem.Type = "Product Recommendations";
                                break;
                        }

                        // UseDefault takes priority over CacheMapName. A map with UseDefault true
                        // is written as "Default" even if CacheMapName names an additional cache.
                        // On import, a Cache of "Default" leaves UseDefault untouched and any
                        // other name clears it.
                        dataMapItem.Cache = item.UseDefault ? "Default" : item.CacheMapName;
                        dataMapItem.DaysToPersist = item.DaysPersist;

                        exportRtConfig.CacheSettings.DataMaps.Add(dataMapItem);
                    }
                }
                else
                {
                    // In the fallback maps, all four types point at the Default cache, keep data
                    // for 365 days and compress it.
                    var cachedDataMaps = new List<string> { "Visitor Profile", "Visitor History", "Non Visitor Data", "Product Recommendations" };

                    foreach (var item in cachedDataMaps)
                    {
                        exportRtConfig.CacheSettings.DataMaps.Add(
                            new DataMapConfig
                            {
                                Type = item,
                                Cache = "Default",
                                DaysToPersist = 365,
                                CompressData = true
                            });
                    }
                }

                //Queues
                exportRtConfig.Queues.FormQueuePath = exportProfile.Queues.FormQueuePath;
                // Queue paths are copied here. The factory settings for the client and listener
                // queues are added to the JSON later, not through RealtimeConfig.
                exportRtConfig.Queues.EventsQueuePath = exportProfile.Queues.EventsQueuePath;
                exportRtConfig.Queues.CacheOutputQueueEnabled = exportProfile.Queues.CacheOutputQueueEnabled;
                exportRtConfig.Queues.CacheOutputQueuePath = exportProfile.Queues.CacheOutputQueuePath;
                exportRtConfig.Queues.RecommendationsQueuePath = exportProfile.Queues.RecommendationsQueuePath;
                exportRtConfig.Queues.ListenerQueuePath = exportProfile.Queues.ListenerQueuePath;

                // RealtimeConfig is serialised and parsed back so the remaining sections can be
                // inserted as JSON. The next steps index into "Queues", so that object must be
                // present in the serialised output.
                topElement["RealtimeAPIConfiguration"] = JObject.Parse(JsonConvert.SerializeObject(exportRtConfig));

                // ClientQueueSettings is added only when the profile names a client.
                // GetQueueConfigJSON is called with isWebCli true: it reads connectors through
                // cliOpsConnString when one is given and from the local configuration collection
                // otherwise.
                if (!string.IsNullOrWhiteSpace(exportProfile.NORTALIAClientName))
                {
                    topElement["RealtimeAPIConfiguration"]["Queues"]["ClientQueueSettings"] = JObject.Parse(
                        GetQueueConfigJSON(true, cliOpsConnString));
                }

                // ListenerQueueSettings is always added. isWebCli false makes GetQueueConfigJSON
                // read the local configuration collection whatever cliOpsConnString holds.
                topElement["RealtimeAPIConfiguration"]["Queues"]["ListenerQueueSettings"] =
                    JObject.Parse(
                        GetQueueConfigJSON(false, cliOpsConnString));

                // Properties named IsSet are removed from the first level of the configuration
                // object. The properties are copied into a list first, because removing a property
                // while enumerating its parent's children would break the enumeration.
                topElement.Property("RealtimeAPIConfiguration").Value.Select(jo => (JProperty)jo)
                    .ToList().ForEach(p =>
                    {
                        if (p.Name == "IsSet")
                        {
                            p.Remove();
                        }
                    });

                // With no recommendations, a fixed sample named "Example" is written, with one
                // Table lookup and one Profile lookup, to show the expected shape. Importing such
                // a file brings the sample back as a real recommendation, because GetRecos accepts
                // any non-empty array.
                if (exportProfile.RealTimeRecos == null || exportProfile.RealTimeRecos.Count == 0)
                {
                    // In the sample, DefaultResponse holds the text "[]" as a string, not a JSON
                    // array, which is how GetRecos reads that field back.
                    const string brExporter = @"
                                       [
                                          {
                                            ""Name"": ""Example"",
                                            ""ClientID"": """",
                                            ""PersistLookupHash"": ""False"",
                                            ""SendResponseToDatabase"": ""False"",
                                            ""ResponseTableName"": ""TableName"",
                                            ""Lookup"": [
                                              {
                                                ""Type"": ""Table"",
                                                ""ResponseName"": ""LookupResponse"",
                                                ""DatabaseID"": """",
                                                ""SchemaName"": ""schemaName"",
                                                ""TableName"": ""LookupTableName"",
                                                ""RefreshTriggerMinutes"": 10,
                                                ""DefaultResponse"": ""[]"",
                                                ""AdditionalFields"": [
                                                  {
                                                    ""Name"": ""DBField1"",
                                                    ""DefaultValue"": """"
                                                  },
                                                  {
                                                    ""Name"": ""DBField2"",
                                                    ""DefaultValue"": """"
                                                  }
                                                ]
                                              },
                                              {
                                                ""Type"": ""Profile"",
                                                ""ResponseName"": ""PersonalizedResponse"",
                                                ""DBParameter"": ""ProductRecommendation"",
                                                ""DefaultResponse"": ""[]""
                                              }
                                            ]
                                          }
                                        ]
                                  ";

                    topElement["RealtimeAPIConfiguration"][@"ProductRecommendations"] = JArray.Parse(brExporter);
                }
                else if (exportProfile.RealTimeRecos != null && exportProfile.RealTimeRecos.Count > 0)
                {
                    // ProcessRecos converts each profile recommendation into its config form in
                    // list order, resolving client names to IDs through clientsList.
                    var realtimeRecomondations = exportProfile.RealTimeRecos.ToList()
                        .ProcessRecos(clientsList);
                    topElement["RealtimeAPIConfiguration"]["ProductRecommendations"] =
                        JArray.Parse(JsonConvert.SerializeObject(realtimeRecomondations));
                }

                // Plugins follow the same rule as recommendations. A null or empty list writes one
                // sample DynamicContentEndpoint plugin with two settings, and importing that file
                // brings the sample back as a real plugin.
                if (exportProfile.RealtimePlugins == null || exportProfile.RealtimePlugins.Count == 0)
                {
                    // The sample has no Type block, so on import it becomes an ordinary plugin
                    // with IsPreDecision left unset.
                    const string pluginExporter = @"
                                   [
                                      {
                                        ""Name"": ""DynamicContentEndpoint"",
                                        ""Factory"": {
                                          ""Assembly"": ""PelneRex.Resonance.Web.Shared"",
                                          ""Type"": ""PelneRex.Resonance.Web.Shared.Plugins.DecisionContentEndPointFactory""
                                        },
                                       ""Settings"": [
                                        {
                                          ""Key"": ""EndPoint"",
                                          ""Value"": ""http://example.com""
                                        },
                                          {
                                            ""Key"": ""ResponseFormat"",
                                            ""Value"": ""TEXT""
                                          }
                                        ]
                                      }
                                    ]
                                  ";

                    topElement["RealtimeAPIConfiguration"][@"Plugins"] =
                        JArray.Parse(pluginExporter);
                }
                else if (exportProfile.RealtimePlugins != null && exportProfile.RealtimePlugins.Count > 0)
                {
                    var plugins = exportProfile.RealtimePlugins.ToList()
                        .ProcessPlugins();
                    topElement["RealtimeAPIConfiguration"]["Plugins"] =
                        JArray.Parse(JsonConvert.SerializeObject(plugins));
                }

                // The Logging and FileLogging sections are fixed text, not taken from the profile,
                // and the import does not read them.
                var logging = @"
                                    {
                                    ""IncludeScopes"": false,
                                    ""Debug"": {
                                      ""LogLevel"": {
                                        ""Microsoft"": ""None""
                                      }
                                    },
                                    ""SystemDiagnostics"": {
                                      ""LogLevel"": {
                                        ""Default"": ""None""
                                      }
                                    },
                                    ""File"": {
                                      ""LogLevel"": {
                                        ""Default"": ""None""
                                      }
                                    },
                                    ""LogLevel"": {
                                      ""Default"": ""Warning""
                                    }
                                  }                               
                                 ";

                topElement.Add("Logging", JObject.Parse(logging));

                // Inside this verbatim string the doubled backslashes are JSON escapes, so the
                // parsed LogDirectory holds single backslashes between its folder names.
                var filelogging = @"
                                    {
                                        ""LogDirectory"": ""C:\\PelneRex\\Web Processing\\Logs"",
                                        ""FileName"": ""EntryLog_""
                                    }
                                   ";

                topElement.Add("FileLogging", JObject.Parse(filelogging));

                // Build records the entry assembly's product version and the local time of the
                // export. The format yyyyMMddHHmmssffff gives 18 digits: four for the year, two
                // each for month, day, hour, minute and second, and four for ten-thousandths of a
                // second.
                var binaryLocation = Assembly.GetEntryAssembly().Location;
                var myFileVersionInfo = FileVersionInfo.GetVersionInfo(binaryLocation);
                var profileDate = DateTime.Now.ToString("yyyyMMddHHmmssffff");

                var version = @"
                                    {
                                        ""Version"": """ + myFileVersionInfo.ProductVersion + @""",
                                        ""ProfileDate"": """ + profileDate + @"""
                                    }
                                   ";

                topElement.Add("Build", JObject.Parse(version));

                // JToken.ToString produces indented JSON by default, so the exported text is
                // spread over several lines.
                exportContent = topElement.ToString();

                return true;
            }
            catch (Exception e)
            {
                throw ConfigurationClientException.FailedToGenerateRealtimeProfileExportContent(e);
            }
        }

        /// <summary>
        /// Returns the factory JSON for a queue connection. The first connector flagged IsWebQueue
        /// supplies its own factory configuration. When no connector is flagged, the returned
        /// template points at QueueInstanceFactoryMSMQ with empty settings. isWebCli and
        /// cliOpsConnString only decide where the connectors are read from.
        /// </summary>
        private static string GetQueueConfigJSON(bool isWebCli, string cliOpsConnString)
        {
            var returnJSON = @"
                                { 
                                  ""Assembly"": ""PelneRex.Shared"",
                                  ""Type"": ""PelneRex.Shared.Queues.QueueInstanceFactoryMSMQ"",
                                  ""Settings"":[]
                                }";

            // The condition reduces to: not a web client, or no connection string. Example:
            // isWebCli false always takes the local collection; isWebCli true with an empty string
            // also takes it; isWebCli true with a non-empty string reads through
            // CollectionPersistence.
            if (!isWebCli || (isWebCli && String.IsNullOrEmpty(cliOpsConnString)))
            {
                // we're on the cli client so load the JSON file.
                var file = (QueueConnectors)ClientFileHelper.LoadConfigurationCollection(
                    typeof(QueueConnectors).AssemblyQualifiedName);

                // When several connectors are flagged IsWebQueue, the first in collection order is
                // used.
                var matchingConnector = file.Where(connector => connector.IsWebQueue).FirstOrDefault();

                if (matchingConnector != null)
                {
                    // The returned text replaces the template and must parse as a JSON object,
                    // because the export passes it straight to JObject.Parse.
                    return matchingConnector.GetInstanceFactoryConfiguration();
                }
                return returnJSON;
            }
            else
            {
                var conns = CollectionPersistence.GetObjectCollection<QueueConnectors>(cliOpsConnString, false);
                var matchingConnector = conns.Where(connector => connector.IsWebQueue).FirstOrDefault();

                if (matchingConnector != null)
                {
                    return matchingConnector.GetInstanceFactoryConfiguration();
                }
            }
            return returnJSON;
        }

        /// <summary>
        /// Converts each profile plugin to a PluginConfig, keeping the order. Factory fields are
        /// read through a null-conditional, so a plugin without a Factory is written with a null
        /// assembly and type. Settings are copied only when there is at least one; otherwise
        /// Settings stays at PluginConfig's default.
        /// </summary>
        private static List<PluginConfig> ProcessPlugins(this List<PluginsProfile> profilePlugins)
        {
            var pluginCollection = new List<PluginConfig>();

            foreach (var item in profilePlugins)
            {
                var newPluginItem = new PluginFactoryConfig
                {
                    Assembly = item.Factory?.Assembly,
                    Type = item.Factory?.FactoryType
                };

                var newPlugin = new PluginConfig
                {
                    Name = item.PluginName,
                    Factory = newPluginItem
                };

                if (item.PluginSettings != null && item.PluginSettings.Count > 0)
                {
                    var pluginSettings = new List<KeyValueConfig>();

                    foreach (var setting in item.PluginSettings)
                    {
                        pluginSettings.Add(
                            new KeyValueConfig
                            {
                                Key = setting.Key,
                                Value = setting.Value
                            }
                        );
                    }
                    newPlugin.Settings = pluginSettings;
                }

                // A Type block is written only for plugins that have a PluginType and are flagged
                // as pre-decision. The filter operator is written lower-cased, for example
                // "include". GetPlugins compares it case-insensitively, so the value survives a
                // round trip.
                if (item.PluginType != null &&
                    item.IsPreDecision)
                {
                    newPlugin.Type = new PluginTypeConfig
                    {
                        Name = "Predecision",
                        ApiContentFilterOperator = item.PluginType.PluginFilterOperator.ToString().ToLower()
                    };

                    // Context filters are flattened into a plain array of PluginFilter strings.
                    // With no filters, ApiContextFilters keeps the default that PluginTypeConfig
                    // gives it.
                    if (item.PluginType.PluginFilters != null && item.PluginType.PluginFilters.Count > 0)
                    {
                        var filters = new List<string>();

                        foreach (var filter in item.PluginType.PluginFilters)
                        {
                            filters.Add(filter.PluginFilter);
                        }

                        newPlugin.Type.ApiContextFilters = filters;
                    }
                }

                pluginCollection.Add(newPlugin);
            }

            return pluginCollection;
        }

        /// <summary>
        /// Converts each profile recommendation to a ProductRecommendationsConfig in list order,
        /// replacing null names and table names with empty strings. Lookups are translated by kind.
        /// Offline table lookups carry database, schema, table and additional fields. Profile
        /// lookups carry only DBParameter.
        /// </summary>
        private static List<ProductRecommendationsConfig> ProcessRecos(this List<RecommendationsProfile> profileRecos, List<ClientFullDetails> clientsList)
        {
            var recoCollection = new List<ProductRecommendationsConfig>();

            foreach (var recoItem in profileRecos)
            {
                var newRecoItem = new ProductRecommendationsConfig
                {
                    Name = recoItem.RecoName ?? string.Empty,
                    PersistLookupHash = recoItem.PersistLkupHash,
                    SendResponseToDatabase = recoItem.SendRespToDB,
                    ResponseTableName = recoItem.RespTableName ?? string.Empty,
                };

                // The client ID is resolved only when the recommendation names a client and
                // clientsList has entries. A match needs the exact name and
                // ClientStatus.Installed, and the first match is used. With no match, ClientID
                // receives the default value of the ID type. When a client name is set,
                // clientsList must be non-null.
                if (!string.IsNullOrWhiteSpace(recoItem.ClientName) && clientsList.Count > 0)
                {
                    var id = clientsList
                        .Where(client => client.Name == recoItem.ClientName && client.Status == ClientStatus.Installed)
                        .Select(client => client.ID)
                        .FirstOrDefault();

                    newRecoItem.ClientID = id;
                }

                if (recoItem.RecoLookups != null && recoItem.RecoLookups.Count > 0)
                {
                    var lookups = new List<ProductRecommendationsLookupConfig>();

                    foreach (var lookup in recoItem.RecoLookups)
                    {
                        // OfflineTable is written as "Table" and CALProfile as "Profile", the two
                        // strings GetRecos recognises. Any other RecoLkupType is written under its
                        // enum name, which matches neither branch of GetRecos.
                        var newLookupItem = new ProductRecommendationsLookupConfig
                        {
                            Type = lookup.RecoLkupType == RecoLkupType.OfflineTable ? "Table" :
                                lookup.RecoLkupType == RecoLkupType.CALProfile ? "Profile" :
                                lookup.RecoLkupType.ToString(),
                            ResponseName = lookup.ResponseName,
                            DefaultResponse = lookup.DefaultResponse
                        };

                        if (lookup.RecoLkupType == RecoLkupType.OfflineTable)
                        {
                            // DatabaseID is set only when DBId parses as a Guid; an empty or
                            // malformed DBId leaves the config's default. GetRecos sets DBId to
                            // null on import, so a recommendation read from a file reaches this
                            // point with no database ID.
                            if (Guid.TryParse(lookup.DBId, out var id))
                            {
                                newLookupItem.DatabaseID = id;
                            }

                            // SchemaName and TableName become empty strings instead of null, and
                            // DBParameter is set empty for table lookups.
                            newLookupItem.SchemaName = lookup.SchemaName ?? "";
                            newLookupItem.TableName = lookup.TableName ?? "";
                            newLookupItem.DBParameter = String.Empty;

                            //add additional here
                            if (lookup.AdditionalFields != null && lookup.AdditionalFields.Count > 0)
                            {
                                // Additional fields are copied in order, with null names and null
                                // default values turned into empty strings.
                                var addFields = new List<AdditionalFieldConfig>();

                                foreach (var addField in lookup.AdditionalFields)
                                {
                                    var fields = new AdditionalFieldConfig
                                    {
                                        Name = addField.FieldName ?? string.Empty,
                                        DefaultValue = addField.DefaultValue ?? string.Empty
                                    };

                                    addFields.Add(fields);
                                }

                                newLookupItem.AdditionalFields = addFields;
                            }
                        }

                        // A profile lookup sets only DBParameter, with null turned into the empty
                        // string; its database, schema and table stay at the config defaults.
                        if (lookup.RecoLkupType == RecoLkupType.CALProfile)
                        {
                            newLookupItem.DBParameter = lookup.DBParam ?? "";
                        }

                        lookups.Add(newLookupItem);
                    }

                    newRecoItem.Lookup = lookups;
                }

                recoCollection.Add(newRecoItem);
            }
            return recoCollection;
        }

        #endregion

        #region Helper

        /// <summary>
        /// Returns prefix, or prefix followed by the lowest number from 2 upward, that matches no
        /// item's name, ignoring case. Only the listed profile types contribute a name; other
        /// objects, and items whose name is null or empty, are ignored. Example: prefix "Key"
        /// against alias keys "key" and "Key2" clashes with "key", becomes "Key2", clashes again,
        /// becomes "Key3" and is returned. With addSpaceBetweenName the candidates are "Key 2" and
        /// "Key 3".
        /// </summary>
        public static string GetUniqueNameRTProfile(string prefix, IEnumerable collection, bool addSpaceBetweenName = false)
        {
            var returnName = prefix;

            bool NameOK;
            var appendedNumber = 2;
            // The collection is materialised once, and used directly when it is already an object
            // array, because it is scanned again after every clash. A null collection throws here
            // from Cast.
            var items = collection as object[] ?? collection.Cast<object>().ToArray();

            do
            {
                NameOK = true;

                // Each pass stops at the first clash, moves to the next candidate and starts over,
                // so every new candidate is checked against all items, including earlier ones.
                // Each candidate is distinct and an item can clash at most once, so n items need
                // at most n + 1 passes.
                foreach (var item in items)
                {
                    var value = string.Empty;

                    // The is checks run in order and the first matching type supplies the name.
                    // Mappings and identity parameters use ParameterName; alias, alternative and
                    // plugin setting entries use their key; plugins, recommendations, additional
                    // fields and additional caches use their name; lookups use ResponseName;
                    // context filters use the filter text.
                    if (item is ParameterToDataMappingProfile)
                    {
                        var mapping = item as ParameterToDataMappingProfile;
                        value = mapping.ParameterName;
                    }
                    else if (item is AliasKey)
                    {
                        var aliasKey = item as AliasKey;
                        value = aliasKey.AKey;
                    }
                    else if (item is AlternativeKey)
                    {
                        var alternativeKey = item as AlternativeKey;
                        value = alternativeKey.AltKey;
                    }
                    else if (item is IdentityParametersProfile)
                    {
                        var identityParameter = item as IdentityParametersProfile;
                        value = identityParameter.ParameterName;
                    }
                    else if (item is PluginsProfile)
                    {
                        var plugin = item as PluginsProfile;
                        value = plugin.PluginName;
                    }
                    else if (item is PluginSettingsConfig)
                    {
                        var pluginSetting = item as PluginSettingsConfig;
                        value = pluginSetting.Key;
                    }
                    else if (item is PluginContextFilter)
                    {
                        var contextFilter = item as PluginContextFilter;
                        value = contextFilter.PluginFilter;
                    }
                    else if (item is RecommendationsProfile)
                    {
                        var recommendation = item as RecommendationsProfile;
                        value = recommendation.RecoName;
                    }
                    else if (item is RecoLookup)
                    {
                        var lookup = item as RecoLookup;
                        value = lookup.ResponseName;
                    }
                    else if (item is RecoAdditionalFields)
                    {
                        var additionalField = item as RecoAdditionalFields;
                        value = additionalField.FieldName;
                    }
                    else if (item is AdditionalCache)
                    {
                        var additionalCache = item as AdditionalCache;
                        value = additionalCache.AdditionalCacheName;
                    }

                    if (!String.IsNullOrEmpty(value))
                    {
                        // The comparison ignores case under invariant-culture rules, so an item
                        // named "KEY" blocks the candidate "Key". Each new candidate is built from
                        // the original prefix, not from the current candidate, so numbers never
                        // pile up as in "Key23".
                        if (string.Equals(value, returnName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            NameOK = false;

                            returnName = addSpaceBetweenName ? $"{prefix} {appendedNumber}" : $"{prefix}{appendedNumber}";

                            appendedNumber++;

                            break;
                        }
                    }
                }
            } while (NameOK == false);

            return returnName;
        }

        /// <summary>
        /// Reads ParameterToDataMappings from the AppSettings token into a new collection. It
        /// returns true with one entry per element for a non-empty array, and false with an empty
        /// collection for an empty array. The property has to exist, because ToArray is called
        /// directly on the indexed token.
        /// </summary>
        private static bool GetParamToDataMappings(this JToken source, out ObservableCollection<ParameterToDataMappingProfile> returnParamsToData)
        {
            returnParamsToData = new ObservableCollection<ParameterToDataMappingProfile>();

            var paramsToData = source["ParameterToDataMappings"].ToArray();

            if (paramsToData != null && paramsToData.Length > 0)
            {
                returnParamsToData.Clear();

                foreach (var item in paramsToData)
                {
                    // ParameterName and CALName are copied as they are. Either one is null when
                    // the element lacks it, and duplicate elements are kept.
                    returnParamsToData.Add(
                        new ParameterToDataMappingProfile
                        {
                            ParameterName = item.Value<string>("ParameterName"),
                            CALName = item.Value<string>("CALName")
                        });
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads MasterKeyAliases, the array of strings the export writes, into AliasKey entries,
        /// and returns false for an empty array. Each element becomes text through ToString: a
        /// string value gives the plain string, while an object element would give its JSON text.
        /// </summary>
        private static bool GetAliasKeys(this JToken source, out ObservableCollection<AliasKey> returnKeys)
        {
            returnKeys = new ObservableCollection<AliasKey>();

            var importAliasKeys = source["MasterKeyAliases"].ToArray();

            if (importAliasKeys != null && importAliasKeys.Length > 0)
            {
                returnKeys.Clear();

                foreach (var item in importAliasKeys)
                {
                    returnKeys.Add(
                        new AliasKey
                        {
                            AKey = item.ToString()
                        });
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like GetAliasKeys on the AlternativeKeys array: one AlternativeKey per element,
        /// and false when the array is empty.
        /// </summary>
        private static bool GetAlternateKeys(this JToken source, out ObservableCollection<AlternativeKey> returnKeys)
        {
            returnKeys = new ObservableCollection<AlternativeKey>();

            var importAltKeys = source["AlternativeKeys"].ToArray();

            if (importAltKeys != null && importAltKeys.Length > 0)
            {
                returnKeys.Clear();

                foreach (var item in importAltKeys)
                {
                    returnKeys.Add(
                        new AlternativeKey
                        {
                            AltKey = item.ToString()
                        });
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads IdentityParameters objects into IdentityParametersProfile entries, taking
        /// ParameterName and KeyName from each. It returns false for an empty array so the caller
        /// clears the profile's list.
        /// </summary>
        private static bool GetIdParams(this JToken source, out ObservableCollection<IdentityParametersProfile> returnIdParams)
        {
            returnIdParams = new ObservableCollection<IdentityParametersProfile>();

            var importIdParams = source["IdentityParameters"].ToArray();

            if (importIdParams != null && importIdParams.Length > 0)
            {
                returnIdParams.Clear();

                foreach (var item in importIdParams)
                {
                    returnIdParams.Add(
                        new IdentityParametersProfile
                        {
                            ParameterName = item.Value<string>("ParameterName"),
                            KeyName = item.Value<string>("KeyName")
                        });
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the cache configuration from CacheSettings. The cache named Default, ignoring
        /// case, sets defCacheType to a display string and fills defCacheSettings with
        /// provider-prefixed keys. Every other cache becomes an AdditionalCache in addtnlCaches.
        /// Data maps then update the matching entries in addtnlCaches.CacheDataMaps. It returns
        /// true only when both arrays are non-empty and every assembly and map type is recognised;
        /// the out values count only on true.
        /// </summary>
        private static bool GetDefaultCache(JToken source, out string defCacheType,
            out Dictionary<string, string> defCacheSettings, out AdvancedCacheSettingsProfile addtnlCaches)
        {
            defCacheType = string.Empty;
            defCacheSettings = new Dictionary<string, string>();
            addtnlCaches = new AdvancedCacheSettingsProfile();

            // Unlike the other readers, this one uses a null-conditional, so a missing Caches or
            // DataMaps array yields null and gives false instead of throwing.
            var caches = source["Caches"]?.ToArray();
            var dataMaps = source["DataMaps"]?.ToArray();

            if (caches != null && caches.Length > 0 &&
                dataMaps != null && dataMaps.Length > 0)
            {
                // Clearing the fresh profile's additional caches means the result holds only the
                // caches the file names. CacheDataMaps is left as constructed so the data map step
                // can update its entries.
                addtnlCaches.AdditionalCaches.Clear();

                //Caches
                foreach (var cache in caches)
                {
                    // Every cache must have a Name, because Equals is called on it directly. A
                    // cache with no Settings array still sets the type when it is the default
                    // cache, but adds no settings; a non-default cache without Settings is not
                    // added at all.
                    var isDefCache = cache.Value<string>("Name").Equals("Default", StringComparison.InvariantCultureIgnoreCase);
                    var cacheConfig = cache["Settings"]?.ToArray();

                    var provider = cache.Value<string>("Assembly");

                    // The switch is on the assembly name the export writes, matched exactly and
                    // case-sensitively. In every case, the default cache copies settings into
                    // defCacheSettings under prefixed keys, and an additional cache fills an
                    // AdditionalCache's existing setting entries. File keys are compared ignoring
                    // case, so "username" and "UserName" both match.
                    switch (provider)
                    {
                        case "PelneRex.Resonance.RedisCache":

                            if (isDefCache)
                            {
                                defCacheType = "Redis";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("ConnectionString",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            // Dictionary.Add throws ArgumentException on a
                                            // repeated key. A default cache whose Settings list
                                            // the same key twice, or two caches named Default
                                            // writing the same key, therefore fail the import.
                                            defCacheSettings.Add("ConnectionStringRedis", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    // The new AdditionalCache has to hold an entry keyed
                                    // "ConnectionStringRedis" once its provider is set; First
                                    // throws InvalidOperationException when no entry matches. Only
                                    // that entry's Value is overwritten, and any other entries
                                    // keep their defaults.
                                    var additRedisCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.Redis
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("ConnectionString",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additRedisCache.AdditionalCacheSettings.First(p => p.Key == "ConnectionStringRedis").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additRedisCache);
                                }
                            }

                            break;

                        // Works the same as the Redis case, with the display type "Azure Redis"
                        // and the profile key "ConnectionStringAzureRedis".
                        case "PelneRex.Resonance.AzureRedisCache":
                            if (isDefCache)
                            {
                                defCacheType = "Azure Redis";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("ConnectionString",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("ConnectionStringAzureRedis",
                                                item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    var additAzureCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.AzureRedis
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("ConnectionString",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additAzureCache.AdditionalCacheSettings.First(p => p.Key == "ConnectionStringAzureRedis").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additAzureCache);
                                }
                            }

                            break;

                        case "PelneRex.Resonance.SAPHANACache":
                            // Each file setting is tested against all four keys in turn. A key
                            // that matches none of them is skipped without error.
                            if (isDefCache)
                            {
                                defCacheType = "SAP Hana";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        // For SAP Hana, the file keys are the unprefixed names
                                        // the export writes, such as "Server" and "Schema".
                                        if (item.Value<string>("Key")
                                            .Equals("Server",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("SAPHanaServer", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Schema",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("SAPHanaSchema", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Username",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("SAPHanaUsername", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Password",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("SAPHanaPassword", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    // An additional SAP Hana cache is tagged
                                    // AdditionalCacheProvider.SAPHanaServer, the same member the
                                    // export switch maps back to this assembly.
                                    var additSAPCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.SAPHanaServer
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("Server",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additSAPCache.AdditionalCacheSettings.First(p => p.Key == "SAPHanaServer").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Schema",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additSAPCache.AdditionalCacheSettings.First(p => p.Key == "SAPHanaSchema").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Username",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additSAPCache.AdditionalCacheSettings.First(p => p.Key == "SAPHanaUsername").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Password",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additSAPCache.AdditionalCacheSettings.First(p => p.Key == "SAPHanaPassword").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additSAPCache);
                                }
                            }

                            break;

                        case "PelneRex.Resonance.Memcached":
                            if (isDefCache)
                            {
                                defCacheType = "Memcached";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("SectionName",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MemcachedSectionName", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    // A Memcached additional cache is tagged
                                    // AdditionalCacheProvider.SectionName, matching the member the
                                    // export switch uses for this handler.
                                    var additMemCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.SectionName
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("SectionName",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMemCache.AdditionalCacheSettings.First(p => p.Key == "MemcachedSectionName").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additMemCache);
                                }
                            }

                            break;

                        // The file key is compared with "UserName" ignoring case, so the
                        // "Username" the export writes is accepted. The break inside the
                        // additional-cache branch leaves the switch early, with the same result as
                        // the break after it.
                        case "PelneRex.CassandraCache":
                            if (isDefCache)
                            {
                                defCacheType = "Cassandra";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("Keyspace",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CassandraKeyspace", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("ContactPoints",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CassandraContactPoints", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("UserName",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CassandraUsername", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Password",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CassandraPassword", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    var additCassCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.Cassandra
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("Keyspace",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCassCache.AdditionalCacheSettings.First(p => p.Key == "CassandraKeyspace").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("ContactPoints",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCassCache.AdditionalCacheSettings.First(p => p.Key == "CassandraContactPoints").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("UserName",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCassCache.AdditionalCacheSettings.First(p => p.Key == "CassandraUsername").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Password",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCassCache.AdditionalCacheSettings.First(p => p.Key == "CassandraPassword").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additCassCache);
                                    break;
                                }
                            }

                            break;

                        case "PelneRex.Resonance.CouchbaseCache":
                        case "PelneRex.CouchbaseCache":
                            // Both Couchbase assembly names lead here and read back as display
                            // type "Couchbase" or AdditionalCacheProvider.Couchbase. A later
                            // export therefore rewrites the assembly by role: the Resonance name
                            // for the default cache and the shorter name for additional caches.
                            if (isDefCache)
                            {
                                defCacheType = "Couchbase";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("Server",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CouchbaseServer", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Username",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CouchbaseUsername", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Password",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CouchbasePassword", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("BucketName",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CouchbaseBucketName", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    var additCouchCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.Couchbase
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("Server",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCouchCache.AdditionalCacheSettings.First(p => p.Key == "CouchbaseServer").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Username",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCouchCache.AdditionalCacheSettings.First(p => p.Key == "CouchbaseUsername").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Password",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCouchCache.AdditionalCacheSettings.First(p => p.Key == "CouchbasePassword").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("BucketName",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCouchCache.AdditionalCacheSettings.First(p => p.Key == "CouchbaseBucketName").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additCouchCache);
                                    break;
                                }
                            }

                            break;

                        case "PelneRex.Resonance.MongoDBCache":
                            // The port is stored as a string, both in the dictionary and in the
                            // additional cache. A numeric JSON port is converted to its text by
                            // Value<string>.
                            if (isDefCache)
                            {
                                defCacheType = "MongoDB";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("Server",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MongoDBServer", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Port",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MongoDBPort", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Database",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MongoDBDatabase", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("CollectionName",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MongoDBCollectionName", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    var additMongoCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.MongoDB
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("Server",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMongoCache.AdditionalCacheSettings.First(p => p.Key == "MongoDBServer").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Port",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMongoCache.AdditionalCacheSettings.First(p => p.Key == "MongoDBPort").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Database",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMongoCache.AdditionalCacheSettings.First(p => p.Key == "MongoDBDatabase").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("CollectionName",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMongoCache.AdditionalCacheSettings.First(p => p.Key == "MongoDBCollectionName").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additMongoCache);
                                    break;
                                }
                            }

                            break;

                        case "PelneRex.Resonance.NCache":
                            // The NCache cache ID and server list are stored under "NCacheCacheID"
                            // and "NCacheServerList", the keys the export switch reads.
                            if (isDefCache)
                            {
                                defCacheType = "NCache";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("CacheID",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("NCacheCacheID", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("ServerList",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("NCacheServerList", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    var additNCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.NCache
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("CacheID",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additNCache.AdditionalCacheSettings.First(p => p.Key == "NCacheCacheID").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("ServerList",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additNCache.AdditionalCacheSettings.First(p => p.Key == "NCacheServerList").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additNCache);
                                    break;
                                }
                            }

                            break;

                        case "PelneRex.Resonance.DocumentDBCache":
                            // The DocumentDBCache assembly maps back to the display type
                            // "CosmosDB", the label the export switch expects.
                            if (isDefCache)
                            {
                                defCacheType = "CosmosDB";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("DatabaseId",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CosmosDBDatabaseId", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("ConnectionString",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CosmosDBConnectionString", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("ContainerName",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("CosmosDBContainerName", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    var additCosmosCache =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.CosmosDB
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("DatabaseId",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCosmosCache.AdditionalCacheSettings.First(p => p.Key == "CosmosDBDatabaseId").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("ConnectionString",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCosmosCache.AdditionalCacheSettings.First(p => p.Key == "CosmosDBConnectionString").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("ContainerName",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additCosmosCache.AdditionalCacheSettings.First(p => p.Key == "CosmosDBContainerName").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additCosmosCache);
                                    break;
                                }
                            }

                            break;

                        case "PelneRex.Resonance.MemoryDBRedisCache":
                            // MemoryDB Redis reads "ssl" and "UserName" case-insensitively into
                            // the "MemoryDBSSL" and "MemoryDBUserName" keys, alongside host, port
                            // and password.
                            if (isDefCache)
                            {
                                defCacheType = "MemoryDB Redis";
                            }

                            if (cacheConfig != null)
                            {
                                if (isDefCache)
                                {
                                    for (var i = 0; i < cacheConfig.Length; i++)
                                    {
                                        var item = cacheConfig[i];

                                        if (item.Value<string>("Key")
                                            .Equals("Host",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MemoryDBHost", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Port",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MemoryDBPort", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("ssl",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MemoryDBSSL", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("UserName",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MemoryDBUserName", item.Value<string>("Value"));
                                        }

                                        if (item.Value<string>("Key")
                                            .Equals("Password",
                                                StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            defCacheSettings.Add("MemoryDBPassword", item.Value<string>("Value"));
                                        }
                                    }
                                }
                                else
                                {
                                    var additMemoryRedis =
                                        new AdditionalCache
                                        {
                                            AdditionalCacheName = cache.Value<string>("Name"),
                                            AdditionalCacheProvider = AdditionalCacheProvider.MemoryDBRedis
                                        };

                                    foreach (var item in cacheConfig)
                                    {
                                        if (item.Value<string>("Key").Equals("Host",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMemoryRedis.AdditionalCacheSettings.First(p => p.Key == "MemoryDBHost").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Port",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMemoryRedis.AdditionalCacheSettings.First(p => p.Key == "MemoryDBPort").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("ssl",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMemoryRedis.AdditionalCacheSettings.First(p => p.Key == "MemoryDBSSL").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("UserName",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMemoryRedis.AdditionalCacheSettings.First(p => p.Key == "MemoryDBUserName").Value =
                                                item.Value<string>("Value");
                                        }

                                        if (item.Value<string>("Key").Equals("Password",
                                            StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            additMemoryRedis.AdditionalCacheSettings.First(p => p.Key == "MemoryDBPassword").Value =
                                                item.Value<string>("Value");
                                        }
                                    }

                                    addtnlCaches.AdditionalCaches.Add(additMemoryRedis);
                                    break;
                                }
                            }

                            break;

                        // Any assembly not listed here ends the method with false at once, even if
                        // other caches were already read. The import then keeps all of its default
                        // cache settings.
                        default:
                            return false;
                    }
                }

                //Data Maps
                foreach (var map in dataMaps)
                {
                    // Data maps are applied only after every cache has been read. Type must be one
                    // of the four strings the export writes; any other value returns false.
                    var type = map.Value<string>("Type");

                    switch (type)
                    {
                        case "Visitor Profile":
                            // Each map updates the first CacheDataMaps entry of its CacheType,
                            // which relies on the new profile holding one entry per type; a type
                            // with no entry is skipped. DaysToPersist and CompressData are read as
                            // int and bool, so a missing property gives 0 or false.
                            foreach (var item in addtnlCaches.CacheDataMaps)
                            {
                                if (item.CacheType == CacheType.VisitorProfile)
                                {
                                    item.CacheMapName = map.Value<string>("Cache");
                                    item.DaysPersist = map.Value<int>("DaysToPersist");
                                    item.CacheCompress = map.Value<bool>("CompressData");

                                    // A Cache of "Default", in any letter case, leaves UseDefault
                                    // as the new profile set it; any other name clears UseDefault.
                                    // Example: Cache "Sessions" sets CacheMapName to "Sessions"
                                    // and UseDefault to false, so the export later writes
                                    // "Sessions". Both breaks leave only the foreach; the switch's
                                    // own break follows.
                                    if (item.CacheMapName.Equals("Default", StringComparison.InvariantCultureIgnoreCase))
                                        break;

                                    item.UseDefault = false;
                                    break;
                                }
                            }
                            break;

                        case "Visitor History":
                            foreach (var item in addtnlCaches.CacheDataMaps)
                            {
                                if (item.CacheType == CacheType.VisitorHistory)
                                {
                                    item.CacheMapName = map.Value<string>("Cache");
                                    item.DaysPersist = map.Value<int>("DaysToPersist");
                                    item.CacheCompress = map.Value<bool>("CompressData");

                                    if (item.CacheMapName.Equals("Default", StringComparison.InvariantCultureIgnoreCase))
                                        break;

                                    item.UseDefault = false;
                                    break;
                                }
                            }
                            break;

                        case "Non Visitor Data":
                            foreach (var item in addtnlCaches.CacheDataMaps)
                            {
                                if (item.CacheType == CacheType.NonVisitor)
                                {
                                    item.CacheMapName = map.Value<string>("Cache");
                                    item.DaysPersist = map.Value<int>("DaysToPersist");
                                    item.CacheCompress = map.Value<bool>("CompressData");

                                    if (item.CacheMapName.Equals("Default", StringComparison.InvariantCultureIgnoreCase))
                                        break;

                                    item.UseDefault = false;
                                    break;
                                }
                            }
                            break;

                        case "Product Recommendations":
                            foreach (var item in addtnlCaches.CacheDataMaps)
                            {
                                if (item.CacheType == CacheType.ProductRecommendation)
                                {
                                    item.CacheMapName = map.Value<string>("Cache");
                                    item.DaysPersist = map.Value<int>("DaysToPersist");
                                    item.CacheCompress = map.Value<bool>("CompressData");

                                    if (item.CacheMapName.Equals("Default", StringComparison.InvariantCultureIgnoreCase))
                                        break;

                                    item.UseDefault = false;
                                    break;
                                }
                            }
                            break;

                        default:
                            return false;
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads ProductRecommendations elements into RecommendationsProfile entries, and returns
        /// false for an empty array. ClientName is always set empty, because the file holds a
        /// client ID and not a name, so the link to a client is not rebuilt on import.
        /// </summary>
        private static bool GetRecos(this JToken[] source, out ObservableCollection<RecommendationsProfile> newRecos)
        {
            newRecos = new ObservableCollection<RecommendationsProfile>();

            if (source.Length > 0)
            {
                foreach (var reco in source)
                {
                    // PersistLookupHash and SendResponseToDatabase become true only when the value
                    // is present and true. A missing value, a null or false all give false.
                    var newReco = new RecommendationsProfile
                    {
                        RecoName = reco.Value<string>("Name") ?? string.Empty,
                        ClientName = String.Empty,
                        PersistLkupHash =
                            reco.Value<bool?>("PersistLookupHash") != null &&
                            reco.Value<bool?>("PersistLookupHash").GetValueOrDefault(),
                        SendRespToDB =
                            reco.Value<bool?>("SendResponseToDatabase") != null &&
                            reco.Value<bool?>("SendResponseToDatabase").GetValueOrDefault(),
                        RespTableName = reco.Value<string>("ResponseTableName") ?? string.Empty
                    };

                    // Every recommendation must have a Lookup property, because ToArray is called
                    // on the token directly. RecoLookups is cleared only when lookups exist, so an
                    // empty Lookup array leaves the list as the new RecommendationsProfile created
                    // it.
                    var lookups = reco["Lookup"].ToArray();

                    //Lookups
                    if (lookups.Length > 0)
                    {
                        newReco.RecoLookups.Clear();

                        foreach (var lookup in lookups)
                        {
                            var lookReco = new RecoLookup();

                            // Every lookup needs a Type, because Equals is called on it directly.
                            // "Profile" and "Table", ignoring case, choose the lookup kind. Any
                            // other value keeps RecoLookup's default kind and reads only the
                            // response fields further down.
                            if (lookup.Value<string>("Type")
                                .Equals("Profile", StringComparison.InvariantCultureIgnoreCase))
                            {
                                lookReco.RecoLkupType = RecoLkupType.CALProfile;
                                lookReco.DBParam = lookup.Value<string>("DBParameter") ?? string.Empty;
                            }

                            if (lookup.Value<string>("Type")
                                .Equals("Table", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // For a table lookup the file's DatabaseID is not read and DBId is
                                // null. A missing RefreshTriggerMinutes becomes 10, the same value
                                // the export's sample writes.
                                lookReco.RecoLkupType = RecoLkupType.OfflineTable;
                                lookReco.DBId = null;
                                lookReco.SchemaName = lookup.Value<string>("SchemaName") ?? string.Empty;
                                lookReco.TableName = lookup.Value<string>("TableName") ?? string.Empty;
                                lookReco.RefreshMins = lookup.Value<int?>("RefreshTriggerMinutes") ?? 10;

                                // Table lookups need an AdditionalFields property. An element is
                                // kept only when both Name and DefaultValue are non-null, so an
                                // element with a Name and no DefaultValue is dropped, while an
                                // empty-string DefaultValue is kept.
                                var readyLookUp = lookup["AdditionalFields"].ToArray();

                                lookReco.AdditionalFields.Clear();

                                if (readyLookUp.Length > 0)
                                {
                                    foreach (var item in readyLookUp)
                                    {
                                        if (item.Value<string>("Name") != null && item.Value<string>("DefaultValue") != null)
                                        {
                                            var addField = new RecoAdditionalFields
                                            {
                                                FieldName = item.Value<string>("Name"),
                                                DefaultValue = item.Value<string>("DefaultValue")
                                            };

                                            lookReco.AdditionalFields.Add(addField);
                                        }
                                    }
                                }
                            }

                            // ResponseName and DefaultResponse are set for every lookup kind, with
                            // null turned into the empty string.
                            lookReco.ResponseName = lookup.Value<string>("ResponseName") ?? string.Empty;
                            lookReco.DefaultResponse = lookup.Value<string>("DefaultResponse") ?? string.Empty;

                            newReco.RecoLookups.Add(lookReco);
                        }
                    }

                    newRecos.Add(newReco);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads Plugins elements into PluginsProfile entries, and returns false for an empty
        /// array. Factory and Settings must be present on every plugin. A Predecision type also
        /// needs ApiContentFilterOperator and ApiContextFilters, because both are used without a
        /// null check.
        /// </summary>
        private static bool GetPlugins(JToken[] source, out ObservableCollection<PluginsProfile> newProfiles)
        {
            newProfiles = new ObservableCollection<PluginsProfile>();

            if (source.Length > 0)
            {
                foreach (var plugin in source)
                {
                    // PluginType starts null and is filled only for a Predecision type. This
                    // matches ProcessPlugins, which writes a Type block only when PluginType is
                    // set and IsPreDecision is true.
                    var newPlugin = new PluginsProfile { PluginType = null };

                    newPlugin.PluginSettings.Clear();

                    newPlugin.PluginName = plugin.Value<string>("Name") ?? string.Empty;
                    newPlugin.Factory.Assembly = plugin["Factory"].Value<string>("Assembly") ?? string.Empty;
                    newPlugin.Factory.FactoryType = plugin["Factory"].Value<string>("Type") ?? string.Empty;

                    var pluginType = plugin["Type"];

                    // HasValues skips a Type that is JSON null or an empty object. The Name
                    // comparison is exact and case-sensitive, unlike the operator comparisons
                    // below.
                    if (pluginType != null && pluginType.HasValues &&
                        pluginType.Value<string>("Name") == "Predecision")
                    {
                        newPlugin.IsPreDecision = true;

                        var newProfileType = new PluginTypeProfileConfig();

                        newProfileType.PluginFilters.Clear();

                        // Include and Exclude are compared ignoring case, so the lower-case text
                        // the export writes maps back correctly. Any other value keeps
                        // PluginTypeProfileConfig's default operator.
                        if (pluginType.Value<string>("ApiContentFilterOperator").Equals("Include", StringComparison.InvariantCultureIgnoreCase))
                        {
                            newProfileType.PluginFilterOperator =
                                PluginContentFilter.Include;
                        }

                        if (pluginType.Value<string>("ApiContentFilterOperator").Equals("Exclude", StringComparison.InvariantCultureIgnoreCase))
                        {
                            newProfileType.PluginFilterOperator =
                                PluginContentFilter.Exclude;
                        }

                        var context = pluginType["ApiContextFilters"].ToArray();

                        // Each context filter element is read as a string value and becomes one
                        // PluginContextFilter, in file order.
                        foreach (var item in context)
                        {
                            newProfileType.PluginFilters.Add(
                                new PluginContextFilter
                                {
                                    PluginFilter = item.Value<string>()
                                });
                        }

                        newPlugin.PluginType = newProfileType;
                    }

                    // An empty Settings array leaves PluginSettings empty after the Clear above. A
                    // setting's Key or Value is null when its element lacks it.
                    var settings = plugin["Settings"].ToArray();

                    if (settings.Length > 0)
                    {
                        foreach (var setting in settings)
                        {
                            var newSetting = new PluginSettingsConfig
                            {
                                Key = setting.Value<string>("Key"),
                                Value = setting.Value<string>("Value")
                            };

                            newPlugin.PluginSettings?.Add(newSetting);
                        }
                    }

                    newProfiles.Add(newPlugin);
                }

                return true;
            }

            return false;
        }

        #endregion
    }
}
