using Microsoft.Extensions.Caching.Memory;
using PelneRex.Resonance.Process.Interactions.Workflow;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace PelneRex.Resonance.Process.WorkflowInteraction;

/// <summary>
/// Server-scope cache of deserialised workflows. One cache instance per process, kept warm
/// across executions so a workflow is only deserialised again once its fingerprint changes.
/// </summary>
/// <remarks>
/// <para>
/// **Sharing semantics.** Entries are shared objects: concurrent callers receive the same
/// <see cref="InteractionWorkflow"/> instance.
/// </para>
/// <para>
/// **Per-key lock.** Without locking, concurrent cache misses on the same key would each
/// deserialise in parallel. <see cref="
/// GetOrAddWorkflow(WorkflowKey, DateTime, Func{InteractionWorkflow?})"/> takes a per-key
/// <see cref="SemaphoreSlim"/>(1) so the deserialise runs at most once per key per miss;
/// cheap reads to the cache stay lock-free.
/// </para>
/// </remarks>
internal static class WorkflowDetailsCache
{
    /// <summary>
    /// Every entry has Size 1, so this caps the cache at 200 workflows.
    /// </summary>
    private const int MaxEntries = 200;

    /// <summary>
    /// Sliding TTL applied on every entry. Each cache hit pushes the timer back, so entries
    /// that are actively used do not expire; the size limit still bounds memory.
    /// </summary>
    private static readonly TimeSpan SlidingTtl = TimeSpan.FromMinutes(5);

    /// <summary>
    /// Compaction removes a quarter of entries once SizeLimit is reached.
    /// </summary>
    private static readonly MemoryCache _cache = new(new MemoryCacheOptions
    {
        SizeLimit = MaxEntries,
        CompactionPercentage = 0.25,
    });

    /// <summary>
    /// One gate per cache key; removed on eviction, so a later miss creates a fresh gate.
    /// </summary>
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> _keyLocks = new();

    public readonly record struct WorkflowKey(Guid ClientID, int WorkflowAssociationInstanceID)
    {
        /// <summary>
        /// The "W|" and "T|" prefixes keep workflow and trigger keys apart even when the IDs are
        /// equal.
        /// </summary>
        internal string CacheKey() => $"W|{ClientID:N}|{WorkflowAssociationInstanceID}";
    }

    public readonly record struct TriggerKey(Guid ClientID, Guid TriggerID)
    {
        internal string CacheKey() => $"T|{ClientID:N}|{TriggerID:N}";
    }

    private sealed class Entry
    {
        public readonly InteractionWorkflow Graph;
        public readonly DateTime FingerprintTimestamp;
        public readonly bool FingerprintIsActive;
        public readonly DateTime? FingerprintLastFired;

        public Entry(
            InteractionWorkflow graph,
            DateTime fingerprintTimestamp,
            DateTime? fingerprintLastFired = null,
            bool fingerprintIsActive = false)
        {
            Graph = graph;
            FingerprintTimestamp = fingerprintTimestamp;
            FingerprintLastFired = fingerprintLastFired;
            FingerprintIsActive = fingerprintIsActive;
        }
    }

    public static InteractionWorkflow? GetOrAddWorkflow(WorkflowKey key, DateTime lastEventTimestamp, Func<InteractionWorkflow?> deserialise)
    {
        var cacheKey = key.CacheKey();
        // Lock-free fast path; an entry with a stale timestamp counts as a miss.
        if (_cache.TryGetValue(cacheKey, out Entry? hit) && hit!.FingerprintTimestamp == lastEventTimestamp)
        {
            return hit.Graph;
        }

        // Only the first caller creates the semaphore; the rest wait on the same one.
        var gate = _keyLocks.GetOrAdd(cacheKey, static _ => new SemaphoreSlim(1, 1));
        gate.Wait();
        try
        {
            // Checked again under the gate because another caller may have filled the entry while
            // this one waited.
            if (_cache.TryGetValue(cacheKey, out hit) && hit!.FingerprintTimestamp == lastEventTimestamp)
            {
                return hit.Graph;
            }

            // Runs while holding the gate, so this key's other callers block until it returns.
            var graph = deserialise();
            if (graph == null)
            {
                // A null result is not cached, so the next call deserialises again.
                return null;
            }

            // Set replaces any stale entry; replacing it fires the eviction callback, which drops
            // this key's gate.
            _cache.Set(cacheKey, new Entry(graph, lastEventTimestamp), BuildEntryOptions());
            return graph;
        }
        finally
        {
            gate.Release();
        }
    }

    /// <summary>
    /// Trigger-specific variant: entry validity is the conjunction of <c>lastEvent</c>,
    /// <c>lastFired</c>, and <c>isActive</c>. Any of these transitions invalidates.
    /// </summary>
    public static InteractionWorkflow? GetOrAddTriggerWorkflow(TriggerKey key, DateTime? lastEvent, DateTime? lastFired, bool isActive, Func<InteractionWorkflow?> deserialise)
    {
        var cacheKey = key.CacheKey();
        // A null lastEvent is stored as MinValue, so a null timestamp and MinValue count as the
        // same fingerprint.
        var lastEventValue = lastEvent ?? DateTime.MinValue;

        // Any change in last event, last fired time or active flag makes this a miss.
        if (_cache.TryGetValue(cacheKey, out Entry? hit)
            && hit!.FingerprintTimestamp == lastEventValue
            && hit.FingerprintLastFired == lastFired
            && hit.FingerprintIsActive == isActive)
        {
            return hit.Graph;
        }

        var gate = _keyLocks.GetOrAdd(cacheKey, static _ => new SemaphoreSlim(1, 1));
        gate.Wait();
        try
        {
            if (_cache.TryGetValue(cacheKey, out hit)
                && hit!.FingerprintTimestamp == lastEventValue
                && hit.FingerprintLastFired == lastFired
                && hit.FingerprintIsActive == isActive)
            {
                return hit.Graph;
            }

            var graph = deserialise();
            if (graph == null)
            {
                return null;
            }

            _cache.Set(cacheKey, new Entry(graph, lastEventValue, lastFired, isActive), BuildEntryOptions());
            return graph;
        }
        finally
        {
            gate.Release();
        }
    }

    private static MemoryCacheEntryOptions BuildEntryOptions()
    {
        var options = new MemoryCacheEntryOptions
        {
            Size = 1,
            SlidingExpiration = SlidingTtl,
        };
        // Evict the per-key lock once the cache entry is gone so the dictionary doesn't grow
        // unbounded with stale-key locks.
        options.RegisterPostEvictionCallback(OnEntryEvicted);
        return options;
    }

    /// <summary>
    /// Runs for every eviction reason, including replacement by Set and expiry.
    /// </summary>
    private static void OnEntryEvicted(object key, object? value, EvictionReason reason, object? state)
    {
        if (key is string cacheKey)
        {
            _keyLocks.TryRemove(cacheKey, out _);
        }
    }

    internal static int Count => _cache.Count;

    /// <summary>
    /// Compact(1.0) evicts every entry; the gate dictionary is then emptied as well.
    /// </summary>
    internal static void Clear()
    {
        _cache.Compact(1.0);
        _keyLocks.Clear();
    }
}
