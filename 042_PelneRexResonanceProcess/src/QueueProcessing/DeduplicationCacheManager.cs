/*
 * Purges a partition's deduplication cache entries older than the configured TTL, at most about
 * once every 10 minutes. StartDedplicationCacheMaintenance runs the check on a background task.
 * ExecuteDedplicationCacheMaintenance purges immediately if more than 10 minutes have passed since
 * the last purge; otherwise it arms a one-shot timer for 10 minutes later. Each call first cancels
 * the pending timer, so repeated calls inside the window keep pushing the deferred purge back.
 */
using System.Diagnostics;

namespace PelneRex.Resonance.Process.QueueProcessing;

internal class DeduplicationCacheManager
{
    private readonly IQueueServiceCache _cache;
    /// <summary>
    /// Time since the last completed purge. It starts at construction, so calls in the first 10
    /// minutes only schedule a purge.
    /// </summary>
    private readonly Stopwatch _flushTimer;
    private Timer? _backgroundFlushTimer;

    private readonly string _lockName;
    private readonly PartitionErrorHandler _partitionErrorHandler;
    private readonly TimeSpan _deduplicationCacheTTL;


    public DeduplicationCacheManager(IQueueServiceCache cache, string lockName, PartitionErrorHandler partitionErrorHandler, TimeSpan deduplicationCacheTTL)
    {
        _flushTimer = Stopwatch.StartNew();
        _cache = cache;
        _lockName = lockName;
        _partitionErrorHandler = partitionErrorHandler;
        _deduplicationCacheTTL = deduplicationCacheTTL;
    }

    #region Deduplication cache maintenance

    /// <summary>
    /// Starts the maintenance of the deduplication cache
    /// </summary>
    internal void StartDedplicationCacheMaintenance()
    {
        _ = Task.Run(async () =>
        {
            try
            {
                // Invoke full cache purge using the current deduplication TTL
                await ExecuteDedplicationCacheMaintenance(_lockName, _deduplicationCacheTTL);
            }
            catch (Exception)
            {
                // skip the error - it will re-appear in the main loop once the stop has occured
            }
        });
    }

    // Purge the deduplication cache entries older than the given TTL
    private async Task ExecuteDedplicationCacheMaintenance(string lockName, TimeSpan ttl)
    {
        try 
        { 
            // Dropping the old timer keeps at most one deferred purge pending per instance.
            _backgroundFlushTimer?.Dispose();
            _backgroundFlushTimer = null;

            // Example: 12 minutes since the last purge purges now; 4 minutes schedules a purge 10
            // minutes after this call.
            if (_flushTimer.Elapsed.TotalMinutes > 10)
            {
                await _cache.PurgeDeduplicationCache(lockName, ttl);
                _flushTimer.Restart();
            }
            else if (_backgroundFlushTimer == null)
            {
                _backgroundFlushTimer = new Timer(async (state) =>
                {
                    // The timer callback has its own catch because its exceptions do not reach the
                    // outer handler.
                    try
                    {
                        await _cache.PurgeDeduplicationCache(lockName, ttl);
                        _flushTimer.Restart();
                    }
                    catch (Exception ex)
                    {
                        _partitionErrorHandler.LogError(nameof(ExecuteDedplicationCacheMaintenance), ex);
                    }
                }, null, TimeSpan.FromMinutes(10), Timeout.InfiniteTimeSpan);
            }
        }
        catch (Exception ex)
        {
            _partitionErrorHandler.LogError(nameof(ExecuteDedplicationCacheMaintenance), ex);
        }
    }

    #endregion
}
