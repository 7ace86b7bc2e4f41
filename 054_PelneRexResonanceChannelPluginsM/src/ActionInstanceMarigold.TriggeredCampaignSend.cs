/*
 * Launches a triggered campaign through the Marigold API provider, waits until a campaign stat ID
 * exists, then drains a queue of personalized content and sends each package in it as a campaign
 * trigger. InitiateTriggeredCampaignSend runs the read loop on the calling thread and starts a
 * background task for each batch read. Once threadCount tasks are running it stops reading until
 * all of them finish, and it folds each finished task's TriggeredCampaignSendResult into one
 * overall result. Each task parses every message body into a JSON array of packages and counts
 * each package as sent, failed, outcome unknown or unattempted, keeping contact IDs for each
 * group. Progress goes through a CampaignTriggerProgressFlusher built over the cache manager that
 * all tasks share. Fault log lines from concurrent tasks are capped by an interlocked counter on
 * the action instance.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Cache;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Launches the triggered campaign, waits for its campaign stat ID, then reads the personalized content
        /// from the queue and sends it in parallel batches.
        /// </summary>
        private static TriggeredCampaignSendResult InitiateTriggeredCampaignSend(ActionInstanceMarigold actionInstance, IQueueInstance queueInstance, string queuePath, int? maxSendBatchSize, Guid channelID, CancellationToken cancellationToken)
        {
            // Both are declared outside the try so the finally block can read them; if anything
            // throws before the stopwatch starts, it stays null and the duration line is skipped.
            Stopwatch stopwatch = null;
            string channelLabel = null;

            try
            {
                // A failed cast here lands in the outer catch, which logs and rethrows, and no
                // duration is logged because the stopwatch was never created.
                channelLabel = ((ActionChannelExecution)actionInstance.ProcessAction).Channel.ChannelLabel;
                actionInstance.LogCurrentActivity("Pelnerex processing complete, handed over to [" + channelLabel + "]", true);

                stopwatch = new Stopwatch();
                stopwatch.Start();

                var result = new TriggeredCampaignSendResult();

                // Campaign creation runs only when the "emCTask" task is reported as required, and
                // the task is marked complete straight after. Cancellation is checked only once
                // creation has finished, and it returns the still-empty result.
                if (actionInstance.IsTaskRequired("emCTask"))
                {
                    actionInstance.CreateCampaign(actionInstance.IsTestFulfillmentInstance, false, false);
                    actionInstance.RegisterTaskComplete("emCTask");
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return result;
                    }
                }

                // campaignStatId stays null until a stat is found; attempt starts at 1, so a
                // configured maximum of 1 or less means the polling loop never runs.
                long? campaignStatId = null;
                int attempt = 1;
                int maxRetryCount = AppSettingsConfig.Plugins.Marigold.CampaignStatMaxRetryCount;

                // The launch can already return a stat; polling below only happens when it did
                // not.
                LaunchCampaign(actionInstance, out CampaignStat campaignStat);
                if (campaignStat != null)
                {
                    campaignStatId = campaignStat.CampaignStatId;
                    actionInstance.LogCurrentActivity($"Trigger Campaign stat ID found:- {campaignStatId}", true);
                }

                // With maxRetryCount 5, the loop polls at attempts 1 to 4, sleeping 10 s after
                // each miss, so about 40 s pass before it gives up.
                bool retry = attempt < maxRetryCount && campaignStat == null;
                if (retry)
                {
                    actionInstance.LogCurrentActivity_FlushOnLargeOutput("Retrieving Trigger Campaign stat ID", 1000);
                }

                while (retry)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        actionInstance.LogCurrentActivity("Cancelling sending trigger campaign", true);
                        return result;
                    }

                    // Availability is reported through the out flag rather than by a null stat;
                    // only an unavailable result leads to another attempt.
                    campaignStat = actionInstance.ApiProviderInstance.GetCampaignStat(actionInstance.CampaignId, out bool notAvailable);
                    if (notAvailable)
                    {
                        actionInstance.LogCurrentActivity_FlushOnLargeOutput($"Campaign stat ID not available. Will re-try to retrieve in 10s... Attempt #{attempt}", 1000);
                        // This sleep blocks the thread, and cancellation is only noticed at the
                        // top of the next iteration.
                        Thread.Sleep(10000);
                        attempt++;
                        retry = attempt < maxRetryCount;
                    }
                    else
                    {
                        campaignStatId = campaignStat.CampaignStatId;
                        actionInstance.LogCurrentActivity($"Trigger Campaign stat ID found:- {campaignStatId}", true);
                        break;
                    }
                }

                // Running out of attempts leaves the ID null; the exception goes through the outer
                // catch, which logs and rethrows it, and the finally still logs the duration.
                if (!campaignStatId.HasValue)
                {
                    throw new MarigoldPelneRexException($"There is no Campaign stat ID for campaign '{actionInstance.CampaignId}' has been generated");
                }

                actionInstance.LogCurrentActivity("About to send triggered campaign", true);
                actionInstance.LogCurrentActivity("Attempt to read personalize content from a queue path:- '" + queuePath + "'", true);

                var sendTasks = new List<Task<TriggeredCampaignSendResult>>();
                // The explicit batch size takes precedence over the configured one. It bounds how
                // many queue messages one ReadBatch returns, and each message can itself hold many
                // contact packages.
                int batchSize = maxSendBatchSize ?? AppSettingsConfig.Plugins.Marigold.CampaignTriggerSendBatchSize;
                // This is a wave size, not a rolling limit: with 4, reading pauses after the
                // fourth task starts until all four have finished.
                int threadCount = AppSettingsConfig.Plugins.Marigold.CampaignTriggerSendThreadCount;
                string clientId = actionInstance.ProcessInstance.DatabaseObjects.ClientID.ToString();
                int channelExecutionId = actionInstance.ChannelExecutionID;

                // The cache manager is keyed by channel, client and channel execution and is
                // shared by every send task through their flushers. Each return inside this block
                // first waits for any outstanding tasks, so a normal return never disposes it
                // under a running task.
                using (var cacheManager = MarigoldInternalCacheManager.Create(channelID.ToString(), clientId, channelExecutionId))
                {
                    // These are consecutive-read counters. emptyReads counts empty reads with
                    // nothing pending, emptyReadsWithContentPending counts empty reads while
                    // messages are still reported pending, and failedReads counts batches that
                    // came back with a queue fault.
                    int emptyReads = 0;
                    int failedReads = 0;
                    int emptyReadsWithContentPending = 0;
                    bool keepReading = true;

                    while (keepReading)
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            actionInstance.LogCurrentActivity("Cancelling the reading of personalized content from a queue path:- '" + queuePath + "'", true);
                            break;
                        }

                        QueueMessageBatch queueMessageBatch;
                        try
                        {
                            // A thrown read ends reading for good; tasks already started are still
                            // collected below, and the continue only re-checks keepReading, which
                            // is now false.
                            queueMessageBatch = queueInstance.ReadBatch(batchSize, 0);
                        }
                        catch (Exception ex)
                        {
                            result.LastErrorMessage = "Error reading messages from a queue '" + queuePath + "'. Error: " + ex.Message;
                            actionInstance.LogCurrentActivity("Stopped reading personalize content from queue '" + queuePath + "':- " + ex.Message, true);
                            keepReading = false;
                            continue;
                        }

                        // An empty read decides whether the whole queue is finished, in one of two
                        // ways depending on what the queue supports.
                        if (queueMessageBatch.IsQueueEmpty)
                        {
                            failedReads = 0;
                            // When the producer side's send status is available, an empty read is
                            // retried at once, with no delay, until the producer reports that
                            // sending is complete.
                            if (queueInstance.IsSendQueueResultSupported)
                            {
                                if (!((SendQueueResults)queueInstance.GetSendQueueResults(queuePath)).IsSendingCompleted)
                                {
                                    continue;
                                }
                                result.QueueDrained = true;
                            }
                            else
                            {
                                // This blocks synchronously on the async count. A null count fails
                                // the comparison below and is treated like nothing pending.
                                long? pendingMessageCount = queueInstance.GetPendingMessageCountAsync(queuePath).ConfigureAwait(false).GetAwaiter().GetResult();
                                if (pendingMessageCount > 0)
                                {
                                    // Messages reported pending but not delivered reset the plain
                                    // empty-read streak, so the two streaks never grow together.
                                    emptyReadsWithContentPending++;
                                    emptyReads = 0;
                                }
                                else
                                {
                                    emptyReads++;
                                }

                                // The verdict is ReadAgain, Unreadable, or anything else, which is
                                // taken to mean the queue is drained.
                                var verdict = ResolveEmptyRead(pendingMessageCount, emptyReads, emptyReadsWithContentPending);
                                if (verdict == EmptyReadVerdict.ReadAgain)
                                {
                                    // A 1 s pause between retried empty reads keeps the loop from
                                    // spinning on the broker.
                                    Thread.Sleep(1000);
                                    continue;
                                }

                                if (verdict == EmptyReadVerdict.Unreadable)
                                {
                                    // Reading stops without setting QueueDrained, so the result
                                    // shows that the queue was left with content in it.
                                    actionInstance.LogCurrentActivity($"Stopped reading personalize content from queue '{queuePath}':- the broker still reports {pendingMessageCount} message(s) pending after {MaxEmptyReadsWithContentPending} empty reads, so this activity cannot read them", true);
                                }
                                else
                                {
                                    result.QueueDrained = true;
                                }
                            }
                            // Every empty-read outcome that gets this far ends reading: sending
                            // complete, unreadable, or drained.
                            keepReading = false;
                        }
                        else if (queueMessageBatch.QueueException != null)
                        {
                            // A queue fault keeps the sends already counted and counts the batch's
                            // messages as failed, or one when none came back.
                            result.TotalFailed += queueMessageBatch?.Messages?.Count ?? 1;
                            // Only the latest fault message is kept, because each fault overwrites
                            // it.
                            result.LastErrorMessage = "Error reading messages from a queue '" + queuePath + "'. Triggred campaign send failed. Error: " + queueMessageBatch?.QueueException?.Message;
                            // Five faults in a row end reading. An empty read or a good batch
                            // resets the counter, so the sequence fault, fault, good, fault leaves
                            // it at 1.
                            if (++failedReads >= 5)
                            {
                                actionInstance.LogCurrentActivity($"Giving up reading personalize content from queue '{queuePath}' after {failedReads} consecutive failed reads", true);
                                break;
                            }
                            // Waits 2 s before reading again after a fault.
                            Thread.Sleep(2000);
                        }
                        else
                        {
                            // A batch with messages resets all three streaks, so only consecutive
                            // empty or failed reads count toward the limits.
                            emptyReads = 0;
                            failedReads = 0;
                            emptyReadsWithContentPending = 0;

                            // queueMessageBatch is declared inside the loop body, so each lambda
                            // captures its own batch. The stat ID was checked above, so .Value
                            // cannot throw. If the token is already cancelled, the task is
                            // cancelled without running and its batch adds nothing to the totals.
                            var sendTask = Task.Factory.StartNew(
                                () => SendCampaignTriggerTask(actionInstance, queueMessageBatch.Messages, campaignStatId.Value, queuePath, cacheManager, cancellationToken),
                                cancellationToken);
                            sendTasks.Add(sendTask);

                            // When the wave is full, the loop polls every 2 s, removing finished
                            // tasks and adding their counts, until the list is empty.
                            if (sendTasks.Count >= threadCount)
                            {
                                actionInstance.LogCurrentActivity_FlushOnLargeOutput($"Currently completing {threadCount} sending task(s)", 1000);
                                while (sendTasks.Count > 0)
                                {
                                    CollectCompletedSendTasks(sendTasks, result);
                                    if (sendTasks.Count == 0)
                                    {
                                        break;
                                    }
                                    // Cancellation waits for the tasks still running, adds their
                                    // counts, and then returns.
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        actionInstance.LogCurrentActivity("Cancelling the sending of triggered campaign", true);
                                        WaitForSendTasks(sendTasks, result);
                                        return result;
                                    }
                                    Thread.Sleep(2000);
                                }
                                actionInstance.LogCurrentActivity_FlushOnLargeOutput($"{threadCount} sending task(s) have completed. Preparing to start the next sending process", 1000);
                            }
                        }
                    }

                    // When reading has ended, any tasks still running are drained with the same 2
                    // s polling and the same handling of cancellation.
                    if (sendTasks.Any())
                    {
                        // The count is taken before collection starts, because collection shrinks
                        // the list and the closing log line reports the starting number.
                        int pendingTaskCount = sendTasks.Count;
                        actionInstance.LogCurrentActivity_FlushOnLargeOutput($"Currently completing sending task(s):- {pendingTaskCount}", 1000);
                        while (sendTasks.Count > 0)
                        {
                            CollectCompletedSendTasks(sendTasks, result);
                            if (sendTasks.Count == 0)
                            {
                                break;
                            }
                            if (cancellationToken.IsCancellationRequested)
                            {
                                actionInstance.LogCurrentActivity("Cancelling the sending of triggered campaign", true);
                                WaitForSendTasks(sendTasks, result);
                                return result;
                            }
                            Thread.Sleep(2000);
                        }
                        actionInstance.LogCurrentActivity_FlushOnLargeOutput($"Sending task(s) have completed:- {pendingTaskCount}", 1000);
                    }

                    actionInstance.LogCurrentActivity("Sending triggered campaign completed", true);

                    // The provider's retry summary, if there is one, is logged once for the whole
                    // send.
                    string apiRetrySummary = actionInstance.ApiProviderInstance?.ApiRetrySummary;
                    if (!string.IsNullOrWhiteSpace(apiRetrySummary))
                    {
                        actionInstance.LogCurrentActivity(apiRetrySummary, true);
                    }

                    // The send lookup record is written only if at least one trigger was confirmed
                    // sent; for example, 0 sent and 3 timed out returns without a record.
                    if (result.TotalSent <= 0)
                    {
                        return result;
                    }

                    MarigoldHelper.AddToSendLookup(actionInstance.ProcessInstance.DatabaseObjects, actionInstance.CampaignId, actionInstance.ChannelExecutionID, channelID);
                    actionInstance.LogCurrentActivity($"New record has been added to the send look up table: Campaign ID:{actionInstance.CampaignId}, Execution ID: {actionInstance.ChannelExecutionID}, Channel ID: {channelID}", true);
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so the counts gathered so far are not
                // returned to the caller; the finally block still logs the duration.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                if (stopwatch != null)
                {
                    stopwatch.Stop();
                    TimeSpan elapsed = stopwatch.Elapsed;
                    // Days come first because of index 3, so 1 day, 2 h, 3 min and 4 s formats as
                    // "1:02:03:04".
                    string duration = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Days);
                    actionInstance.LogCurrentActivity("[" + channelLabel + "] processing complete: duration " + duration);
                }
            }
        }

        /// <summary>
        /// Blocks until every task has been collected. The loop condition keeps WaitAny from being
        /// called with an empty array, and a faulted task wakes it like any other finished task.
        /// Cancellation is not checked here.
        /// </summary>
        private static void WaitForSendTasks(List<Task<TriggeredCampaignSendResult>> sendTasks, TriggeredCampaignSendResult result)
        {
            while (sendTasks.Count > 0)
            {
                Task.WaitAny(sendTasks.ToArray());
                CollectCompletedSendTasks(sendTasks, result);
            }
        }

        /// <summary>
        /// Removes the completed send tasks from the list and adds their outcomes to the overall result.
        /// </summary>
        internal static void CollectCompletedSendTasks(List<Task<TriggeredCampaignSendResult>> sendTasks, TriggeredCampaignSendResult result)
        {
            // The list is walked backwards so that RemoveAt never shifts an entry that has not
            // been visited yet. Faulted and cancelled tasks are removed but add nothing, and when
            // several tasks report errors, the one nearest the front of the list sets
            // LastErrorMessage last.
            for (int index = sendTasks.Count - 1; index >= 0; index--)
            {
                var sendTask = sendTasks[index];
                if (!sendTask.IsCompleted)
                {
                    continue;
                }

                sendTasks.RemoveAt(index);
                if (!TryReadTaskOutcome(sendTask, out var outcome))
                {
                    continue;
                }

                result.TotalSent += outcome.TotalSent;
                result.TotalFailed += outcome.TotalFailed;
                result.TotalOutcomeUnknown += outcome.TotalOutcomeUnknown;
                result.TotalUnattempted += outcome.TotalUnattempted;
                result.UnreadableMessageCount += outcome.UnreadableMessageCount;
                if (!string.IsNullOrWhiteSpace(outcome.LastErrorMessage))
                {
                    result.LastErrorMessage = outcome.LastErrorMessage;
                }
                // Null or empty contact-ID lists on a task's outcome are skipped rather than
                // appended.
                if (outcome.FailedRPContactIDs?.Count > 0)
                {
                    result.FailedRPContactIDs.AddRange(outcome.FailedRPContactIDs);
                }
                if (outcome.UnattemptedRPContactIDs?.Count > 0)
                {
                    result.UnattemptedRPContactIDs.AddRange(outcome.UnattemptedRPContactIDs);
                }
                if (outcome.OutcomeUnknownRPContactIDs?.Count > 0)
                {
                    result.OutcomeUnknownRPContactIDs.AddRange(outcome.OutcomeUnknownRPContactIDs);
                }
            }
        }

        /// <summary>
        /// Reads the outcome of a completed send task; a faulted task is logged and yields no outcome.
        /// </summary>
        internal static bool TryReadTaskOutcome(Task<TriggeredCampaignSendResult> sendTask, out TriggeredCampaignSendResult outcome)
        {
            outcome = null;
            // An unfinished or null task yields no outcome; the collector already filters
            // unfinished tasks, so this guard matters only for other callers.
            if (sendTask == null || !sendTask.IsCompleted)
            {
                return false;
            }

            // Covers both Faulted and Canceled. A cancelled task has no exception, so it is
            // dropped without being logged.
            if (sendTask.Status != TaskStatus.RanToCompletion)
            {
                if (sendTask.Exception != null)
                {
                    LoggerHelper.HandleException(sendTask.Exception, "Business Error");
                }
                return false;
            }

            // RanToCompletion means that reading Result does not block. A null result still counts
            // as no outcome.
            outcome = sendTask.Result;
            return outcome != null;
        }

        /// <summary>
        /// Runs on a pool thread with its own result and flusher, so tasks never write to each
        /// other's counts. An empty batch returns a zeroed result without creating a flusher.
        /// </summary>
        private static TriggeredCampaignSendResult SendCampaignTriggerTask(ActionInstanceMarigold actionInstance, List<QueueMessage> batchMessages, long campaignStatId, string queuePath, MarigoldInternalCacheManager cacheManager, CancellationToken cancellationToken)
        {
            var result = new TriggeredCampaignSendResult();
            if (!batchMessages.Any())
            {
                return result;
            }

            // The flusher holds this same result object, so what it writes reflects the counts as
            // they change during the send.
            var flusher = new CampaignTriggerProgressFlusher(cacheManager, result);
            try
            {
                SendCampaignTrigger(batchMessages, actionInstance, campaignStatId, cancellationToken, result, flusher);
            }
            catch (Exception ex)
            {
                // An exception that escapes is recorded here and the partial counts are kept, so
                // the task still completes normally and the collector adds what it did before
                // failing.
                result.LastErrorMessage = ex.Message;
                LoggerHelper.HandleException(ex, "Business Error");
                ReportSendFault(actionInstance, $"A campaign trigger send task failed after {DescribeBatchOutcomes(result)} of this batch:- {ex.GetType().Name}: {ex.Message}");
            }
            finally
            {
                // The remaining progress is flushed even when the send failed partway.
                flusher.FlushRemainder();
            }

            return result;
        }

        private static void SendCampaignTrigger(List<QueueMessage> messages, ActionInstanceMarigold actionInstance, long? campaignStatId, CancellationToken cancellationToken, TriggeredCampaignSendResult result, CampaignTriggerProgressFlusher flusher)
        {
            // One retry manager serves every message and package in this task's batch, and its
            // summary is logged once at the end.
            var retryManager = new MarigoldCampaignTriggerRetryManager();

            foreach (var queueMessage in messages)
            {
                try
                {
                    // A null message gives a null body, which is reported as an empty message. A
                    // body that cannot be parsed counts once in UnreadableMessageCount, and none
                    // of its contacts are counted individually.
                    var campaignTriggerPackages = TryParseCampaignTriggerPackages(queueMessage?.MessageBodyString, out var parseError);
                    if (campaignTriggerPackages == null)
                    {
                        RecordUnreadableQueueMessage(actionInstance, queueMessage, parseError, result);
                        continue;
                    }

                    actionInstance.LogCurrentActivity_FlushOnLargeOutput($"Sending triggered campaign batch with records:- {campaignTriggerPackages.Count}. Task ID# {Thread.CurrentThread.ManagedThreadId}", 1000);
                    SendCampaignTriggerPackages(campaignTriggerPackages, actionInstance, campaignStatId, retryManager, cancellationToken, result, flusher);
                }
                catch (Exception ex)
                {
                    // Any other exception while handling this message counts it as unreadable, and
                    // the loop goes on to the next message.
                    RecordUnreadableQueueMessage(actionInstance, queueMessage, ex, result);
                }
            }

            string retrySummary = retryManager.RetrySummary;
            if (!string.IsNullOrWhiteSpace(retrySummary))
            {
                actionInstance.LogCurrentActivity_FlushOnLargeOutput(retrySummary, 1000);
            }
        }

        private static void SendCampaignTriggerPackages(JsonArray campaignTriggerPackages, ActionInstanceMarigold actionInstance, long? campaignStatId, MarigoldCampaignTriggerRetryManager retryManager, CancellationToken cancellationToken, TriggeredCampaignSendResult result, CampaignTriggerProgressFlusher flusher)
        {
            // index lives outside the try so the outer catch knows which package was in progress
            // when it failed.
            int index = 0;
            try
            {
                for (; index < campaignTriggerPackages.Count; index++)
                {
                    var package = campaignTriggerPackages[index] as JsonObject;

                    // Cancellation is checked before each package; the current package and all
                    // after it are counted as unattempted, with their contact IDs.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        int firstUnattempted = index;
                        index = campaignTriggerPackages.Count;
                        RecordUnattemptedPackages(campaignTriggerPackages, firstUnattempted, result);
                        return;
                    }

                    try
                    {
                        // Missing, null or blank Content is thrown into the per-package catch and
                        // counted as an ordinary failure, not as a timeout.
                        if (package == null || !package.ContainsKey("Content") || string.IsNullOrWhiteSpace(package["Content"]?.ToJsonString()))
                        {
                            throw new MarigoldPelneRexException("Campaign trigger content not found");
                        }

                        // The Content node's text is parsed again with Newtonsoft. A string value
                        // yields the raw string and an object yields its JSON text, and text that
                        // does not parse as an object counts as a failed package.
                        var campaignTriggerObject = JObject.Parse(package["Content"].ToString());
                        SendCampaignTrigger(actionInstance.ApiProviderInstance, campaignTriggerObject, campaignStatId, retryManager, cancellationToken);
                        // A package counts as sent only once RunCampaignTrigger returns without
                        // throwing.
                        result.TotalSent++;
                    }
                    catch (Exception ex)
                    {
                        // For 10 packages where the 2nd times out and the 5th has no Content, the
                        // result is 8 sent, 1 outcome unknown and 1 failed.
                        bool outcomeUnknown = IsOutcomeUnknownFault(ex);
                        if (outcomeUnknown)
                        {
                            result.TotalOutcomeUnknown++;
                        }
                        else
                        {
                            result.TotalFailed++;
                        }
                        result.LastErrorMessage = ex.Message;

                        // A contact ID is recorded only when the package is an object that has a
                        // non-blank RPContactID.
                        string rpContactId = ReadPackageRPContactID(package);
                        if (!string.IsNullOrWhiteSpace(rpContactId))
                        {
                            if (outcomeUnknown)
                            {
                                result.OutcomeUnknownRPContactIDs.Add(rpContactId);
                            }
                            else
                            {
                                result.FailedRPContactIDs.Add(rpContactId);
                            }
                        }
                    }

                    // The flusher is offered a chance to write after every package, whatever its
                    // outcome.
                    flusher.FlushIfDue();
                }
            }
            catch (Exception ex)
            {
                result.LastErrorMessage = ex.Message;
                LoggerHelper.HandleException(ex, "Business Error");
                // Reached only when something outside the per-package try throws; everything from
                // the package in progress onward is then counted as unattempted.
                ReportSendFault(actionInstance, DescribeSendFault(index, campaignTriggerPackages.Count, ex));
                RecordUnattemptedPackages(campaignTriggerPackages, index, result);
            }
        }

        /// <summary>
        /// A timeout leaves it unknown whether the trigger reached the service.
        /// </summary>
        internal static bool IsOutcomeUnknownFault(Exception error)
        {
            // The check is a type test, so subclasses of TimeoutException also count; any other
            // type, including OperationCanceledException, counts as a plain failure.
            return error is TimeoutException;
        }

        /// <summary>
        /// Parses a queue message body into its list of campaign trigger packages, or returns <c>null</c> with the reason.
        /// </summary>
        internal static JsonArray TryParseCampaignTriggerPackages(string messageBody, out Exception error)
        {
            error = null;
            // An empty or whitespace-only body is rejected before parsing, with its own error
            // message.
            if (string.IsNullOrWhiteSpace(messageBody))
            {
                error = new MarigoldPelneRexException("The queue message was empty");
                return null;
            }

            try
            {
                // Valid JSON that is not an array is rejected by name: the literal null parses to
                // a null node and is reported as "null", and an object is reported as JsonObject.
                // Invalid JSON is returned as the parser's exception.
                var node = JsonNode.Parse(messageBody);
                if (node is JsonArray campaignTriggerPackages)
                {
                    return campaignTriggerPackages;
                }

                error = new MarigoldPelneRexException("The queue message did not contain a list of campaign triggers (found " + (node == null ? "null" : node.GetType().Name) + ")");
                return null;
            }
            catch (Exception ex)
            {
                error = ex;
                return null;
            }
        }

        /// <summary>
        /// This counts one per message, not one per contact in it, and it overwrites
        /// LastErrorMessage with this error.
        /// </summary>
        private static void RecordUnreadableQueueMessage(ActionInstanceMarigold actionInstance, QueueMessage queueMessage, Exception error, TriggeredCampaignSendResult result)
        {
            result.UnreadableMessageCount++;
            if (error != null)
            {
                result.LastErrorMessage = error.Message;
                LoggerHelper.HandleException(error, "Business Error");
            }
            ReportSendFault(actionInstance, DescribeUnreadableQueueMessage(queueMessage, error));
        }

        /// <summary>
        /// Logs a send fault, up to <see cref="MaxReportedSendFaults"/> of them per activity.
        /// </summary>
        private static void ReportSendFault(ActionInstanceMarigold actionInstance, string detail)
        {
            // The counter is shared by all concurrent tasks of this action instance. A null
            // instance gives 0, which passes the check, but the null-conditional log call then
            // does nothing.
            int reportNumber = actionInstance?.NextSendFaultReportNumber() ?? 0;
            if (reportNumber > MaxReportedSendFaults)
            {
                return;
            }

            // If MaxReportedSendFaults were 3, reports 1 and 2 would be logged as they are, report
            // 3 would get the closing note, and report 4 on would be dropped.
            actionInstance?.LogCurrentActivity_FlushOnLargeOutput(reportNumber == MaxReportedSendFaults
                ? detail + " Further occurrences will not be listed individually; the totals in the send report cover them."
                : detail, 1000);
        }

        /// <summary>
        /// Builds the phrase used in task-fault messages: 3 sent, 1 rejected and 2 timed out gives
        /// "sending 3, rejecting 1 and timing out on 2", and the timeout part is left out when
        /// there were none.
        /// </summary>
        internal static string DescribeBatchOutcomes(TriggeredCampaignSendResult result)
        {
            if (result == null)
            {
                return "sending 0 and rejecting 0";
            }
            if (result.TotalOutcomeUnknown <= 0)
            {
                return $"sending {result.TotalSent} and rejecting {result.TotalFailed}";
            }
            return $"sending {result.TotalSent}, rejecting {result.TotalFailed} and timing out on {result.TotalOutcomeUnknown}";
        }

        /// <summary>
        /// With processed 4 of 10 the text reports 6 not attempted; a processed count above the
        /// total is clamped to 0 rather than shown as a negative number.
        /// </summary>
        internal static string DescribeSendFault(int processed, int total, Exception error)
        {
            int remaining = total - processed;
            return $"A campaign trigger send failed after processing {processed} of {total} contact(s) in this queue message; the remaining {(remaining > 0 ? remaining : 0)} were not attempted:- {error?.GetType().Name ?? "none reported"}: {error?.Message ?? "no detail"}";
        }

        private int NextSendFaultReportNumber()
        {
            // The increment is atomic so that parallel send tasks each get a distinct report
            // number.
            return Interlocked.Increment(ref _sendFaultReportCount);
        }

        internal static string DescribeUnreadableQueueMessage(QueueMessage queueMessage, Exception error)
        {
            // Only the body's UTF-8 byte size goes into the log, never the content itself.
            string bodySize = queueMessage?.MessageBodyString != null
                ? Encoding.UTF8.GetByteCount(queueMessage.MessageBodyString).ToString()
                : "unknown";
            return $"A queue message could not be processed and its contacts could not be sent. Body size:- {bodySize} byte(s), failure:- {error?.GetType().Name ?? "none reported"}: {error?.Message ?? "no detail"}";
        }

        /// <summary>
        /// Counts every package from <paramref name="startIndex"/> on as not attempted.
        /// </summary>
        internal static void RecordUnattemptedPackages(JsonArray campaignTriggerPackages, int startIndex, TriggeredCampaignSendResult result)
        {
            // A startIndex at or past the end records nothing. Entries that are not objects are
            // still counted, but without a contact ID.
            for (int index = startIndex; index < campaignTriggerPackages.Count; index++)
            {
                result.TotalUnattempted++;
                string rpContactId = ReadPackageRPContactID(campaignTriggerPackages[index] as JsonObject);
                if (!string.IsNullOrWhiteSpace(rpContactId))
                {
                    result.UnattemptedRPContactIDs.Add(rpContactId);
                }
            }
        }

        private static string ReadPackageRPContactID(JsonObject package)
        {
            if (package == null || !package.ContainsKey("RPContactID"))
            {
                return null;
            }
            // ToString gives the raw text for a string value and the literal text for a number, so
            // either form of ID is accepted.
            return package["RPContactID"]?.ToString();
        }

        /// <summary>
        /// Sends the campaign trigger with no cancellation.
        /// </summary>
        private static void SendCampaignTrigger(MarigoldApiProvider provider, JObject campaignTriggerObject, long? campaignStatId, MarigoldCampaignTriggerRetryManager retryManager)
        {
            SendCampaignTrigger(provider, campaignTriggerObject, campaignStatId, retryManager, CancellationToken.None);
        }

        private static void SendCampaignTrigger(MarigoldApiProvider provider, JObject campaignTriggerObject, long? campaignStatId, MarigoldCampaignTriggerRetryManager retryManager, CancellationToken cancellationToken)
        {
            try
            {
                // A missing stat ID is thrown so that the package loop counts it as a failed
                // package.
                if (!campaignStatId.HasValue)
                {
                    throw MarigoldPelneRexException.CampaignStatDoesNotExists();
                }

                // The "_campaignId" property is set to the campaign stat ID, replacing any value
                // the content carried. The object is parsed fresh for each package, so no other
                // package sees this change.
                campaignTriggerObject["_campaignId"] = campaignStatId.Value;
                provider.RunCampaignTrigger(campaignStatId.Value, campaignTriggerObject.ToString(), retryManager, cancellationToken);
            }
            catch (Exception ex)
            {
                // The exception is logged here and rethrown, and the package loop then counts it
                // as failed or outcome unknown.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Whether the attribute is a dynamic table asset of this offer's email template.
        /// The names are resolved once and then reused.
        /// </summary>
        private bool IsTableAsset(string attributeName)
        {
            // After the first successful lookup, later calls only test the cached list, using the
            // default string comparison, which is case-sensitive.
            if (_tableAssetNames != null)
            {
                return _tableAssetNames.Contains(attributeName);
            }

            // A failed cast here throws before the cache is assigned, so the next call tries the
            // lookup again.
            var emailTemplate = (EmailTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate;
            _tableAssetNames = new List<string>(ContentContainerHelper.GetAllEmbeddedObjects(emailTemplate)
                .OfType<DynamicTableContent>()
                .Select(ta => ta.AttributeXMLName));
            return _tableAssetNames.Contains(attributeName);
        }
    }
}
