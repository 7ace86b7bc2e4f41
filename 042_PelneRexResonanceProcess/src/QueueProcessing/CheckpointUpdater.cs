/*
 * Stores how far a partition's queue has been read as an offset row in the pulse database, with
 * writes spaced at least about 30 seconds apart. StartQueueDbStoreCheckpoint starts a background
 * task stamped with the current UTC time. QueueDbStoreCheckpoint then either writes at once or
 * arms a one-shot timer, and SetDbStoreCheckpointAsync does the insert or the timestamp-guarded
 * update. Every call on the instance shares the stopwatch and the pending timer. A burst of calls
 * inside the window therefore keeps only the last offset, which is written 30 seconds after the
 * last call.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using Task = System.Threading.Tasks.Task;
using PelneRex.Shared.DataModels.Logging;

namespace PelneRex.Resonance.Process.QueueProcessing;

internal class CheckpointUpdater
{
    private readonly string _pulseConnectionString;
    /// <summary>
    /// Time since the last completed write. It starts in the constructor, so a checkpoint requested
    /// in the first 30 seconds is deferred rather than written at once.
    /// </summary>
    private readonly System.Diagnostics.Stopwatch _flushTimer;
    /// <summary>
    /// One-shot timer holding a deferred write; it is replaced on every checkpoint call.
    /// </summary>
    private Timer? _backgroundFlushTimer;

    private readonly string _lockName;
    private readonly PartitionErrorHandler _partitionErrorHandler;


    public CheckpointUpdater(string pulseConnectionString, string lockName, PartitionErrorHandler partitionErrorHandler)
    {
        _flushTimer = System.Diagnostics.Stopwatch.StartNew();

        _pulseConnectionString = pulseConnectionString;
        _lockName = lockName;
        _partitionErrorHandler = partitionErrorHandler;
    }

    #region Checkpoint processing

    /// <summary>
    /// Starts the checkpoint process for the queue database store
    /// </summary>
    /// <param name="offsetPosition"></param>
    internal void StartQueueDbStoreCheckpoint(string offsetPosition)
    {
        // Fire-and-forget, so the caller never waits for the database. The UTC timestamp is taken
        // when the task runs, and later decides which of several writers wins.
        _ = Task.Run(async () =>
        {
            try
            {
                await QueueDbStoreCheckpoint(_lockName, offsetPosition, DateTime.UtcNow);
            }
            catch(Exception)
            {
                // skip the error - it will re-appear in the main loop once the stop has occured
            }
        });
    }

    // Save to the queue table the currently processed events
    private async Task QueueDbStoreCheckpoint(string lockName, string offsetPartition, DateTime lastUpdated)
    {
        try
        {
            // Cancelling the pending timer first means an older deferred offset is dropped in
            // favour of this one.
            _backgroundFlushTimer?.Dispose();
            _backgroundFlushTimer = null;

            // Example: if the last write was 45 s ago, this writes now and restarts the window. If
            // it was 12 s ago, a write is scheduled 30 s after this call instead.
            if (_flushTimer.Elapsed.TotalSeconds > 30)
            {
                await SetDbStoreCheckpointAsync(lockName, offsetPartition, lastUpdated);
                _flushTimer.Restart();
            }
            else if (_backgroundFlushTimer == null)
            {
                _backgroundFlushTimer = new Timer(async (state) =>
                {
                    await SetDbStoreCheckpointAsync(lockName, offsetPartition, lastUpdated);
                    _flushTimer.Restart();
                }, null, TimeSpan.FromSeconds(30), System.Threading.Timeout.InfiniteTimeSpan);
            }
        }
        catch(Exception ex)
        {
            _partitionErrorHandler.LogError(nameof(QueueDbStoreCheckpoint), ex);
        }
    }

    private async Task SetDbStoreCheckpointAsync(string lockName, string offsetPartition, DateTime lastUpdated)
    {
        try
        {
            using var pulseContext = ContextHelper.GetPulseContext(_pulseConnectionString);

            // An untracked read that only checks whether the partition row exists yet.
            OpQueuePartitionCheckpoint? offsetSetting = await pulseContext.QueuePartitionCheckpoints
                .AsNoTracking()
                .FirstOrDefaultAsync(e => e.PartitionKey == lockName);
            if (offsetSetting == null)
            {
                // If the insert throws, the error is swallowed and control falls through to the
                // conditional update below instead of returning.
                try
                {
                    // The new row is stamped with the current time, not with lastUpdated.
                    pulseContext.QueuePartitionCheckpoints.Add(new OpQueuePartitionCheckpoint()
                    {
                        PartitionKey = lockName,
                        ServiceName = Environment.MachineName,
                        OffsetPosition = offsetPartition,
                        LastUpdated = DateTime.UtcNow
                    });
                    await pulseContext.SaveChangesAsync();
                    return;
                }
                catch (Exception)
                {
                }
            }

            // do a racing update of this cluster value - the worker with the latest timestamp will 
            // be the most recent update
            await pulseContext.QueuePartitionCheckpoints
            .Where(e => e.PartitionKey == lockName && e.LastUpdated < lastUpdated)
            .ExecuteUpdateAsync((setters) => setters.SetProperty(p => p.LastUpdated, lastUpdated)
                .SetProperty(p => p.ServiceName, Environment.MachineName)
                .SetProperty(p => p.OffsetPosition, offsetPartition));
        }
        catch (Exception ex)
        {
            _partitionErrorHandler.LogError(nameof(SetDbStoreCheckpointAsync), ex);
        }
    }

    #endregion
}
