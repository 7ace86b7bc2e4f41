/*
 * Holds one serializable extra-cache definition: a display name, a provider choice, and an
 * observable list of key/value settings that starts pre-filled with default keys for many
 * providers. Every settings entry keeps a ParentCache back-reference to this object. The
 * constructor sets it for the default entries, and a CollectionChanged handler keeps it current
 * for entries added or removed later, then calls PropogateEditStatus. The AdditionalCacheSettings
 * setter moves that handler from the replaced collection to the new one, so only the current
 * collection reports changes. Scalar setters skip equal values and otherwise raise a
 * property-change notification.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.RealtimeProfile
{
    public class AdditionalCache : SerializorBase
    {
        /// <summary>
        /// Back-reference to the owning profile. AdvancedCacheSettingsProfile sets it when this
        /// cache is added to its AdditionalCaches and clears it to null on removal, so it stays
        /// null for a cache that was never added.
        /// </summary>
        [ParentSerializorObject]
        public AdvancedCacheSettingsProfile ParentCacheSettingsProfile { get; set; }

        /// <summary>
        /// Every new cache starts with this same name, so several added caches share it until each
        /// is renamed.
        /// </summary>
        private string _additionalCacheName = "Additional Cache";
        [SerializorProperty("acN")]
        public string AdditionalCacheName
        {
            get
            {
                return _additionalCacheName;
            }
            set
            {
                // String == compares contents, so assigning the same text again raises no change
                // notification.
                if (_additionalCacheName == value)
                    return;

                _additionalCacheName = value;
                RaisePropertyChanged("AdditionalCacheName");
     
            }
        }

        private AdditionalCacheProvider _additionalCacheProvider;
        [SerializorProperty("acP")]
        public AdditionalCacheProvider AdditionalCacheProvider
        {
            get
            {
                return _additionalCacheProvider;
            }
            set
            {
                // Returns early on an equal value, so RaisePropertyChanged fires only on an actual
                // change.
                if (_additionalCacheProvider == value)
                    return;

                _additionalCacheProvider = value;
                RaisePropertyChanged("AdditionalCacheProvider");
            }
        }

        /// <summary>
        /// Starts with entries for every provider group at once, whichever provider is chosen.
        /// Entries that hold several hosts use Values and leave Value null; the others set Value
        /// and leave Values null.
        /// </summary>
        private ObservableCollection<AdditionalCacheKeyValue> _additionalCacheSettings = new ObservableCollection<AdditionalCacheKeyValue>()
        {
            //AzureRedis
            new AdditionalCacheKeyValue(){Key = "ConnectionStringRedis", Value = "localhost:6379,ssl=False"},
            new AdditionalCacheKeyValue(){Key = "ConnectionStringAzureRedis", Value = "localhost:6379,ssl=False"},

            //SAP Hana 
            new AdditionalCacheKeyValue(){Key = "SAPHanaServer", Value = "ServerHostname"},
            new AdditionalCacheKeyValue(){Key = "SAPHanaSchema", Value = "SchemaName"},
            new AdditionalCacheKeyValue(){Key = "SAPHanaUsername", Value = "User"},
            new AdditionalCacheKeyValue(){Key = "SAPHanaPassword", Value = "Password"},

            //MSSQL_InMemory
            new AdditionalCacheKeyValue(){Key = "DBCacheClientID", Value = "11111111-1111-1111-1111-111111111111"},
            new AdditionalCacheKeyValue(){Key = "DBCacheDatabaseID", Value = "22222222-2222-2222-2222-222222222222"},

            //Memcached           
            new AdditionalCacheKeyValue(){Key = "MemcachedSectionName", Value = "memcached"},
            new AdditionalCacheKeyValue(){Key = "MemcachedCoreServers", Values = new List<string>(){"server1", "server2"} },
            new AdditionalCacheKeyValue(){Key = "MemcachedCorePort", Value = "" },
            new AdditionalCacheKeyValue(){Key = "MemcachedCoreUseAuth", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemcachedCoreAuthZone", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemcachedCoreUserName", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemcachedCorePassword", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemcachedCoreProtocol", Value = ""},

            //Cassandra
            new AdditionalCacheKeyValue(){Key = "CassandraKeyspace", Value = "nortalia"},
            new AdditionalCacheKeyValue(){Key = "CassandraContactPoints", Value = "server1,server2" },
            new AdditionalCacheKeyValue(){Key = "CassandraUsername", Value = "CassandraUser"},
            new AdditionalCacheKeyValue(){Key = "CassandraPassword", Value = "Password"},

            //Couchbase
            new AdditionalCacheKeyValue(){Key = "CouchbaseServer", Values = new List<string>(){ "https://server1:8091/pools", "https://server2:8091/pools"}},
            new AdditionalCacheKeyValue(){Key = "CouchbaseUsername", Value = ""},
            new AdditionalCacheKeyValue(){Key = "CouchbasePassword", Value = ""},
            new AdditionalCacheKeyValue(){Key = "CouchbaseBucketName", Value = ""},

            //MongoDB
            new AdditionalCacheKeyValue(){Key = "MongoDBServer", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MongoDBPort", Value = "27017"},
            new AdditionalCacheKeyValue(){Key = "MongoDBDatabase", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MongoDBCollectionName", Value = ""},

            //NCache
            new AdditionalCacheKeyValue(){Key = "NCacheCacheID", Value = ""},
            new AdditionalCacheKeyValue(){Key = "NCacheServerList", Value = ""},

            //CosmosDB
            new AdditionalCacheKeyValue(){Key = "CosmosDBDatabaseId", Value = ""},
            new AdditionalCacheKeyValue(){Key = "CosmosDBConnectionString", Value = ""},
            new AdditionalCacheKeyValue(){Key = "CosmosDBContainerName", Value = ""},

            //MemoryDb
            new AdditionalCacheKeyValue(){Key = "MemoryDBHost", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemoryDBPort", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemoryDBSSL", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemoryDBUserName", Value = ""},
            new AdditionalCacheKeyValue(){Key = "MemoryDBPassword", Value = ""}
        };

        /// <summary>
        /// Field initialisers run before this body, so the default entries already exist but were
        /// added before any handler was attached. The loop gives each entry its parent, and the
        /// handler attached afterwards covers later additions and removals.
        /// </summary>
        public AdditionalCache()
        {
            foreach (var item in _additionalCacheSettings)
            {
                item.ParentCache = this;
            }
            _additionalCacheSettings.CollectionChanged += _additionalCacheSettings_CollectionChanged;
        }

        [SerializorProperty("acS", PropogateSaveStatus = true)]
        public ObservableCollection<AdditionalCacheKeyValue> AdditionalCacheSettings
        {
            get
            {
                return _additionalCacheSettings;
            }
            set
            {
                // Swapping collections moves the handler: the old collection is detached so its
                // later edits no longer reach this cache, and the new one is attached. Null is
                // accepted on both sides. Entries already inside the new collection get no
                // ParentCache from this setter; only entries added to it afterwards do.
                if (_additionalCacheSettings == value)
                    return;

                if (_additionalCacheSettings != null)
                    _additionalCacheSettings.CollectionChanged -= _additionalCacheSettings_CollectionChanged;

                _additionalCacheSettings = value;

                if (_additionalCacheSettings != null)
                    _additionalCacheSettings.CollectionChanged += _additionalCacheSettings_CollectionChanged;

                RaisePropertyChanged("AdditionalCacheSettings");
            }
        }
        private void _additionalCacheSettings_CollectionChanged(
            object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove update ParentCache. Replace, Move and Reset pass through
            // untouched, and a Reset from Clear arrives with OldItems null, so nothing is cleared.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((AdditionalCacheKeyValue)item).ParentCache = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    ((AdditionalCacheKeyValue)item).ParentCache = null;
                }
            }
            // Runs after every collection change, whatever its action, including changes that
            // touched no parent.
            PropogateEditStatus();
        }
    }
}
