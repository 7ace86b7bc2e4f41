/*
 * Turns rows from an offer data source into merged mail-merge batches and sends them through the
 * LuxSci channel, logging invalid contacts and the run's progress as it goes. ProcessContacts
 * reads MailMergeWriteArgs from the merge channel, merges them in groups and hands them to
 * SaveMergeContactData; it ends with an IsCompleted record. SendContacts takes SendArguments off
 * the shared send queue, runs ExecuteSend in groups of parallel tasks, and stops when it takes an
 * IsCompleted item. The two loops pace each other through the queue's size and two semaphores. For
 * runs that are not tests or operational activity, the last sent batch number and the batches
 * still in flight are kept in the cache, so a restarted run skips finished batches and resends
 * only unfinished ones.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Cache;
using PelneRex.Shared.Configuration;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text;
using System.Threading.Channels;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci {
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase {
        /// <summary>
        /// Writes the invalid-contact report to the activity log, then empties the list so the same
        /// entries are not logged again. If the report is empty it returns early and the list is
        /// not cleared.
        /// </summary>
        private void LogInvalidContacts(ChannelLuxSci channel, List<ContactTarget> invalidContacts) {
            StringBuilder invalidSb = GetInvalidContactLog(invalidContacts);
            if (invalidSb.Length == 0) {
                return;
            }
            // A long report is cut to its first 5000 characters in the activity log. The full text
            // goes to the verbose trace, but only when tracing is on; with tracing off, the whole
            // report goes to the activity log.
            if (channel.TraceEnabled && invalidSb.Length > 5000) {
                this.LogCurrentActivity(invalidSb.ToString().Substring(0, 5000) + "... see logs for complete details");
                channel.TraceVerboseInformation($"Complete list of invalid contacts and senders for ChannelExecutionID: {this.ChannelExecutionID} - {invalidSb}");
            } else {
                this.LogCurrentActivity(invalidSb.ToString());
            }
            invalidContacts.Clear();
        }

        /// <summary>
        /// Builds one section for each contact role, in the order recipient, sender, seed recipient
        /// and seed sender. Each section is a count line followed by one entry per line. Entries
        /// whose Name matches none of the four roles are left out. An empty list gives an empty
        /// builder, which tells callers there is nothing to log.
        /// </summary>
        public static StringBuilder GetInvalidContactLog(List<ContactTarget> invalidContacts) {
            var invalidSb = new StringBuilder(capacity: 512);

            try {
                if (invalidContacts.Count == 0) {
                    return invalidSb;
                }

                // Role names are compared case-insensitively, so "contact" and "CONTACT" both fall
                // in this group. The query is deferred, so it is evaluated again by Any, Count,
                // the loop and Last.
                var invalidRecipients = invalidContacts.Where(rec => rec.Name.Equals("Contact", StringComparison.InvariantCultureIgnoreCase));
                if (invalidRecipients.Any()) {
                    invalidSb.AppendLine($"Encountered {invalidRecipients.Count()} invalid recipient email address(es). These will not be included for sending.");
                    foreach (ContactTarget? rec in invalidRecipients) {
                        // The last entry of a group is appended without a line break, so the group
                        // does not end with a trailing newline.
                        if (invalidRecipients.Last().Equals(rec)) {
                            invalidSb.Append(rec.ToString());
                        } else {
                            invalidSb.AppendLine(rec.ToString());
                        }
                    }
                }

                var invalidFrom = invalidContacts.Where(rec => rec.Name.Equals("Sender", StringComparison.InvariantCultureIgnoreCase));
                if (invalidFrom.Any()) {
                    invalidSb.AppendLine($"Encountered {invalidFrom.Count()} invalid sender address(es). These will not be included for sending.");
                    foreach (ContactTarget? rec in invalidFrom) {
                        if (invalidFrom.Last().Equals(rec)) {
                            invalidSb.Append(rec.ToString());
                        } else {
                            invalidSb.AppendLine(rec.ToString());
                        }
                    }
                }

                var invalidSeedRecipients = invalidContacts.Where(rec => rec.Name.Equals("Seed Contact", StringComparison.InvariantCultureIgnoreCase));
                if (invalidSeedRecipients.Any()) {
                    invalidSb.AppendLine($"Encountered {invalidSeedRecipients.Count()} invalid seed recipient email address(es). These will not be included for sending.");
                    foreach (ContactTarget? rec in invalidSeedRecipients) {
                        if (invalidSeedRecipients.Last().Equals(rec)) {
                            invalidSb.Append(rec.ToString());
                        } else {
                            invalidSb.AppendLine(rec.ToString());
                        }
                    }
                }

                var invalidSeedFrom = invalidContacts.Where(rec => rec.Name.Equals("Seed Sender", StringComparison.InvariantCultureIgnoreCase));
                if (invalidSeedFrom.Any()) {
                    invalidSb.AppendLine($"Encountered {invalidSeedFrom.Count()} invalid seed sender address(es). These will not be included for sending.");
                    foreach (ContactTarget? rec in invalidSeedFrom) {
                        if (invalidSeedFrom.Last().Equals(rec)) {
                            invalidSb.Append(rec.ToString());
                        } else {
                            invalidSb.AppendLine(rec.ToString());
                        }
                    }
                }

                return invalidSb;
            } catch (Exception ex) {
                ex.HandleException("Business Error");
                invalidSb.Append("An error was encountered while building the invalid recipient/sender address logs. ").AppendLine(ex.Message);
                return invalidSb;
            }
        }

        /// <summary>
        /// Chooses the content id for an offer. An ops execution always keeps current. Otherwise an
        /// empty or null current takes expected. With a stable expected name, any ordinal
        /// difference also takes expected. For example, current "A" and expected "B" give "B" when
        /// hasStableExpectedName is true and "A" when it is false.
        /// </summary>
        public static string DeriveOfferContentId(string current, string expected, bool isOpsExecution, bool hasStableExpectedName) {
            if (isOpsExecution) {
                return current;
            }
            if (string.IsNullOrEmpty(current)) {
                return expected;
            }
            if (hasStableExpectedName && !string.Equals(current, expected, StringComparison.Ordinal)) {
                return expected;
            }
            return current;
        }

        /// <summary>
        /// Both cache keys contain the client id and the channel execution id, so each execution of
        /// each client has its own cache entries.
        /// </summary>
        private string CacheKey => $"LuxSci_MailMerge_{this.ProcessInstance.ConnectionStrings.ClientID}_{this.ChannelExecutionID}";
        private string CacheKeyInflight => $"LuxSci_Inflight_{this.ProcessInstance.ConnectionStrings.ClientID}_{this.ChannelExecutionID}";

        /// <summary>
        /// Reads the next row. If the read fails, it reopens the sampler with a back-off and skips
        /// forward so the caller can carry on from row lastRowCount + 1. rpContactId is used only
        /// to log where the failure happened.
        /// </summary>
        private static List<OfferDataSamplerAttribute>? ReadNextRow(ActionInstanceLuxSci action, ref OfferDataSampler offerSampler, int lastRowCount, int maxRetry, OfferDataSamplerAttribute rpContactId, CancellationToken cancellationToken) {
            List<OfferDataSamplerAttribute>? readBatch = null;
            int rowCount = lastRowCount + 1;
            try {
                readBatch = offerSampler.ReadNextRow();
                return readBatch;
            } catch (Exception audExceptionReport) {
                audExceptionReport.HandleException("Business Error");
                action.LogCurrentActivity($"Last RPContactID {rpContactId.Value}", true);
                action.LogCurrentActivity("Error reading from offer data sampler at row " + rowCount + ". " + audExceptionReport.Message, true);
                // The sequence of delays decides how many reopen attempts are made and how long to
                // wait before each one. A cancellation stops the attempts early.
                IEnumerable<TimeSpan> decJitter = RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), maxRetry, null, false);
                bool retryOk = false;
                int retryCount = 0;
                foreach (TimeSpan interval in decJitter) {
                    try {
                        if (cancellationToken.IsCancellationRequested) {
                            break;
                        }
                        retryCount++;
                        action.LogCurrentActivity($"Attempting to read the offer sampler {retryCount}/{maxRetry}", true);
                        // The reader is closed before the wait and reopened after it, so every
                        // attempt starts from the beginning of the data.
                        offerSampler.CloseReader();
                        Thread.Sleep((int)interval.TotalMilliseconds);
                        // Ordering by RPContactID is switched on before reopening. The row skip
                        // below counts rows from the start, so it depends on the reopened reader's
                        // row order.
                        offerSampler.OrderByRPContactID = true;
                        if (!offerSampler.OpenReader()) {
                            action.LogCurrentActivity("Attempt to read the offer data sampler results into empty contact list", true);
                        } else {
                            retryOk = true;
                            break;
                        }
                    } catch (Exception exRetry) {
                        action.LogCurrentActivity(exRetry.Message);
                    }
                }
                if (retryOk) {
                    action.LogCurrentActivity($"Attempt to read the offer data sampler successful. Resuming at row {rowCount}", true);
                    // Skips rows until the counter passes lastRowCount. For example, with
                    // lastRowCount 3, rows 1 to 3 are read and passed over, and row 4 is returned.
                    // This matches the row number whose read failed.
                    readBatch = offerSampler.ReadNextRow();
                    rowCount = 0;
                    while (readBatch != null) {
                        rowCount++;
                        if (rowCount > lastRowCount) {
                            break;
                        }
                        readBatch = offerSampler.ReadNextRow();
                    }
                    // Reads the contact id of the row being resumed at, only to write it to the
                    // log.
                    OfferDataSamplerAttribute offerDataSamplerAttribute = readBatch!.FirstOrDefault((OfferDataSamplerAttribute rec) => string.Equals(rec.DatabaseColumnName, action.RPContactID.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase));
                    action.LogCurrentActivity($"Resuming at RPContactID {offerDataSamplerAttribute!.Value}", true);
                    return readBatch;
                }
                action.LogCurrentActivity("Attempt to read the offer data sampler has failed", true);
                // When every attempt fails, or a cancellation stops them, the original read
                // exception is rethrown with its stack trace kept.
                throw;
            }
        }

        /// <summary>
        /// Consumes the merge channel until the writer completes it. Valid rows are buffered and
        /// merged whenever the buffer reaches MaxMailMergeBatchSize or a row carries SaveContent.
        /// After the last item it flushes the buffer and saves a completion record. If cancelled,
        /// it returns the partial result and skips the flush and the completion record.
        /// </summary>
        private async Task<MailMergeWriteResult> ProcessContacts(MailMergeParameters parameters, CancellationToken cancellationToken) {
            List<MailMergeWriteArgs> readList = new();

            try {
                MailMergeWriteResult result = new();
                int reportCounter = 0;
                int processedCount = 0;
                bool isCancelled = false;
                int errorCount = 0;
                var batchSize = this.GetCacheBatchSize(parameters.MaxSendBatchSize);
                int totalReadTask = 0;
                // The thread client id is set only if it is empty, so a value already set on this
                // thread is not replaced.
                if (ClientDetails.ThreadClientID == Guid.Empty) {
                    ClientDetails.ThreadClientID = parameters.CurrentClientId;
                }

                // Merges the rows read so far (in parallel, saved in read order) into the send
                // batches and empties the list; rows skipped for a missing body are only counted.
                void WaitForTaskToComplete() {
                    if (readList.Count == 0) {
                        return;
                    }
                    var mergeParameter = new MergeContactParameter {
                        Records = readList.ToArray(),
                        Templates = parameters.Templates?.ToArray(),
                        Options = parameters.MailMergeTemplateParameters ?? parameters
                    };
                    var skipWhenMissingBodyContent = parameters.Channel!.SkipWhenMissingBodyContent;
                    // AsOrdered keeps the merged results in the order the rows were read, even
                    // though the merge runs in parallel. Batches are therefore saved in read
                    // order.
                    var merged = readList
                        .AsParallel()
                        .AsOrdered()
                        .Select(record => MergeContactData(mergeParameter, record, parameters.TableAssetsAttributeNames ?? [], batchSize, skipWhenMissingBodyContent, cancellationToken))
                        .ToList();
                    foreach (var mergedArgs in merged) {
                        if (mergedArgs.IsBodySkipped) {
                            Interlocked.Increment(ref _skippedNoBody);
                            continue;
                        }
                        // Only records whose merge finished are saved. Records that are neither
                        // skipped nor complete are dropped when the list is cleared.
                        if (mergedArgs.IsMailMergeComplete) {
                            this.SaveMergeContactData(mergedArgs, parameters.MaxSendBatchSize);
                        }
                    }
                    readList.Clear();
                }

                parameters.UpdateLog?.Report($"Generating batch record using batch size {batchSize}");

                var reader = _mergeChannel!.Reader;
                // The channel is read without a cancellation token, so an item is never abandoned
                // mid-read. Cancellation is checked only when an item arrives, so a cancelled run
                // waits for the next item or for the channel to complete.
                await foreach (var nextArgs in reader.ReadAllAsync(cancellationToken: CancellationToken.None)) {
                    if (cancellationToken.IsCancellationRequested) {
                        isCancelled = true;
                        break;
                    }

                    bool saveContent = false;
                    try {
                        saveContent = nextArgs.SaveContent;
                        // Reset SaveContent to prevent batch from being saved twice
                        nextArgs.SaveContent = false;
                        // Back-pressure: while the send queue holds more than SendThreshold items,
                        // it waits up to 2 seconds at a time for SendContacts to release space,
                        // then checks again. The wait also ends when cancellation is requested.
                        while (_sendConcurrentQueue!.Count > parameters.Channel.SendThreshold && !cancellationToken.IsCancellationRequested) {
                            await _sendSpaceAvailable!.WaitAsync(TimeSpan.FromSeconds(2));
                        }
                        // Invalid rows are not buffered, but their SaveContent flag can still
                        // cause the rows already buffered to be merged.
                        if (nextArgs.IsRowValid) {
                            readList.Add(nextArgs);
                            processedCount++;
                            totalReadTask = nextArgs.ReadTaskCount;
                            reportCounter++;
                        }

                        bool canSave = readList.Count > 0 && saveContent;
                        // The SaveContent flag was read before being reset, so a flagged row
                        // triggers exactly one merge. That merge happens only when at least one
                        // row is waiting.
                        if (readList.Count >= parameters.Channel.MaxMailMergeBatchSize || canSave) {
                            WaitForTaskToComplete();
                            parameters.UpdateLog?.Report(string.Format("Waiting merge contact data to complete. {0}/{1}", _processTaskCount, totalReadTask));
                        }
                    } catch (Exception ex) {
                        // An error in one item is recorded in the result, and the loop moves on to
                        // the next item instead of stopping the whole merge.
                        result.TotalErrors++;
                        result.LastErrorMessage = ex.Message;
                    }
                }

                if (errorCount > 0) {
                    parameters.UpdateLog?.Report(string.Format("Errors encountered while processing merge contact data. {0}", errorCount));
                }
                if (isCancelled) {
                    parameters.UpdateLog?.Report("Merge contact data cancelled");
                    return result;
                }

                // Merges whatever rows are still buffered before the completion record is saved,
                // so no valid row is left behind.
                WaitForTaskToComplete();

                // Save any remaining batch data
                var dummyRecord = new MailMergeWriteArgs {
                    IsRowValid = false,
                    SaveContent = true,
                    IsCompleted = true
                };
                // The completion record has no row but carries SaveContent and IsCompleted. Saving
                // it marks the end of the batches for the sending side.
                this.SaveMergeContactData(dummyRecord, parameters.MaxSendBatchSize);

                parameters.UpdateLog?.Report(string.Format("Merge contact data completed: {0} Error: {1}", _processTaskCount, _processTaskCountError));

                // A run that produced no merged output is treated as an error and does not return
                // a result.
                if (_processTaskCount == 0) {
                    throw LuxSciPelneRexException.WithMessage("No mail merge generated");
                }

                result.ProcessedCount = processedCount;

                return result;
            } catch (Exception ex) {
                ex.HandleException("Business Error");
                throw;
            } finally {
                // Clears the buffer on every exit path, including exceptions.
                readList?.Clear();
            }
        }

        /// <summary>
        /// Takes send items off the queue and starts ExecuteSend for each one as a task. It waits
        /// for a group of tasks once maxDegreeOfParallelism are running, or when the completion
        /// item arrives. It stops on the completion item, on cancellation, or after 24 hours.
        /// Errors are reported through result.Exception and are not thrown.
        /// </summary>
        private async Task<SendMailMergeResult> SendContacts(MailMergeParameters parameters, CancellationToken cancellationToken) {
            SendMailMergeResult result = new();
            Stopwatch? stopWatch = null;
            try {
                var timeout = DateTime.Now.AddHours(24);
                var isCompleted = false;
                var isCancelled = false;
                // Every batch sent in this run uses the same email id, made from the channel
                // execution id, the offer template instance id and the channel id without hyphens.
                var emailId = $"{this.ChannelExecutionID}_{this.OfferTemplateInstanceID}_{parameters.Channel.ID:N}";

                List<Task> sendTaskList = new();

                if (ClientDetails.ThreadClientID == Guid.Empty) {
                    ClientDetails.ThreadClientID = parameters.CurrentClientId;
                }
                // Both settings are raised to at least 1, so a missing or zero setting still
                // allows one request and one task.
                int requestCount = Math.Max(1, AppSettingsConfig.Plugins.LuxSci.MaxConcurrentApiRequestsPerAccount);
                int maxDegreeOfParallelism = Math.Max(1, AppSettingsConfig.Plugins.LuxSci.MaxDegreeOfParallelism);
                parameters.UpdateLog?.Report($"Max concurrent API requests per account:{requestCount}, max degree of parallelism:{maxDegreeOfParallelism}");
                // Reset per-execution retry counters so the completion log line reflects only this send.
                Interlocked.Exchange(ref _sendRetryLogEntries, 0);
                Interlocked.Exchange(ref _sendRetryAttempts, 0);
                Interlocked.Exchange(ref _sendRetriedCalls, 0);
                Volatile.Write(ref _lastSendRetryReason, null);
                ReportSendRetryPolicy(parameters);
                stopWatch = new Stopwatch();
                stopWatch.Start();
                parameters.UpdateLog?.Report("Pelnerex processing complete, handed over to [" + parameters.Channel.ChannelLabel + "]");

                int lastBatchNumber = 0;
                // Only runs that are neither tests nor operational activity use the cached last
                // batch number and in-flight tracking.
                var isTestAndOpsDisabled = parameters.IsTest == false && parameters.IsOperationalActivity == false;
                if (isTestAndOpsDisabled) {
                    // If no last batch number is cached, lastBatchNumber stays 0, so every batch
                    // number above 0 is sent.
                    if (this.GetCacheLastBatchNumber(out lastBatchNumber)) {
                        parameters.UpdateLog?.Report($"Last batch number: {lastBatchNumber}");
                    }
                    // The in-flight set is restored from the cache only when the in-memory set is
                    // empty and a cached value exists. In every other case the cached list is
                    // overwritten with an empty JSON array.
                    if (_inflightBatchNumbers.Count == 0 && AppSettingsConfig.InternalCacheService.TryGetValue(CacheKeyInflight, out string? inflightBatchNumbers, true)) {
                        // Populate the inflight batch numbers if it is empty
                        var queryCacheBatchNumbers = JsonConvert.DeserializeObject<List<int>>(inflightBatchNumbers!);
                        foreach (var batchNumber in queryCacheBatchNumbers!) {
                            _inflightBatchNumbers.TryAdd(batchNumber, batchNumber);
                        }
                        parameters.UpdateLog?.Report("Recovered batch number that are in flight [" + string.Join(',', queryCacheBatchNumbers!) + "]");
                    } else {
                        // Reset cache list
                        AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, "[]", new CacheSetArguments {
                            Ttl = TimeSpan.FromDays(365),
                        });
                    }
                }
                int success = 0;
                int error = 0;
                while (!isCompleted && DateTime.Now < timeout) {
                    if (cancellationToken.IsCancellationRequested) {
                        if (isTestAndOpsDisabled) {
                            parameters.UpdateLog?.Report("Attempt to cancel sending email operation. In flight batch numbers: [" + string.Join(',', _inflightBatchNumbers.Keys) + "]");
                        }
                        isCancelled = true;
                        break;
                    }

                    // The semaphore wait times out after one second, so cancellation and the
                    // timeout are checked at least once a second. If the semaphore is acquired but
                    // the queue turns out to be empty, the loop simply runs again.
                    if (await _sendItemAvailable!.WaitAsync(1000) && _sendConcurrentQueue!.TryDequeue(out var nextArgs)) {
                        // Space is released only when the space semaphore has no count, which
                        // wakes the merging loop if it is waiting for room in the queue.
                        if (_sendSpaceAvailable!.CurrentCount == 0) {
                            _sendSpaceAvailable.Release();
                        }
                        try {
                            if (nextArgs.IsCompleted) {
                                isCompleted = true;
                            } else {
                                // A batch that is still in flight from an earlier attempt is
                                // removed from the in-flight set before it is sent again.
                                var isInFlightRetry = _inflightBatchNumbers.ContainsKey(nextArgs.BatchNumber);
                                if (isInFlightRetry) {
                                    RemoveInflight(nextArgs.BatchNumber);
                                }
                                // An in-flight batch is resent even if its number is not above the last batch number
                                if (!isInFlightRetry && nextArgs.BatchNumber <= lastBatchNumber) {
                                    // Example: with lastBatchNumber 7 and batch 7 in flight, batch
                                    // 5 is skipped, batch 7 is resent, and batch 8 is sent.
                                    parameters.UpdateLog?.Report($"Batch number [{nextArgs.BatchNumber}]:[{nextArgs.ContactData?.GetRPContactIDsRangeLog()}] skipped");
                                    continue;
                                }
                                result.BatchCount++;
                                // The batch is marked in flight and recorded as the last batch
                                // number before its send starts. A restart then resends it if it
                                // never finished.
                                if (isTestAndOpsDisabled) {
                                    AddInflightNumber(nextArgs.BatchNumber);
                                    SetLastBatchNumber(nextArgs.BatchNumber, parameters.Channel.MaxSendBatchSize, this.TemplateId);
                                    parameters.UpdateLog?.Report($"Sending batch number [{nextArgs.BatchNumber}]:[{nextArgs.ContactData?.GetRPContactIDsRangeLog()}]");
                                }

                                // The cast to Task<SendRequest> when harvesting requires
                                // ExecuteSend to return a SendRequest. A task cancelled before it
                                // starts is not harvested.
                                var task = Task.Run(() => ExecuteSend(parameters.Channel, TemplateId, emailId, true, new SendArgument[] { nextArgs }, parameters.EmailOfferEmailTemplate, isTestAndOpsDisabled, requestCount, cancellationToken), cancellationToken);
                                sendTaskList.Add(task);
                            }


                            // Tasks are awaited in groups, which caps the number running at once.
                            // The completion item also drains any tasks still pending.
                            if (sendTaskList.Count >= maxDegreeOfParallelism || isCompleted) {
                                try {
                                    await Task.WhenAll(sendTaskList);
                                } finally {
                                    // Results are collected in finally, so successful tasks still
                                    // count even if another task in the group failed. That failure
                                    // then reaches the catch below.
                                    foreach (var task in sendTaskList.Where(t => t.IsCompletedSuccessfully)) {
                                        var sendResult = await (Task<SendRequest>)task;
                                        result.ContactSent += sendResult.RecipientCounter;
                                        success += sendResult.SuccessCount;
                                        error += sendResult.ErrorCount;

                                        if (sendResult.Logs.Count != 0) {
                                            // keeping track of the first encountered error log messages
                                            if (result.SendTaskErrorLogMessages.Count < 5) {
                                                foreach (var entry in sendResult.Logs) {
                                                    result.SendTaskErrorLogMessages.Add(entry);
                                                }
                                            }
                                            parameters.UpdateLog?.Report(string.Join(Environment.NewLine, sendResult.Logs));
                                        }
                                    }
                                    sendTaskList.Clear();
                                }
                            }
                        } catch (Exception ex) {
                            result.TotalErrors++;
                            result.LastErrorMessage = ex.Message;
                            // A cache-unavailable failure is not skipped like other errors. It is
                            // rethrown to the outer catch, which ends the send and returns the
                            // exception in the result.
                            if (ex.InnerException is CacheNotAvailableException) {
                                ex.HandleException("Business Error");
                                throw;
                            }
                        }

                        // After the completion item, anything left in the queue is thrown away and
                        // the loop ends.
                        if (isCompleted) {
                            _sendConcurrentQueue!.Clear();
                            break;
                        }
                    }
                }

                if (result.TotalErrors > 0) {
                    parameters.UpdateLog?.Report(string.Format("Errors were encountered while sending emails: {0}. {1}", result.TotalErrors, result.LastErrorMessage));
                }
                // A cancel requested with a message is thrown here. The outer catch turns it into
                // result.Exception.
                if (_isCancelSend) {
                    throw LuxSciPelneRexException.WithMessage(this._cancelSendMessage!);
                }
                if (isCancelled) {
                    var cancelMsg = $"Email sending has been cancelled. {result.ContactSent} recipient(s) across {result.BatchCount} batche(s)";
                    if (isTestAndOpsDisabled) {
                        cancelMsg += ". In flight batch numbers: [" + string.Join(',', _inflightBatchNumbers.Keys.ToList()) + "]";
                    }
                    parameters.UpdateLog?.Report(cancelMsg);
                } else {
                    var sb = new StringBuilder($"Email sending completed. {result.ContactSent} recipient(s) across {result.BatchCount} batche(s).");
                    sb.Append($"Total batches sent:- #Success={success}");
                    if (error > 0) {
                        sb.Append($", #Failed={error}");
                        if (!string.IsNullOrWhiteSpace(result.LastErrorMessage)) {
                            sb.AppendLine();
                            sb.Append($", Last Error Message='{result.LastErrorMessage}'");
                        }
                    }
                    // The retry summary uses the counters reset at the start of this method, so it
                    // covers only this send.
                    var retrySummary = RetryableHttpClient.FormatRetrySummary("LuxSci", Volatile.Read(ref _sendRetriedCalls), Volatile.Read(ref _sendRetryAttempts), Convert.ToInt32(parameters.Channel.ApiCallMaxRetry), Volatile.Read(ref _lastSendRetryReason));
                    if (!string.IsNullOrEmpty(retrySummary)) {
                        sb.AppendLine();
                        sb.Append("Retries:- ").Append(retrySummary);
                    }
                    parameters.UpdateLog?.Report(sb.ToString());
                }
                return result;
            } catch (Exception ex) {
                ex.HandleException("Business Error");
                result.Exception = ex;
                return result;
            } finally {
                if (stopWatch != null) {
                    stopWatch.Stop();
                    var ts = stopWatch.Elapsed;
                    // The elapsed time is formatted as days:hh:mm:ss. For example, 1 day, 2 hours,
                    // 3 minutes and 4 seconds gives "1:02:03:04".
                    var elapsedTime = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                    parameters.UpdateLog?.Report($"[{parameters.Channel.ChannelLabel}] processing complete (sending emails): duration {elapsedTime}");
                }
            }
        }

        /// <summary>
        /// Removes a batch from the in-flight set and writes the remaining numbers to the cache as
        /// a JSON array with a 365-day lifetime.
        /// </summary>
        private void RemoveInflight(int batchNumber) {
            try {
                // Removing the batch and writing the snapshot happen under one lock. Without it,
                // two removals running at once could leave an older list in the cache.
                lock (_inFlightLock) {
                    _inflightBatchNumbers.TryRemove(batchNumber, out var _);
                    var queryCacheBatchNumbers = JsonConvert.SerializeObject(_inflightBatchNumbers.Keys.ToList());
                    AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, queryCacheBatchNumbers, true, TimeSpan.FromDays(365));
                }
            } catch (Exception ex) {
                // Failures are logged and rethrown, so the caller's batch is counted as an error.
                ex.HandleException("Business Error");
                throw;
            }
        }
    }
}
