/*
 * Buffers four kinds of realtime event data between the drainers that fill them and the processors
 * that empty them: audit updates, interaction events, web events and results. Each kind has its
 * own key, built from BaseKey plus a suffix, and a matching enqueue and dequeue pair. When
 * IsDistributed is false, items stay in in-process concurrent queues. When it is true, they go to
 * the internal queue service if that is enabled, or to the shared service cache if not. Dequeuing
 * in that mode reads batches from the service cache. Dequeue methods fill a caller-supplied list
 * with at most 100 items and report whether anything was found.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.QueueService;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    /// <summary>
    /// Share values in the queue process so it
    /// doesn't rely on the queue being reread.
    /// </summary>
    internal class EventProcessingCache : ProcessingCacheBase<EventQueueReader>
    {
        /// <summary>
        /// There is one local queue per item kind, used only when IsDistributed is false.
        /// ConcurrentQueue lets several drainers enqueue while processors dequeue.
        /// </summary>
        private readonly ConcurrentQueue<PelneRex.Resonance.Web.Shared.RequestAuditUpdate> _auditItems =
            new ConcurrentQueue<PelneRex.Resonance.Web.Shared.RequestAuditUpdate>();

        private readonly ConcurrentQueue<RealtimeInteractionEvent> _interactionEvents =
            new ConcurrentQueue<RealtimeInteractionEvent>();

        private readonly ConcurrentQueue<RealtimeWebEvent> _realtimeEvents =
            new ConcurrentQueue<RealtimeWebEvent>();

        private readonly ConcurrentQueue<PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent> _realtimeResults =
            new ConcurrentQueue<PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent>();

        public EventProcessingCache(QueueReaderConfiguration serviceConfiguration,
            IQueueServiceCache serviceCache,
            EventQueueReader queueReader) : base(serviceConfiguration, serviceCache, queueReader)
        {
        }

        /// <summary>
        /// With a limit of 1000, the audit queue counts as full at 1000 items, while the other
        /// three count as full only at 1001. Any one full queue makes the method return true.
        /// </summary>
        protected override bool AreInternalQueuesFull(int queueLimit)
        {
            return _auditItems.Count >= queueLimit ||
                _interactionEvents.Count > queueLimit ||
                _realtimeEvents.Count > queueLimit ||
                _realtimeResults.Count > queueLimit;
        }

        /// <summary>
        /// Always false in distributed mode, because the enqueue methods then never touch the local
        /// queues. Otherwise it is true while any of the four still holds an item.
        /// </summary>
        internal bool HasOutstandingResults
        {
            get
            {
                return !IsDistributed &&
                    (_auditItems.Count > 0 || _interactionEvents.Count > 0 || _realtimeEvents.Count > 0 || _realtimeResults.Count > 0);
            }
        }

        #region Audit Data

        /// <summary>
        /// The four keys differ only in the suffix after BaseKey, so each kind gets its own queue
        /// under a common prefix.
        /// </summary>
        internal string AuditKey
        {
            get
            {
                return BaseKey + "EventAudit";
            }
        }

        /// <summary>
        /// Declares the four keyed queues on the given channel, but only when the internal queue
        /// service is enabled. If it is not enabled, nothing is set up here, and distributed
        /// enqueues go to the service cache instead. Errors are logged and rethrown to the caller.
        /// </summary>
        public override async Task IntializeInternalQueuesAsync(Guid queueChannelId)
        {
            try
            {
                if(AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, 
                        RealtimeEventKey, true, false, false);
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, 
                        RealtimeResultKey, true, false, false);
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, 
                        AuditKey, true, false, false);
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, 
                        InteractionEventKey, true, false, false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Picks one of three routes. In distributed mode with the internal queue service, the item
        /// is published to the channel under AuditKey. In distributed mode without it, the item is
        /// pushed to the service cache under the same key. Otherwise it goes to the local queue.
        /// </summary>
        internal async Task EnqueueAuditItemAsync(PelneRex.Resonance.Web.Shared.RequestAuditUpdate audit, 
            Guid queueChannelId)
        {
            if (IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage<PelneRex.Resonance.Web.Shared.RequestAuditUpdate>(queueChannelId, AuditKey, audit);
                }
                else
                {
                    await _serviceCache.EnqueueAsync<PelneRex.Resonance.Web.Shared.RequestAuditUpdate>(AuditKey, audit);
                }
            }
            else
            {
                _auditItems.Enqueue(audit);
            }
        }

        /// <summary>
        /// The list is cleared first, so a caller can reuse one buffer and afterwards it holds only
        /// this batch. In distributed mode, maintenance mode returns false without reading, leaving
        /// stored items untouched. Locally, up to 100 items are taken per call, so 250 waiting
        /// items need three calls returning 100, 100 and 50. Exceptions are logged and reported as
        /// false, the same answer an empty queue gives.
        /// </summary>
        internal async Task<bool> DequeueAuditItems(List<PelneRex.Resonance.Web.Shared.RequestAuditUpdate> results)
        {
            try
            {
                results.Clear();
                if (IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        return false;
                    }
                    results.AddRange(
                        await _serviceCache.DequeueBatchAsync<PelneRex.Resonance.Web.Shared.RequestAuditUpdate>(AuditKey, 100)
                        );
                }
                else
                {
                    while (results.Count < 100 && _auditItems.TryDequeue(out PelneRex.Resonance.Web.Shared.RequestAuditUpdate item))
                    {
                        results.Add(item);
                    }
                }
                return (results.Count > 0);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }
        #endregion

        #region Interaction Events
        internal string InteractionEventKey
        {
            get
            {
                return BaseKey + "EventInteraction";
            }
        }

        /// <summary>
        /// Routes the item the same way as EnqueueAuditItemAsync, under InteractionEventKey.
        /// </summary>
        internal async Task EnqueueInteractionEventAsync(RealtimeInteractionEvent eventItem, 
            Guid queueChannelId)
        {
            if (IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage<RealtimeInteractionEvent>(queueChannelId, 
                        InteractionEventKey, eventItem);
                }
                else
                {
                    await _serviceCache.EnqueueAsync<RealtimeInteractionEvent>(InteractionEventKey, eventItem);
                }
            }
            else
            {
                _interactionEvents.Enqueue(eventItem);
            }
        }

        /// <summary>
        /// Works like DequeueAuditItems: cleared list, stop on maintenance mode when distributed,
        /// at most 100 items, and false on empty or error.
        /// </summary>
        internal async Task<bool> DequeueInteractionEvents(List<RealtimeInteractionEvent> results)
        {
            try
            {
                results.Clear();
                if (IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        return false;
                    }
                    results.AddRange(
                        await _serviceCache.DequeueBatchAsync<RealtimeInteractionEvent>(InteractionEventKey, 100)
                        );
                }
                else
                {
                    while (results.Count < 100 && _interactionEvents.TryDequeue(out RealtimeInteractionEvent item))
                    {
                        results.Add(item);
                    }
                }
                return (results.Count > 0);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }
        #endregion

        #region Real-Time Web Events
        internal string RealtimeEventKey
        {
            get
            {
                return BaseKey + "EventRealtime";
            }
        }

        /// <summary>
        /// Routes the item the same way as the audit and interaction enqueues, under
        /// RealtimeEventKey.
        /// </summary>
        internal async Task EnqueueRealtimeEventAsync(RealtimeWebEvent eventItem, Guid queueChannelId)
        {
            if (IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage<RealtimeWebEvent>(queueChannelId, 
                        RealtimeEventKey, eventItem);
                }
                else
                {
                    await _serviceCache.EnqueueAsync<RealtimeWebEvent>(RealtimeEventKey, eventItem);
                }
            }
            else
            {
                _realtimeEvents.Enqueue(eventItem);
            }
        }

        /// <summary>
        /// Follows the same batching pattern as the other dequeues, reading RealtimeEventKey when
        /// distributed.
        /// </summary>
        internal async Task<bool> DequeueRealtimeEvents(List<RealtimeWebEvent> results)
        {
            try
            {
                results.Clear();
                if (IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        return false;
                    }
                    results.AddRange(
                        await _serviceCache.DequeueBatchAsync<RealtimeWebEvent>(RealtimeEventKey, 100)
                        );
                }
                else
                {
                    while (results.Count < 100 && _realtimeEvents.TryDequeue(out RealtimeWebEvent item))
                    {
                        results.Add(item);
                    }
                }
                return (results.Count > 0);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }
        #endregion

        #region Realtime Results

        internal string RealtimeResultKey
        {
            get
            {
                return BaseKey + "EventResult";
            }
        }

        /// <summary>
        /// Stores the whole deserialized event as received, with no field mapping, under
        /// RealtimeResultKey.
        /// </summary>
        internal async Task EnqueueRealtimeResultAsync(PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent eventItem, 
            Guid queueChannelId)
        {
            if (IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage<PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent>(queueChannelId, 
                        RealtimeResultKey, eventItem);
                }
                else
                {
                    await _serviceCache.EnqueueAsync<PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent>(RealtimeResultKey, eventItem);
                }
            }
            else
            {
                _realtimeResults.Enqueue(eventItem);
            }
        }

        /// <summary>
        /// Follows the same batching pattern, returning the queued events in the order they were
        /// taken.
        /// </summary>
        internal async Task<bool> DequeueRealtimeResults(List<PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent> results)
        {
            try
            {
                results.Clear();
                if (IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        return false;
                    }
                    results.AddRange(
                        await _serviceCache.DequeueBatchAsync<PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent>(RealtimeResultKey, 100)
                        );
                }
                else
                {
                    while (results.Count < 100 && _realtimeResults.TryDequeue(out PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent item))
                    {
                        results.Add(item);
                    }
                }
                return (results.Count > 0);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }
        #endregion
    }
}
