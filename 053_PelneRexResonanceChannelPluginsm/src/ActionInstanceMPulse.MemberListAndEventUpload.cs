namespace PelneRex.Resonance.ChannelPlugins.mPulse;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Cache;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;

public partial class ActionInstanceMPulse : ActionInstanceChannelExecutionTemplatingBase
{
    /// <summary>
    /// Polls the member-list upload tasks until the collection is empty, removing each finished
    /// task and folding its result into a MemberListBatchUploadStats that is pushed to the cache
    /// after every finished task. A result carrying a JobId is recorded for later polling by
    /// MonitorMemberListUploadJobs instead of being counted. The caller's collection is emptied as
    /// tasks finish, and the loop sleeps 2 seconds on every pass, whether or not a task finished.
    /// </summary>
    private MemberListBatchUploadStats MonitorMemberListUploadTasks(ChannelmPulse channel,
       ICollection<Task<MemberListBatchUploadResult>> memberListUploadTasks,
       CancellationToken taskCancellationToken)
    {
        List<string> memberUploadErrors = new List<string>();
        // The stats are tied to MemberListBatchUploadStatsCacheKey, so each UpdateCache call below
        // publishes progress under that key while tasks are still running.
        var uploadStats = new MemberListBatchUploadStats(this.MemberListBatchUploadStatsCacheKey);
        int taskFailedCount = 0;
        while (memberListUploadTasks.Any())
        {
            // Only the head of the collection is inspected; if it is still running the pass just
            // sleeps, so a finished task behind an unfinished one waits until those ahead of it
            // complete.
            Task<MemberListBatchUploadResult> t = memberListUploadTasks.First();
            if (t.IsCompleted)
            {
                // Removed before the result is read, so a faulted task is not picked up again on
                // the next pass.
                memberListUploadTasks.Remove(t);
                int batch = 0;
                try
                {
                    // Counted before the result is read, so faulted tasks also add to
                    // TotalBatchProcessed.
                    uploadStats.TotalBatchProcessed++;
                    // GetAwaiter().GetResult() rethrows the task's own exception rather than an
                    // AggregateException, which lets the typed catch below match
                    // UploadBatchPelneRexException.
                    MemberListBatchUploadResult taskResult = t.ConfigureAwait(false).GetAwaiter().GetResult();
                    // batch is only set once the result has been read, so in the catch blocks it
                    // is still 0 when GetResult threw and the unnumbered error text is used.
                    batch = taskResult.Batch;

                    // table has been populated with job id
                    if (!string.IsNullOrEmpty(taskResult.JobId))
                    {
                        // add it to mpulse member upload import status table
                        MPulseHelper.AddToMemberUploadTable(
                            ProcessInstance.DatabaseObjects,
                            batch,
                            taskResult.JobId,
                            this.ChannelExecutionID);

                        // The optional log message gets a leading comma only when one was
                        // returned, so "abc" becomes ", abc" and an empty message adds nothing.
                        string logAdditionalMessage = string.IsNullOrEmpty(taskResult.LogMessage) ? string.Empty : ", " + taskResult.LogMessage;

                        this.LogCurrentActivity($"Member List Upload, batch #{taskResult.Batch}:- Job Id={taskResult.JobId}{logAdditionalMessage}");
                    }
                    else
                    {
                        // Counts are summed only for batches without a job id; a batch that
                        // returned a job id contributes no counts here.
                        uploadStats.TotalSuccess += taskResult.Success;
                        uploadStats.TotalFailure += taskResult.Failure;
                        uploadStats.TotalFailureIgnored += taskResult.FailureIgnored;
                        uploadStats.TotalInvalid += taskResult.InvalidRowCount;

                        // The ignored-failure figure is logged only when the channel ignores HTTP
                        // 400 failures; it is summed into the stats either way.
                        if (channel.IgnoreHttp400)
                        {
                            this.LogCurrentActivity($"Member List Upload, batch #{taskResult.Batch}:- Success={taskResult.Success}, Failure={taskResult.Failure}, Failure(Ignored)={taskResult.FailureIgnored}");
                        }
                        else
                        {
                            this.LogCurrentActivity($"Member List Upload, batch #{taskResult.Batch}:- Success={taskResult.Success}, Failure={taskResult.Failure}");
                        }
                    }
                }
                catch (UploadBatchPelneRexException ub)
                {
                    // The failed count is copied into the stats after the catch blocks, together
                    // with the error list.
                    taskFailedCount++;
                    // Messages are added while five or fewer are stored, so with five stored a
                    // sixth is still added and the list holds at most six.
                    if (memberUploadErrors.Count <= 5)
                    {
                        string uploadOutput = batch > 0
                            ? $"Member List Upload, batch #{ub.Batch}:- Error, {ub.FormattedErrorMessage}"
                            : "Member List Upload:- Error, " + ub.FormattedErrorMessage;
                        memberUploadErrors.Add(uploadOutput);
                    }

                    // pelnerex cache abstract exception issue - HttpClient Failure
                    // unwrap the cache not available exception then throw to halt process
                    if (ub.InnerException is CacheNotAvailableException cnae)
                    {
                        // Rethrowing the inner exception skips the stats update below and leaves
                        // the method with the remaining tasks still in the collection.
                        throw cnae;
                    }
                }
                catch (Exception exp)
                {
                    // Any other failure is counted the same way but never stops monitoring.
                    taskFailedCount++;
                    if (memberUploadErrors.Count <= 5)
                    {
                        string uploadOutput = batch > 0
                              ? $"Member List Upload, batch #{batch}:- Error, {exp.Message}"
                              : "Member List Upload:- Error, " + exp.Message;
                        memberUploadErrors.Add(uploadOutput);
                    }
                }

                // Assigned from the local counter after every finished task, so the cached value
                // is always the running total.
                uploadStats.TotalBatchFailed = taskFailedCount;
                uploadStats.Errors = memberUploadErrors.ToArray();
                // Publishing after each finished task makes partial progress visible under the
                // cache key before the loop ends.
                uploadStats.UpdateCache();
            }

            // if continue and cancelled then exit loop
            if (!this.PerformProgressCheck() && taskCancellationToken.IsCancellationRequested)
            {
                // The loop is left only when the progress check says stop and the token is also
                // cancelled; either one alone keeps polling, and unfinished tasks stay in the
                // caller's collection.
                break;
            }

            // wait for a while until the next check
            Thread.Sleep(2000); // 2 sec
        }

        // Holds whatever was tallied, including partial totals when the loop was broken by
        // cancellation.
        return uploadStats;
    }

