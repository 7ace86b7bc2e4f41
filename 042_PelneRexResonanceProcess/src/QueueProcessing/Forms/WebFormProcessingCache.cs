/*
 * Buffers the work of the web form reader: form event ids with their publish results, form
 * submissions, form notifications and lines for file output. When IsDistributed is true, producers
 * push items to the internal queue service or to the shared service cache, under keys built from
 * BaseKey, and event results are cached per history id. Otherwise items go into the in-process
 * concurrent queues and the dictionary held here. Consumers call the Dequeue methods, which clear
 * the list they are given and fill it with up to 100 items. The file queue always stays in this
 * process and also drives the pause and drain checks.
 */
namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Shared;
    using PelneRex.Shared.Configuration.QueueService;

    internal class WebFormProcessingCache : ProcessingCacheBase<WebFormQueueReader>
    {
        /// <summary>
        /// work in process queue of history instance ids to fire
        /// </summary>
        private readonly ConcurrentQueue<int> _historyIds = new ConcurrentQueue<int>();

        /// <summary>
        /// work in progress queue of form submissions
        /// </summary>
        private readonly ConcurrentQueue<FormSubmission> _submissions = new ConcurrentQueue<FormSubmission>();

        /// <summary>
        /// work in progress queue of form notifications
        /// </summary>
        private readonly ConcurrentQueue<FormNotification> _notifications = new ConcurrentQueue<FormNotification>();

        /// <summary>
        /// work is process of event result
        /// </summary>
        private readonly ConcurrentDictionary<int, PublishResult> _results = new ConcurrentDictionary<int, PublishResult>();

        /// <summary>
        /// work in progress queue for submissions - file write queue
        /// </summary>
        private readonly ConcurrentQueue<string> _fileQueue = new ConcurrentQueue<string>();


        public WebFormProcessingCache(QueueReaderConfiguration serviceConfiguration, IQueueServiceCache serviceCache, WebFormQueueReader queueReader)
            : base(serviceConfiguration, serviceCache, queueReader)
        {
        }

        /// <summary>
        /// Example: with a BaseKey of Q the keys are QFormSubmission, QFormNotify and QFormEvent,
        /// and GetFormEventResultKey(42) gives QFormEvent-42, so each event result has its own
        /// cache entry.
        /// </summary>
        internal string FormSubmissonKey => this.BaseKey + "FormSubmission";

        internal string FormNotificationKey => this.BaseKey + "FormNotify";

        internal string FormEventKey => this.BaseKey + "FormEvent";

        private string GetFormEventResultKey(int historyID)
        {
            return $"{this.BaseKey}FormEvent-{historyID}";
        }

        /// <summary>
        /// Declares the three internal queues on the given channel when the internal queue service
        /// is enabled, and does nothing otherwise; errors are logged and rethrown.
        /// </summary>
        public override async Task IntializeInternalQueuesAsync(Guid queueChannelId)
        {
            try
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, FormEventKey, true, false);
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, FormNotificationKey, true, false);
                    await AppSettingsConfig.InternalQueueService.IntializeQueue(queueChannelId, FormSubmissonKey, true, false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Records a publish result of value one for a form submission. The result is linked to the
        /// page's history instance and carries the form identifier as its detail. In distributed
        /// mode the result is cached before its id is published or enqueued, so it is already in
        /// place when the id is dequeued.
        /// </summary>
        public async Task AddFormSubmissionResultAsync(int historyID, WebFormContent form, int pageHistoryID, Guid queueChannelId)
        {
            PublishResult toPublish = new PublishResult()
            {
                Value = decimal.One,
                HistoryInstanceID = historyID,
                PublishID = form.PublishID,
                Detail = form.FormIdentifier,
                ParentHistoryInstanceID = pageHistoryID,
                ResultParameterID = new Guid("B5DEBE21-B81F-499F-950D-0D9ABD12B729"),
                Name = "Form Submission",
            };

            if (this.IsDistributed)
            {
                await _serviceCache.CacheAsync(this.GetFormEventResultKey(historyID), toPublish);
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage<int>(queueChannelId, FormEventKey, historyID);
                }
                else
                {
                    await _serviceCache.EnqueueAsync<int>(this.FormEventKey, historyID);
                }
            }
            else
            {
                // TryAdd keeps the first result for a history id; a duplicate id is still enqueued
                // again and resolves to the first result while it has not yet been read.
                _results.TryAdd(historyID, toPublish);
                _historyIds.Enqueue(historyID);
            }
        }

        /// <summary>
        /// Routes a submission to the internal queue service, to the shared cache queue, or to the
        /// local queue, following the same rules as the other Add methods.
        /// </summary>
        public async Task AddFormSubmissionAsync(FormSubmission submission, Guid queueChannelId)
        {
            if (this.IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage<FormSubmission>(queueChannelId, FormSubmissonKey, submission);
                }
                else
                {
                    await _serviceCache.EnqueueAsync<FormSubmission>(this.FormSubmissonKey, submission);
                }
            }
            else
            {
                _submissions.Enqueue(submission);
            }
        }

        /// <summary>
        /// Notifications added here reach WebFormNotificationProcessor either through its internal
        /// queue subscription or through DequeueNotificationAsync polling.
        /// </summary>
        public async Task AddFormNotificationAsync(FormNotification notification, Guid queueChannelId)
        {
            if (this.IsDistributed)
            {
                if (AppSettingsConfig.IsInternalQueueServiceEnabled)
                {
                    await AppSettingsConfig.InternalQueueService.PublishMessage<FormNotification>(queueChannelId, FormNotificationKey, notification);
                }
                else
                {
                    await _serviceCache.EnqueueAsync<FormNotification>(this.FormNotificationKey, notification);
                }
            }
            else
            {
                _notifications.Enqueue(notification);
            }
        }

        /// <summary>
        /// File lines are queued locally whatever the distribution mode.
        /// </summary>
        public void AddToFileQueue(string fileWrite)
        {
            _fileQueue.Enqueue(fileWrite);
        }

        /// <summary>
        /// Asks for a pause once 10000 file lines are waiting, whatever the base checks say; below
        /// that count the base decision applies.
        /// </summary>
        public override bool IsQueuePauseRequired()
        {
            if (_fileQueue.Count >= 10000)
            {
                return true;
            }
            else
            {
                return base.IsQueuePauseRequired();
            }
        }

        /// <summary>
        /// Counts only the local queues. History ids and submissions count as full at the limit,
        /// while notifications count as full only once they exceed it; with a limit of 500, a count
        /// of 500 is not full but 501 is.
        /// </summary>
        protected override bool AreInternalQueuesFull(int queueLimit)
        {
            if (this._historyIds.Count >= queueLimit)
            {
                return true;
            }

            return this._submissions.Count >= queueLimit || this._notifications.Count > queueLimit;
        }

        /// <summary>
        /// In distributed mode only the local file queue counts, because the other queues live
        /// outside this process; in local mode any non-empty queue counts. The ExecuteAsync loops
        /// use this to keep draining after cancellation.
        /// </summary>
        internal bool HasOutstandingResults => this._fileQueue.Count > 0 || (this.IsDistributed ? false : (this._historyIds.Count > 0 || this._submissions.Count > 0 || this._notifications.Count > 0));

        /// <summary>
        /// Distributed mode reads the cached result without removing it. Local mode removes the
        /// entry, so a second call for the same id, or a call for an id never added, returns null.
        /// Errors are logged and rethrown.
        /// </summary>
        internal async Task<PublishResult> GetPublishResultAsync(int historyID)
        {
            try
            {
                if (this.IsDistributed)
                {
                    PublishResult resultArtifact = await _serviceCache.TryGetValueAsync<PublishResult>(GetFormEventResultKey(historyID));
                    return resultArtifact;
                }
                else
                {
                    if (_results.TryRemove(historyID, out PublishResult result))
                    {
                        return result;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Fills results with up to 100 history ids. The list is cleared first so ids from the
        /// previous batch are not processed again. Errors are logged and reported as false, which
        /// ends the caller's drain loop.
        /// </summary>
        internal async Task<bool> DequeueResultsAsync(List<int> results)
        {
            try
            {
                results.Clear();
                if (this.IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        // cannot read from the cache in maintenance mode, just wait
                        return false;
                    }

                    results.AddRange(await _serviceCache.DequeueBatchAsync<int>(FormEventKey, 100));
                }
                else
                {
                    // The count is checked after each add, so a batch holds at most 100 ids even
                    // when more are queued; the rest wait for the next call.
                    while (_historyIds.TryDequeue(out int historyID))
                    {
                        results.Add(historyID);
                        if (results.Count >= 100)
                        {
                            break;
                        }
                    }
                }

                return results.Any();
            }
            catch (Exception ex)
            {
                this.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Does not block; returns false when the file queue is empty.
        /// </summary>
        internal bool DequeueFileMessage(out string fileWrite)
        {
            return _fileQueue.TryDequeue(out fileWrite);
        }

        /// <summary>
        /// Follows the same clearing, maintenance-mode and 100-item batching rules as
        /// DequeueResultsAsync, for submissions.
        /// </summary>
        internal async Task<bool> DequeueSubmissionAsync(List<FormSubmission> results)
        {
            try
            {
                results.Clear();
                if (this.IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        // cannot read from the cache in maintenance mode, just wait
                        return false;
                    }

                    results.AddRange(await _serviceCache.DequeueBatchAsync<FormSubmission>(FormSubmissonKey, 100));
                }
                else
                {
                    while (_submissions.TryDequeue(out FormSubmission submission))
                    {
                        results.Add(submission);
                        if (results.Count >= 100)
                        {
                            break;
                        }
                    }
                }

                return results.Count > 0;
            }
            catch (Exception ex)
            {
                this.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Follows the same batching and maintenance-mode rules, for notifications;
        /// WebFormNotificationProcessor calls this repeatedly until it returns false.
        /// </summary>
        internal async Task<bool> DequeueNotificationAsync(List<FormNotification> results)
        {
            try
            {
                results.Clear();
                if (this.IsDistributed)
                {
                    if (_queueReader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                    {
                        // cannot read from the cache in maintenance mode, just wait
                        return false;
                    }

                    results.AddRange(await _serviceCache.DequeueBatchAsync<FormNotification>(FormNotificationKey, 100));
                }
                else
                {
                    while (_notifications.TryDequeue(out FormNotification submission))
                    {
                        results.Add(submission);
                        if (results.Count >= 100)
                        {
                            break;
                        }
                    }
                }

                return results.Count > 0;
            }
            catch (Exception ex)
            {
                this.LogError(ex);
                return false;
            }
        }
    }
}
