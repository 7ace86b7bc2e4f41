/*
 * Consumes realtime web events and turns each one into in-memory PublishResult counters. Events
 * arrive either pushed by the internal queue or pulled from the reader's cache in a polling loop.
 * ProcessEvent first works out which page history the event belongs to. It then adds goal counts,
 * decision or goal-driven-asset content counts, and adaptor-defined metric counts with optional
 * referral grouping, all held in a shared WebEventsCache. Page, goal, content and execution
 * lookups check that cache first, fall back to the database, and cache whatever they find.
 * FlushAsync writes the counters and clears them when 30 seconds have passed, after a quiet
 * period, or on shutdown; Initialize must run before any event is processed.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    /// <summary>
    /// Serves two paths: the polling path (ExecuteAsync) and the push path (the IQueueConsumer
    /// callbacks). Both paths share _cache and _flushTimer, but only the push path serializes its
    /// work through _deliveryLock.
    /// </summary>
    internal class RealtimeEventResultProcessor : MessageProcessorBase<EventQueueReader>, IQueueConsumer<RealtimeEvent>
    {
        #region Data Elements

        /// <summary>
        /// Set from the WebEventProcessorAggregateReferrals config value only when that value is a
        /// boxed bool. Otherwise it stays false, and no referral counters are produced.
        /// </summary>
        private bool _aggregateReferrals;

        /// <summary>
        /// Adaptor collection loaded from the operations database. Read it through the Adaptors
        /// property rather than directly so the 600 second refresh applies.
        /// </summary>
        private WebAnalyticsAdaptors _adaptors;
        /// <summary>
        /// Local time of the last adaptor load. Null until the first load, which forces a load on
        /// first access.
        /// </summary>
        private DateTime? _adaptorsUpdate;
        /// <summary>
        /// Fallback adaptor used when a page history has no linked web events adapter, or its
        /// linked ID is not in Adaptors. It stays null if no adaptor of the "Web Events adapter"
        /// type exists, and then adaptor metrics are skipped for every event.
        /// </summary>
        private IWebAdaptor _defaultAdaptor;

        /// <summary>
        /// Time since the last periodic flush. Started in Initialize and restarted after each flush
        /// that a processing path triggers.
        /// </summary>
        private Stopwatch _flushTimer;
        /// <summary>
        /// Holds the pending PublishResults plus cached pages, goal lookups, content lookups and
        /// channel executions. In this class only PublishResults is ever cleared; the other lists
        /// keep growing as lookups succeed and act as lookup caches for the processor's lifetime.
        /// </summary>
        private WebEventsCache _cache;

        /// <summary>
        /// Data context for the push path. It is created on the first delivery and reused for every
        /// later delivery and flush on that path.
        /// </summary>
        private WebPublishingDataContext? _opsContext;
        /// <summary>
        /// One-shot quiet-period flush timer. Each delivery disposes it, and a fresh one may be
        /// armed afterwards.
        /// </summary>
        private System.Threading.Timer? _backgroundFlushTimer;
        /// <summary>
        /// Allows one holder at a time, so deliveries and the background flush never work on _cache
        /// or _opsContext at the same moment.
        /// </summary>
        private readonly SemaphoreSlim _deliveryLock = new SemaphoreSlim(1, 1);

        #endregion Data Elements

        #region Construction

        public RealtimeEventResultProcessor(EventQueueReader reader)
        : base(reader)
        {
        }

        public override string ProcessName
        {
            get
            {
                return "Event Result Processor";
            }
        }

        #endregion Construction
        /// <summary>
        /// Loads adaptors on first use and reloads them once the cached copy is more than 600
        /// seconds old by local clock. For example, a load at 10:00:00 is reused until a read after
        /// 10:10:00 triggers a reload.
        /// </summary>
        private WebAnalyticsAdaptors Adaptors
        {
            get
            {
                if ((_adaptors == null) || (!_adaptorsUpdate.HasValue) || (((DateTime.Now.Subtract(_adaptorsUpdate.Value)).TotalSeconds) > 600))
                {
                    _adaptors = CollectionPersistence.GetObjectCollection<WebAnalyticsAdaptors>(_reader.ConnectionStrings.OperationDatabase, false);
                    _adaptorsUpdate = DateTime.Now;
                }
                return _adaptors;
            }
        }
        /// <summary>
        /// Prepares the state every processing path needs: the flush stopwatch, a new empty cache,
        /// the referral flag and the default adaptor. Both RegisterInternalQueueConsumer and
        /// ExecuteAsync call it, so starting either path replaces the cache and drops any results
        /// not yet flushed.
        /// </summary>
        private void Initialize()
        {
            try
            {
                _flushTimer = Stopwatch.StartNew();
                _cache = new WebEventsCache();

                // Only a value already typed as bool is accepted. A string such as "true" fails
                // the pattern match and leaves the flag unchanged.
                if (_reader.ConfigValues.TryGetValue("WebEventProcessorAggregateReferrals", out object? aggregateReferralsRaw) && aggregateReferralsRaw is bool aggregateReferralsBool)
                {
                    _aggregateReferrals = aggregateReferralsBool;
                }
                // Prefers a "Web Events adapter" flagged as the default web tracker. Failing that,
                // it takes the first adaptor of that type in collection order. Reading Adaptors
                // here also performs the first database load of the adaptor collection.
                _defaultAdaptor = Adaptors.FirstOrDefault(adpt => adpt.TypeName == "Web Events adapter" && adpt.IsDefaultWebTracker);
                if (_defaultAdaptor == null)
                {
                    _defaultAdaptor = Adaptors.FirstOrDefault(adpt => adpt.TypeName == "Web Events adapter");
                }
            }
            catch (Exception e)
            {
                // Logs and rethrows, so a failed setup stops registration or the polling loop
                // instead of letting processing run with an uninitialized stopwatch or cache.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        #region Queue Processing

        /// <summary>
        /// Identifies this consumer on the internal queue channel. RequestCancelAsync passes it
        /// back to end the subscription.
        /// </summary>
        public string ConsumerTag { get; set; }

        /// <summary>
        /// Push path entry. State is initialized before subscribing, because a delivery arriving
        /// through HandleDeliverPreAckAsync needs _flushTimer and _cache to exist. The subscription
        /// is registered against the reader cache's RealtimeResultKey.
        /// </summary>
        public override async Task RegisterInternalQueueConsumer()
        {
            try
            {
                Initialize();
                await AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync(_internalQueueChannelId, _reader.Cache.RealtimeResultKey, this, true, false, false);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Cancels the queue subscription identified by ConsumerTag. Failures are logged and
        /// rethrown to the caller.
        /// </summary>
        public override async Task RequestCancelAsync()
        {
            try
            {
                await AppSettingsConfig.InternalQueueService.CancelConsumer(_internalQueueChannelId, this.ConsumerTag);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Processes one pushed event while holding _deliveryLock. If more than 30 seconds have
        /// passed since the last flush, it flushes at once. Otherwise it arms a fresh 30 second
        /// one-shot timer, since the old one was just disposed. A steady stream therefore flushes
        /// about every 30 seconds through the stopwatch, and the final event of a burst is written
        /// 30 seconds after it arrives. Errors are logged, not rethrown.
        /// </summary>
        public async Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RealtimeEvent message)
        {
            // Acquired before any cache work, so overlapping deliveries and the timer callback
            // wait their turn.
            await _deliveryLock.WaitAsync();
            try
            {
                // Cancel any existing background flush timer since we handled this message.
                _backgroundFlushTimer?.Dispose();
                // Clearing the field lets the ??= below create a new timer, which restarts the
                // quiet-period countdown from this event.
                _backgroundFlushTimer = null;

                // Created on the first delivery and kept across deliveries, so repeated pushes do
                // not each open a new context.
                if (_opsContext == null)
                {
                    _opsContext = new WebPublishingDataContext(_reader.ConnectionStrings.OperationDatabase);
                }

                // Counts the event before processing, so events that later throw are still
                // counted.
                _processorEventCounter.Register(1);
                ProcessEvent(message, _opsContext);

                // Periodically write data to the db.
                if (_flushTimer.Elapsed.TotalSeconds > 30)
                {
                    // Flushing here and restarting the stopwatch keeps writes to roughly one every
                    // 30 seconds under steady traffic.
                    await FlushAsync(_opsContext);
                    _flushTimer.Restart();
                }
                else
                {
                    // Schedule a background flush timer to minimize latency if the system becomes quiet.
                    _backgroundFlushTimer ??= new System.Threading.Timer(async (object? state) =>
                    {
                        // The callback runs on a thread-pool thread, so it takes the same lock as
                        // deliveries before flushing. A due time of 30 seconds with an infinite
                        // period makes it fire at most once.
                        await _deliveryLock.WaitAsync();
                        try
                        {
                            await FlushAsync(_opsContext);
                            _flushTimer.Restart();
                        }
                        finally
                        {
                            // Released in finally so a failed flush cannot leave deliveries
                            // blocked.
                            _deliveryLock.Release();
                        }
                    }, null, TimeSpan.FromSeconds(30), System.Threading.Timeout.InfiniteTimeSpan);
                }
            }
            catch (Exception e)
            {
                // A processing or flush error is logged rather than rethrown, so one bad message
                // does not break the consumer, and the lock is still released below.
                LogError(e);
            }
            finally
            {
                // Always released, whether the message was processed, flushed or failed.
                _deliveryLock.Release();
            }
        }
        /// <summary>
        /// Nothing is left to do after acknowledgement; all the work happens in the pre-ack
        /// handler.
        /// </summary>
        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RealtimeEvent message)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Writes any pending counters through the push-path context and then disposes it. Does
        /// nothing if no delivery ever arrived, because _opsContext is only created by the first
        /// delivery.
        /// </summary>
        public async Task OnChannelShutdownAsync()
        {
            if (_opsContext != null)
            {
                await FlushAsync(_opsContext);
                _opsContext.Dispose();
            }
        }
        /// <summary>
        /// Same final flush and dispose as on channel shutdown, applied when the consumer is
        /// cancelled.
        /// </summary>
        public async Task OnCancelAsync()
        {
            if (_opsContext != null)
            {
                await FlushAsync(_opsContext);
                _opsContext.Dispose();
            }
        }
        /// <summary>
        /// Polling path. Each pass opens a new data context, drains every batch
        /// DequeueRealtimeResults yields, and processes events one at a time. It flushes whenever
        /// more than 30 seconds have passed since the last flush, then sleeps 500 ms unless
        /// cancelled. After the loop a final flush writes whatever counters remain.
        /// </summary>
        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                Initialize();

                // Continues while not cancelled or while results are still outstanding, so queued
                // events are drained even after cancellation. For example, cancelled with
                // outstanding results keeps looping without sleeping; cancelled with none left
                // exits.
                while (!cancellationToken.IsCancellationRequested || _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        // A new context per pass; entities cached in _cache from earlier passes
                        // stay in the cache across contexts.
                        using (var dataContext = new WebPublishingDataContext(_reader.ConnectionStrings.OperationDatabase))
                        {
                            var nextResults = new List<RealtimeEvent>();
                            // The inner loop ends when DequeueRealtimeResults returns false. The
                            // same list instance is handed to every call.
                            while (await _reader.Cache.DequeueRealtimeResults(nextResults))
                            {
                                foreach (var elem in nextResults)
                                {
                                    try
                                    {
                                        // The event is counted before processing, so failed events
                                        // are counted too.
                                        _processorEventCounter.Register(1);
                                        ProcessEvent(elem, dataContext);

                                        // Periodically write data to the db.
                                        if (_flushTimer.Elapsed.TotalSeconds > 30)
                                        {
                                            // Checked after each event, so a long drain still
                                            // writes about every 30 seconds instead of only at its
                                            // end.
                                            await FlushAsync(dataContext);
                                            _flushTimer.Restart();
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure on one event is logged and the rest of the
                                        // batch continues.
                                        LogError(e);
                                    }
                                }
                            }

                            // Periodically write data to the db.
                            if (_flushTimer.Elapsed.TotalSeconds > 30)
                            {
                                // Also checked after draining, so counters from a short burst are
                                // written once 30 seconds have passed, even when no further events
                                // arrive.
                                await FlushAsync(dataContext);
                                _flushTimer.Restart();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors from creating the context or dequeuing are logged, and the next
                        // pass retries.
                        LogError(e);
                    }

                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Skipped once cancellation is requested, so outstanding results are
                        // drained without pausing between passes.
                        Thread.Sleep(500);
                    }
                }

                // A cancellation has occured, and no outstanding results remain.  Write any unsaved data.
                using (var dataContext = new WebPublishingDataContext(_reader.ConnectionStrings.OperationDatabase))
                {
                    // Runs on a fresh context because the per-pass contexts are already disposed.
                    await FlushAsync(dataContext);
                }
            }
            catch (Exception e)
            {
                // Logs and rethrows setup or final-flush failures to the host.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
        #endregion Queue Processing

        #region Data Processing

        /// <summary>
        /// Applies one event to the cached counters in four stages. It resolves the page instance,
        /// adds goal counts when GoalDetails is present, adds decision or goal-driven-asset content
        /// counts, and finally adds adaptor metric counts for the page. Each counter is found in
        /// _cache.PublishResults by a composite key and incremented, or created if missing. An
        /// early return in the decision stage also skips the adaptor stage for that event.
        /// </summary>
        private void ProcessEvent(RealtimeEvent eventDetails, WebPublishingDataContext dataWebContext)
        {
            try
            {
                // Zero means no page was resolved. Later stages check publishInstanceID > 0 before
                // writing page-scoped counters.
                int publishInstanceID = 0;
                if (eventDetails.PagePublishedID.HasValue)
                {
                    publishInstanceID = eventDetails.PagePublishedID.Value;
                }
                // The URL is only consulted when the event carried no positive PagePublishedID; an
                // explicit 0 or negative ID also falls through to the URL lookup.
                if (publishInstanceID <= 0 && !string.IsNullOrWhiteSpace(eventDetails.RequestURL))
                {
                    // Exact, case-sensitive match against cached pages. It is evaluated before the
                    // branch below so the RPICHEX_ case can use it as a fallback.
                    var page = _cache.Pages.Where(page => page.PublishURL == eventDetails.RequestURL).FirstOrDefault();

                    // URLs starting with RPICHEX_ in any case, and carrying a ChannelExecutionID,
                    // are resolved by channel execution. Without a ChannelExecutionID they take
                    // the ordinary URL path in the else branch.
                    if (eventDetails.RequestURL.StartsWith("RPICHEX_", StringComparison.InvariantCultureIgnoreCase) && eventDetails.ChannelExecutionID.HasValue)
                    {
                        // When <requestUrl> token is utilized in the interaction canvas, these links will look like:
                        // {base-directory}/RPICHEX_<channelExid>?...
                        // In this scenario, we need to determine the page historyid using the channelExecutionid.
                        var pageHistory = _cache.Pages.FirstOrDefault(p => p.ChannelExecutionID == eventDetails.ChannelExecutionID);
                        if (pageHistory == null)
                        {
                            // On a cache miss the publish history table is queried by channel
                            // execution. A hit is cached so later events for the same execution
                            // avoid the query.
                            pageHistory = dataWebContext.op_PublishHistories.FirstOrDefault(h => h.ChannelExecutionID == eventDetails.ChannelExecutionID);
                            if (pageHistory != null)
                            {
                                _cache.Pages.Add(pageHistory);
                            }
                        }
                        // A match by channel execution wins over the URL match. If neither
                        // matches, publishInstanceID stays 0.
                        if (pageHistory != null)
                        {
                            publishInstanceID = pageHistory.HistoryID;
                        }
                        else if (page != null) // Default to history id from url lookup.
                        {
                            publishInstanceID = page.HistoryID;
                        }
                    }
                    else
                    {
                        if (page == null)
                        {
                            // Falls back to the external page lookup by URL. Only hits are cached,
                            // so a URL that matches nothing is queried again on each event.
                            page = WebPublishingHelper.GetExternalWebPage(dataWebContext, eventDetails.RequestURL);
                            if (page != null)
                            {
                                _cache.Pages.Add(page);
                                publishInstanceID = page.HistoryID;
                            }
                        }
                        else
                        {
                            // found in cache
                            publishInstanceID = page.HistoryID;
                        }
                    }
                }

                // Goal handling runs only when the event carries GoalDetails, regardless of
                // EventName.
                if (eventDetails.GoalDetails != null)
                {
                    // Distinct pairs of content ID and page instance, gathered from decision
                    // results and goal assets. An Any check before each Add prevents duplicate
                    // pairs.
                    var goalAssetUpdates = new List<GoalAssetUpdate>();
                    if (!string.IsNullOrWhiteSpace(eventDetails.GoalDetails.GoalName))
                    {
                        var goalName = eventDetails.GoalDetails.GoalName;
                        // Finds the "Landing Page" goal by name, case-insensitively in the current
                        // culture, checking the cache before the database.
                        var goalIDLkup = _cache.GoalLookup.Where(gl => goalName.Equals(gl.GoalName, StringComparison.CurrentCultureIgnoreCase) && (gl.ObjectType == "Landing Page")).FirstOrDefault();
                        if (goalIDLkup == null)
                        {
                            goalIDLkup = WebPublishingHelper.GetGoalID(dataWebContext, goalName, "Landing Page");
                            if (goalIDLkup != null)
                            {
                                _cache.GoalLookup.Add(goalIDLkup);
                            }
                        }

                        // The page-level goal count needs both a known goal and a resolved page.
                        // When either is missing the landing-page and content goal counts are
                        // skipped, but the goal-asset collection further down still runs.
                        if ((goalIDLkup != null) && (publishInstanceID > 0))
                        {
                            var goalID = goalIDLkup.GoalID;
                            // The page record supplies the PublishID for a new counter. It is
                            // loaded with its adapter links and cached on a miss.
                            var pagePub = _cache.Pages.Where(page => page.HistoryID == publishInstanceID).FirstOrDefault();
                            if (pagePub == null)
                            {
                                pagePub = dataWebContext.op_PublishHistories.Include(h => h.op_PublishHistoryWebAdapters).FirstOrDefault(page => page.HistoryID == publishInstanceID);
                                if (pagePub != null)
                                {
                                    _cache.Pages.Add(pagePub);
                                }
                            }

                            if (pagePub != null)
                            {
                                // Keyed by page instance and goal ID only. For example, three
                                // "Signup" events on page instance 42 give one counter with Value
                                // 3 until the next flush.
                                var goalResult = _cache.PublishResults.Where(res => res.HistoryInstanceID == publishInstanceID && res.ResultParameterID == goalID).FirstOrDefault();
                                if (goalResult == null)
                                {
                                    goalResult = new PublishResult
                                    {
                                        AddAsIncrement = true,
                                        AllowDecrease = false,
                                        Detail = string.Empty,
                                        HistoryInstanceID = publishInstanceID,
                                        Name = goalName,
                                        PublishID = pagePub.PublishID,
                                        ResultParameterID = goalID,
                                        Value = 1,
                                        IsGoal = true,
                                        ChannelExecutionID = eventDetails.ChannelExecutionID
                                    };
                                    _cache.PublishResults.Add(goalResult);
                                }
                                else
                                {
                                    goalResult.Value += 1;
                                }

                                // Content goal based updates.
                                goalIDLkup = _cache.GoalLookup.Where(gl => goalName.Equals(gl.GoalName, StringComparison.CurrentCultureIgnoreCase) && (gl.ObjectType == "Content")).FirstOrDefault();
                                if (goalIDLkup == null)
                                {
                                    goalIDLkup = WebPublishingHelper.GetGoalID(dataWebContext, goalName, "Content");
                                    if (goalIDLkup != null)
                                    {
                                        _cache.GoalLookup.Add(goalIDLkup);
                                    }
                                }

                                if (goalIDLkup != null)
                                {
                                    if (eventDetails.GoalDetails.DecisionResults != null)
                                    {
                                        foreach (var elemGc in eventDetails.GoalDetails.DecisionResults)
                                        {
                                            // Decision results without an IndexResult are ignored,
                                            // because the index becomes the counter's Detail.
                                            if (!string.IsNullOrWhiteSpace(elemGc.IndexResult))
                                            {
                                                var fp = elemGc.ContentID;
                                                var strIndex = elemGc.IndexResult;

                                                // Content IDs that are not valid GUIDs are skipped
                                                // without logging.
                                                if (Guid.TryParse(fp, out Guid contentID))
                                                {
                                                    // The content publish instance ID associated with a landing page.
                                                    int contpgInstanceID = publishInstanceID;
                                                    // Only a decision result that names its own page
                                                    // instance is checked against page history. Without
                                                    // one, the landing page's instance is used
                                                    // unchanged.
                                                    if (elemGc.PublishedInstanceID.HasValue)
                                                    {
                                                        contpgInstanceID = elemGc.PublishedInstanceID.Value;

                                                        // If no ID was captured then utilize the PageName.
                                                        op_PublishHistory? pageHistory = null;
                                                        // An ID of zero or less with a PageName is resolved
                                                        // by matching the name as a publish URL, first in
                                                        // the cache and then through the external page
                                                        // lookup.
                                                        if (contpgInstanceID <= 0 && !string.IsNullOrWhiteSpace(elemGc.PageName))
                                                        {
                                                            pageHistory = _cache.Pages.Where(page => page.PublishURL == elemGc.PageName).FirstOrDefault();
                                                            if (pageHistory == null)
                                                            {
                                                                pageHistory = WebPublishingHelper.GetExternalWebPage(dataWebContext, elemGc.PageName);
                                                                if (pageHistory != null)
                                                                {
                                                                    _cache.Pages.Add(pageHistory);
                                                                    contpgInstanceID = pageHistory.HistoryID;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // found in cache
                                                                contpgInstanceID = pageHistory.HistoryID;
                                                            }
                                                        }

                                                        // Reached when no page was found by name or no name
                                                        // lookup was tried. The ID is then confirmed against
                                                        // the publish history table. For example, an ID of 0
                                                        // whose name matched nothing finds no record and
                                                        // continues.
                                                        if (pageHistory == null)
                                                        {
                                                            pageHistory = dataWebContext.op_PublishHistories.Include(h => h.op_PublishHistoryWebAdapters).FirstOrDefault(page => page.HistoryID == contpgInstanceID);
                                                            if (pageHistory == null)
                                                            {
                                                                // Skips this decision result entirely, including its
                                                                // content count, when its page instance cannot be
                                                                // confirmed.
                                                                continue;
                                                            }
                                                            _cache.Pages.Add(pageHistory);
                                                        }

                                                        // Adds each content and page pair once per event.
                                                        if (!goalAssetUpdates.Where(gU => (gU.ContentID == contentID) && (gU.PagePublishInstanceID == contpgInstanceID)).Any())
                                                        {
                                                            goalAssetUpdates.Add(new GoalAssetUpdate
                                                            {
                                                                ContentID = contentID,
                                                                PagePublishInstanceID = contpgInstanceID
                                                            });
                                                        }
                                                    }

                                                    // Resolves the content history record for the chosen
                                                    // page instance. This happens whether or not the
                                                    // decision result named its own page.
                                                    var publishedDec = GetDynamicContentHistory(elemGc.HistoryID, dataWebContext, _cache.Pages, _cache.ContentLookups, contentID, contpgInstanceID);
                                                    if (publishedDec != null)
                                                    {
                                                        // The key includes Detail = IndexResult, so each
                                                        // index of the same content and goal keeps its own
                                                        // counter.
                                                        var goalContentResult = _cache.PublishResults.Where(res => res.HistoryInstanceID == publishedDec.HistoryID && res.ResultParameterID == goalIDLkup.GoalID && res.Detail == strIndex).FirstOrDefault();
                                                        if (goalContentResult == null)
                                                        {
                                                            goalContentResult = new PublishResult
                                                            {
                                                                AddAsIncrement = true,
                                                                AllowDecrease = false,
                                                                Detail = strIndex,
                                                                HistoryInstanceID = publishedDec.HistoryID,
                                                                Name = goalName,
                                                                PublishID = publishedDec.PublishID,
                                                                ResultParameterID = goalIDLkup.GoalID,
                                                                Value = 1,
                                                                PageHistoryID = contpgInstanceID,
                                                                IsGoal = true,
                                                                ChannelExecutionID = eventDetails.ChannelExecutionID
                                                            };
                                                            _cache.PublishResults.Add(goalContentResult);
                                                        }
                                                        else
                                                        {
                                                            goalContentResult.Value += 1;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Goal assets are collected only for events with a VisitorID. This is
                        // independent of whether the goal lookups above succeeded.
                        if (!string.IsNullOrEmpty(eventDetails.VisitorID))
                        {
                            if (eventDetails.GoalDetails.GoalAssets?.Any() == true)
                            {
                                foreach (var elemGc in eventDetails.GoalDetails.GoalAssets)
                                {
                                    // Each asset string must parse as a GUID; others are skipped.
                                    if (Guid.TryParse(elemGc, out Guid publishId))
                                    {
                                        // The page instance here may be 0 when no page was
                                        // resolved for the event.
                                        if (!goalAssetUpdates.Where(gU => (gU.ContentID == publishId) && (gU.PagePublishInstanceID == publishInstanceID)).Any())
                                        {
                                            goalAssetUpdates.Add(new GoalAssetUpdate
                                            {
                                                ContentID = publishId,
                                                PagePublishInstanceID = publishInstanceID
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // NOTE: DynamicContent takes a PageHistory - however the value in appsettings is an adaptor instance ID.
                if ((eventDetails.EventName == "RealtimeDecision") || (eventDetails.EventName == "GoalDrivenAsset"))
                {
                    // Decision and goal-driven-asset events need a GUID ContentID. Returning here
                    // ends the whole method, so the adaptor stage is skipped too.
                    if (string.IsNullOrWhiteSpace(eventDetails.ContentID))
                    {
                        // No valid ContentID.
                        return;
                    }
                    if (!Guid.TryParse(eventDetails.ContentID, out Guid contentID))
                    {
                        return;
                    }

                    // The event's DecisionHistoryID picks the content version, and
                    // publishInstanceID is used for the goal smart asset lookup.
                    var publishedDec = GetDynamicContentHistory(eventDetails.DecisionHistoryID, dataWebContext, _cache.Pages, _cache.ContentLookups, contentID, publishInstanceID);
                    if (publishedDec == null)
                    {
                        return;
                    }

                    // Could be an offer ID, message ID or a page ID, depending on the type of model service model involved.
                    string? resultDetail = null;
                    // With a VisitorID and a MessageListID above 0, the detail is MessageName when
                    // MessageID is above 0, otherwise "Default". For example, list 7 with message
                    // 0 gives "Default". In every other case the detail comes from EventDetail
                    // below.
                    if (!string.IsNullOrEmpty(eventDetails.VisitorID))
                    {
                        if (eventDetails.MessageListID.HasValue)
                        {
                            if ((eventDetails.MessageListID.Value > 0) && (!string.IsNullOrEmpty(eventDetails.VisitorID)))
                            {
                                if (eventDetails.MessageID.HasValue && eventDetails.MessageID.Value > 0)
                                {
                                    resultDetail = eventDetails.MessageName;
                                }
                                else
                                {
                                    resultDetail = "Default";
                                }
                            }
                        }
                    }

                    // Also catches an empty MessageName, which then falls back to EventDetail.
                    if (string.IsNullOrEmpty(resultDetail))
                    {
                        resultDetail = eventDetails.EventDetail;
                    }

                    PublishResult? result = null;
                    // When a page is known, PageHistoryID is part of the key, so each page keeps
                    // its own counter for the same content and detail. Without a page, the first
                    // matching counter for any page is incremented.
                    if (publishInstanceID > 0)
                    {
                        // Specified a page
                        result = _cache.PublishResults.Where(res => res.HistoryInstanceID == publishedDec.HistoryID && res.ResultParameterID == contentID && res.Detail == resultDetail && res.PageHistoryID == publishInstanceID).FirstOrDefault();
                    }
                    else
                    {
                        // Did not specify a page
                        result = _cache.PublishResults.Where(res => res.HistoryInstanceID == publishedDec.HistoryID && res.ResultParameterID == contentID && res.Detail == resultDetail).FirstOrDefault();
                    }

                    if (result == null)
                    {
                        // A new counter takes its name and PublishID from the resolved content
                        // history, and records the page instance, which is 0 when none was
                        // resolved.
                        result = new PublishResult
                        {
                            AddAsIncrement = true,
                            AllowDecrease = false,
                            Detail = resultDetail,
                            HistoryInstanceID = publishedDec.HistoryID,
                            Name = publishedDec.Name,
                            PublishID = publishedDec.PublishID,
                            ResultParameterID = publishedDec.PublishID,
                            Value = 1,
                            PageHistoryID = publishInstanceID,
                            ChannelExecutionID = eventDetails.ChannelExecutionID
                        };
                        _cache.PublishResults.Add(result);
                    }
                    else
                    {
                        result.Value += 1;
                    }

                    // These checks run after the content count was added. Their returns therefore
                    // only keep goal-driven-asset events without a VisitorID, or with a
                    // non-integer EventDetail, out of the adaptor stage.
                    if (eventDetails.EventName == "GoalDrivenAsset")
                    {
                        // Ignore goal driven assets that don't have a visitor ID (server side renders) or # of associations.
                        if (string.IsNullOrWhiteSpace(eventDetails.VisitorID))
                        {
                            return;
                        }
                        var associationCount = 0;
                        if (!int.TryParse(eventDetails.EventDetail, out associationCount))
                        {
                            return;
                        }
                    }
                }

                // All other event types utilize an adaptor system. This provides the ability to track different types
                // of events using a package that supports that particular type of event - for instance an email event,
                // a facebook event, a mobile event etc...

                // NOTE: If the page is not DB tracked the pagehistoryID is zero - this is fine in this case... unless this report is attempting to be merged with a db tracked page's
                // analytics UI... should never happen between adaptor types - the EXACT same report must be used in this case if they want to merge them.

                // Formsubmission is currently not an event system data type - but rather a function of eform results via soap/API - so it's not and event from the web forms engine but rather
                // an event of an already saved form value(s) is available for displaying on an email/report etc...
                if ((publishInstanceID > 0) && (!eventDetails.EventName.Equals("FormSubmission")))
                {
                    // Validate we have the correct page history instance & publish id.
                    var publish = _cache.Pages.Where(page => page.HistoryID == publishInstanceID).FirstOrDefault();
                    // Page metrics need a confirmed page history record. If it is neither cached
                    // nor found in the database, the event adds nothing more.
                    if (publish == null)
                    {
                        publish = dataWebContext.op_PublishHistories.Include(h => h.op_PublishHistoryWebAdapters).FirstOrDefault(page => page.HistoryID == publishInstanceID);
                        if (publish != null)
                        {
                            _cache.Pages.Add(publish);
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Find the correct adaptor package.
                    IWebAdaptor? adaptor = null;
                    // Looks for the page's "Web events adapter" link and resolves its ID against
                    // the current adaptor collection.
                    if (publish.op_PublishHistoryWebAdapters != null)
                    {
                        var adapterLookup = publish.op_PublishHistoryWebAdapters.Where(lkup => lkup.WebAdapterType == "Web events adapter").FirstOrDefault();
                        if (adapterLookup != null)
                        {
                            adaptor = Adaptors.Where(adptr => adptr.ID == adapterLookup.WebAdapterID).FirstOrDefault();
                        }
                    }

                    // Pages without a usable link fall back to the default adaptor chosen in
                    // Initialize.
                    if (adaptor == null)
                    {
                        adaptor = _defaultAdaptor;
                    }

                    // With no adaptor at all, no metric can be mapped and the event stops here.
                    if (adaptor == null)
                    {
                        return;
                    }
                    // The event name is matched first as a fulfillment state database name, then
                    // as the ParameterName of a web analytics initial metric. Unmatched event
                    // names add no counter.
                    IFulfillmentMetric? state = adaptor.FulfillmentStates.GetStateOnDBName(eventDetails.EventName);

                    if (state == null)
                    {
                        state = adaptor.FulfillmentMetrics.InitialStates.Where(metric => metric is WebAnayticsFulfillmentMetric webMetric && webMetric.ParameterName == eventDetails.EventName).FirstOrDefault();
                    }

                    if (state != null)
                    {
                        // Each event adds 1 unless it carries a MetricValue, which is converted to
                        // decimal. For example, MetricValue 12.5 adds 12.5 to the counter.
                        decimal resultValue = 1;
                        if (eventDetails.MetricValue.HasValue)
                        {
                            resultValue = Convert.ToDecimal(eventDetails.MetricValue.Value);
                        }

                        // Keyed by page instance, metric ID and the event's detail text.
                        var result = _cache.PublishResults.Where(res => res.HistoryInstanceID == publishInstanceID && res.ResultParameterID == state.ID && res.Detail == eventDetails.EventDetail).FirstOrDefault();
                        if (result == null)
                        {
                            result = new PublishResult
                            {
                                AddAsIncrement = true,
                                AllowDecrease = false,
                                Detail = eventDetails.EventDetail,
                                HistoryInstanceID = publishInstanceID,
                                Name = state.Name,
                                PublishID = publish.PublishID,
                                ResultParameterID = state.ID,
                                Value = resultValue,
                                ChannelExecutionID = eventDetails.ChannelExecutionID
                            };
                            _cache.PublishResults.Add(result);
                        }
                        else
                        {
                            result.Value += resultValue;
                        }

                        // Handle referral events (if the system is configured to do so).
                        if (_aggregateReferrals && (state.Name == "Page Visit") && !string.IsNullOrWhiteSpace(eventDetails.PageReferral))
                        {
                            var referral = eventDetails.PageReferral;

                            if (!string.IsNullOrWhiteSpace(referral))
                            {
                                // Pelnerex fulfillment link - parse it
                                if (referral.StartsWith("exid", StringComparison.InvariantCultureIgnoreCase) && (referral.Length > 4))
                                {
                                    // iterate through the existing cache.
                                    if (int.TryParse(referral.Substring(4), out int chExid))
                                    {
                                        var execUsed = _cache.ChannelExecutions.Where(cEx => cEx.ChannelExecutionID == chExid).FirstOrDefault();
                                        if (execUsed == null)
                                        {
                                            // A database failure here is logged and swallowed,
                                            // leaving the raw "exid" referral as the detail.
                                            try
                                            {
                                                using (var dataContext = new WorkflowInteraction.InteractionWorkflowDataContext(_reader.ConnectionStrings.OperationDatabase, false))
                                                {
                                                    execUsed = dataContext.ChannelExecutions.Include(c => c.InteractionFile).Where(cEx => cEx.ChannelExecutionID == chExid).FirstOrDefault();
                                                    if (execUsed != null)
                                                    {
                                                        _cache.ChannelExecutions.Add(execUsed);
                                                    }
                                                }
                                            }
                                            catch (Exception xe)
                                            {
                                                LoggerHelper.HandleException(xe, "Business Error");
                                            }
                                        }

                                        if (execUsed != null)
                                        {
                                            if (execUsed.InteractionFile != null)
                                            {
                                                // The label is built as "<interaction file name>
                                                // (<activity> / <channel sub name>)", or just
                                                // "<activity> / <channel sub name>" when no
                                                // interaction file is loaded.
                                                referral = $"{execUsed.InteractionFile.Name} ({execUsed.OfferActivityName} / {execUsed.OfferChannelSubName})";
                                            }
                                            else
                                            {
                                                referral = $"{execUsed.OfferActivityName} / {execUsed.OfferChannelSubName}";
                                            }
                                        }
                                    }
                                }
                                else if (referral.Contains("facebook", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Any referral containing "facebook" in any case is grouped
                                    // under one label.
                                    referral = "Facebook";
                                }
                                else if (referral.Contains("/t.co/", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    referral = "Twitter";
                                }

                                // Ignore any query string paramters (go to the 'native' referrer).
                                var referralIndex = referral.IndexOf('?');
                                // Cut only when '?' is after the first character. For example,
                                // "site/path/?q=1" becomes "site/path/" and then "site/path" after
                                // the trim below.
                                if (referralIndex > 0)
                                {
                                    referral = referral.Substring(0, referralIndex);
                                }

                                // Trim trailing forwards slashes.
                                referral = referral.TrimEnd('/');

                                // Referral counters share ReferralMetricID and are told apart by
                                // the cleaned referral text in Detail.
                                var referralResult = _cache.PublishResults.Where(res => res.HistoryInstanceID == publishInstanceID && res.ResultParameterID == WebPublishingHelper.ReferralMetricID && res.Detail == referral).FirstOrDefault();
                                if (referralResult == null)
                                {
                                    referralResult = new PublishResult
                                    {
                                        AddAsIncrement = true,
                                        AllowDecrease = false,
                                        Detail = referral,
                                        HistoryInstanceID = publishInstanceID,
                                        Name = "Referral",
                                        PublishID = publish.PublishID,
                                        ResultParameterID = WebPublishingHelper.ReferralMetricID,
                                        Value = 1
                                    };
                                    _cache.PublishResults.Add(referralResult);
                                }
                                else
                                {
                                    referralResult.Value += 1;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged; both callers log the error and carry on with the next event.
                throw;
            }
        }

        /// <summary>
        /// Finds the publish history record that counts for a content ID. It tries the requested
        /// smart asset history ID among cached top-level records, then all database records for the
        /// content, newest first. Failing that, it takes the newest such record and relabels it
        /// with the requested ID, then any cached top-level record, then the newest database
        /// record. Goal Smart Assets are then redirected to the content version recorded for the
        /// page instance. Records found are added to the supplied pages and contentLookups lists.
        /// </summary>
        private op_PublishHistory? GetDynamicContentHistory(int? smartAssetHistoryID, WebPublishingDataContext dataWebContext, List<op_PublishHistory> pages, List<op_PublishPageContentLookup> contentLookups, Guid contentID, int publishInstanceID)
        {
            try
            {
                // Cached records for this content that have no parent history, which are the
                // candidates for the non-database matches.
                var base_page = pages.Where(page => (page.PublishID == contentID) && (page.ParentHistoryID.HasValue == false)).ToList();
                op_PublishHistory? pageDetail = null;
                List<op_PublishHistory>? pagesDetail = null;
                if (smartAssetHistoryID.HasValue && (smartAssetHistoryID.Value > 0))
                {
                    // NOTE: previously we would filter base_page - but the object may not have 'parentid' set
                    // this seems to be a security defense as SADistribs have the parentID set to the page history ID 
                    // by parentID check could never work on SA history records.
                    pageDetail = base_page.Where(d => d.HistoryID == smartAssetHistoryID.Value).FirstOrDefault();
                    if (pageDetail == null)
                    {
                        // Loaded without change tracking and ordered newest first, so
                        // FirstOrDefault below picks the highest HistoryID.
                        pagesDetail = dataWebContext.op_PublishHistories.Include(h => h.op_PublishHistoryWebAdapters).AsNoTracking().Where(page => page.PublishID == contentID).OrderByDescending(page => page.HistoryID).ToList();
                        pageDetail = pagesDetail.Where(page => (page.PublishID == contentID) && (page.HistoryID == smartAssetHistoryID.Value)).FirstOrDefault();
                        if (pageDetail == null)
                        {
                            // NOTE: might occur when analytics data had to be deleted, and thus a new SA was created which no longer matches the
                            // history ID the SA was published with, the browser is utilizing to fetch results only. In this case we should find it by the publish ID.
                            // Try to default to the object with the correct HistID.
                            pageDetail = pagesDetail.Where(page => page.PublishID == contentID).FirstOrDefault();
                            if (pageDetail != null)
                            {
                                // Overwrites the in-memory HistoryID so counters key on the ID the
                                // caller asked for. For example, a request for 500 with 480 as the
                                // newest record caches that record as 500.
                                pageDetail.HistoryID = smartAssetHistoryID.Value;
                            }
                        }
                        if (pageDetail != null)
                        {
                            // Force the page record into pages..
                            pages.Add(pageDetail);
                        }
                    }
                }

                // Covers a missing or non-positive smart asset history ID, as well as a positive
                // one that matched nothing.
                if (pageDetail == null)
                {
                    // in this scenario we are likely dealing with InboundLocations, or IOSPush - where the page history id is zero.
                    pageDetail = base_page.FirstOrDefault();
                }
                if (pageDetail == null)
                {
                    // Reuses the list already loaded above when there is one, avoiding a second
                    // query.
                    if (pagesDetail == null)
                    {
                        pagesDetail = dataWebContext.op_PublishHistories.Include(h => h.op_PublishHistoryWebAdapters).AsNoTracking().Where(page => page.PublishID == contentID).OrderByDescending(page => page.HistoryID).ToList();
                    }

                    pageDetail = pagesDetail.FirstOrDefault();

                    if (pageDetail != null)
                    {
                        pages.Add(pageDetail);
                    }
                }

                // For goal based smart assets we must utilize a lookup to find the correct version of the content 
                if ((pageDetail != null) && (pageDetail.ObjectType == "Goal Smart Asset"))
                {
                    // For proper look-ups of goal driven assets we need to utilize the correct Content history ID to determine the GDA ID to use for analytics.
                    var lkup = contentLookups.Where(lk => lk.ContentPublishID == contentID && lk.WebPageHistoryID == publishInstanceID).FirstOrDefault();
                    // The lookup is keyed by content and page instance. A page instance of 0
                    // matches only lookups stored with 0.
                    if (lkup == null)
                    {
                        lkup = dataWebContext.op_PublishPageContentLookups.Where(lk => lk.ContentPublishID == contentID && lk.WebPageHistoryID == publishInstanceID).FirstOrDefault();
                        if (lkup != null)
                        {
                            contentLookups.Add(lkup);
                        }
                    }
                    // Redirects only when the lookup names a different content history than the
                    // one found. The cache is checked first, then the database.
                    if ((lkup != null) && pageDetail.HistoryID != lkup.ContentHistoryID)
                    {
                        var cachePg = pages.Where(page => page.HistoryID == lkup.ContentHistoryID).FirstOrDefault();
                        if (cachePg == null)
                        {
                            cachePg = dataWebContext.op_PublishHistories.Include(h => h.op_PublishHistoryWebAdapters).Where(page => page.HistoryID == lkup.ContentHistoryID).OrderByDescending(page => page.HistoryID).FirstOrDefault();
                            if (cachePg != null)
                            {
                                pages.Add(cachePg);
                            }
                        }
                        pageDetail = cachePg; // Will assign null if we were not able to find the correct content.
                    }
                }
                return pageDetail;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        #endregion Data Processing

        #region Database Handling

        /// <summary>
        /// Skips the write when no counters are pending and DataProfiles is null. Otherwise it runs
        /// the write inside ExecuteLockedActionAsync under the "Event-Result" name. Errors are
        /// logged and not rethrown, so callers restart their flush stopwatch even after a failed
        /// flush.
        /// </summary>
        private async Task FlushAsync(WebPublishingDataContext dataContext)
        {
            try
            {
                // Web events are flushed on a regular basis.
                if ((_cache.PublishResults.Count == 0) && (_cache?.DataProfiles == null))
                {
                    return;
                }

                await ExecuteLockedActionAsync("Event-Result", () =>
                {
                    FlushWebEventsReporting(dataContext);
                });
            }
            catch (Exception e)
            {
                LogError(e);
            }
        }
        /// <summary>
        /// Writes pending counters stamped with the current UTC time and clears them even when the
        /// write throws. A failed batch is therefore logged and dropped, not retried on the next
        /// flush.
        /// </summary>
        private void FlushWebEventsReporting(WebPublishingDataContext dataContext)
        {
            try
            {
                if (_cache.PublishResults.Count > 0)
                {
                    try
                    {
                        WebPublishingHelper.UpdatePublishResults(dataContext, _cache.PublishResults, DateTime.UtcNow);
                    }
                    catch (Exception rsEx)
                    {
                        LogError(rsEx);
                    }
                    _cache.PublishResults.Clear();
                }

                bool isUpdated = false;
                // Each profile with a parent object is serialized to JSON into that parent's
                // ModelProfile, with the parent cast to op_PublishGoalDrivenAsset.
                if (_cache?.DataProfiles != null)
                {
                    foreach (var profile in _cache.DataProfiles)
                    {
                        if (profile.ParentDBObject != null)
                        {
                            ((op_PublishGoalDrivenAsset)profile.ParentDBObject).ModelProfile = Newtonsoft.Json.JsonConvert.SerializeObject(profile);
                            isUpdated = true;
                        }
                    }
                }
                // Changes are submitted only if at least one profile was written. Counters are
                // persisted separately by UpdatePublishResults above.
                if (isUpdated)
                {
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception e)
            {
                // Errors are logged here, so FlushAsync sees a normal completion.
                LogError(e);
            }
        }
        #endregion Database Handling
    }
}
