/*
 * Re-sends event-upload batches that failed earlier. It reads them from a failed-batch queue,
 * starts one background upload task per queued message, then polls those tasks to tally processed
 * and failed batches and collect error messages. The parameterless ReSendEventUpload opens the
 * queue and, outside document database mode, a database connection. It times the run and stores
 * the totals in TotalEventUploadBatchFailed and EventUploadErrorMessages. The overload keeps
 * reading batches until the queue is empty or 24 hours pass, and caps in-flight tasks at
 * channel.MaxThreshold. It cancels everything when PerformProgressCheck returns false and deletes
 * the queues it used at the end. Two static helpers collect the IDs of non-text objects embedded
 * in text content and render a content template for one data row.
 */
using Fluid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public partial class ActionInstanceMPulse : ActionInstanceChannelExecutionTemplatingBase
    {
        private readonly List<Guid> _topLevelEmbeddedObjects = new List<Guid>();
        private readonly Dictionary<string, DynamicAssetInfo> _dynamicAssets = new();
        private readonly Dictionary<string, string> _attributeFormattingDictionary = new();
        private readonly Dictionary<string, string> _personalizeLink = new Dictionary<string, string>();

        private void ReSendEventUpload()
        {
            // Stays null in document database mode, so MonitorEventUploadTasks and
            // MPulseHelper.AddToSendLookup then receive a null connection; the finally block
            // tolerates this through the null-conditional calls.
            IDbConnection connection = null;

            Stopwatch stopwatch = null;

            var processAction = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelmPulse)processAction.Channel;

            try
            {
                var connectionString = this.ProcessInstance.ConnectionStrings.OperationDatabase;
                // Opened with the current EventUploadResendAttempt value, before the overload
                // increments it, so this is the queue being read; path names it for the log and
                // for the deletion the overload performs when it finishes.
                var eventUploadQueueInstance = MPulseHelper.GetEventUploadFailedQueue(channel, this.ChannelExecutionID, QueueFunction.Read, connectionString, EventUploadResendAttempt, out var path);
                if (!this.ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    connection = this.ProcessInstance.DatabaseObjects.DatabaseAccess.GetConnection();
                }

                stopwatch = new Stopwatch();
                stopwatch.Start();
                this.LogCurrentActivity("Pelnerex processing complete, handed over to [" + processAction.Channel?.ChannelLabel + "]");
                this.LogCurrentActivity($"Event upload failed batch(es):- {TotalEventUploadBatchFailed}, will attempt to re-send from queue '{path}'");
                // The overload reads, sends and monitors every batch synchronously and returns
                // only after all its upload tasks have been drained or the run was cancelled.
                ReSendEventUpload(connection, eventUploadQueueInstance, path, out var batchFailed, out var errorMessages);
                TotalEventUploadBatchFailed = batchFailed;
                // Copied into a new list, so the stored messages do not share the array the
                // overload built.
                EventUploadErrorMessages = new List<string>(errorMessages);
                stopwatch.Stop();
            }
            catch (Exception exception)
            {
                // Logged and rethrown; the finally block still closes the connection and logs the
                // duration.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
            finally
            {
                try
                {
                    // Close and dispose errors are swallowed so that an exception thrown here
                    // cannot replace the one already propagating or stop the duration log below.
                    connection?.Close();
                    connection?.Dispose();
                }
                catch { }

                if (stopwatch != null)
                {
                    stopwatch.Stop();
                    var elapsed = stopwatch.Elapsed;
                    // Argument 3 is Days, so the output reads days:hh:mm:ss; for example, 1 day, 2
                    // h, 3 min and 4 s gives "1:02:03:04".
                    var elapsedTime = String.Format("{3:d}:{0:00}:{1:00}:{2:00}", elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Days);
                    this.LogCurrentActivity("[" + channel.ChannelLabel + "] processing complete: duration " + elapsedTime);
                }
            }
        }

        /// <summary>
        /// Drains queueInstance batch by batch, starting upload tasks and monitoring them. It
        /// reports through the out parameters the number of failed tasks and up to a handful of
        /// error messages. It always deletes queuePath on exit, even after an exception.
        /// </summary>
        private void ReSendEventUpload(IDbConnection dbConnection, IQueueInstance queueInstance, string queuePath, out long totalBatchFailed, out string[] errorMessages)
        {
            totalBatchFailed = 0;
            errorMessages = null;

            try
            {
                EventUploadResendAttempt += 1;

                var channel = (ChannelmPulse)((ActionChannelExecution)this.ProcessAction)!.Channel;

                var eventUploadTasks = new List<Task<EventUploadResults>>();

                var uploadErrorMessages = new List<string>();

                // Sets a 24-hour limit on reading new batches; tasks already started are still
                // waited for afterwards.
                var toTime = DateTime.Now.AddHours(24);

                this.LogCurrentActivity($"Fetching event upload batch(es) from queue '{queuePath}'");
                QueueMessageBatch batch = MPulseHelper.ReadQueueMessages(queueInstance, channel.EventsUploadBatchSize, 3);

                // Despite its name, true means nothing was read, so the main loop runs only while
                // it is false.
                var shouldLoop = batch?.Messages == null || !batch.Messages.Any();
                long forEachTaskCounter = 0;
                long totalEventUploadsErrorCount = 0;
                var connectionString = this.ProcessInstance.ConnectionStrings.OperationDatabase;
                var eventUploadQueueInstance = MPulseHelper.GetEventUploadFailedQueue(channel, this.ChannelExecutionID, QueueFunction.Read, connectionString, EventUploadResendAttempt, out var path);

                // This one token goes to every upload task, so a single Cancel stops tasks that
                // have not started yet and is visible to MPulseHelper.EventUpload.
                using (var cancellationTokenSource = new CancellationTokenSource())
                {
                    var cancellationToken = cancellationTokenSource.Token;

                    while (shouldLoop is false && DateTime.Now < toTime)
                    {
                        // Throttles sending: while MaxThreshold or more tasks are outstanding,
                        // MonitorEventUploadTasks removes finished ones before another batch is
                        // dispatched.
                        while (eventUploadTasks.Count >= channel.MaxThreshold)
                        {
                            if (PerformProgressCheck())
                            {
                                MonitorEventUploadTasks(channel, eventUploadTasks, dbConnection, ref forEachTaskCounter, ref totalBatchFailed, ref totalEventUploadsErrorCount, out var errors);
                                // Errors are added only while six or fewer are held, but a whole
                                // array is added at once, so the list can end up longer.
                                if (errors is not null
                                    && errors.Any() 
                                    && uploadErrorMessages.Count <= 5)
                                {
                                    uploadErrorMessages.AddRange(errors);
                                }
                                continue;
                            }
                            // The break leaves only this throttling loop. The current batch is
                            // still passed to SendEventUpload with the cancelled token, so
                            // Task.Factory.StartNew returns tasks that are already cancelled, and
                            // those are dropped without being counted.
                            cancellationTokenSource.Cancel();
                            this.LogCurrentActivity("Event Upload has been cancelled", true);
                            break;
                        }

                        // Captured first, because SendEventUpload removes every message from
                        // batch.Messages.
                        var count = batch.Messages.Count;
                        this.LogCurrentActivity($"Re-sending failed event upload batch(es):- {count}");
                        var asyncTasks = SendEventUpload(channel, batch, eventUploadQueueInstance, cancellationToken);
                        if (asyncTasks.Any())
                        {
                            eventUploadTasks.AddRange(asyncTasks);
                        }

                        if (PerformProgressCheck())
                        {
                            // Reads the next batch only while progress checks pass; an empty read
                            // ends the main loop.
                            batch = MPulseHelper.ReadQueueMessages(queueInstance, channel.EventsUploadBatchSize, 3);
                            shouldLoop = batch?.Messages == null || !batch.Messages.Any();
                            continue;
                        }

                        cancellationTokenSource.Cancel();
                        this.LogCurrentActivity("Remaining event Upload has been cancelled", true);
                        break;
                    }

                    // Wait until all event upload task(s) have completed (i.e. eventUploadTasks is empty)
                    while (eventUploadTasks.Count > 0)
                    {
                        // Drains the tasks still running. MonitorEventUploadTasks itself keeps
                        // polling until the list is empty or a progress check fails, so this loop
                        // normally runs once.
                        if (PerformProgressCheck())
                        {
                            MonitorEventUploadTasks(channel, eventUploadTasks, dbConnection, ref forEachTaskCounter, ref totalBatchFailed, ref totalEventUploadsErrorCount, out var errors);
                            if (errors is not null
                                && errors.Any()
                                && uploadErrorMessages.Count <= 5)
                            {
                                uploadErrorMessages.AddRange(errors);
                            }
                            continue;
                        }
                        cancellationTokenSource.Cancel();
                        this.LogCurrentActivity("Event Upload has been cancelled", true);
                        break;
                    }

                    var eventUploadErrorMessages = uploadErrorMessages.ToArray();

                    errorMessages = eventUploadErrorMessages;

                    // When any batch failed, the next-attempt queue is left in place and the
                    // method returns; the finally block still deletes the queue that was read.
                    if (totalBatchFailed > 0)
                    {
                        return;
                    }

                    try
                    {
                        // Reached only when no batch failed; errors while deleting the
                        // next-attempt queue are ignored.
                        eventUploadQueueInstance?.DeleteQueue(path, Web.Shared.Queues.QueueFunction.Send);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
            finally
            {
                try
                {
                    this.LogCurrentActivity($"Deleting queue '{queuePath}'");
                    // Runs on normal completion, early return and exception alike; a failure here
                    // is logged but not rethrown.
                    queueInstance.DeleteQueue(queuePath, Web.Shared.Queues.QueueFunction.Read);
                }
                catch (Exception exception)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }
            }
        }

        /// <summary>
        /// Empties the batch one message at a time and starts one task per message whose JSON holds
        /// a non-blank eventUpload value. It returns the started tasks without waiting for them;
        /// messages that fail to parse are skipped silently.
        /// </summary>
        private List<Task<EventUploadResults>> SendEventUpload(
            ChannelmPulse channel,
            QueueMessageBatch batch,
            IQueueInstance failedBatchQueue,
            CancellationToken cancellationToken)
        {
            try
            {
                var eventUploadTasks = new List<Task<EventUploadResults>>();
                while (batch.Messages.Any())
                {
                    var message = batch.Messages.First();
                    batch.Messages.Remove(message);
                    // Null messages and empty bodies are dropped; by this point they have already
                    // been removed from the batch.
                    if (message == null || string.IsNullOrEmpty(message.MessageBodyString))
                    {
                        continue;
                    }
                    var eventUpload = string.Empty;
                    int? count = 0;
                    int? batchId = 0;
                    try
                    {
                        // For example, the body {"eventUpload":"...","count":250,"batch":7} yields
                        // batchId 7 and count 250; a missing key leaves that value at its default
                        // of 0 or empty.
                        var messageBody = JObject.Parse(message.MessageBodyString);
                        if (messageBody.TryGetValue("eventUpload", out var eventUploadResult))
                        {
                            eventUpload = eventUploadResult?.ToString();
                        }
                        if (messageBody.TryGetValue("count", out var eventCount))
                        {
                            count = eventCount?.Value<int>();
                        }
                        if (messageBody.TryGetValue("batch", out var eventBatchId))
                        {
                            batchId = eventBatchId?.Value<int>();
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // A parse failure or a missing eventUpload key leaves this empty, so the
                    // message is skipped with no log entry.
                    if (string.IsNullOrWhiteSpace(eventUpload))
                    {
                        continue;
                    }

                    this.LogCurrentActivity($"Sending event upload batch #{batchId}...");
                    // Runs once for each message that is actually dispatched, not once per batch.
                    EventUploadResultCacheManager.IncrementProcessedEventUploadFromCache(batch, BatchesProcessedCacheKey);
                    // If the token is already cancelled, StartNew returns a cancelled task without
                    // running the delegate; a null batchId or count is passed as 0.
                    var task = Task.Factory.StartNew(
                        () => MPulseHelper.EventUpload(channel, this, batchId ?? 0, count ?? 0, eventUpload, failedBatchQueue, cancellationToken),
                        cancellationToken);

                    eventUploadTasks.Add(task);
                }

                return eventUploadTasks;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Polls the first task in the collection until the collection is empty or
        /// PerformProgressCheck returns false. Finished tasks are removed and their results added
        /// to the shared counters. A cancelled task is removed without being counted. It pauses 2
        /// seconds between checks, so a slow first task delays the handling of those behind it.
        /// </summary>
        private void MonitorEventUploadTasks(
            ChannelmPulse channel,
            ICollection<Task<EventUploadResults>> uploadEventTasks,
            IDbConnection connection,
            ref long totalBatchProcessed,
            ref long totalBatchFailed,
            ref long totalEventUploadsErrorCount, out string[] errors)
        {
            errors = null;

            List<string> uploadErrorMessages = new List<string>();

            while (uploadEventTasks.Any())
            {
                var task = uploadEventTasks.First();
                // Cancelled tasks are removed without touching any counter and without the
                // 2-second pause.
                if (task.IsCanceled)
                {
                    uploadEventTasks.Remove(task);
                    continue;
                }

                // IsCompleted is also true for faulted tasks, so failed uploads reach the catch
                // blocks below through GetResult.
                if (task.IsCompleted)
                {
                    uploadEventTasks.Remove(task);

                    try
                    {
                        // Process result
                        totalBatchProcessed++;
                        // GetAwaiter().GetResult() rethrows the task's own exception rather than
                        // an AggregateException, so the typed catch below can match
                        // UploadBatchPelneRexException.
                        var result = task.ConfigureAwait(false).GetAwaiter().GetResult();
                        // In a test fulfilment instance, results are neither logged nor recorded,
                        // although the task still counts as processed.
                        if (!IsTestFulfillmentInstance
                             && result != null)
                        {
                            this.LogCurrentActivity($"Event Upload, batch #{result.BatchId} with {result.RecordCount} record(s):- Success");
                            if (result.Result is null)
                            {
                                // This continue skips both the errors assignment and the pause,
                                // moving straight on to the next task.
                                continue;
                            }

                            var eventDefinitionId = result.Result.Details?.EventDetailResult?.EventDefinitionId;
                            // ScheduledMessages and Errors are converted to Int32; the error count
                            // goes into the running total and, with the sent count, is recorded by
                            // AddToSendLookup.
                            var sentCount = Convert.ToInt32(result.Result.ScheduledMessages);
                            var errorCount = Convert.ToInt32(result.Result.Errors);

                            totalEventUploadsErrorCount += errorCount;

                            // Capture results
                            MPulseHelper.AddToSendLookup(this.ProcessInstance.DatabaseObjects,
                                eventDefinitionId,
                                channel.AudienceListId,
                                this.ChannelExecutionID,
                                channel.ID,
                                sentCount,
                                errorCount,
                                connection);
                        }
                    }
                    catch (UploadBatchPelneRexException uploadBatchPelneRexException)
                    {
                        // Prefers InvariantMessage and falls back to Message; nothing is added if
                        // both are empty.
                        totalBatchFailed++;
                        if (uploadErrorMessages.Count <= 5)
                        {
                            if (!string.IsNullOrEmpty(uploadBatchPelneRexException.InvariantMessage))
                            {
                                uploadErrorMessages.Add(uploadBatchPelneRexException.InvariantMessage);
                            }
                            else if (!string.IsNullOrEmpty(uploadBatchPelneRexException.Message))
                            {
                                uploadErrorMessages.Add(uploadBatchPelneRexException.Message);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other failure counts as a failed batch, and its message is added
                        // under the same cap.
                        totalBatchFailed++;
                        if (uploadErrorMessages.Count <= 5)
                        {
                            uploadErrorMessages.Add(ex.Message);
                        }
                    }
                    // Set after each finished task, so errors returns the messages from this
                    // call's own list, or null if no task reached this point.
                    errors = uploadErrorMessages.ToArray();
                }

                // The 2-second sleep runs after every pass that did not hit a continue, including
                // passes where the first task was still running.
                if (PerformProgressCheck())
                {
                    Thread.Sleep(2000);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Walks embedded objects depth-first. Nested text content contributes only what it embeds,
        /// never its own ID, while any other linked object adds its ID. Duplicates are kept, so an
        /// object embedded twice appears twice.
        /// </summary>
        private static IEnumerable<Guid> FindTopLevelDynamicContentInTextAsset(ITextContent textContent)
        {
            var result = new List<Guid>();

            // Find all embedded objects...
            foreach (var embedded in textContent.GetAllEmbeddedObjects())
            {
                if (embedded.LinkedObject is TextContent embeddedText)
                {
                    // This is text content, recursively find embedded dynamic content
                    // to work out what is nested.
                    result.AddRange(FindTopLevelDynamicContentInTextAsset(embeddedText));
                }
                else
                {
                    // This is not text content, it might be a product list, an indexed
                    // dynamic list (marketing list) or similar. Add it to the table.
                    result.Add(embedded.LinkedObject.ID);
                }
            }

            return result;
        }

        /// <summary>
        /// Renders contentTemplate against one row's values through ContentTemplatingHelper.Parse
        /// and strips a single leading CRLF from the output. Exceptions are logged and rethrown.
        /// </summary>
        private static string TranslateContent(string contentTemplate, Dictionary<string, object> rowData)
        {
            try
            {
                var parsedContent = ContentTemplatingHelper.Parse(contentTemplate, rowData, options: null);
                // The length check keeps Substring from throwing on outputs shorter than two
                // characters; only one leading pair is removed, so "\r\n\r\nHi" becomes "\r\nHi".
                if (parsedContent.Length >= 2
                    && string.Equals(parsedContent.Substring(0, 2), "\r\n", StringComparison.Ordinal))
                {
                    parsedContent = parsedContent.Remove(0, 2);
                }
                return parsedContent;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
    }
}
