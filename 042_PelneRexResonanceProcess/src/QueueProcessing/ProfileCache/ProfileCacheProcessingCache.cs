/*
 * Buffers cache visitors for the profile cache processors. In distributed mode, visitors go to a
 * shared store (the internal queue service when it is enabled, otherwise the service cache); in
 * local mode they go to a concurrent queue in this process. Visitors are read back in batches of
 * up to 100, either from the service cache or from the local queue. A second local queue holds
 * pending file writes. Its size can pause intake, and together with the local visitor queue it
 * tells callers whether work is still outstanding.
 */
using Microsoft.Extensions.Caching.Memory;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.DatabaseMapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    internal class ProfileCacheProcessingCache : ProcessingCacheBase<ProfileCacheQueueReader>
    {
        /// <summary>
        /// Pending file writes, filled by AddToFileQueue and drained by DequeueFileMessage; this
        /// queue is kept in memory in both modes.
        /// </summary>
        private ConcurrentQueue<CacheVisitor> _fileQueue = new ConcurrentQueue<CacheVisitor>();
        /// <summary>
        /// In-memory visitor buffer, used only when not distributed.
        /// </summary>
        private ConcurrentQueue<CacheVisitor> _visitors = new ConcurrentQueue<CacheVisitor>();

        public ProfileCacheProcessingCache(
            QueueReaderConfiguration serviceConfiguration, 
            IQueueServiceCache serviceCache, 
            ProfileCacheQueueReader queueReader)
            : base(serviceConfiguration, serviceCache, queueReader)
        {
            
        }

        public override bool IsQueuePauseRequired()
        {
            // A backlog of 10000 file writes requests a pause without consulting the base class's
            // checks.
            if (this._fileQueue.Count >= 10000)
            {
                return true;
            }

            return base.IsQueuePauseRequired();
        }

        protected override bool AreInternalQueuesFull(int queueLimit)
        {
            // Counts only the local visitor queue, which stays empty in distributed mode because
            // EnqueueVisitorAsync never adds to it there.
            return _visitors.Count >= queueLimit;
        }

        internal bool HasOutstandingResults
        {
            get
            {
                // In distributed mode, visitors live outside this process, so only file writes
                // count; for example, one queued visitor and no file writes gives true only when
                // not distributed.
                return _fileQueue.Count > 0 || (!IsDistributed && _visitors.Count > 0);
            }
        }

        internal string CacheVisitorKey
        {
            get
            {
                return BaseKey + "CacheVisitor";
            }
        }

        public override async Task IntializeInternalQueuesAsync(Guid queueChannelId)
        {
            try
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    // Declares the visitor queue on the channel only when the internal queue
                    // service is on; otherwise nothing is set up here.
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, CacheVisitorKey, true, false, false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        internal async Task EnqueueVisitorAsync(CacheVisitor visitor, Guid queueChannelId)
        {
            // Distributed mode prefers the internal queue service and falls back to the service
            // cache; otherwise the visitor stays in this process.
            if (IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage(queueChannelId, CacheVisitorKey, visitor);
                }
                else
                {
                    await _serviceCache.EnqueueAsync(CacheVisitorKey, visitor);
                }
            }
            else
            {
                this._visitors.Enqueue(visitor);
            }
        }

        internal async Task<bool> DequeueVisitorAsync(List<CacheVisitor> results)
        {
            try
            {
                // Cleared first, so a reused list never carries the previous batch into this one.
                results.Clear();

                if (IsDistributed)
                {
                    // In maintenance mode, nothing is read from the shared store and the call
                    // reports no work.
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        return false;
                    }

                    results.AddRange(await _serviceCache.DequeueBatchAsync<CacheVisitor>(CacheVisitorKey, 100));
                }
                else
                {
                    CacheVisitor visitor;
                    // Takes at most 100 visitors to match the distributed batch size; for example,
                    // 250 queued visitors come out as batches of 100, 100 and 50.
                    while (results.Count < 100 && this._visitors.TryDequeue(out visitor))
                    {
                        results.Add(visitor);
                    }
                }

                return results.Count > 0;
            }
            catch (Exception ex)
            {
                this.LogError(ex);
                // Errors are logged and reported as an empty batch.
                return false;
            }
        }

        internal void AddToFileQueue(CacheVisitor fileWrite)
        {
            this._fileQueue.Enqueue(fileWrite);
        }

        internal bool DequeueFileMessage(out CacheVisitor fileWrite)
        {
            try
            {
                return this._fileQueue.TryDequeue(out fileWrite);
            }
            catch (Exception ex)
            {
                this.LogError(ex);
                fileWrite = null;
                return false;
            }
        }
    }
}
