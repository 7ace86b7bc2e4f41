/*
 * Provides the collection of realtime profiles. A newly constructed collection already holds one
 * fully populated sample profile. The constructor runs the base constructor first, then appends
 * the sample to Objects. It then sets back-references from the sample's seeded cache settings and
 * data mappings to their owners, because those items were placed before any handlers could set the
 * references.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.RealtimeProfile
{
    /// <summary>
    /// Items are RealtimeProfile instances managed through the BaseSerializationCollection
    /// machinery.
    /// </summary>
    public class RealtimeProfilesCollection : BaseSerializationCollection<RealtimeProfile>
    {
        /// <summary>
        /// Building a collection this way always adds the sample, so a caller that wants an empty
        /// collection has to remove the sample itself.
        /// </summary>
        [Localizable(false)]
        public RealtimeProfilesCollection()
            : base ()
        {
            // The sample fills every section: application settings with example timings (1 minute
            // between page visits, 30 day message expiry, 14 days of web events, 60 minutes of
            // cached selection results), identity keys, queue paths, a cache type and cache
            // settings. It also holds an empty plug-in list. The thread pool override value of 200
            // is stored with its override flag set to false. The cache settings list carries keys
            // for several cache kinds side by side. Some entries hold a single Value, others a
            // Values list, and some only a key.
            this.Objects.Add(new RealtimeProfile()
            {
                Name = Globalization.Shared.SampleRealtimeProfile,
                Description = Globalization.Shared.SampleProfileCreatedAutomaticallyAtNORTALIAInstallationOrUpgrade,
                AppSettings = new ApplicationSettingsProfile()
                {
                    NORTALIAAuthToken = "YOUR-AUTH-TOKEN",
                    RealtimeAgentAddress = "https://rpiserver/InteractionRealtimeAgent",
                    RealtimeAgentAuthToken = "YOUR-AGENT-AUTH-TOKEN",
                    ThresholdBetweenPageVisitsMinutes = 1,
                    MessageDaysExpiry = 30,
                    CacheWebFormData = false,
                    CachedAttributeLoadTimeoutMS = 0,
                    MessageHistoryRefreshIntervalMinutes = 0,
                    EnableHelpPages = false,
                    NoDaysPersistWebEvents = 14,
                    NoMinsCacheSelectionResults = 60,
                    MapAPIKey = "",
                    PelneRexMLServiceAddress = "",
                    OverrideMinThreadPoolSize = false,
                    MinThreadPoolSizeOverride = 200,
                    ParameterToDataMappings = new ObservableCollection<ParameterToDataMappingProfile>()
                    {
                        new ParameterToDataMappingProfile()
                        {
                            // This is the single example mapping; the loop below gives it its
                            // parent link.
                            ParameterName = "ExampleField",
                            CALName = "AttributeCacheName"
                        },
                    },
                },
                IdentitySettings = new IdentitySettingsProfile()
                {
                    MasterKeyName = "CustomerID",
                    MasterKeyAliases = new ObservableCollection<AliasKey>()
                    {
                        new AliasKey()
                        {
                            // The sample identity settings pair the master key with one alias and
                            // one alternative key.
                            AKey = "MasterKeyAlternativeName"
                        },
                    },
                    AlternativeKeys = new ObservableCollection<AlternativeKey>()
                    {
                        new AlternativeKey()
                        {
                            AltKey = "AdditionalKey"
                        }
                    }
                },
                Queues = new QueuesProfile()
                {  
                    FormQueuePath = "NORTALIAWebFormSubmission",
                    EventsQueuePath = "NORTALIAWebEvents",
                    CacheOutputQueueEnabled = true,
                    CacheOutputQueuePath = "NORTALIAWebCacheData",
                    RecommendationsQueuePath = "NORTALIAWebRecommendations",
                    ListenerQueuePath = "NORTALIAListenerQueue",
                },
                NORTALIAClientName = "",
                 RealtimeCacheType = "Redis",
                RealtimeCacheSettings = new ObservableCollection<KeyValueProfile>
                {
                    new KeyValueProfile{Key="ConnectionStringRedis", Value="localhost:6379,ssl=False"},
                    new KeyValueProfile{Key="ConnectionStringAzureRedis" , Value="localhost:6379,ssl=False"},
                    new KeyValueProfile{Key="SAPHanaServer",Value="ServerHostname"},
                    new KeyValueProfile{Key="SAPHanaSchema",Value="SchemaName"},
                    new KeyValueProfile{Key="SAPHanaUsername",Value="User"},
                    new KeyValueProfile{Key="SAPHanaPassword",Value="Password"},
                    new KeyValueProfile{Key="DBCacheClientID",Value="11111111-1111-1111-1111-111111111111"},
                    new KeyValueProfile{Key="DBCacheDatabaseID",Value="22222222-2222-2222-2222-222222222222"},
                    new KeyValueProfile{Key="MemcachedSectionName",Value="memcached"},
                    new KeyValueProfile{Key="MemcachedCoreServers",Values=new List<string>{"server1","server2"}},
                    new KeyValueProfile{Key="MemcachedCorePort"},
                    new KeyValueProfile{Key="MemcachedCoreUseAuth"},
                    new KeyValueProfile{Key="MemcachedCoreAuthZone"},
                    new KeyValueProfile{Key="MemcachedCoreUserName"},
                    new KeyValueProfile{Key="MemcachedCorePassword"},
                    new KeyValueProfile{Key="MemcachedCoreProtocol"},
                    new KeyValueProfile{Key="CassandraKeyspace",Value="nortalia"},
                    new KeyValueProfile{Key="CassandraContactPoints",Value="server1,server2"},
                    new KeyValueProfile{Key="CassandraUsername",Value="CassandraUser"},
                    new KeyValueProfile{Key="CassandraPassword",Value="Password"},
                    new KeyValueProfile{Key="CouchbaseServer",Values=new List<string>{"https://server1:8091/pools","https://server2:8091/pools"}},
                    new KeyValueProfile{Key="CouchbaseUsername",Value=""},
                    new KeyValueProfile{Key="CouchbasePassword",Value=""},
                    new KeyValueProfile{Key="CouchbaseBucketName",Value=""},
                    new KeyValueProfile{Key="MongoDBServer", Value=""},
                    new KeyValueProfile{Key="MongoDBPort", Value="27017"},
                    new KeyValueProfile{Key="MongoDBDatabase", Value=""},
                    new KeyValueProfile{Key="MongoDBCollectionName",Value=""},
                    new KeyValueProfile{Key="NCacheCacheID",Value=""},
                    new KeyValueProfile{Key="NCacheServerList",Value=""},
                    new KeyValueProfile{Key="CosmosDBDatabaseId",Value=""},
                    new KeyValueProfile{Key="CosmosDBConnectionString",Value=""},
                    new KeyValueProfile{Key="CosmosDBContainerName",Value=""},
                     new KeyValueProfile{Key="MemoryDBHost",Value=""},
                    new KeyValueProfile{Key="MemoryDBPort",Value=""},
                    new KeyValueProfile{Key="MemoryDBSSL",Value=""},
                    new KeyValueProfile{Key="MemoryDBUserName",Value=""},
                    new KeyValueProfile{Key="MemoryDBPassword",Value=""},
                },
                AdvancedCacheSettings = new AdvancedCacheSettingsProfile(),
                RealtimePlugins = new ObservableCollection<PluginsProfile>()
            });
            // The sample's seeded settings and mapping are in their collections before the setters
            // attach the handlers, so their parent links are set here.
            var sample = (RealtimeProfile)this.Objects[this.Objects.Count - 1];
            // The cast is needed to reach the sample's typed members. Index Count minus one is the
            // item added just above, since nothing else is appended in between.
            foreach (KeyValueProfile seededSetting in sample.RealtimeCacheSettings)
            {
                // Each cache setting points back at the profile itself.
                seededSetting.ParentRTProfile = sample;
            }
            // Mappings point at the AppSettings object, not at the profile.
            foreach (ParameterToDataMappingProfile mapping in sample.AppSettings.ParameterToDataMappings)
            {
                mapping.ParentSettingsProfile = sample.AppSettings;
            }
        }
    }
}
