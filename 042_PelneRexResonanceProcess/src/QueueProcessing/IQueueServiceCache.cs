/*
 * Contract for a queue service cache: named queues with batch dequeue, keyed values with optional
 * time to live, named locks and record deduplication per key.
 */
using System.Text.Json;

using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    public interface IQueueServiceCache
    {
        /// <summary>
        /// An optional serializeFunc turns an item into the queued string; DequeueBatchAsync takes
        /// the reverse function.
        /// </summary>
        Task EnqueueAsync<T>(string queueName, T obj, Func<T, string>? serializeFunc = null);
        Task<List<T>> DequeueBatchAsync<T>(string queueName, int batchSize, Func<string, T>? deserializeFunc = null);
        Task CacheAsync<T>(string keyName, T obj);
        Task CacheAsync<T>(string keyName, T obj, TimeSpan ttl);
        Task<T?> TryGetValueAsync<T>(string keyName);
        ServiceLock GetLockObject(string lockName, Guid? lockToken = null);
        Task<bool> TestIsDeduplicateRecord(string key, string record);
        Task PurgeDeduplicationCache(string key, TimeSpan recordsToKeep);

        bool HasDistributedCache { get; }
    }
}
