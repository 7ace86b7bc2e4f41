/*
 * Implements the queue service's cache in this process's memory. It holds named FIFO queues of
 * serialized items, single values with an optional time to live, and per-key sets of records seen,
 * used for deduplication. Everything lives in concurrent dictionaries created on first use, so
 * calls from many threads need no outside locking, and every Task returned is already complete.
 */
using System.Collections.Concurrent;
using System.Text.Json;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// The queue service's cache and queues held in this process's memory: no distributed store,
    /// so its locks are local (always granted, see ServiceLock) and its queues are seen only here.
    /// Objects are kept as JSON unless the caller hands in its own serializer.
    /// </summary>
    public class QueueServiceCache : IQueueServiceCache
    {
        /// <summary>
        /// Queue name → queue of serialized items. A queue is created on the first enqueue and
        /// never removed.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConcurrentQueue<string>> _queues = new ConcurrentDictionary<string, ConcurrentQueue<string>>();
        /// <summary>
        /// Key → JSON and an optional UTC expiry. Expired entries are never removed. They stay
        /// until the key is cached again, and reads treat them as missing.
        /// </summary>
        private readonly ConcurrentDictionary<string, (string Json, DateTime? Expires)> _values = new ConcurrentDictionary<string, (string, DateTime?)>();
        /// <summary>
        /// Dedup key → record → UTC time it was first seen. PurgeDeduplicationCache trims it by
        /// age.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, DateTime>> _seen = new ConcurrentDictionary<string, ConcurrentDictionary<string, DateTime>>();

        public bool HasDistributedCache => false;

        public Task EnqueueAsync<T>(string queueName, T obj, Func<T, string>? serializeFunc = null)
        {
            _queues.GetOrAdd(queueName, _ => new ConcurrentQueue<string>()).Enqueue(serializeFunc != null ? serializeFunc(obj) : JsonSerializer.Serialize(obj));
            return Task.CompletedTask;
        }

        /// <summary>
        /// An unknown queue gives an empty list. Otherwise items come out in FIFO order until
        /// batchSize is reached or the queue is empty, so a batchSize of 0 or less also returns
        /// nothing.
        /// </summary>
        public Task<List<T>> DequeueBatchAsync<T>(string queueName, int batchSize, Func<string, T>? deserializeFunc = null)
        {
            var items = new List<T>();
            if (_queues.TryGetValue(queueName, out var queue))
            {
                while (items.Count < batchSize && queue.TryDequeue(out var text))
                {
                    items.Add(deserializeFunc != null ? deserializeFunc(text) : JsonSerializer.Deserialize<T>(text)!);
                }
            }
            return Task.FromResult(items);
        }

        public Task CacheAsync<T>(string keyName, T obj)
        {
            _values[keyName] = (JsonSerializer.Serialize(obj), null);
            return Task.CompletedTask;
        }

        public Task CacheAsync<T>(string keyName, T obj, TimeSpan ttl)
        {
            // The expiry is set from the current UTC time. For example, a 10-minute TTL cached at
            // 12:00 is readable until 12:10 and gives default(T) after that.
            _values[keyName] = (JsonSerializer.Serialize(obj), DateTime.UtcNow.Add(ttl));
            return Task.CompletedTask;
        }

        public Task<T?> TryGetValueAsync<T>(string keyName)
        {
            // A value is returned only if it exists and has no expiry or has not yet expired.
            // Otherwise the result is default(T), which is null for reference types.
            if (_values.TryGetValue(keyName, out var entry) && (!entry.Expires.HasValue || entry.Expires.Value > DateTime.UtcNow))
            {
                return Task.FromResult(JsonSerializer.Deserialize<T>(entry.Json));
            }
            return Task.FromResult(default(T));
        }

        public ServiceLock GetLockObject(string lockName, Guid? lockToken = null)
        {
            // Every lock is built as non-distributed, with the caller's token or a new one.
            return new ServiceLock(HasDistributedCache, null!, lockName, lockToken ?? Guid.NewGuid());
        }

        public Task<bool> TestIsDeduplicateRecord(string key, string record)
        {
            var records = _seen.GetOrAdd(key, _ => new ConcurrentDictionary<string, DateTime>());
            // TryAdd fails only when the record is already present, so true means a duplicate. A
            // duplicate keeps the time it was first seen.
            return Task.FromResult(!records.TryAdd(record, DateTime.UtcNow));
        }

        public Task PurgeDeduplicationCache(string key, TimeSpan recordsToKeep)
        {
            if (_seen.TryGetValue(key, out var records))
            {
                // Removes records first seen before now minus recordsToKeep. For example, at 12:00
                // with one hour, records seen before 11:00 go. The keys are copied to a list
                // before removal starts.
                var oldest = DateTime.UtcNow.Subtract(recordsToKeep);
                foreach (var old in records.Where(r => r.Value < oldest).Select(r => r.Key).ToList())
                {
                    records.TryRemove(old, out _);
                }
            }
            return Task.CompletedTask;
        }
    }
}
