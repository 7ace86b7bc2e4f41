/*
 * Holds one realtime configuration as a tree of child profiles: application settings, queues,
 * identity settings, advanced cache settings, a client name, the selected cache provider with its
 * key/value settings, and a list of plugins. The constructor fills every part with defaults. Each
 * property setter links the new child back to this profile and raises a change notification.
 * Handlers on the two observable collections keep those back-links current as items are added or
 * removed, and propagate the edit status. ValidationIssues reads the whole tree and returns one
 * list of messages. It dereferences several children without null checks, so those children must
 * be set before it is read.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Shared.RealtimeProfile
{
    /// <summary>
    /// Root configuration object. It reports no parent collection type and no dependent objects,
    /// and it is the object that child profiles point back to through ParentProfile or
    /// ParentRTProfile.
    /// </summary>
    public class RealtimeProfile : SerializationCollectionItem
    {
        /// <summary>
        /// Backing fields for the properties below. Assign through the properties rather than these
        /// fields, because only the setters set the parent links and raise change notifications.
        /// </summary>
        private ApplicationSettingsProfile _appSettings;
        private QueuesProfile _queues;
        private IdentitySettingsProfile _identitySettings;
        private string _nortaLiaClientName;
        private string _realTimeCacheType;
        /// <summary>
        /// The two collection fields also own a CollectionChanged subscription. The setters move
        /// that subscription whenever the collection instance is replaced.
        /// </summary>
        private ObservableCollection<KeyValueProfile> _realTimeCacheSettings;
        private ObservableCollection<PluginsProfile> _realTimePluginsProfile;
        private AdvancedCacheSettingsProfile _advancedCacheSettings;

        /// <summary>
        /// Returns null for every instance, so this profile reports no parent collection type.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return null;
        }

        [Localizable(false)]
        public RealtimeProfile()
        {
            // These assignments go through the setters, so each new child gets ParentProfile set
            // to this profile. ValidationIssues later reads AppSettings, Queues and
            // IdentitySettings directly, so they must not end up null.
            this.AppSettings = new ApplicationSettingsProfile();
            this.Queues = new QueuesProfile();
            this.IdentitySettings = new IdentitySettingsProfile();
            // An empty client name fails the last check in ValidationIssues, so a freshly built
            // profile reports that issue until a name is assigned.
            this.NORTALIAClientName = string.Empty;
            // This default selects the "Redis" branch of ValidationIssues. That branch passes at
            // once, because the seeded ConnectionStringRedis entry already has a value.
            this.RealtimeCacheType = "Redis";
            // Seeds one entry per setting of every supported provider, not just the selected one,
            // so switching RealtimeCacheType later finds its keys already present. The validator
            // below looks these entries up by exact Key text, so renaming a key here means
            // changing the matching lookup as well. The items are part of the collection before
            // the setter attaches its handler, so their ParentRTProfile is set after it.
            this.RealtimeCacheSettings = new ObservableCollection<KeyValueProfile>()
            {
                new KeyValueProfile()
                {
                    Key = "ConnectionStringRedis",
                    Value = "localhost:6379,ssl=False"
                },
                new KeyValueProfile()
                {
                    Key = "ConnectionStringAzureRedis",
                    Value = "localhost:6379,ssl=False"
                },
                new KeyValueProfile()
                {
                    Key = "SAPHanaServer",
                    Value = "ServerHostname"
                },
                new KeyValueProfile()
                {
                    Key = "SAPHanaSchema",
                    Value = "SchemaName"
                },
                new KeyValueProfile()
                {
                    Key = "SAPHanaUsername",
                    Value = "User"
                },
                new KeyValueProfile()
                {
                    Key = "SAPHanaPassword",
                    Value = "Password"
                },
                new KeyValueProfile()
                {
                    Key = "DBCacheClientID",
                    Value = "11111111-1111-1111-1111-111111111111"
                },
                new KeyValueProfile()
                {
                    Key = "DBCacheDatabaseID",
                    Value = "22222222-2222-2222-2222-222222222222"
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedSectionName",
                    Value = "memcached"
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedCoreServers",
                    Values = new List<string>
                    {
                        "server1",
                        "server2"
                    }
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedCorePort",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedCoreUseAuth",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedCoreAuthZone",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedCoreUserName",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedCorePassword",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemcachedCoreProtocol",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "CassandraKeyspace",
                    Value = "nortalia"
                },
                new KeyValueProfile()
                {
                    Key = "CassandraContactPoints",
                    Value = "server1,server2"
                },
                new KeyValueProfile()
                {
                    Key = "CassandraUsername",
                    Value = "CassandraUser"
                },
                new KeyValueProfile()
                {
                    Key = "CassandraPassword",
                    Value = "Password"
                },
                new KeyValueProfile()
                {
                    Key = "CouchbaseServer",
                    Values = new List<string>
                    {
                        "http://server1:8091/pools",
                        "http://server2:8091/pools"
                    }
                },
                new KeyValueProfile()
                {
                    Key = "CouchbaseUsername",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "CouchbasePassword",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "CouchbaseBucketName",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MongoDBServer",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MongoDBPort",
                    Value = "27017"
                },
                new KeyValueProfile()
                {
                    Key = "MongoDBDatabase",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MongoDBCollectionName",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "NCacheCacheID",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "NCacheServerList",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "CosmosDBDatabaseId",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "CosmosDBConnectionString",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "CosmosDBContainerName",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemoryDBHost",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemoryDBPort",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemoryDBSSL",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemoryDBUserName",
                    Value = ""
                },
                new KeyValueProfile()
                {
                    Key = "MemoryDBPassword",
                    Value = ""
                }
            };
            // The seeded items were added before the setter subscribed, so the Add handler never
            // saw them. Without this loop they would have no back-link to this profile.
            foreach (KeyValueProfile seededSetting in this.RealtimeCacheSettings)
            {
                seededSetting.ParentRTProfile = this;
            }
            // The setter links this child through ParentRTProfile rather than ParentProfile,
            // unlike the three children set above.
            this.AdvancedCacheSettings = new AdvancedCacheSettingsProfile();
            // The list starts empty but is assigned through the setter, so its handler is
            // subscribed. Every plugin added later gets ParentRTProfile set to this profile.
            this.RealtimePlugins = new ObservableCollection<PluginsProfile>();
        }

        [SerializorProperty("aS", PropogateSaveStatus = true)]
        public ApplicationSettingsProfile AppSettings
        {
            get => _appSettings;
            // The check compares references. Assigning the instance already held does nothing and
            // raises no notification. Assigning null stores null and still raises the
            // notification. The replaced instance keeps its ParentProfile pointing at this
            // profile, and only the new instance is linked.
            set
            {
                if (_appSettings != value)
                {
                    _appSettings = value;
                    if (_appSettings != null)
                    {
                        _appSettings.ParentProfile = this;
                    }
                    // The notification is raised after the parent link is set, so listeners that
                    // read the new value see it already linked.
                    RaisePropertyChanged(nameof(AppSettings));
                }
            }
        }

        [SerializorProperty("q", PropogateSaveStatus = true)]
        public QueuesProfile Queues
        {
            get => _queues;
            // Same pattern as AppSettings: a reference check, a back-link on a non-null value,
            // then the notification. ValidationIssues reads Queues.CacheOutputQueueEnabled
            // directly, so null is not allowed here while validating.
            set
            {
                if (_queues != value)
                {
                    _queues = value;
                    if (_queues != null)
                    {
                        _queues.ParentProfile = this;
                    }
                    RaisePropertyChanged(nameof(Queues));
                }
            }
        }


        [SerializorProperty("iS", PropogateSaveStatus = true)]
        public IdentitySettingsProfile IdentitySettings
        {
            get => _identitySettings;
            // Same pattern again. ValidationIssues reads four collections on IdentitySettings
            // without null checks, so both this object and those collections must be non-null when
            // it runs.
            set
            {
                if (_identitySettings != value)
                {
                    _identitySettings = value;
                    if (_identitySettings != null)
                    {
                        _identitySettings.ParentProfile = this;
                    }
                    // The literal must match the property name exactly. A mismatch would notify
                    // listeners about a property that does not exist.
                    RaisePropertyChanged("IdentitySettings");
                }
            }
        }

        [SerializorProperty("rCli")]
        public string NORTALIAClientName
        {
            get => _nortaLiaClientName;
            set
            {
                // String inequality compares values. Setting the same text again raises nothing,
                // but going from "" to null counts as a change and raises a notification.
                if (_nortaLiaClientName != value)
                {
                    _nortaLiaClientName = value;
                    RaisePropertyChanged(nameof(NORTALIAClientName));
                }
            }
        }

        [SerializorProperty("rTct")]
        public string RealtimeCacheType
        {
            get => _realTimeCacheType;
            // The stored text decides which provider check ValidationIssues runs, using exact,
            // case-sensitive comparison. For example, "redis" or "SAPHana" matches no branch, so
            // no provider settings are checked.
            set
            {
                if (_realTimeCacheType != value)
                {
                    _realTimeCacheType = value;
                    RaisePropertyChanged(nameof(RealtimeCacheType));
                }
            }
        }

        [SerializorProperty("rTcs", PropogateSaveStatus = true)]
        public ObservableCollection<KeyValueProfile> RealtimeCacheSettings
        {
            get => _realTimeCacheSettings;
            set
            {
                // The handler is detached from the old collection before the field is swapped. If
                // that step were skipped, changes to the discarded collection would still
                // re-parent its items onto this profile and propagate edit status from it.
                if (_realTimeCacheSettings != value)
                {
                    if (_realTimeCacheSettings != null)
                    {
                        _realTimeCacheSettings.CollectionChanged -= _realTimeCacheSettings_CollectionChanged;
                    }

                    _realTimeCacheSettings = value;

                    if (_realTimeCacheSettings != null)
                    {
                        // Only later changes raise the handler. Items already in the assigned
                        // collection are not re-parented here, which is why the constructor links
                        // its seeded items by hand.
                        _realTimeCacheSettings.CollectionChanged += _realTimeCacheSettings_CollectionChanged;
                    }
                    RaisePropertyChanged("RealtimeCacheSettings");
                }
            }
        }

        /// <summary>
        /// Only Add and Remove update the back-links. For Replace, Move and Reset, including Clear,
        /// the parent links are left as they were, and only the edit status is propagated.
        /// </summary>
        private void _realTimeCacheSettings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (KeyValueProfile newItem in e.NewItems)
                {
                    newItem.ParentRTProfile = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (KeyValueProfile oldItem in e.OldItems)
                {
                    // A removed item has its link cleared, so it no longer points at a profile it
                    // has left.
                    oldItem.ParentRTProfile = null;
                }
            }
            // Runs for every kind of collection change, so reordering or clearing the settings
            // also marks the profile as edited.
            PropogateEditStatus();
        }

        [SerializorProperty("rTpp", PropogateSaveStatus = true)]
        public ObservableCollection<PluginsProfile> RealtimePlugins
        {
            get => _realTimePluginsProfile;
            set
            {
                // Same detach-swap-attach order as RealtimeCacheSettings. Plugins already in the
                // assigned collection are not re-parented by this setter.
                if (_realTimePluginsProfile != value)
                {
                    if (_realTimePluginsProfile != null)
                    {
                        _realTimePluginsProfile.CollectionChanged -= _realTimePluginsProfile_CollectionChanged;
                    }

                    _realTimePluginsProfile = value;

                    if (_realTimePluginsProfile != null)
                    {
                        _realTimePluginsProfile.CollectionChanged += _realTimePluginsProfile_CollectionChanged;
                    }
                    RaisePropertyChanged("RealtimePlugins");
                }
            }
        }

        /// <summary>
        /// Mirrors the cache-settings handler. Plugins added get ParentRTProfile set to this
        /// profile, plugins removed get it set to null, and every change propagates the edit
        /// status.
        /// </summary>
        private void _realTimePluginsProfile_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (PluginsProfile newItem in e.NewItems)
                {
                    newItem.ParentRTProfile = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (PluginsProfile oldItem in e.OldItems)
                {
                    oldItem.ParentRTProfile = null;
                }
            }
            PropogateEditStatus();
        }

        [SerializorProperty("aCs", PropogateSaveStatus = true)]
        public AdvancedCacheSettingsProfile AdvancedCacheSettings
        {
            get => _advancedCacheSettings;
            set
            {
                // A null value is stored without a back-link. ValidationIssues checks
                // AdvancedCacheSettings for null before each use, so unlike the three children
                // above, null is tolerated here.
                if (_advancedCacheSettings != value)
                {
                    _advancedCacheSettings = value;
                    if (_advancedCacheSettings != null)
                    {
                        _advancedCacheSettings.ParentRTProfile = this;
                    }
                    RaisePropertyChanged(nameof(AdvancedCacheSettings));
                }
            }
        }

        /// <summary>
        /// Returns false for any argument, including null.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        /// <summary>
        /// Builds messages on top of the base list. Every check runs, and none stops at the first
        /// problem, so one call can report many issues. Messages appear in the order the checks are
        /// written: missing values first, then duplicates, then queue, provider and cache-map
        /// checks, and the client name last.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> validationIssues = base.ValidationIssues;

                // The three required settings are checked separately, and each adds its own
                // message. Null, "" and whitespace-only all count as missing.
                if (string.IsNullOrWhiteSpace(AppSettings.RealtimeAgentAddress))
                    validationIssues.Add(ValidationIssue.RealtimeAgentAddressNotProvided());

                if (string.IsNullOrWhiteSpace(AppSettings.RealtimeAgentAuthToken))
                    validationIssues.Add(ValidationIssue.RealtimeAgentAuthenticationTokenNotProvided());

                if (string.IsNullOrWhiteSpace(AppSettings.NORTALIAAuthToken))
                    validationIssues.Add(ValidationIssue.NORTALIAAuthenticationTokenNotProvided());

                // Counts the bad rows but adds at most one message. Example: three mappings where
                // two lack a CALName give emptyPTCRows = 2, yet the list gains a single message.
                if (AppSettings.ParameterToDataMappings.Count > 0)
                {
                    int emptyPTCRows = 0;
                    foreach (ParameterToDataMappingProfile ptcRow in AppSettings.ParameterToDataMappings)
                    {
                        if (string.IsNullOrWhiteSpace(ptcRow.ParameterName) || string.IsNullOrWhiteSpace(ptcRow.CALName)) { emptyPTCRows++; }
                    }
                    if (emptyPTCRows > 0) { validationIssues.Add(ValidationIssue.OneOrMoreOfTheParameterToCALMappingEntriesIsMissingAValue()); }
                }

                // Same one-message rule for master key aliases: only the AKey of each row is
                // checked.
                if (IdentitySettings.MasterKeyAliases.Count > 0)
                {
                    int emptyMKARows = 0;
                    foreach (AliasKey mkaRow in IdentitySettings.MasterKeyAliases)
                    {
                        if (string.IsNullOrWhiteSpace(mkaRow.AKey)) { emptyMKARows++; }
                    }
                    if (emptyMKARows > 0) { validationIssues.Add(ValidationIssue.OneOrMoreOfTheMasterKeyAlternativeNameEntriesIsMissingValue()); }
                }

                // Same rule for alternative keys, checking AltKey only.
                if (IdentitySettings.AlternativeKeys.Count > 0)
                {
                    int emptyAKRows = 0;
                    foreach (AlternativeKey akRow in IdentitySettings.AlternativeKeys)
                    {
                        if (string.IsNullOrWhiteSpace(akRow.AltKey)) { emptyAKRows++; }
                    }
                    if (emptyAKRows > 0) { validationIssues.Add(ValidationIssue.OneOrMoreOfTheAdditionalKeyEntriesIsMissingValue()); }
                }

                // A row counts as empty when either ParameterName or KeyName is blank, and the
                // whole collection still produces at most one message.
                if (IdentitySettings.IdentityParameters.Count > 0)
                {
                    int emptyIdparamSettingRows = 0;
                    foreach (IdentityParametersProfile idParam in IdentitySettings.IdentityParameters)
                    {
                        if (string.IsNullOrWhiteSpace(idParam.ParameterName) || string.IsNullOrWhiteSpace(idParam.KeyName)) { emptyIdparamSettingRows++; }
                    }
                    if (emptyIdparamSettingRows > 0) { validationIssues.Add(ValidationIssue.OneOrMoreOfTheIdentityParametersEntriesIsMissingValue()); }
                }

                // AdvancedCacheSettings is null-checked, but AdditionalCaches is read directly, so
                // it must be non-null whenever AdvancedCacheSettings is set.
                if (AdvancedCacheSettings != null && AdvancedCacheSettings.AdditionalCaches.Count > 0)
                {
                    int emptyAdditionalCacheRows = 0;
                    foreach (AdditionalCache additionalCache in AdvancedCacheSettings.AdditionalCaches)
                    {
                        if (string.IsNullOrWhiteSpace(additionalCache.AdditionalCacheName)) { emptyAdditionalCacheRows++; }
                    }
                    if (emptyAdditionalCacheRows > 0)
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheAdditionalCacheEntriesIsMissingValue());
                    }
                }

                // Unlike the checks above, plugin problems add one message for each occurrence.
                // Two unnamed plugins add the same message twice. Factory and PluginType are
                // dereferenced without null checks, so every plugin must carry both.
                if (RealtimePlugins != null && RealtimePlugins.Count > 0)
                {
                    foreach (var plugin in RealtimePlugins)
                    {
                        if (string.IsNullOrWhiteSpace(plugin.PluginName)) { validationIssues.Add(ValidationIssue.PluginNameIsMissingValue()); }
                        if (string.IsNullOrWhiteSpace(plugin.Factory.Assembly)) { validationIssues.Add(ValidationIssue.PluginAssemblyIsMissingValue()); }
                        if (string.IsNullOrWhiteSpace(plugin.Factory.FactoryType)) { validationIssues.Add(ValidationIssue.PluginFactoryTypeIsMissingValue()); }
                        if (plugin.PluginSettings != null && plugin.PluginSettings.Count > 0)
                        {
                            foreach (PluginSettingsConfig psc in plugin.PluginSettings)
                            {
                                // Adds a message for each setting row whose key or value is blank,
                                // so one plugin can contribute several identical messages.
                                if (string.IsNullOrWhiteSpace(psc.Key) || string.IsNullOrWhiteSpace(psc.Value)) { validationIssues.Add(ValidationIssue.PluginSettingKeyOrSettingValueIsMissingAValue()); }
                            }
                        }
                        // Filter rows are only checked for pre-decision plugins. Filters on other
                        // plugins are ignored, whether or not they are empty.
                        if (plugin.IsPreDecision && plugin.PluginType.PluginFilters != null && plugin.PluginType.PluginFilters.Count > 0)
                        {
                            foreach (PluginContextFilter filter in plugin.PluginType.PluginFilters)
                            {
                                if (string.IsNullOrWhiteSpace(filter.PluginFilter))
                                {
                                    validationIssues.Add(ValidationIssue.PluginIsMissingAValueForOneOrMoreFilterContextRows());
                                }
                            }
                        }
                    }
                }

                // The Count > 1 guard is there because a single row cannot be a duplicate.
                // Grouping counts names shared by several rows. Example: names "A", "A", "B" form
                // groups A(2) and B(1), so nonUniqueCount is 1 and one message is added.
                // Comparison is case-sensitive, and two blank or null names also group together
                // and count as a duplicate.
                if (AppSettings.ParameterToDataMappings.Count > 1)
                {
                    int nonUniqueCount = AppSettings.ParameterToDataMappings.GroupBy(x => x.ParameterName).Where(x => x.Count() > 1).Count();
                    if (nonUniqueCount > 0) { validationIssues.Add(ValidationIssue.ParameterToCALMappingEntriesParameterNamesAreNotUnique()); }
                }

                // Same duplicate test on AKey. One message is added no matter how many names
                // repeat.
                if (IdentitySettings.MasterKeyAliases.Count > 1)
                {
                    int nonUniqueCount = IdentitySettings.MasterKeyAliases.GroupBy(x => x.AKey).Where(x => x.Count() > 1).Count();
                    if (nonUniqueCount > 0) { validationIssues.Add(ValidationIssue.MasterKeyAlternativeNamesNamesAreNotUnique()); }
                }

                // Same duplicate test on AltKey.
                if (IdentitySettings.AlternativeKeys.Count > 1)
                {
                    int nonUniqueCount = IdentitySettings.AlternativeKeys.GroupBy(x => x.AltKey).Where(x => x.Count() > 1).Count();
                    if (nonUniqueCount > 0) { validationIssues.Add(ValidationIssue.AdditionalKeysKeysAreNotUnique()); }
                }

                // Only ParameterName is compared. Two rows with the same ParameterName but
                // different KeyName still count as duplicates.
                if (IdentitySettings.IdentityParameters.Count > 1)
                {
                    int nonUniqueCount = IdentitySettings.IdentityParameters.GroupBy(x => x.ParameterName).Where(x => x.Count() > 1).Count();
                    if (nonUniqueCount > 0) { validationIssues.Add(ValidationIssue.IdentityParametersParameterNamesAreNotUnique()); }
                }

                // Duplicate plugin names across the whole list add a single message.
                if (RealtimePlugins != null && RealtimePlugins.Count > 1)
                {
                    int nonUniqueCount = RealtimePlugins.GroupBy(x => x.PluginName).Where(x => x.Count() > 1).Count();
                    if (nonUniqueCount > 0) { validationIssues.Add(ValidationIssue.RealtimePluginsPluginNamesAreNotUnique()); }
                }

                // A second pass over the plugins checks for duplicates inside each one. Each
                // plugin with repeated setting keys, or repeated filter values, adds its own
                // message.
                if (RealtimePlugins != null && RealtimePlugins.Count > 0)
                {
                    foreach (var plugin in RealtimePlugins)
                    {
                        if (plugin.PluginSettings != null && plugin.PluginSettings.Count > 1)
                        {
                            int plPSCountNUR = plugin.PluginSettings.GroupBy(x => x.Key).Where(x => x.Count() > 1).Count();
                            if (plPSCountNUR > 0)
                            {
                                validationIssues.Add(ValidationIssue.RealtimePluginsPluginsSettingsKeysAreNotUnique());
                            }
                        }
                        // As with the blank-filter check above, duplicate filters are only looked
                        // for on pre-decision plugins.
                        if (plugin.IsPreDecision && plugin.PluginType.PluginFilters != null && plugin.PluginType.PluginFilters.Count > 1)
                        {
                            int plPSCountNUR = plugin.PluginType.PluginFilters.GroupBy(x => x.PluginFilter).Where(x => x.Count() > 1).Count();
                            if (plPSCountNUR > 0)
                            {
                                validationIssues.Add(ValidationIssue.RealtimePluginsPluginFilterNamesAreNotUnique());
                            }
                        }
                    }
                }

                // Here AdditionalCaches is null-checked, unlike the blank-name check earlier. A
                // profile with null AdditionalCaches still fails at that earlier check before
                // reaching this one.
                if (AdvancedCacheSettings != null && AdvancedCacheSettings.AdditionalCaches != null  && AdvancedCacheSettings.AdditionalCaches.Count > 1)
                {
                    int nonUniqueCount = AdvancedCacheSettings.AdditionalCaches.GroupBy(x => x.AdditionalCacheName).Where(x => x.Count() > 1).Count();
                    if (nonUniqueCount > 0) { validationIssues.Add(ValidationIssue.AdditionalCachesAdditionalCacheNamesAreNotUnique()); }
                }

                // The queue path is only required while the output queue is enabled. A disabled
                // queue with an empty path passes.
                if (this.Queues.CacheOutputQueueEnabled && string.IsNullOrWhiteSpace(this.Queues.CacheOutputQueuePath))  validationIssues.Add(ValidationIssue.WebCacheQueuePathNotProvided());

                // At most one provider branch matches, because each compares RealtimeCacheType to
                // a different exact string. The lookup takes the first entry with the key, so a
                // duplicate key later in the list is ignored. A missing key gives null through ?.
                // and is reported as a missing value.
                if (RealtimeCacheType == "Redis")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "ConnectionStringRedis")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.RedisCacheProviderSettingsIsMissingAValueForConnectionString());
                    }
                }

                // The type text contains a space, while the settings key does not. Both must keep
                // their exact spelling for this branch to work.
                if (RealtimeCacheType == "Azure Redis")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "ConnectionStringAzureRedis")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.AzureRedisCacheProviderSettingsIsMissingAValueForConnectionString());
                    }
                }

                // Only the section name is required for Memcached. The other Memcached entries may
                // stay empty without an issue.
                if (RealtimeCacheType == "Memcached")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "MemcachedSectionName")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.MemcachedCacheProviderSettingsIsMissingAValueForSectionName());
                    }
                }

                // All four settings must be present. One missing value or several missing values
                // add a single message.
                if (RealtimeCacheType == "SAP Hana")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "SAPHanaServer")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "SAPHanaSchema")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "SAPHanaUsername")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "SAPHanaPassword")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue());
                    }
                }

                if (RealtimeCacheType == "Cassandra")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CassandraKeyspace")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CassandraContactPoints")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CassandraUsername")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CassandraPassword")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue());
                    }
                }

                // Four Couchbase settings are required, and any blank one adds a single message.
                // The check reads the Value of each entry.
                if (RealtimeCacheType == "Couchbase")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CouchbaseServer")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CouchbaseUsername")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CouchbasePassword")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CouchbaseBucketName")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue());
                    }
                }

                // With the seeded defaults only MongoDBPort has a value, so selecting MongoDB
                // without filling in the other three reports this issue.
                if (RealtimeCacheType == "MongoDB")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "MongoDBServer")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "MongoDBPort")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "MongoDBDatabase")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "MongoDBCollectionName")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue());
                    }
                }

                // Both NCache entries are seeded empty, so this type always reports an issue until
                // both are filled.
                if (RealtimeCacheType == "NCache")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "NCacheCacheID")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "NCacheServerList")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue());
                    }
                }
                // All three CosmosDB entries are seeded empty and all three are required.
                if (RealtimeCacheType == "CosmosDB")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CosmosDBDatabaseId")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CosmosDBConnectionString")?.Value) ||
                        string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "CosmosDBContainerName")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue());
                    }
                }

                // Only the host is required. Port, SSL, user name and password may stay empty.
                if (RealtimeCacheType == "MemoryDB Redis")
                {
                    if (string.IsNullOrWhiteSpace(RealtimeCacheSettings.FirstOrDefault(x => x.Key == "MemoryDBHost")?.Value))
                    {
                        validationIssues.Add(ValidationIssue.OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue());
                    }
                }

                // The outer ?. makes a null AdvancedCacheSettings skip this block.
                if (AdvancedCacheSettings?.CacheDataMaps != null)
                {
                    if (AdvancedCacheSettings?.CacheDataMaps.Count > 0)
                    {
                        foreach (CacheDataMap cacheDataMap in AdvancedCacheSettings.CacheDataMaps)
                        {
                            // Maps that use the default need no name. Each map that opts out of
                            // the default and has a blank name adds its own message, which is
                            // built from a line break and that map's CacheType.
                            if (!cacheDataMap.UseDefault && string.IsNullOrWhiteSpace(cacheDataMap.CacheMapName))
                            {
                                validationIssues.Add(ValidationIssue.PleaseVerifyTheProfileCacheTypesFromTheQueueAndCacheSettingsTab(Environment.NewLine, cacheDataMap.CacheType));
                            }
                        }
                    }
                }

                // Checked last, so this message always comes at the end of the list when the
                // client name is blank.
                if (string.IsNullOrWhiteSpace(NORTALIAClientName)) { validationIssues.Add(ValidationIssue.QueueSettingsNORTALIAClientSettingIsMissingAValue()); }

                // Returns the base list with all the messages added by the checks above.
                return validationIssues;
            }
        }
    }
}