    /// <summary>
    /// Polls the recorded job ids until the number of completed jobs reaches
    /// TotalMemberListBatchCount, the channel's import timeout passes or the progress check fails,
    /// then logs an import report. It returns at once when asynchronous list upload is off, and
    /// throws when no job ids exist or when the timeout passes with nothing completed. In SQL mode
    /// one connection is opened and passed to every helper call, then closed in the finally block;
    /// in document mode null is passed instead.
    /// </summary>
    private void MonitorMemberListUploadJobs()
    {
        IDbConnection dbConn = null;
        try
        {
            // Both casts throw InvalidCastException when this action is not a channel execution on
            // an mPulse channel; the outer catch logs and rethrows it.
            var channel = (ChannelmPulse)((ActionChannelExecution)this.ProcessAction).Channel;

            if (!channel.AsynchronousListUploadEnabled)
            {
                return;
            }

            if (!ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
            {
                // getConnection, to avoid repeatably opening connection within the loop
                dbConn = this.ProcessInstance.DatabaseObjects.DatabaseAccess.GetConnection();
            }

            var databaseObj = this.ProcessInstance.DatabaseObjects;
            // Job ids are read once; the list is then shrunk in place as jobs complete and is the
            // source for every queue refill.
            var jobIds = MPulseHelper.GetMemberListUploadNewJobIds(databaseObj, this.ChannelExecutionID, dbConn);

            MPulseHelper.EnsureMemberImportStatusTableCreated(databaseObj, dbConn);

            long jobCompletedCount = 0;
            bool checkJobStatus = true;

            // timeout after the configured minutes of monitoring batch jobs
            var listImportTimeout = channel.ListImportTimeout;
            // Timeouts under 60 minutes are replaced by 1440 minutes, not raised to 60: a setting
            // of 30 gives a 24-hour window, while 90 is kept as 90.
            if (listImportTimeout < 60)
            {
                // ListImportTimeout should not be less than 1 hour - default 24 hours
                listImportTimeout = 1440;
            }

            DateTime endTime = DateTime.Now.AddMinutes(listImportTimeout);

            bool timeOut = false;

            if (!jobIds.Any())
            {
                // Failing here means a run with asynchronous upload on but no recorded jobs stops
                // at once instead of waiting out the timeout.
                throw new mPulsePelneRexException($"There are no available member list import status jobs to monitor for Execution ID: {this.ChannelExecutionID}.");
            }

            var totalJobIds = jobIds.Count;
            var totalJobCompleted = 0;
            // Jobs are polled one per pass from this queue; when it runs dry it is rebuilt from
            // the jobs not yet completed, so unfinished ids are revisited in rounds.
            var monitorJobIds = new Queue<string>(jobIds);
            var ccServer = this.ProcessInstance.ConnectionStrings.OperationDatabase;

            // The target is only raised here, never lowered, so it becomes the larger of the
            // existing batch count and the job id count; 3 batches with 5 job ids makes the target
            // 5.
            if (totalJobIds > TotalMemberListBatchCount)
            {
                this.TotalMemberListBatchCount = totalJobIds;
            }

            while (checkJobStatus && DateTime.Now < endTime)
            {
                // get job from queue
                string currentJobId = string.Empty;
                // With the queue empty currentJobId stays empty and no status query runs, so
                // jobCompletedCount keeps its value from the previous pass.
                if (monitorJobIds.Count > 0)
                {
                    currentJobId = monitorJobIds.Dequeue();
                }

                if (!string.IsNullOrWhiteSpace(currentJobId))
                {
                    jobCompletedCount = MPulseHelper.GetMemberListUploadTotalCompletedJobs(
                        databaseObj,
                        currentJobId,
                        this.ChannelExecutionID,
                        ccServer,
                        dbConn);
                }

                string completedJobIdMsg = string.Empty;
                // A positive count marks the job done and removes it from jobIds so later refills
                // skip it. This test also sees the value carried over from the refill below, so
                // once every id is removed each further pass still increments totalJobCompleted,
                // with Remove of the empty id doing nothing, until the target is reached.
                if (jobCompletedCount > 0)
                {
                    completedJobIdMsg = $" [{currentJobId}] [{jobCompletedCount}]";
                    totalJobCompleted++;
                    jobIds.Remove(currentJobId); // remove complete jobs
                }

                // Refilled in the same pass that took the last id, so the next pass starts a new
                // round over the remaining jobs.
                if (monitorJobIds.Count == 0)
                {
                    // enqueue remaining jobs
                    monitorJobIds = new Queue<string>(jobIds);

                    // With 4 job ids and 3 completed, jobIds holds 1 and jobCompletedCount becomes
                    // 3; with none completed both sides are 4 and the else branch sets 4. The next
                    // status query overwrites either value unless no ids remain.
                    if (totalJobIds > jobIds.Count)
                    {
                        // more completed jobs than total batch (more $mpulse table rows than config value)
                        // performed on older job logic
                        jobCompletedCount = totalJobIds - jobIds.Count;
                    }
                    else
                    {
                        // less completed jobs than total batch (less $mpulse table rows than config or records has not been finalised)
                        // use coded jobs, batch count as total
                        jobCompletedCount = jobIds.Count;
                    }
                }

                // A failed progress check ends the loop at once, without the sleep or setting the
                // timeout flag.
                if (this.PerformProgressCheck())
                {
                    // wait for a while until the next check
                    Thread.Sleep(5000); // 5 sec

                    string retryMessage = string.Empty;
                    // Completion is judged by completed passes counted against
                    // TotalMemberListBatchCount, not by jobIds becoming empty.
                    checkJobStatus = this.TotalMemberListBatchCount > totalJobCompleted;
                    if (checkJobStatus)
                    {
                        retryMessage = " Will retry in 5 seconds...";
                    }

                    this.LogCurrentActivity($"Member list import status{completedJobIdMsg}: {totalJobCompleted} out of {this.TotalMemberListBatchCount} batch(es) uploaded.{retryMessage}");

                    // timeOut is set only here, after a sleep, so a loop that ends on the while
                    // condition's own deadline check leaves it false.
                    if (DateTime.Now > endTime)
                    {
                        timeOut = true;
                    }
                }
                else
                {
                    this.LogCurrentActivity("Monitoring of the member list upload has been cancelled");
                    checkJobStatus = false;
                }
            }

            // whether timeout or jobIds are not created
            if (timeOut && totalJobCompleted <= 0)
            {
                // Reached only when the deadline passed with no job completed; a timeout with some
                // jobs completed falls through to the report below.
                throw new mPulsePelneRexException($"Member list import status: {totalJobCompleted} out of {this.TotalMemberListBatchCount} batch(es) uploaded. Monitoring jobs has timeout");
            }

            // Skipped after a cancellation, so the report is logged only while the process may
            // continue, including after a timeout with partial completion.
            if (this.PerformProgressCheck())
            {
                // all monitored jobs have completed
                this.LogCurrentActivity($"Member list import status: {totalJobCompleted} out of {this.TotalMemberListBatchCount} batch(es) uploaded. Import completed");

                // The report totals come from the helper, queried with the shared connection and
                // the operation database, not from the counts gathered in the loop above.
                var importReport = MPulseHelper.GetMemberListImportReport(
                    databaseObj,
                    this.ChannelExecutionID,
                    dbConn,
                    this.ProcessInstance.ConnectionStrings.OperationDatabase);

                StringBuilder reportOutput = new StringBuilder(128);
                string indention = MPulseHelper.RepeatText(" ", 3);
                reportOutput.AppendLine("Member list asynchronous import results:");
                reportOutput.AppendFormat("{1}Total Member list uploaded Successful: {0}",
                    importReport.TotalSuccess,
                    indention);
                reportOutput.AppendLine();
                reportOutput.AppendFormat("{1}Total Member list uploaded with Failures: {0}",
                    importReport.TotalFailure,
                    indention);
                reportOutput.AppendLine();
                // The ignored-failure line appears only when the channel ignores HTTP 400
                // failures, matching the per-batch logging.
                if (channel.IgnoreHttp400)
                {
                    reportOutput.AppendFormat("{1}Total Member list uploaded with Failures (ignored): {0}",
                        importReport.TotalFailureIgnored,
                        indention);
                    reportOutput.AppendLine();
                }
                reportOutput.AppendFormat("{1}Total Member list uploaded with Invalid Phone Numbers: {0}",
                    importReport.TotalInvalid,
                    indention);
                reportOutput.AppendLine();

                this.LogCurrentActivity(reportOutput.ToString());
            }
        }
        catch (Exception ex)
        {
            // Logged under the business error category, then rethrown with the original stack
            // trace so callers still see the failure.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            try
            {
                // Close and Dispose share one try, so an exception from Close skips Dispose;
                // either error is swallowed so cleanup never replaces an exception already in
                // flight.
                if (dbConn is not null)
                {
                    dbConn.Close();
                }

                if (dbConn is not null)
                {
                    dbConn.Dispose();
                }
            }
            catch (Exception)
            {
                // ignored, if any database connection issues occur
            }
        }
    }

    // queue event upload
    private EventUploadQueueResult QueueEventUpload(BatchUploadContactArgs args,
        CancellationToken cancellationToken)
    {
        // This method does not check the overall process cancellation
        // to avoid processing left over batches
        // leave it to the remote server to finish off the processing
        // cancellation is only checked on the queued writing processing.
        // this method will return batch counts

        try
        {
            // Drains the shared _batchEventUploadQueue: each pending batch is handed to
            // MPulseHelper.QueueEventUpload on its own task, and the first dequeued item that is
            // completed or carries an Error acts as the end marker, after which the remaining
            // tasks are awaited and the loop stops. The returned counts are those gathered by
            // MonitorEventUploadQueueTasks through its ref arguments.
            var action = (ActionChannelExecution)ProcessAction;
            var webChannel = (ChannelmPulse)action.Channel;
            // A fixed 24-hour deadline from now; if no end marker arrives by then the loop ends
            // and the counts so far are returned.
            var scheduledTime = DateTime.Now.AddHours(24);
            var queueDone = false;
            string batchPstTime = string.Empty;
            var eventUploadQueueTasks = new List<Task<EventUploadQueueResults>>();
            // batch and errorBatch are running totals updated by reference in
            // MonitorEventUploadQueueTasks, so every monitoring call below adds to the same
            // counters.
            var batch = 0L;
            var errorBatch = 0L;
            var rorMessages = new List<string>();

            // One args object is reused for every monitoring call; its task list is set to the
            // same list instance before each call.
            var queueMonitoringArgs = new MonitorEventUploadQueueArgs
            {
                EventUploadQueuePath = args.EventUploadQueuePath,
                EventUploadQueueStatsCacheKey = EventUploadQueueStatsCacheKey,
            };

            // Without a delivery schedule batchPstTime stays empty and that empty schedule is
            // passed with every queued batch.
            if (action.DeliverySchedule != null)
            {
                // Gets the deliverySchedule in PST as this is UTC by default
                batchPstTime = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(
                            action.DeliverySchedule.GetNextUTCFireTime(),
                            TimeZonePst)
                            .ToString(DateTimeFormat);
            }

            // The 100 ms sleep at the bottom runs only when nothing was dequeued; each branch that
            // handles an item continues straight to the next pass.
            while (!queueDone && DateTime.Now < scheduledTime)
            {
                // Only this token is checked; breaking leaves already started tasks unmonitored
                // and returns the totals gathered so far.
                if (cancellationToken.IsCancellationRequested)
                {
                    this.LogCurrentActivity("Queue Event Upload has been cancelled", logToOperationDB: true);
                    break;
                }

                // TryDequeue returns false when the queue is empty, which sends the pass to the
                // short sleep.
                if (_batchEventUploadQueue.TryDequeue(out EventUploadBatchQueueArgs nextArgs))
                {
                    try
                    {
                        // A batch still to be sent is neither completed nor failed; any other item
                        // is treated as the end of input.
                        if (!nextArgs.IsCompleted && nextArgs.Error == null)
                        {
                            // only send if the tasks are less than the max threshold
                            while (eventUploadQueueTasks.Count >= webChannel.MaxThreshold)
                            {
                                queueMonitoringArgs.UploadEventQueueTasks = eventUploadQueueTasks;
                                this.MonitorEventUploadQueueTasks(
                                        queueMonitoringArgs,
                                        cancellationToken,
                                        ref batch,
                                        ref errorBatch,
                                        out string[] thresholdErrorMessages);

                                // The whole returned array is added while five or fewer messages
                                // are stored, so the list can grow past five; the array is null
                                // when the call ended before any task finished.
                                if (thresholdErrorMessages != null && thresholdErrorMessages.Any())
                                {
                                    // limit to 5
                                    if (rorMessages.Count <= 5)
                                    {
                                        rorMessages.AddRange(thresholdErrorMessages);
                                    }
                                }
                            }

                            // A null contact list compares as false here, so only an explicitly
                            // empty list is skipped; the log line below then reports 0 records for
                            // a null list.
                            if (nextArgs.CachedContactsMobile?.Count <= 0)
                            {
                                continue;
                            }

                            this.LogCurrentActivity_FlushOnLargeOutput(
                                $"Attempt to send event upload batch #{nextArgs.Batch} to a queue '{args.EventUploadQueuePath}' that contains records={nextArgs.CachedContactsMobile?.Count ?? 0}",
                                flushThreshold: 1000);

                            // send it to client
                            string schedule = batchPstTime;
                            // schedule copies batchPstTime for the lambda, and nextArgs is a local
                            // of this pass, so each task closes over its own batch.
                            var queueTask = Task.Factory.StartNew(() =>
                            {
                                return MPulseHelper.QueueEventUpload(args.Channel, nextArgs, schedule);
                            }, cancellationToken);

                            // A token cancelled after StartNew leaves the started task out of the
                            // list, so its outcome is never counted.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                // cancelled
                                continue;
                            }

                            // Added without waiting; results are collected only when the threshold
                            // is hit or the end marker arrives.
                            eventUploadQueueTasks.Add(queueTask);

                            // exit to start a new send
                            continue;
                        }

                        // here it must be done
                        queueDone = true;

                        // finish off the tasks in queue
                        while (eventUploadQueueTasks.Count > 0)
                        {
                            // Drains all remaining tasks after the end marker; this runs once,
                            // because queueDone ends the outer loop after the continue below.
                            queueMonitoringArgs.UploadEventQueueTasks = eventUploadQueueTasks;
                            this.MonitorEventUploadQueueTasks(
                                    queueMonitoringArgs,
                                    cancellationToken,
                                    ref batch,
                                    ref errorBatch,
                                    out string[] queueErrorMessages);

                            if (queueErrorMessages != null && queueErrorMessages.Any())
                            {
                                // limit to 5
                                if (rorMessages.Count <= 5)
                                {
                                    rorMessages.AddRange(queueErrorMessages);
                                }
                            }
                        }

                        // continue skips the sleep; the while condition then sees queueDone and
                        // exits.
                        continue;
                    }
                    catch (Exception)
                    {
                        // this has to be done
                        queueDone = true;
                        // The outer catch logs the exception and rethrows it to the caller.
                        throw;
                    }
                }

                // wait for a while until the next check
                Thread.Sleep(100); // 0.100 sec
            }

            // TotalBatchQueued counts every task whose result was read or that faulted, since the
            // monitor increments it before reading the result.
            var uploadStats = new EventUploadQueueResult
            {
                TotalBatchQueued = batch,
                TotalBatchFailed = errorBatch,
                Errors = rorMessages.ToArray(),
            };

            return uploadStats;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Polls the given task list until it is empty, removing each finished task, logging its
    /// success, updating the caller's two counters by reference and pushing the running totals to
    /// the cache under EventUploadQueueStatsCacheKey. One task is visited per pass with a 2-second
    /// sleep between passes. errors stays null unless a task finishes during this call.
    /// </summary>
    private void MonitorEventUploadQueueTasks(MonitorEventUploadQueueArgs args,
        CancellationToken taskCancellationToken,
        ref long totalBatchProcessed,
        ref long totalBatchFailed,
        out string[] errors)
    {
        errors = null;
        var queueMonitorErrors = new List<string>();
        var eventUploadQueuePath = args.EventUploadQueuePath;
        var eventUploadQueueTasks = args.UploadEventQueueTasks;

        int skipCntr = 0;
        while (eventUploadQueueTasks.Any())
        {
            // skipCntr walks the list by index, one task per pass; stepping past the end yields
            // null, which resets it to 0 and costs one pass with its sleep.
            Task<EventUploadQueueResults> task = eventUploadQueueTasks.Skip(skipCntr++).Take(1).FirstOrDefault();
            if (task == null)
            {
                skipCntr = 0;
            }

            if (task != null && task.IsCompleted)
            {
                eventUploadQueueTasks.Remove(task);
                // After a removal the scan jumps to the last task: with [A, B, C] and A finished
                // the list becomes [B, C] and skipCntr is 1, so C is checked next, then the end is
                // passed and B follows.
                skipCntr = eventUploadQueueTasks.Count - 1;
                EventUploadQueueResults result = null;
                try
                {
                    // Counted before the result is read, so a faulted task adds to both the
                    // processed and the failed totals.
                    totalBatchProcessed++;
                    // result stays null when GetResult throws, so the batch number in the error
                    // messages below prints empty.
                    result = task.ConfigureAwait(false).GetAwaiter().GetResult();

                    // Success lines are left out for test fulfillment instances and for null
                    // results.
                    if (!this.IsTestFulfillmentInstance && result != null)
                    {
                        string logAdditionalMessage = string.IsNullOrEmpty(result.LogMessage) ? string.Empty : ", " + result.LogMessage;

                        this.LogCurrentActivity($"Queue Event Upload ({eventUploadQueuePath}), batch #{result.Batch} with {result.RecordCount} records:- Success{logAdditionalMessage}");
                    }
                }
                catch (RetryableHttpClientPelneRexException hrp)
                {
                    totalBatchFailed++;
                    // Messages are added while five or fewer are stored, so at most six are kept
                    // per call.
                    if (queueMonitorErrors.Count <= 5)
                    {
                        // Retryable HTTP failures take their text from
                        // MPulseHelper.GetHttpClientErrorMessage rather than the exception's own
                        // message.
                        var uploadOutput = $"Queue Event Upload ({eventUploadQueuePath}), batch #{result?.Batch}:- Error, {MPulseHelper.GetHttpClientErrorMessage(hrp)}";
                        queueMonitorErrors.Add(uploadOutput);
                    }
                }
                catch (Exception pelnerexError)
                {
                    totalBatchFailed++;
                    if (queueMonitorErrors.Count <= 5)
                    {
                        var uploadOutput = $"Queue Event Upload ({eventUploadQueuePath}), batch #{result?.Batch}:- Error, {pelnerexError.Message}";
                        queueMonitorErrors.Add(uploadOutput);
                    }
                }

                // Replaced after every finished task with everything gathered in this call, so the
                // caller receives the messages of the whole call, not just the last task.
                errors = queueMonitorErrors.ToArray();
                // The cache receives the running totals, which include counts from earlier calls
                // because both counters are passed by reference.
                EventUploadQueueResult.UpdateCache(
                    args.EventUploadQueueStatsCacheKey,
                    totalBatchProcessed,
                    totalBatchFailed);
            }

            // if continue and cancelled then exit loop
            if (!this.PerformProgressCheck() && taskCancellationToken.IsCancellationRequested)
            {
                // Both conditions are needed to leave; the caller's list then still holds the
                // unfinished tasks.
                break;
            }

            // wait for a while until the next check
            Thread.Sleep(2000); // 2 sec
        }
    }

    /// <summary>
    /// Reads event batches from the queue set up by MPulseHelper.ConfigureQueueProvider, sends each
    /// through SendEventUpload and monitors the resulting tasks, keeping fewer than MaxThreshold
    /// outstanding before each send. Failure and error counts are written to the cache under
    /// BatchesProcessedCacheKey after each monitoring call, and the final totals land in
    /// TotalEventUploadBatchProcessed, TotalEventUploadBatchFailed and TotalEventUploadsErrorCount.
    /// The read queue is deleted only when the process was not cancelled.
    /// </summary>
    private void PerformEventUpload()
    {
        IDbConnection dbConn = null;
        Stopwatch stopTimer = null;
        var action = (ActionChannelExecution)ProcessAction;
        var webChannel = (ChannelmPulse)action.Channel;

        try
        {
            const string NoActivityMessage = "Event upload has failed. Queue provider reader not found";
            EventUploadResendAttempt = 1;

            // get queue service
            var ccServer = this.ProcessInstance.ConnectionStrings.OperationDatabase;
            var queuePath = MPulseHelper.ConfigureQueueProvider(
                webChannel,
                this.ChannelExecutionID,
                ccServer);

            // A channel without a receiver queue instance after configuration fails here, before
            // the stopwatch starts, so no duration is logged for it.
            if (webChannel.ActiveReceiverQueueInstance == null)
            {
                throw new mPulsePelneRexException(NoActivityMessage);
            }

            stopTimer = new Stopwatch();
            stopTimer.Start();
            this.LogCurrentActivity("Pelnerex processing complete, handed over to [" + action.Channel?.ChannelLabel + "]");

            this.LogCurrentActivity_FlushOnLargeOutput("About to perform event upload", flushThreshold: 1000);
            var queueBatch = MPulseHelper.ReadQueueMessages(webChannel);
            // A null batch, a null message list and an empty list all count as an empty read.
            bool queueReadEmpty = queueBatch?.Messages == null || !queueBatch.Messages.Any();

            this.LogCurrentActivity("Fetching event upload batch from queue '" + queuePath + "':- Success");

            // The connection opens only in SQL mode and only when there is something to send;
            // otherwise dbConn stays null for the monitoring calls.
            if (!this.ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode && !queueReadEmpty)
            {
                // document database mode will override SQL operations
                dbConn = this.ProcessInstance.DatabaseObjects.DatabaseAccess.GetConnection();
            }

            // cached database from previous runs
            // if uploading now from queue is empty, workflow might have restarted (crashed), this can be retrieved from cache if restore functionality has been applied
            var batchUploaded = EventUploadResultCacheManager.GetProcessedEventUploadFromCache(
                this.BatchesProcessedCacheKey);

            // An empty first read is fatal only when the cache shows no batches processed; with a
            // positive cached count the send loop is skipped and the statistics are restored from
            // the cache below.
            if (queueReadEmpty && batchUploaded <= 0)
            {
                throw new mPulsePelneRexException($"No event upload records have been read from a queue: '{queuePath}', Count: {queueBatch?.Messages?.Count ?? 0}, Processed: {batchUploaded}");
            }

            long batchSent = 0L;
            long batchSentFailed = 0L;
            long batchSentError = 0L;
            var eventUploadQueueTasks = new List<Task<EventUploadResults>>();
            var eventUploadMonitorErrors = new List<string>();
            // 24-hour deadline for reading further batches; the drain loop after it has none.
            var eventUploadScheduledTime = DateTime.Now.AddHours(24);

            // get a local failed queue
            var failedQueueService = MPulseHelper.GetEventUploadFailedQueue(
                webChannel,
                this.ChannelExecutionID,
                QueueFunction.Send,
                ccServer,
                uploadFailedDatabaseConversion: 1,
                out string failedQueuePath);

            this.LogCurrentActivity("Attempt to create queue '" + failedQueuePath + "':- Success");

            // One token source for the whole run: its token goes to every SendEventUpload call, it
            // is cancelled when the progress check fails, and using disposes it when the method
            // exits.
            using var cancellationTokenSour = new CancellationTokenSource();
            var cancellationToken = cancellationTokenSour.Token;
            while (queueBatch?.Messages != null && queueBatch.Messages.Any() && DateTime.Now < eventUploadScheduledTime)
            {
                // tasks queue has exceeded threshold
                while (eventUploadQueueTasks.Count >= webChannel.MaxThreshold)
                {
                    if (this.PerformProgressCheck())
                    {
                        MonitorEventUploadTasks(
                            webChannel,
                            eventUploadQueueTasks,
                            dbConn,
                            ref batchSent,
                            ref batchSentFailed,
                            ref batchSentError,
                            out string[] queueErrorMessages);

                        // store for partial processing
                        EventUploadResultCacheManager.UpdateEventUploadFromCache(
                            this.BatchesProcessedCacheKey,
                            batchSentFailed,
                            batchSentError);

                        // Whole arrays are appended while five or fewer messages are stored, so
                        // the list can hold more than five.
                        if (queueErrorMessages != null && queueErrorMessages.Any())
                        {
                            // limit to 5
                            if (eventUploadMonitorErrors.Count <= 5)
                            {
                                eventUploadMonitorErrors.AddRange(queueErrorMessages);
                            }
                        }
                    }
                    else
                    {
                        // cancel monitoring event upload
                        cancellationTokenSour.Cancel(); // perform monitoring cancellation
                        this.LogCurrentActivity("Event Upload has been cancelled", logToOperationDB: true);
                        break;
                    }
                }

                // An empty result adds nothing to the tracked tasks.
                var queueTasks = SendEventUpload(webChannel, queueBatch, failedQueueService, cancellationToken);
                if (queueTasks.Any())
                {
                    eventUploadQueueTasks.AddRange(queueTasks);
                }

                // Checked after every send, so a stop request ends reading without pulling another
                // batch.
                if (!this.PerformProgressCheck())
                {
                    // cancel monitoring event upload
                    cancellationTokenSour.Cancel(); // perform monitoring cancellation
                    this.LogCurrentActivity("Event Upload has been cancelled");
                    break;
                }

                // The next read comes last, so an empty read ends the while loop and the drain
                // loop below waits for the outstanding tasks.
                queueBatch = MPulseHelper.ReadQueueMessages(webChannel);
                queueReadEmpty = queueBatch?.Messages == null || !queueBatch.Messages.Any();

                this.LogCurrentActivity("Fetching next event upload batch from queue '" + queuePath + "':- Success");
            }

            // finish off monitoring what's left
            while (eventUploadQueueTasks.Count > 0)
            {
                // This loop has no deadline; it ends once MonitorEventUploadTasks leaves the list
                // empty or the progress check fails.
                if (this.PerformProgressCheck())
                {
                    this.MonitorEventUploadTasks(
                        webChannel,
                        eventUploadQueueTasks,
                        dbConn,
                        ref batchSent,
                        ref batchSentFailed,
                        ref batchSentError,
                        out string[] queueErrorMessages);

                    // store for partial processing
                    EventUploadResultCacheManager.UpdateEventUploadFromCache(
                        this.BatchesProcessedCacheKey,
                        batchSentFailed,
                        batchSentError);

                    if (queueErrorMessages != null && queueErrorMessages.Any())
                    {
                        // limit to 5
                        if (eventUploadMonitorErrors.Count <= 5)
                        {
                            eventUploadMonitorErrors.AddRange(queueErrorMessages);
                        }
                    }
                }
                else
                {
                    // Skips Cancel when the send loop already cancelled the source.
                    if (!cancellationTokenSour.IsCancellationRequested)
                    {
                        // stop monitoring event upload
                        cancellationTokenSour.Cancel(); // perform monitoring cancellation
                    }

                    this.LogCurrentActivity("Remaining event Upload has been cancelled", logToOperationDB: true);
                    break;
                }
            }

            // still zero
            // restore from cache from previous run (monitoring crashed), this gives more accurate statistics
            if (batchSentFailed == 0 || batchSentError == 0)
            {
                // Both values are restored whenever either is zero: with 3 failed and 0 errors
                // counted in this run, both are replaced by the cached values, which this run
                // updated after each monitoring call.
                EventUploadResultCacheManager.GetEventUploadFromCache(this.BatchesProcessedCacheKey, out batchSentFailed, out batchSentError);
            }

            // updated from cache
            this.TotalEventUploadBatchProcessed = EventUploadResultCacheManager.GetProcessedEventUploadFromCache(this.BatchesProcessedCacheKey); // overall batch send

            // statistics updates
            if (this.TotalEventUploadBatchFailed < batchSentFailed)
            {
                // The instance totals only ever increase here, so a smaller figure from this run
                // never lowers a larger one already stored.
                this.TotalEventUploadBatchFailed = batchSentFailed;
            }

            if (this.TotalEventUploadsErrorCount < batchSentError)
            {
                this.TotalEventUploadsErrorCount = batchSentError;
            }

            // cleanup - only when its not been cancelled
            // handling the offline issue, if cache key prefix was cleared from cache
            // this process will pickup right where the queue left off
            // it will reread the loop again, as if it has started from the beginning
            // if the batch processing count was not retrieved from the cache from the previous run
            // TotalEventUploadBatchProcessed will be zero, but a check of db operations should retrieve.
            try
            {
                // only cleans if its completed
                if (!this.PerformProgressCheck())
                {
                    // Returning inside this try still runs the outer finally, which closes the
                    // connection and logs the duration.
                    return;
                }

                this.LogCurrentActivity("Attempt to cleanup Event upload queue:- " + queuePath);
                // Errors from DeleteQueue are swallowed below, so failing to remove the read queue
                // does not fail the upload.
                webChannel.ActiveReceiverQueueInstance?.DeleteQueue(queuePath, QueueFunction.Read);
                this.LogCurrentActivity("Event upload queue '" + queuePath + "' deleted:- Success");
            }
            catch (Exception)
            {
                // queuePath is not really necessary to be removed
            }

            // Not reached on the early return above; the finally block stops the watch in either
            // case.
            stopTimer.Stop();
        }
        catch (Exception ex)
        {
            // Logged and rethrown unchanged, so the finally block still runs before the caller
            // sees it.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            try
            {
                // As above, both cleanup steps share one try and any connection error is
                // swallowed.
                if (dbConn is not null)
                {
                    dbConn.Close();
                }

                if (dbConn is not null)
                {
                    dbConn.Dispose();
                }
            }
            catch (Exception)
            {
                // ignored, if any database connection issues occur
            }

            // stopTimer is null when the run failed before the stopwatch started, so no duration
            // is logged then.
            if (stopTimer != null)
            {
                stopTimer.Stop();
                TimeSpan ts = stopTimer.Elapsed;
                // The format indexes put days first: 1 day, 2 hours, 3 minutes and 4 seconds
                // prints as 1:02:03:04.
                string elapsedTime = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                this.LogCurrentActivity("[" + webChannel.ChannelLabel + "] processing complete: duration " + elapsedTime);
            }
        }
    }

    /// <summary>
    /// Logs the totals held in TotalEventUploadsErrorCount, TotalEventUploadBatchProcessed and
    /// TotalEventUploadBatchFailed as one multi-line entry, followed by EventUploadErrorMessages
    /// when any exist. It reads only instance state, so it reflects a run once PerformEventUpload
    /// has set those totals.
    /// </summary>
    private void PrintEventUploadStatisticReport()
    {
        try
        {
            StringBuilder reportOutput = new StringBuilder(128);
            string indention = MPulseHelper.RepeatText(" ", 3);
            reportOutput.AppendLine("Event upload results:");
            reportOutput.AppendFormat("{0}Total event upload with errors:- {1}",
             indention,
             this.TotalEventUploadsErrorCount);
            reportOutput.AppendLine();
            reportOutput.AppendFormat("{0}Total batch processed:- {1}",
                indention,
                this.TotalEventUploadBatchProcessed);
            reportOutput.AppendLine();
            reportOutput.AppendFormat("{0}Total batch failed:- {1}",
                indention,
                this.TotalEventUploadBatchFailed);
            reportOutput.AppendLine();
            // The ?.Any() == true test treats a null list the same as an empty one, leaving the
            // error section out.
            if (this.EventUploadErrorMessages?.Any() == true)
            {
                // Error lines use a six-space indent so they sit under the three-space summary
                // lines.
                indention = MPulseHelper.RepeatText(" ", 6);
                reportOutput.AppendFormat("{1}Error messages ({0}):", this.EventUploadErrorMessages.Count, indention);
                reportOutput.AppendLine();
                foreach (var error in this.EventUploadErrorMessages)
                {
                    reportOutput.AppendFormat("{1}{0}", error, indention);
                    reportOutput.AppendLine();
                }
            }

            this.LogCurrentActivity(reportOutput.ToString());
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
