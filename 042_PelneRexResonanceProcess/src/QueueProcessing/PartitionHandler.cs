/*
 * Decides which service instance reads a queue partition and the offset where reading resumes.
 * With a distributed cache, ownership is a lock for each partition, keyed by tenant, queue path
 * and partition. The resume offset is cached under that key plus "-o", and the database checkpoint
 * is used when no offset is cached. Without a distributed cache, every caller is given ownership
 * and offsets are kept in a dictionary inside this process. Release stores the offset and hands it
 * to a CheckpointUpdater for that partition, which writes it to the database. Duplicate checks go
 * through the cache, and errors are logged, not thrown.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using Task = System.Threading.Tasks.Task;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Queues;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    public class PartitionHandler : IPartitionHandler
    {
        private readonly IQueueServiceCache _cache;
        private readonly string _pulseConnectionString;
        private readonly PelneRex.Shared.Configuration.QueueService.PartitionHandlerSettings _config;

        /// <summary>
        /// Keyed by lock name. Only used when there is no distributed cache.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _localPartitionOffsets = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Holds one updater per partition key, made on first use and reused afterwards. The
        /// dictionary below works the same way for each queue's deduplication manager.
        /// </summary>
        private readonly ConcurrentDictionary<string, CheckpointUpdater> _checkpointUpdaters = new ConcurrentDictionary<string, CheckpointUpdater>();
        private readonly ConcurrentDictionary<string, DeduplicationCacheManager> _deduplicationCacheManagers = new ConcurrentDictionary<string, DeduplicationCacheManager>();
        /// <summary>
        /// A new id is made for each handler. It marks this instance as the lock holder, so release
        /// only acts on locks this instance took.
        /// </summary>
        private readonly Guid _serviceId = Guid.NewGuid(); 
        private readonly PartitionErrorHandler _partitionErrorHandler = new PartitionErrorHandler();

        public PartitionHandler(IQueueServiceCache cache, string clusterConnectionString, PelneRex.Shared.Configuration.QueueService.PartitionHandlerSettings config)
        {
            _cache = cache;
            _pulseConnectionString = clusterConnectionString;
            _config = config;
        }

        /// <summary>
        /// When ownership is refused or an error occurs, the offset is returned empty. The path
        /// without a distributed cache always grants ownership.
        /// </summary>
        public async Task<OwnershipResult> TryGetPartitionOwnershipAsync(Guid tenantId, string queuePath, string partitionId)
        {
            string offsetPosition = string.Empty;
            try
            {
                var lockName = KeyName(tenantId, queuePath, partitionId);

                if (!_cache.HasDistributedCache)
                {
                    //For scenarios where there isn't a redis instance available the queue service runs locally.
                    //Use the locally offset cache, if not get the DB checkpoint.
                    if (_localPartitionOffsets.TryGetValue(lockName, out var cachedPosition))
                        offsetPosition = cachedPosition;
                    else
                    { 
                        offsetPosition = await GetDbStoreCheckpointAsync(lockName);
                    }

                    return new OwnershipResult() {HasOwnership = true, OffsetPoisition = offsetPosition}; 
                }

                var lockObject = _cache.GetLockObject(lockName, _serviceId);
                // The lock is held for PartitionLockDuration. If another holder has it,
                // HasOwnership comes back false with an empty offset.
                if (await lockObject.TryLockTakeAsync(_config.PartitionLockDuration))
                {
                    var cachedPosition = await _cache.TryGetValueAsync<string>($"{lockName}-o");
                    if (!string.IsNullOrWhiteSpace(cachedPosition))
                    {
                        offsetPosition = cachedPosition;
                    }
                    else
                    {
                        offsetPosition = await GetDbStoreCheckpointAsync(lockName);
                    }

                    return new OwnershipResult() {HasOwnership = true, OffsetPoisition = offsetPosition};
                }

                return new OwnershipResult() {HasOwnership = false, OffsetPoisition = offsetPosition};
            }
            catch (Exception ex)
            {
                _partitionErrorHandler.LogError("TryGetPartitionOwnershipAsync",ex);
                return new OwnershipResult() {HasOwnership = false, OffsetPoisition = offsetPosition};
            }
        }

        public async Task ReleasePartitionOwnershipAsync(Guid tenantId, string queuePath, string partitionId, string offsetPosition, bool forcePositionCache)
        {
            try
            {
                var lockName = KeyName(tenantId, queuePath, partitionId);
                if (!_cache.HasDistributedCache)
                {
                    //For scenarios where there isn't a redis instance available the queue service runs locally.
                    //Just refresh the local cache and queue a checkpoint
                    if (!string.IsNullOrEmpty(offsetPosition))
                    {
                        // An empty offset is not stored locally, so the last known position stays
                        // in the dictionary. The checkpoint is still queued with the empty value.
                        _localPartitionOffsets.AddOrUpdate(lockName, offsetPosition, (k, v) => offsetPosition);
                    }
                    
                    StartQueueDbStoreCheckpoint(lockName, offsetPosition); 
                    return;
                }

                var lockKeeper = _cache.GetLockObject(lockName, _serviceId);
                // Returns without writing anything unless this instance holds the lock.
                if (!await lockKeeper.IsLockHeldAsync()) return;
                
                // The single | evaluates both operands. With forcePositionCache true and an empty
                // offset, an empty string is cached, which overwrites the previous position.
                if (!string.IsNullOrEmpty(offsetPosition) | forcePositionCache)
                {
                    //Writes and removals to distributed caches can incur a high network overhead.
                    //Only write the offset position when there are items remaining to read. 
                    //The partition is considered inactive when the offset exists
                    await _cache.CacheAsync<string>($"{lockName}-o", offsetPosition, _config.OffsetPositionTTL);
                }

                // The checkpoint is queued before the lock is released.
                StartQueueDbStoreCheckpoint(lockName, offsetPosition);

                await lockKeeper.LockReleaseAsync();
            }
            catch (Exception ex)
            {
                _partitionErrorHandler.LogError("ReleasePartitionOwnershipAsync", ex);
            }
        }

        public async Task<bool> TestIsDeduplicateMessageId(Guid tenantId, string queuePath, string messageId)
        {
            try
            {
                // The key leaves out the partition, so duplicates are detected across all
                // partitions of a queue.
                string keyName = $"{tenantId}-{queuePath}";
                bool isDuplicate = await _cache.TestIsDeduplicateRecord(keyName, messageId);
                StartDeduplicationCacheMaintenance(keyName);
                return isDuplicate;
            }
            catch (Exception ex)
            {
                _partitionErrorHandler.LogError("TestIsDeduplicateMessageId", ex);
                // On error the message is treated as not a duplicate, so it is processed.
                return false;
            }
        }

        #region Private Instance Methods

        private string KeyName(Guid tenantId, string queuePath, string partitionId)
        {
            // For example, tenant {guid}, path "orders" and partition "3" give "{guid}-orders-3".
            return $"{tenantId}-{queuePath}-{partitionId}";
        }

        private async Task<string> GetDbStoreCheckpointAsync(string lockName)
        {
            try
            {
                using var clusterContext = ContextHelper.GetPulseContext(_pulseConnectionString);
                var dbCheckpoint = await clusterContext.QueuePartitionCheckpoints.AsNoTracking().Where(c => c.PartitionKey == lockName).FirstOrDefaultAsync();

                string lastOffset = string.Empty;
                if (dbCheckpoint != null)
                {
                    // A checkpoint older than OffsetPositionTTL is ignored and an empty offset is
                    // returned. For example, with a TTL of one day, a checkpoint last updated two
                    // days ago gives "".
                    if (DateTime.UtcNow.Subtract(dbCheckpoint.LastUpdated) < _config.OffsetPositionTTL)
                    {
                        lastOffset = dbCheckpoint.OffsetPosition;
                    }
                }

                // The result is written back, either locally or to the distributed cache for one
                // day, so the next ownership attempt finds it in the cache.
                if (!_cache.HasDistributedCache)
                {
                    _localPartitionOffsets.AddOrUpdate(lockName, lastOffset, (k, v) => dbCheckpoint!.OffsetPosition);
                }
                else
                {
                    await _cache.CacheAsync($"{lockName}-o", lastOffset, TimeSpan.FromDays(1));
                }
                return lastOffset;
            }
            catch (Exception ex)
            {
                _partitionErrorHandler.LogError("GetDbStoreCheckpointAsync", ex);
            }
            // Database or cache errors give an empty offset, which means no saved position.
            return string.Empty;
        }
         
        void StartQueueDbStoreCheckpoint(string lockName, string offsetPosition)
        {
            try
            {
                if (!_checkpointUpdaters.TryGetValue(lockName, out var checkpointUpdater))
                {
                    checkpointUpdater = new CheckpointUpdater(_pulseConnectionString, lockName, _partitionErrorHandler);
                    _checkpointUpdaters.TryAdd(lockName, checkpointUpdater);
                }

                checkpointUpdater.StartQueueDbStoreCheckpoint(offsetPosition);
            }
            catch (Exception ex)
            {
                _partitionErrorHandler.LogError("StartQueueDbStoreCheckpoint", ex);
            }
        }

        void StartDeduplicationCacheMaintenance(string keyName)
        {
            try
            {
                if (!_deduplicationCacheManagers.TryGetValue(keyName, out var deduplicationCacheManager))
                {
                    deduplicationCacheManager = new DeduplicationCacheManager(_cache,keyName, _partitionErrorHandler, _config.DeduplicationCacheTTL);
                    _deduplicationCacheManagers.TryAdd(keyName, deduplicationCacheManager);
                }

                deduplicationCacheManager.StartDedplicationCacheMaintenance();
            }
            catch (Exception ex)
            {
                _partitionErrorHandler.LogError("StartDeduplicationCacheMaintenance", ex);
            }
        }

        #endregion //Private Instance Methods

        /// <summary>
        /// This lock has no service id and is held for 60 minutes unless a duration is given.
        /// Errors are logged with the lock name, and release is still attempted in finally.
        /// </summary>
        public async Task ExecuteLockedActionAsync(string lockName, Action action, TimeSpan? lockDuration = null)
        {
            lockDuration ??= TimeSpan.FromMinutes(60);

            var lockObj = _cache.GetLockObject(lockName);
            try
            {
                await lockObj.LockTakeAsync((TimeSpan)lockDuration, 60);
                action();
            }
            catch (Exception ex)
            {
                _partitionErrorHandler.LogError($"ExecuteLockedActionAsync - {lockName}", ex);
            }
            finally
            {
                await lockObj.LockReleaseAsync();
            }
        }
    }
}
