/*
 * Cache back ends, such as Redis or a database, that realtime profile data can use.
 */
namespace PelneRex.Shared.RealtimeProfile;

public enum AdditionalCacheProvider
{
    Redis,
    AzureRedis,
    SAPHana,
    Database,
    Memcached,
    Cassandra,
    Couchbase,
    MongoDB,
    NCache,
    CosmosDB,
    MemoryDBRedis
}
