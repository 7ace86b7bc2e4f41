/*
 * Turns realtime interaction events into per-state results for channel executions and saves them
 * in batches. Events come from the internal queue via HandleDeliverPreAckAsync, serialized by
 * _processLock, or from the reader's cache polled in ExecuteAsync, and each one goes through
 * ProcessMessage. ProcessMessage resolves the channel execution once. Executions with a DataflowID
 * become importer rows, while those with DataflowID 0 are summed in memory per state. FlushAsync
 * runs on elapsed time, on a 10000-row threshold, on a quiet-period timer or at shutdown, and
 * calls FlushInteractionEvents, which imports and then lets UpdateStateResults set or add results
 * for each web events adaptor. After a non-final flush the batch state is reset.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using PelneRex.Resonance.Planning;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal class EventInteractionProcessor : MessageProcessorBase<EventQueueReader>, IQueueConsumer<RealtimeInteractionEvent>
    {
        /// <summary>
        /// Time since the last flush, created in Initialize.
        /// </summary>
        private Stopwatch _flushTimer;
        /// <summary>
        /// Importer for dataflow executions. It is built over the _executionStates list instance,
        /// and FlushAsync rebuilds it after each non-final flush.
        /// </summary>
        private StateImportData _stateImporter;
        /// <summary>
        /// Active channel executions loaded so far. The list is kept for the processor's lifetime
        /// and never cleared here, so later events reuse these without a query.
        /// </summary>
        private List<ChannelExecution> _masterListChannelExecutions = new List<ChannelExecution>();
        /// <summary>
        /// Dataflow executions touched in the current batch, shared with _stateImporter and the
        /// group-by counter.
        /// </summary>
        private List<ChannelExecution> _executionStates = new List<ChannelExecution>();
        /// <summary>
        /// Executions with DataflowID 0 touched in the current batch.
        /// </summary>
        private List<ChannelExecution> _executionStatesNoOH = new List<ChannelExecution>();
        /// <summary>
        /// In-memory sums of count and metric per execution and state, for executions with
        /// DataflowID 0.
        /// </summary>
        private List<RealtimeInteractionStateResults> _nonOHResults = new List<RealtimeInteractionStateResults>();
        // Keep a list of skipped Interactions to prevent constant lookups
        private List<int> _chEXSkip = new List<int>();
        /// <summary>
        /// Rows added to _stateImporter since the last reset. It drives the 10000-row threshold and
        /// whether an import runs.
        /// </summary>
        private long _resultCount = 0;
        /// <summary>
        /// Created on the first queued delivery and kept afterwards.
        /// </summary>
        private ClientOpsContext _opsContext;
        /// <summary>
        /// One-shot timer that flushes after 30 seconds without a new queued event.
        /// </summary>
        private System.Threading.Timer _backgroundFlushTimer;
        /// <summary>
        /// Serializes queued deliveries and the timer's flush, which both touch the batch lists.
        /// </summary>
        private readonly SemaphoreSlim _processLock = new SemaphoreSlim(1, 1);

        public EventInteractionProcessor(EventQueueReader reader)
        : base(reader)
        {
        }

        public override string ProcessName
        {
            get
            {
                return "Interaction Event Processor";
            }
        }

        public void Initialize()
        {
            this._flushTimer = Stopwatch.StartNew();
            // Passes the _executionStates list itself, which ProcessMessage fills as dataflow
            // events arrive.
            this._stateImporter = new StateImportData(this._reader.DatabaseObjects, this._reader.ConnectionStrings.OperationDatabase, _executionStates, false, null, "", "", false);
        }

        public string ConsumerTag { get; set; }

        public async override Task RegisterInternalQueueConsumer()
        {
            try
            {
                // Initialize runs before subscribing because deliveries read _flushTimer and
                // _stateImporter.
                this.Initialize();

                await AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync(
                    this._internalQueueChannelId,
                    this._reader.Cache.InteractionEventKey,
                    this,
                    true,
                    false,
                    false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public async override Task RequestCancelAsync()
        {
            try
            {
                // Uses the ConsumerTag held by this instance; this class never assigns it.
                await AppSettingsConfig.InternalQueueService.CancelConsumer(this._internalQueueChannelId, ConsumerTag);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public async Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RealtimeInteractionEvent message)
        {
            // The lock covers the whole delivery, including any immediate flush, so the timer's
            // flush cannot interleave with ProcessMessage.
            await this._processLock.WaitAsync();
            try
            {
                // A new event cancels the pending quiet-period flush; a new timer is armed below
                // only if no immediate flush happens.
                this._backgroundFlushTimer?.Dispose();
                this._backgroundFlushTimer = null;

                if (this._opsContext == null)
                {
                    // Initialize
                    this._opsContext = ContextHelper.GetClientOpsContext(this._reader.ConnectionStrings.OperationDatabase, false, false);
                }

                this._processorEventCounter.Register(1);
                ProcessMessage(message);

                // For example, 10001 imported rows flush even two seconds in. Events for
                // DataflowID 0 executions do not raise _resultCount, so they flush only on time,
                // on the timer or at shutdown.
                if (this._flushTimer.Elapsed.TotalSeconds > 30 || this._resultCount > 10000)
                {
                    await FlushAsync(false);
                    this._flushTimer.Restart();
                }
                else if (this._backgroundFlushTimer == null)
                {
                    // Fires once after 30 seconds and takes the same lock, so it waits for any
                    // delivery in progress.
                    this._backgroundFlushTimer = new System.Threading.Timer(async state =>
                    {
                        await this._processLock.WaitAsync();
                        try
                        {
                            await FlushAsync(false);
                            this._flushTimer.Restart();
                        }
                        finally
                        {
                            this._processLock.Release();
                        }
                    }, null, TimeSpan.FromSeconds(30), System.Threading.Timeout.InfiniteTimeSpan);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, and the finally block still releases the lock.
                LogError(e);
            }
            finally
            {
                this._processLock.Release();
            }
        }

        /// <summary>
        /// All work happens before acknowledgement.
        /// </summary>
        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RealtimeInteractionEvent message)
        {
            return Task.CompletedTask;
        }

        public async Task OnChannelShutdownAsync()
        {
            // A final flush writes the batch without resetting it.
            await this.FlushAsync(true);
        }

        public async Task OnCancelAsync()
        {
            await this.FlushAsync(true);
        }

        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                this.Initialize();

                // Loop until we are asked to stop.
                while (!cancellationToken.IsCancellationRequested || this._reader.Cache.HasOutstandingResults == true)
                {
                    // After cancellation the loop keeps going while the cache reports outstanding
                    // results, so queued events are drained.
                    try
                    {
                        List<RealtimeInteractionEvent> nextResults = new List<RealtimeInteractionEvent>();
                        // Pulls batches until DequeueInteractionEvents returns false.
                        while (await this._reader.Cache.DequeueInteractionEvents(nextResults))
                        {
                            foreach (var nextResult in nextResults)
                            {
                                try
                                {
                                    this._processorEventCounter.Register(1);
                                    ProcessMessage(nextResult);

                                    if (this._flushTimer.Elapsed.TotalSeconds > 30 || this._resultCount > 10000)
                                    {
                                        await this.FlushAsync(false);
                                        this._flushTimer.Restart();
                                    }
                                }
                                catch (Exception e)
                                {
                                    LogError(e);
                                }
                            }
                        }

                        // This check uses time only, so slow streams still flush every 30 seconds.
                        if (this._flushTimer.Elapsed.TotalSeconds > 30)
                        {
                            await this.FlushAsync(false);
                            this._flushTimer.Restart();
                        }
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }

                    // Wait a bit so that we don't over process.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Pauses between polls, but not once cancellation is requested.
                        System.Threading.Thread.Sleep(500);
                    }
                }

                // Final write once polling stops.
                await this.FlushAsync(true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private void ProcessMessage(RealtimeInteractionEvent nextEvent)
        {
            try
            {
                ChannelExecution channelExecution = null;
                // IDs already found missing or inactive skip the lookup and the database query
                // entirely.
                if (!this._chEXSkip.Contains(nextEvent.ChannelExecutionID))
                {
                    channelExecution = this._masterListChannelExecutions.FirstOrDefault(c => c.ChannelExecutionID == nextEvent.ChannelExecutionID);
                    if (channelExecution == null)
                    {
                        using (var dc = new InteractionWorkflowDataContext(this._reader.ConnectionStrings.OperationDatabase, false))
                        {
                            // Loads the execution together with its stored results from the
                            // operation database.
                            channelExecution = dc.ChannelExecutions
                            .Include(c => c.ChannelExecutionResults)
                            .FirstOrDefault(cx => cx.ChannelExecutionID == nextEvent.ChannelExecutionID);

                            // Only active executions are cached. A missing row or an inactive one
                            // goes on the skip list for good, and its events are dropped because
                            // channelExecution stays null.
                            if (channelExecution?.IsActive == true)
                            {
                                this._masterListChannelExecutions.Add(channelExecution);
                            }
                            else
                            {
                                this._chEXSkip.Add(nextEvent.ChannelExecutionID);
                            }
                        }
                    }
                }

                if (channelExecution != null)
                {
                    if (channelExecution.DataflowID == 0)
                    {
                        // The instance comes from _masterListChannelExecutions, so later events
                        // find the same object and the batch list holds it once.
                        if (!this._executionStatesNoOH.Contains(channelExecution))
                        {
                            this._executionStatesNoOH.Add(channelExecution);
                        }

                        var result = this._nonOHResults.FirstOrDefault(r => r.ChannelExecutionID == nextEvent.ChannelExecutionID);
                        if (result == null)
                        {
                            result = new RealtimeInteractionStateResults { ChannelExecutionID = nextEvent.ChannelExecutionID };
                            this._nonOHResults.Add(result);
                        }

                        // State names match case-insensitively, so "Open" and "open" share one
                        // counter.
                        var state = result.Results.FirstOrDefault(res => res.StateName?.Equals(nextEvent.StateName, StringComparison.InvariantCultureIgnoreCase) == true);
                        if (state == null)
                        {
                            state = new RealtimeInteractionStateCounts { StateName = nextEvent.StateName, Count = 0, MetricValue = 0 };
                            result.Results.Add(state);
                        }

                        // For example, two events for execution 7 in state Open with metric values
                        // 2.5 and 1.5 end as Count 2 and MetricValue 4.0.
                        state.Count += 1;
                        state.MetricValue += nextEvent.MetricValue;
                    }
                    else
                    {
                        if (!this._executionStates.Contains(channelExecution))
                        {
                            this._executionStates.Add(channelExecution);
                        }

                        // Each dataflow event becomes one importer row, counted by _resultCount
                        // below.
                        this._stateImporter.Add(
                            nextEvent.RPContactID,
                            nextEvent.StateName,
                            nextEvent.ChannelExecutionID,
                            nextEvent.EventDate,
                            nextEvent.EventName,
                            false,
                            "",
                            nextEvent.MetricValue,
                            null);
                        this._resultCount++;
                    }
                }
            }
            catch (Exception e)
            {
                // A bad event is logged and skipped, so the caller carries on.
                LogError(e);
            }
        }

        private async Task FlushAsync(bool isFinalFlush)
        {
            try
            {
                // Skips the flush entirely when neither batch holds anything.
                if (this._resultCount > 0 || this._nonOHResults.Any())
                {
                    // Captures the count before the locked action so the callback works with the
                    // value at call time.
                    var currentResultCount = this._resultCount;
                    await ExecuteLockedActionAsync(
                        "Event-Interaction",
                        () =>
                        {
                            FlushInteractionEvents(currentResultCount);
                        });

                    // Final flushes, made at shutdown, cancellation or loop end, leave the batch
                    // data as it is. Errors caught inside FlushInteractionEvents do not stop this
                    // reset.
                    if (!isFinalFlush)
                    {
                        this._resultCount = 0;
                        this._executionStates.Clear();
                        // A fresh importer over the cleared list starts the next batch.
                        this._stateImporter = new StateImportData(this._reader.DatabaseObjects, this._reader.ConnectionStrings.OperationDatabase, _executionStates, false, null, "", "", false);
                        this._executionStatesNoOH.Clear();
                        this._nonOHResults.Clear();
                    }
                }
            }
            catch (Exception e)
            {
                LogError(e);
            }
        }

        private void FlushInteractionEvents(long resultCount)
        {
            try
            {
                if (resultCount > 0 || this._nonOHResults.Any())
                {
                    // Channel definitions are loaded once per flush and shared by both sections.
                    var channels = CollectionPersistence.GetObjectCollection<PelneRex.Resonance.Process.Interactions.Channels.Channels>(this._reader.ConnectionStrings.OperationDatabase, false);
                    // One data context serves both sections, and each submits its own changes.
                    using (var dataContext = new InteractionWorkflowDataContext(this._reader.ConnectionStrings.OperationDatabase, false))
                    {
                        if (resultCount > 0)
                        {
                            try
                            {
                                // Imports the buffered rows first so the group-by table counted
                                // next includes them.
                                _stateImporter.Import(null, false, "EmailAddress");
                                StateGroupByCounter counter = new StateGroupByCounter(_reader.ConnectionStrings.OperationDatabase);
                                // Builds per-state counts for this batch's dataflow executions.
                                var dt = counter.GetGroupByTable(this._reader.DatabaseObjects, this._executionStates);

                                // Set mode: the table holds complete counts, so stored results are
                                // replaced.
                                UpdateStateResults(_executionStates, channels, dataContext, dt, false);
                                dataContext.SubmitChanges();
                            }
                            catch (Exception e)
                            {
                                LogError(e);
                            }
                        }

                        if (this._nonOHResults.Any())
                        {
                            try
                            {
                                // Builds a table in memory with the columns UpdateStateResults
                                // reads. For example, execution 7 with Open, count 2 and metric
                                // 4.0 becomes the row "7", "Open", 2, 4.0.
                                DataTable dt = new DataTable();
                                dt.Columns.Add("ChannelExecutionID", typeof(string));
                                dt.Columns.Add("FulfillmentState", typeof(string));
                                dt.Columns.Add("StateCount", typeof(long));
                                dt.Columns.Add("MetricValue", typeof(decimal));

                                foreach (var result in this._nonOHResults)
                                {
                                    foreach (var state in result.Results)
                                    {
                                        DataRow row = dt.NewRow();
                                        row["ChannelExecutionID"] = result.ChannelExecutionID.ToString();
                                        row["FulfillmentState"] = state.StateName;
                                        row["StateCount"] = state.Count;
                                        row["MetricValue"] = state.MetricValue;
                                        dt.Rows.Add(row);
                                    }
                                }

                                // Append mode: these sums cover only this batch, so they are added
                                // to the stored totals.
                                UpdateStateResults(_executionStatesNoOH, channels, dataContext, dt, true);
                                dataContext?.SubmitChanges();
                            }
                            catch (Exception e)
                            {
                                LogError(e);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogError(e);
            }
        }

        /// <summary>
        /// Adaptor definitions are cached and reloaded when absent or more than 600 seconds old. A
        /// load at 12:00:00 is reused until after 12:10:00.
        /// </summary>
        private WebAnalyticsAdaptors Adaptors
        {
            get
            {
                if (this._adaptors == null
                    || !this._adaptorsUpdate.HasValue
                    || DateTime.Now.Subtract(this._adaptorsUpdate.Value).TotalSeconds > 600)
                {
                    this._adaptors = CollectionPersistence.GetObjectCollection<WebAnalyticsAdaptors>(this._reader.ConnectionStrings.OperationDatabase, false);
                    this._adaptorsUpdate = DateTime.Now;
                }
                return this._adaptors;
            }
        }

        private WebAnalyticsAdaptors _adaptors;
        private DateTime? _adaptorsUpdate;

        /// <summary>
        /// For each execution's channel, walks the web events adaptors and writes one result per
        /// fulfillment state and metric from the results table. With appendResults true it adds to
        /// the stored values, and with false it sets them. Errors are logged and rethrown, and the
        /// callers in FlushInteractionEvents catch them.
        /// </summary>
        private void UpdateStateResults(List<ChannelExecution> channelExecutions, PelneRex.Resonance.Process.Interactions.Channels.Channels channels, InteractionWorkflowDataContext dataContext, DataTable results, bool appendResults)
        {
            try
            {
                foreach (var chEx in channelExecutions)
                {
                    // Executions whose channel is not found are skipped.
                    var channel = channels.GetObject(chEx.ChannelID);
                    if (channel != null)
                    {
                        // Any web events adaptors will have their results updated here.
                        foreach (var adaptor in channel.WebAdaptors.Where(wA => wA.TypeName == "Web Events adapter").ToList())
                        {
                            // An adaptor missing from the cached collection is skipped.
                            var var = Adaptors.GetObject(adaptor.ID);
                            if (var != null)
                            {
                                foreach (var fState in var.FulfillmentStates.GetAllStates())
                                {
                                    if (fState is IFulfillmentState stateObj)
                                    {
                                        decimal numResults = 0;
                                        // Only the first row matching this execution and the
                                        // state's DB field name is used, and with no match the
                                        // value stays 0.
                                        var resultRows = results.Select(string.Format("ChannelExecutionID = {0} AND FulfillmentState = '{1}'", chEx.ChannelExecutionID.ToString(), stateObj.DBFieldName));
                                        if (resultRows.Any())
                                        {
                                            numResults = Convert.ToDecimal(resultRows[0]["StateCount"]);
                                        }

                                        XElement linkClickBreakdown = null;
                                        // In set mode, for the link-click state on a dataflow
                                        // channel, the larger of the table count and the
                                        // breakdown's click count wins. For example, 40 in the
                                        // table and 55 clicks give 55.
                                        if (!appendResults
                                            && stateObj.ID == WebTrackingHelper.LinkClickID
                                            && channel is IChannelDataflow dataflowChannel)
                                        {
                                            linkClickBreakdown = dataflowChannel.GetLinkClickBreakdown(this._reader.DatabaseObjects, chEx, out long clickCount, WebTrackingHelper.LinkClickName);
                                            if (clickCount > numResults)
                                            {
                                                numResults = clickCount;
                                            }
                                        }

                                        if (appendResults)
                                        {
                                            // Not a dataflow executed interaction, so there is no "single view of results" numbers, we need to add to the totals.
                                            var chExRes = dataContext.ChannelExecutionResults.Where(lRes => lRes.ChannelExecutionID == chEx.ChannelExecutionID && lRes.StateID == fState.ID).FirstOrDefault();
                                            // With no stored row, a result is written even when
                                            // the value is 0. An existing row is changed only when
                                            // there is something to add, so a stored 10 plus 3 new
                                            // gives 13.
                                            if (chExRes == null)
                                            {
                                                PlanFulfillmentHelper.UpdateStateResults(dataContext, chEx, stateObj.ID, stateObj.Name, var.Name, numResults);
                                            }
                                            else if (numResults > 0)
                                            {
                                                PlanFulfillmentHelper.UpdateStateResults(dataContext, chEx, stateObj.ID, stateObj.Name, var.Name, chExRes.CurrentValue + numResults);
                                            }
                                        }
                                        else
                                        {
                                            // This is initial execution of a non dataflow orchestrated interaction, and the results are "single view of results" so we are SETTING
                                            // the value, rather than adding to it.
                                            PlanFulfillmentHelper.UpdateStateResults(dataContext, chEx, stateObj.ID, stateObj.Name, var.Name, numResults, DateTime.UtcNow, false, false, linkClickBreakdown);
                                        }
                                    }
                                }

                                // Only web analytics metrics are handled, matched by ParameterName
                                // against the FulfillmentState column.
                                foreach (var mState in var.FulfillmentMetrics.GetAllStates().Where(s => s is WebAnayticsFulfillmentMetric).Select(s => (WebAnayticsFulfillmentMetric)s))
                                {
                                    decimal numResults = 0;
                                    var resultRows = results.Select(string.Format("ChannelExecutionID = {0} AND FulfillmentState = '{1}'", chEx.ChannelExecutionID.ToString(), mState.ParameterName));
                                    if (resultRows.Any())
                                    {
                                        // Unboxes MetricValue as a decimal, which matches the
                                        // column type in the table built for DataflowID 0
                                        // executions.
                                        numResults = (decimal)resultRows[0]["MetricValue"];
                                    }

                                    if (appendResults)
                                    {
                                        // Not a dataflow executed interaction, so there is no "single view of results" numbers, we need to add to the totals.
                                        var chExRes = dataContext.ChannelExecutionResults.Where(lRes => lRes.ChannelExecutionID == chEx.ChannelExecutionID && lRes.StateID == mState.ID).FirstOrDefault();
                                        // Same append rules as for states: a missing row is
                                        // created, and an existing one grows only when the new
                                        // value is above 0.
                                        if (chExRes == null)
                                        {
                                            PlanFulfillmentHelper.UpdateStateResults(dataContext, chEx, mState.ID, mState.Name, var.Name, numResults);
                                        }
                                        else if (numResults > 0)
                                        {
                                            PlanFulfillmentHelper.UpdateStateResults(dataContext, chEx, mState.ID, mState.Name, var.Name, chExRes.CurrentValue + numResults);
                                        }
                                    }
                                    else
                                    {
                                        // This is initial execution of a non dataflow orchestrated interaction, and the results are "single view of results" so we are SETTING
                                        // the value, rather than adding to it.
                                        PlanFulfillmentHelper.UpdateStateResults(dataContext, chEx, mState.ID, mState.Name, var.Name, numResults);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the surrounding section in FlushInteractionEvents skips
                // its SubmitChanges.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
