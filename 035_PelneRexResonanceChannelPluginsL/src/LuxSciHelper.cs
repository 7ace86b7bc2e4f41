namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    using global::Microsoft.IO;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Plugins.Helpers;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;
    using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
    using PelneRex.Resonance.DataSampler;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Planning;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Planning;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.SelectionRules.Criterion;
    using PelneRex.Shared;
    using PelneRex.Shared.Commands;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.SessionStorage;
    using System;
    using System.Buffers;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;
    using System.Xml.Linq;
    using DatabaseMapping = PelneRex.Resonance.DatabaseMapping;
    using DocumentDatabase = PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
    using DatabaseObjects = PelneRex.Resonance.DatabaseObjects;
    using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

    /// <summary>
    /// Class with help function
    /// </summary>
    public static partial class LuxSciHelper
    {
        /// <summary>
        /// MessageID column name
        /// </summary>
        private const string MessageIdColumnName = "MessageID";

        /// <summary>
        /// ChannelExecutionID column name
        /// </summary>
        private const string ChannelExecutionIDColumnName = "ChannelExecutionID";

        /// <summary>
        /// ChannelID column name
        /// </summary>
        private const string ChannelIDColumnName = "ChannelID";

        /// <summary>
        /// DateSent column name
        /// </summary>
        private const string DateSentColumnName = "DateSent";

        /// <summary>
        /// Message Id Tracking table name
        /// </summary>
        private const string TrackingTableName = "NORTALIA_LuxSciTracking";

        /// <summary>
        /// Formats a string for use as a valid LuxSci attribute name.
        /// </summary>
        /// <param name="attribute">The attribute to format the name of.</param>
        /// <returns>The string, but reformatted to be valid for LuxSci.</returns>
        public static string ReformatAttributeName(IAttribute attribute)
        {
            return ReformatAttributeName(attribute.DatabaseColumnName);
        }

        /// <summary>
        /// Formats a string for use as a valid LuxSci channel name.
        /// </summary>
        /// <param name="channelName">The string to reformat into a valid channel name.</param>
        /// <returns>The string, but reformatted to be valid.</returns>
        public static string ReformatChannelName(string channelName)
        {
            if (channelName?.Contains(' ') == true)
            {
                channelName = channelName.Replace(' ', '_');
            }

            return QueryGeneratorHelper.RemoveIllegalCharacters(channelName);
        }

        /// <summary>
        /// Removes any spaces from an attribute name, since they are not allowed in LuxSci.
        /// </summary>
        /// <param name="attributeName">The name to process.</param>
        /// <returns>A string containing a valid LuxSci attribute name.</returns>
        public static string ReformatAttributeName(string attributeName)
        {
            if (attributeName?.Contains(' ') == true)
            {
                attributeName = attributeName.Replace(' ', '_');
            }

            return attributeName;
        }

        /// <summary>
        /// Creates a trace message that is able to be identified by Interaction tracing.
        /// </summary>
        /// <param name="message">The trace message.</param>
        /// <param name="prefix">Optional prefix to add to this log message.</param>
        /// <param name="appendLineBeforeMessage">Indicates whether to add a new line character before the trace message.</param>
        /// <returns>A trace message string.</returns>
        public static string CreateTraceMessage(string message, string prefix = "", bool appendLineBeforeMessage = false)
        {
            if (!string.IsNullOrEmpty(prefix))
            {
                prefix = $" {prefix}:{(appendLineBeforeMessage ? Environment.NewLine : " ")}";
            }

            return $"{GlobalizationShared.LuxSciTrace}{prefix}{message}";
        }

        /// <summary>
        /// Get the table definition for LuxSci Tracking table
        /// </summary>
        /// <returns>A database table object.</returns>
        public static DatabaseObjects.DatabaseTable GetTrackingTable(DatabaseMapping.DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var table = new DatabaseObjects.DatabaseTable
                {
                    TableName = TrackingTableName,
                    Schema = dbObjects.QueryGenerator.WriteSchema
                };

                table.AddColumn(MessageIdColumnName, DatabaseObjects.ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 100), DatabaseObjects.DatabaseColumnFlags.None);
                table.AddColumn(ChannelExecutionIDColumnName, DatabaseObjects.ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0), DatabaseObjects.DatabaseColumnFlags.None);
                table.AddColumn(DateSentColumnName, DatabaseObjects.ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.DateTime, 0), DatabaseObjects.DatabaseColumnFlags.None);
                table.AddColumn(ChannelIDColumnName, DatabaseObjects.ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 50), DatabaseObjects.DatabaseColumnFlags.None);

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Get the document definition for LuxSci Tracking document
        /// </summary>
        /// <returns>A document definition.</returns>
        public static DocumentDatabase.DocumentDatabaseDefinition GetSendIdLookupDocumentDefinition()
        {
            try
            {
                var definition = new DocumentDatabase.DocumentDatabaseDefinition
                {
                    Name = SendIdCollectionName,
                    CollectionName = SendIdCollectionName
                };

                var root = new DocumentDatabase.DocumentDatabaseObject
                {
                    DisplayName = SendIdCollectionName,
                    Name = SendIdCollectionName,
                    Elements = new ObservableCollection<DocumentDatabase.DocumentElement>(),
                    EmbeddedObjects = new ObservableCollection<DocumentDatabase.DocumentDatabaseObject>()
                };

                root.Elements.Add(new DocumentDatabase.DocumentElement()
                {
                    DisplayName = MessageIdColumnName,
                    Name = MessageIdColumnName,
                    DataType = DatabaseObjects.ColumnDataType.String,
                    PathName = MessageIdColumnName
                });
                root.Elements.Add(new DocumentDatabase.DocumentElement()
                {
                    DisplayName = ChannelExecutionIDColumnName,
                    Name = ChannelExecutionIDColumnName,
                    DataType = DatabaseObjects.ColumnDataType.Integer,
                    PathName = ChannelExecutionIDColumnName
                });
                root.Elements.Add(new DocumentDatabase.DocumentElement()
                {
                    DisplayName = DateSentColumnName,
                    Name = DateSentColumnName,
                    DataType = DatabaseObjects.ColumnDataType.DateTime,
                    PathName = DateSentColumnName
                });
                root.Elements.Add(new DocumentDatabase.DocumentElement()
                {
                    DisplayName = ChannelIDColumnName,
                    Name = ChannelIDColumnName,
                    DataType = DatabaseObjects.ColumnDataType.String,
                    PathName = ChannelIDColumnName
                });

                definition.JSONDocumentDefinition = Newtonsoft.Json.JsonConvert.SerializeObject(root);
                return definition;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// This procedure will create LuxSciTracking table
        /// </summary>
        public static void CreateTrackingTable(DatabaseMapping.DatabaseAdapterObjects dbObjects)
        {
            try
            {
                if (!dbObjects.IsDocumentDatabaseMode)
                {
                    var table = GetTrackingTable(dbObjects);

                    // Create Table
                    var queries = new List<string>();
                    dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);
                    dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, dbObjects.QueryGenerator.WriteSchema, TrackingTableName, new DatabaseMapping.DatabaseIndex($"IX_{TrackingTableName}", new List<string>() { LuxSciHelper.MessageIdColumnName }) { IsUnique = false, IsClustered =  true });

                    dbObjects.DatabaseAccess.Execute(queries);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        public static string SendIdCollectionName => "PelneRexLuxSciSends";

        /// <summary>
        /// Method to insert the messageID into LuxSciTracking table
        /// </summary>
        public static void AddMessageIdToTrackingTable(DatabaseMapping.DatabaseAdapterObjects dbObjects, string messageID, int channelExecutionID, Guid channelID)
        {
            try
            {
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    var queryGenerator = dbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();

                    var element = new DocumentDatabase.DocumentElementList();
                    element.Add(MessageIdColumnName, messageID);
                    element.Add(ChannelExecutionIDColumnName, channelExecutionID);
                    element.Add(DateSentColumnName, DateTime.UtcNow);
                    element.Add(ChannelIDColumnName, channelID.ToString());

                    queryGenerator.InsertIntoCollection(LuxSciHelper.SendIdCollectionName, new List<DocumentDatabase.DocumentElementList>() { element});
                }
                else
                {
                    dbObjects.DatabaseAccess.Execute(dbObjects.QueryGenerator.GetQueryString_InsertValueRow(GetTrackingTable(dbObjects), new List<AttributeConstant>() {
                        new AttributeConstant(LuxSciHelper.MessageIdColumnName, messageID, DatabaseObjects.ColumnDataType.String),
                        new AttributeConstant(LuxSciHelper.ChannelExecutionIDColumnName, channelExecutionID, DatabaseObjects.ColumnDataType.Integer),
                        new AttributeConstant(LuxSciHelper.DateSentColumnName, DateTime.Now, DatabaseObjects.ColumnDataType.DateTime),
                        new AttributeConstant(LuxSciHelper.ChannelIDColumnName, channelID.ToString(), DatabaseObjects.ColumnDataType.String),
                    }));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Resolves the row cursor to persist after a job attempt and conditionally advances the date cursor.
        /// </summary>
        /// <param name="startRowCycle">The cycle row cursor, mutated in place.</param>
        /// <param name="startDateCycle">The cycle date cursor, mutated in place.</param>
        /// <param name="jobRequest">The job request being applied.</param>
        /// <param name="dateStart">The resolved date-time filter (cursor - 1 second) the report was requested with.</param>
        private static void ApplyJobRequestCursorUpdate(JobRequest jobRequest, ref long startRowCycle, ref DateTime startDateCycle, DateTime dateStart)
        {
            // Persists the row cursor through SyncCursorHelper, passing the failure and reset
            // flags so a failed or reset job does not move the cursor past rows that were never
            // imported.
            startRowCycle = SyncCursorHelper.ResolveRowCursorAfterJob(startRowCycle, jobRequest.IsFailed, jobRequest.CursorReset, jobRequest.RowStart, jobRequest.ReportCount, jobRequest.LastEventDate, dateStart);
            // The date cursor moves forward only on success and only when the newest event in the
            // batch is later than the filter the report was requested with, so it never goes
            // backwards.
            if (!jobRequest.IsFailed && dateStart < jobRequest.LastEventDate)
            {
                startDateCycle = jobRequest.LastEventDate;
            }
        }

        /// <summary>
        /// Requests asynchronous report exports, monitors the completion of each export job, and downloads the
        /// generated report files.
        /// </summary>
        /// <param name="channel">A reference to the ChannelLuxSci instances calling this method.</param>
        /// <param name="syncErrorList">The list of errors encountered during the synchronization.</param>
        /// <param name="isSandboxMode">True to synchronize the data in sandbox mode; otherwise, False.</param>
        /// <param name="timeout">The stop time for the current synchronization.</param>
        /// <param name="destination">The user's report destination.</param>
        /// <param name="jobRequests">The jobs list to be process.</param>
        /// <param name="exportedRecordCount">The total number of records exported from all event jobs.</param>
        /// <param name="executedJobRequest">The list of job requests that has been executed.</param>
        private static void PerformAsyncReportExport(ChannelLuxSci channel, List<string> syncErrorList, bool isSandboxMode, DateTime timeout, ReportDestination destination, List<JobRequest> jobRequests, out int exportedRecordCount, out List<JobRequest> executedJobRequest)
        {
            exportedRecordCount = 0;
            executedJobRequest = new List<JobRequest>();

            try
            {
                // Start processing the async report export in LuxSci
                PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage("Starting to request, monitor and download async report email events", channel.Name));
                var apiConnector = new UserApiWrapper(channel);

                // Cancel monitoring jobs if its taking longer than the sync timeout in case API CHECKING STATUS takes too long
                using var source = new CancellationTokenSource();
                var taskCancellationToken = source.Token;
                var tasks = new List<Task<JobRequest>>();
                int expectedTotalRows = 0;
                foreach (var jobRequest in jobRequests)
                {
                    expectedTotalRows += jobRequest.ReportCount;

                    var downloadTask = Task.Factory.StartNew(() =>
                    {
                        var args = new DownloadExportEventArguments
                        {
                            Channel = channel,
                            Destination = destination,
                            JobRequest = jobRequest,
                            UserApi = apiConnector,
                            WorkingFolder = channel.StateResultsFolderPath,
                            IsSandBoxEnabled = isSandboxMode
                        };

                        return DownloadExportEvent(args, taskCancellationToken);
                    });

                    tasks.Add(downloadTask);
                }

                PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage($"Expecting {expectedTotalRows} rows to process by async report export jobs", channel.Name));
                var delay = GetAsyncMonitorDelay(expectedTotalRows);

                // Wait for all the tasks to complete
                while (!Task.WhenAll(tasks).IsCompleted)
                {
                    if (DateTime.Now > timeout)
                    {
                        // Cancel jobs to shutdown pending tasks
                        source.Cancel();

                        // Set sync failed
                        var message = string.Format(PelneRex.Plugins.Globalization.Shared.LogErrorMessage, string.Format("Request for async report export jobs has timed out with expected {0} email events", expectedTotalRows), channel.Name, channel.ID);
                        syncErrorList.Add(message);
                        PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage(message, channel.Name));
                        break;
                    }

                    Thread.Sleep(delay);

                    PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage("Waiting for async report export jobs to complete", channel.Name));
                }

                // Bound the winding-down of still-running downloads so a stuck download thread cannot hold the sync up
                // indefinitely; abandoned/timed-out event streams are re-requested on the next run.
                var abandonGrace = TimeSpan.FromSeconds(Math.Max(0, AppSettingsConfig.Plugins.LuxSci.AsyncReportAbandonGraceSeconds));
                foreach (var downloadedJob in JoinDownloadTasksWithinGrace(tasks, jobRequests, abandonGrace, message => PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage(message, channel.Name))))
                {
                    executedJobRequest.Add(downloadedJob);

                    // Add the error
                    syncErrorList.AddRange(downloadedJob.ErrorLogs);

                    // Add to export record count
                    if (downloadedJob.IsCompleted)
                    {
                        exportedRecordCount += downloadedJob.CompletedReportCount;
                    }
                }

                PluginLoggerHelper.TraceVerboseInformation(channel, LuxSciHelper.CreateTraceMessage($"Async report export jobs completed with {exportedRecordCount} rows", channel.Name));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                syncErrorList.Add($"Failed to perform PerformAsyncReportExport. {ex.Message}");
            }
        }

        /// <summary>
        /// Waits a bounded period for the per-event download tasks to finish and builds the ordered job results,
        /// abandoning (marking failed) any download that has not completed within the grace window so the rest of
        /// the run can progress. Downloads that never finish are re-requested on the next run because their job
        /// requests are not persisted as completed.
        /// </summary>
        /// <param name="downloadTasks">The per-event download tasks, in the same order as the requested job requests.</param>
        /// <param name="requestedJobs">The requested job requests, in the same order as the download tasks.</param>
        /// <param name="grace">The maximum time to wait for the still-running downloads after the sync timeout.</param>
        /// <param name="trace">Optional trace sink for abandoned-download messages.</param>
        /// <returns>One job request per requested job, in the same order, with abandoned downloads marked failed.</returns>
        public static List<JobRequest> JoinDownloadTasksWithinGrace(IReadOnlyList<Task<JobRequest>> downloadTasks, IReadOnlyList<JobRequest> requestedJobs, TimeSpan grace, Action<string>? trace)
        {
            ArgumentNullException.ThrowIfNull(downloadTasks);
            ArgumentNullException.ThrowIfNull(requestedJobs);
            trace ??= _ => { };

            var executed = new List<JobRequest>(downloadTasks.Count);
            if (downloadTasks.Count == 0)
            {
                return executed;
            }

            try
            {
                // Bounded so a stuck download thread cannot block the sync timeout indefinitely
                Task.WaitAll(downloadTasks.ToArray(), grace < TimeSpan.Zero ? TimeSpan.Zero : grace);
            }
            catch (AggregateException)
            {
                // Faulted/still-running downloads are resolved per-task below
            }

            for (int index = 0; index < downloadTasks.Count; index++)
            {
                var task = downloadTasks[index];
                // Tasks and requests are paired by index, and a missing request gives null;
                // MarkFailed returns null for it, so that slot is left out of the results.
                var downloadedJob = index < requestedJobs.Count ? requestedJobs[index] : null;

                if (task.Status == TaskStatus.RanToCompletion)
                {
                    // A task that ran to completion but returned null is still reported, as a
                    // failure against its original request.
                    var result = task.Result ?? MarkFailed(downloadedJob, "Report download task returned no result");
                    if (result != null)
                    {
                        executed.Add(result);
                    }
                }
                else if (task.IsFaulted)
                {
                    var reason = task.Exception?.GetBaseException().Message ?? "unknown error";
                    var failed = MarkFailed(downloadedJob, $"Report download task for '{downloadedJob?.Event}' event failed: {reason}");
                    if (failed != null)
                    {
                        trace(failed.ErrorLogs.LastOrDefault() ?? reason);
                        executed.Add(failed);
                    }
                }
                else
                {
                    // Anything neither completed nor faulted is still running or cancelled; the
                    // job is marked failed so its cursor is not advanced and the stream is
                    // requested again on the next run.
                    var abandoned = MarkFailed(downloadedJob, $"Report download for '{downloadedJob?.Event}' event did not respond within {grace.TotalSeconds:0} second(s) after the data sync time limit and was abandoned for this run; it will be requested again on the next run");
                    if (abandoned != null)
                    {
                        trace(abandoned.ErrorLogs.LastOrDefault()!);
                        executed.Add(abandoned);
                    }
                }
            }

            return executed;
        }

        /// <summary>
        /// Marks a job request as failed and records the error so it is not treated as a completed disposition stream.
        /// </summary>
        /// <param name="jobRequest">The job request to mark.</param>
        /// <param name="errorMessage">The error message to record.</param>
        /// <returns>The updated job request.</returns>
        private static JobRequest MarkFailed(JobRequest jobRequest, string errorMessage)
        {
            // Null stays null so that callers can skip a slot that has no matching request.
            if (jobRequest == null)
            {
                return null;
            }

            jobRequest.IsFailed = true;
            // IsCompleted is cleared as well as IsFailed set, so a job that had already reached
            // "complete" status is not counted in the exported rows.
            jobRequest.IsCompleted = false;
            jobRequest.AddErrorLogs(errorMessage);

            return jobRequest;
        }
        /// <summary>
        /// Gets the monitor delay to wait for the async report export job to complete.
        /// </summary>
        /// <param name="expectedTotalRows">The expected number of rows.</param>
        /// <returns>The delay in milliseconds.</returns>
        private static int GetAsyncMonitorDelay(int expectedTotalRows)
        {
            // Sets the polling interval for the overall wait loop from the batch size. For
            // example, 800 expected rows gives 10 s, 5,000 gives 20 s, 200,000 gives 30 s and
            // 600,000 gives 60 s.
            int delay = 0;

            // Adjust the delay based on the expected total rows
            if (expectedTotalRows <= 1000)
            {
                delay = 10000;
            }
            else if (expectedTotalRows <= 10000)
            {
                delay = 20000;
            }
            else if (expectedTotalRows <= 500000)
            {
                delay = 30000;
            }
            else
            {
                delay = 60000;
            }

            return delay;
        }

        /// <summary>
        /// Downloads the events batch.
        /// </summary>
        /// <param name="args">The data required to export an event.</param>
        /// <param name="cancellationToken">A cancel task cancellation token.</param>
        /// <returns>The processed job request.</returns>
        private static JobRequest DownloadExportEvent(DownloadExportEventArguments args, CancellationToken cancellationToken)
        {
            // Holds the original request so the catch block can still flag it as failed if a step
            // throws before args.JobRequest is replaced.
            var jobRequest = args.JobRequest;

            try
            {
                // Request for csv download link
                args.JobRequest = RequestEventExport(args, cancellationToken);

                // Monitor job completion
                args.JobRequest = MonitorJobCompletion(args, cancellationToken);

                // Downloading Event Report
                jobRequest = DownloadReport(args);

                return jobRequest;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // Report error encountered during POST request
                jobRequest.AddErrorLogs(ex.Message);
                jobRequest.IsFailed = true;

                return jobRequest;
            }
        }

        /// <summary>
        /// Monitors the job completion base on the job ID.
        /// </summary>
        /// <param name="args">The data required to export an event.</param>
        /// <param name="cancellationToken">A cancel task cancellation token.</param>
        /// <returns>The monitored job request.</returns>
        private static JobRequest MonitorJobCompletion(DownloadExportEventArguments args, CancellationToken cancellationToken)
        {
            var jobRequest = args.JobRequest;

            try
            {
                if (jobRequest.IsFailed)
                {
                    return jobRequest;
                }

                // Nothing inside the loop sets this flag; the loop ends only through break on
                // completion, failure or cancellation, so an unknown or null status keeps it
                // polling.
                bool IsCompleted = false;                

                // Poll the job status until it completes, fails or is cancelled
                while (!IsCompleted)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        jobRequest.IsFailed = true;
                        var message = string.Format("Request to check job id {0} completion for '{1}' event has been cancelled", jobRequest.JobId, jobRequest.Event);
                        jobRequest.AddErrorLogs(message);

                        // Log error message
                        PluginLoggerHelper.TraceVerboseInformation(args.Channel, LuxSciHelper.CreateTraceMessage(message, args.Channel.Name));

                        break;
                    }

                    // Check for job status
                    var jobTask = args.UserApi.JobStatus(jobRequest.JobId);
                    jobTask.Wait();

                    var status = jobTask.Result;

                    // A null status, such as a response with no body, falls through every branch
                    // and is polled again after the wait.
                    if (status?.Status.Equals("complete", StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        jobRequest.IsCompleted = true;
                        jobRequest.CompletedReportCount = status.CompletedRows;

                        break;
                    }
                    else if (status?.Status.Equals("failed", StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        jobRequest.FileName = string.Empty;
                        jobRequest.IsFailed = true;

                        if (!string.IsNullOrEmpty(status.StatusDetail))
                        {
                            var message = $"Failed to import report data for '{jobRequest.Event}' event. LuxSci reported: {status.StatusDetail}";
                            jobRequest.AddErrorLogs(message);

                            PluginLoggerHelper.TraceVerboseInformation(args.Channel, LuxSciHelper.CreateTraceMessage(message, args.Channel.Name));
                        }

                        break;
                    }
                    else if (status != null && !status.Status.Equals("complete", StringComparison.InvariantCultureIgnoreCase) && !status.Status.Equals("failed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PluginLoggerHelper.TraceVerboseInformation(args.Channel, LuxSciHelper.CreateTraceMessage($"Waiting for '{jobRequest.Event}' async report to complete with filename {jobRequest.FileName}. Status: {status.Status}. {status.CompletedRows} of {status.ExpectedRows} records completed", args.Channel.Name));
                    }

                    // Delay the next check
                    if (!IsCompleted)
                    {
                        // Waiting on the token's handle rather than sleeping lets a cancellation
                        // wake the poll at once instead of after up to 10 seconds.
                        cancellationToken.WaitHandle.WaitOne(TimeSpan.FromSeconds(10));
                    }
                }

                return jobRequest;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // Report error encountered during POST request
                jobRequest.AddErrorLogs($"Error encountered while polling LuxSci for job ID {jobRequest.JobId} completion for '{jobRequest.Event}' event. {ex.Message}");
                jobRequest.IsFailed = true;

                return jobRequest;
            }
        }

        /// <summary>
        /// Request for event export.
        /// </summary>
        /// <param name="args">The data required to export an event.</param>
        /// <param name="cancellationToken">The cancel task cancellation token.</param>
        /// <returns>The requested job request.</returns>
        private static JobRequest RequestEventExport(DownloadExportEventArguments args, CancellationToken cancellationToken)
        {
            var jobRequest = args.JobRequest;

            try
            {
                bool isTimeOut = false;

                if (jobRequest.IsFailed)
                {
                    return jobRequest;
                }

                // Check for available jobs
                var IsAvailable = false;
                int numberOfRetries = 0;

                while (!IsAvailable)
                {
                    // The check runs before the increment, so up to AsyncReportRetry + 1
                    // availability checks are made before giving up.
                    var hasReachMaxRetries = numberOfRetries > args.Channel.AsyncReportRetry;

                    if (cancellationToken.IsCancellationRequested || hasReachMaxRetries)
                    {
                        isTimeOut = true;
                        jobRequest.IsFailed = true;
                        var message = $"Async report request for '{jobRequest.Event}' has been cancelled";

                        if (hasReachMaxRetries)
                        {
                            message = $"The number of attempts has been exceeded. The asynchronous report request for '{jobRequest.Event}' will be cancelled";
                        }

                        jobRequest.AddErrorLogs(message);

                        // Log error message
                        PluginLoggerHelper.TraceVerboseInformation(args.Channel, LuxSciHelper.CreateTraceMessage(message, args.Channel.Name));

                        break;
                    }

                    try
                    {
                        numberOfRetries += 1;

                        var availableJobTask = args.UserApi.Jobs();
                        availableJobTask.Wait();

                        var availableJob = availableJobTask.Result.LastOrDefault();

                        // Uses the last entry of the jobs list; an empty list makes availableJob
                        // null, the resulting exception is caught below, and the request goes
                        // ahead.
                        IsAvailable = availableJob.MaxJobs > availableJob.CurrentJob;

                        if (!IsAvailable)
                        {
                            cancellationToken.WaitHandle.WaitOne(TimeSpan.FromSeconds(30));
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");

                        // When the jobs endpoint fails, availability is assumed rather than
                        // retried, so a broken jobs call does not block the export.
                        IsAvailable = true;
                    }
                }

                if (isTimeOut)
                {
                    return jobRequest;
                }

                // Get Events
                var postTask = args.UserApi.GetSMTPReport(jobRequest.Event, jobRequest.AfterSyncDate, jobRequest.RowStart, jobRequest.ReportCount, args.Destination);
                postTask.Wait();

                // Log event report
                var response = postTask.Result;
                jobRequest.JobId = response.JobId;
                jobRequest.FileName = response.FileName;

                return jobRequest;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // Report error encountered during POST request
                jobRequest.AddErrorLogs($"Failed to request async report for {jobRequest.Event}. {ex.Message}");
                jobRequest.IsFailed = true;

                return jobRequest;
            }
        }

        /// <summary>
        /// Manage time zone settings
        /// </summary>
        private static void TrackTimeStampConversion(XElement elemDetails, ChannelLuxSci channel)
        {
            try
            {
                // Without a details element there is nowhere to keep the history, so nothing is
                // tracked.
                if (elemDetails == null)
                {
                    return;
                }

                XElement elemTZCheck = new XElement("tzcheck");

                if (elemDetails.Element("tzcheck") == null)
                {
                    elemTZCheck.SetAttributeValue("isConvert", channel.ConvertToLocalTime);
                    elemTZCheck.SetAttributeValue("lastUpdate", DateTime.Now.ToString("o"));
                    elemTZCheck.SetAttributeValue("history", string.Empty);
                    elemDetails.Add(elemTZCheck);
                }
                else
                {
                    elemTZCheck = elemDetails.Element("tzcheck");
                    if (elemTZCheck != null)
                    {
                        var attrIsConvert = elemTZCheck.Attribute("isConvert")?.Value;
                        var attrLastUpdate = elemTZCheck.Attribute("lastUpdate")?.Value;
                        var attrHistory = elemTZCheck.Attribute("history")?.Value;

                        bool parsedIsConvert;
                        // History is written only when the stored setting can be parsed and
                        // differs from the current one; a missing or unreadable value leaves
                        // isConvert unchanged.
                        if (attrIsConvert != null && bool.TryParse(attrIsConvert, out parsedIsConvert) && parsedIsConvert != channel.ConvertToLocalTime)
                        {
                            elemTZCheck.SetAttributeValue("isConvert", channel.ConvertToLocalTime); // update to the new setting
                            elemTZCheck.SetAttributeValue("lastUpdate", DateTime.Now.ToString("o")); // update to the new setting update datetime

                            if (attrHistory != null) // update the history to a new history
                            {
                                List<string> changeHistory = attrHistory.Split('|').ToList();

                                // Splitting an empty string yields one empty entry, so the list is
                                // cleared to avoid a leading separator.
                                if (attrHistory.Equals(string.Empty))
                                {
                                    changeHistory.Clear();
                                }

                                // Keeps at most 10 history entries by dropping the oldest before
                                // adding. For example, 10 entries become 9 and then 10 again.
                                if (changeHistory.Count >= 10)
                                {
                                    changeHistory.RemoveAt(0);
                                }
                                // Each entry records when the previous setting took effect and
                                // what that setting was, for example
                                // "2020-01-01T00:00:00.0000000(False)".
                                changeHistory.Add(attrLastUpdate + $"({parsedIsConvert})");
                                elemTZCheck.SetAttributeValue("history", string.Join("|", changeHistory));
                            }
                        }
                    }
                }

                // Stamped on every call, including the first creation and when nothing changed.
                elemTZCheck?.SetAttributeValue("lastChecked", DateTime.Now.ToString("o"));
            }
            catch (Exception ex)
            {
                LoggerHelper.Log("Error encountered while logging change history of OverrideOHStateTimestampUsingServerTimezone" + $"({channel.ConvertToLocalTime})" + $"/{channel.Name}", TraceEventType.Information, "Business Error");
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Import suppression data into the destination table.
        /// </summary>
        private static void ImportSuppressionData(DatabaseMapping.DatabaseAdapterObjects databaseObjects, DataTable importTable, string suppressionTable, string channelName)
        {
            try
            {
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    var contextNoDefinition = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                    foreach (DataRow row in importTable.Rows)
                    {
                        var element = new DocumentDatabase.DocumentElementList();
                        element.Add("EmailAddress", row["EmailAddress"]);
                        element.Add("DateUnsubscribed", row["DateUnsubscribed"]);
                        element.Add("UnsubscribedMethod", row["UnsubscribedMethod"]);

                        // In document mode rows are inserted one at a time keyed on EmailAddress,
                        // and the staging-table path below is skipped.
                        contextNoDefinition.InsertIntoCollection(suppressionTable,
                            new List<DocumentDatabase.DocumentElementList>() { element },
                            "EmailAddress");
                    }

                    return;
                }

                var queries = new List<string>();
                // The staging name includes the channel name so channels importing into the same
                // suppression table do not share a staging table; it is then limited to the
                // database's identifier length.
                var stagingTableName = databaseObjects.QueryGenerator.GetDBLimitedFieldName(QueryGeneratorHelper.RemoveIllegalCharacters($"{suppressionTable}_tmp_{channelName}"));

                DatabaseObjects.DatabaseTable table = new DatabaseObjects.DatabaseTable
                {
                    Schema = databaseObjects.QueryGenerator.WriteSchema,
                    TableName = stagingTableName
                };
                table.AddColumn("EmailAddress", DatabaseObjects.ColumnDataType.String, databaseObjects.QueryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 100));
                table.AddColumn("DateUnsubscribed", DatabaseObjects.ColumnDataType.DateTime, databaseObjects.QueryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.DateTime, 0));
                table.AddColumn("UnsubscribedMethod", DatabaseObjects.ColumnDataType.String, databaseObjects.QueryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 30));
                // The EmailAddress primary key makes the bulk insert reject duplicate addresses
                // within one import batch.
                table.PrimaryKey = "EmailAddress";

                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, string.Empty, true);
                databaseObjects.DatabaseAccess.Execute(queries);

                // Build Attribute Groups for the columns of the table
                var attributeGroup = new AttributeGroup(new DatabaseObjects.ResolutionLevel("importDestinationRL", table));
                List<string> attributeNames = new List<string>();

                foreach (var column in table.DatabaseColumns)
                {
                    attributeGroup.Add(new AttributeColumn(column));
                    attributeNames.Add(column.ColumnName);
                }

                List<string> primaryKeyColumns = null;
                List<IAttribute> primaryKeyAttributeColumns = null;

                // Define primary keys
                if (!string.IsNullOrEmpty(table.PrimaryKey))
                {
                    primaryKeyColumns = new List<string>
                    {
                        table.PrimaryKey
                    };

                    primaryKeyAttributeColumns = new List<IAttribute>
                    {
                        new AttributeColumn(table.GetColumn(table.PrimaryKey))
                    };
                }

                queries.Clear();

                // The insert-from-source and drop queries are built before the bulk load but run
                // only after it, in a single Execute call.
                databaseObjects.QueryGenerator.GetQueryStrings_TableInsertFromSource(queries, databaseObjects.QueryGenerator.WriteSchema, stagingTableName, suppressionTable, attributeGroup, attributeNames, primaryKeyColumns, primaryKeyAttributeColumns, null, true, true);

                // Drop the staging table after loading
                var stageQueries = new List<string>();
                databaseObjects.QueryGenerator.GetQueryStrings_DropTable(stageQueries, databaseObjects.QueryGenerator.WriteSchema, stagingTableName);

                // perform a BulkInsert operation
                databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, stagingTableName, importTable);
                // The rows are cleared once loaded so the caller's table can be reused for the
                // next batch.
                importTable.Clear();

                // Add the staging query strings to move the data to query strings
                queries.AddRange(stageQueries);

                // Serialises the move into the shared suppression table across concurrent imports.
                lock (SuppressionInsertLock)
                {
                    databaseObjects.DatabaseAccess.Execute(queries);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Create a temporary table for state data management mode credentials
        /// </summary>
        /// <returns>The database table created.</returns>
        private static DatabaseObjects.DatabaseTable CreateStateDMTable(IQueryGenerator queryGenerator, string defaultSchema, string tableName)
        {
            var dmTable = new DatabaseObjects.DatabaseTable()
            {
                TableName = tableName,
                Schema = defaultSchema
            };

            dmTable.AddColumn("EmailAddress", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 100), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("OfferTemplateInstanceID", DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn(LuxSciHelper.ChannelExecutionIDColumnName, DatabaseObjects.ColumnDataType.Integer, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.Integer, 0), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("EventDate", DatabaseObjects.ColumnDataType.DateTime, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.DateTime, 0), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("EventType", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 64), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("FulfillmentState", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 64), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("EventName", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 2000), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("EventID", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 255), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("RPContactID", DatabaseObjects.ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.BigInteger, 0), DatabaseObjects.DatabaseColumnFlags.None);
            dmTable.AddColumn("UnsubscribedMethod", DatabaseObjects.ColumnDataType.String, queryGenerator.GetDatabaseType(DatabaseObjects.ColumnDataType.String, 50), DatabaseObjects.DatabaseColumnFlags.None);

            return dmTable;
        }

        private static long GetRowStart(string lastRowSyncAttribute)
        {
            long rowStart = 0;
            // A missing or non-numeric stored cursor starts from row 0.
            if (!string.IsNullOrEmpty(lastRowSyncAttribute) && long.TryParse(lastRowSyncAttribute, out long num))
            {
                rowStart = num;
            }

            return rowStart;
        }

        private static DateTime GetDateStart(string lastDateSyncAttribute, DateTime lastSync)
        {
            DateTime dateStart = lastSync;
            // A missing or unparsable stored date falls back to the last sync time. The parse uses
            // the current culture.
            if (!string.IsNullOrEmpty(lastDateSyncAttribute) && DateTime.TryParse(lastDateSyncAttribute, out DateTime result))
            {
                dateStart = result;
            }

            return dateStart;
        }

        /// <summary>
        /// Updates the appropriate offer history states based on the active fulfillment activities instructed by Data Management.
        /// </summary>
        private static void UpdateOfferHistoryFromDMImport(DatabaseMapping.DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, DatabaseObjects.DatabaseTable resultsTable, string opsConnection, string persistStateTableName)
        {
            try
            {
                var queryGenerator = databaseObjects.QueryGenerator;
                var queries = new List<string>();
                // Queries are grouped per results table, so every fulfillment activity that shares
                // a table gets one set of state queries.
                foreach (var tableGrp in activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName).Select(chExG => chExG.Key).ToList())
                {
                    var identityInsertPart = string.Empty;
                    var identitySelectPart = string.Empty;

                    // On databases without identity columns, EventID values are produced by the
                    // generator's identity function, wrapped by initialization and finalization
                    // queries.
                    if (!queryGenerator.IsIdentityFieldSupported)
                    {
                        queryGenerator.AddIdentityInitializationQueries(queries, queryGenerator.WriteSchema, $"{tableGrp}_States", "EventID");
                        identityInsertPart = $"{queryGenerator.GetDatabaseObjectIndentifier("EventID")}, ";
                        identitySelectPart = $"{queryGenerator.GetIdentityFunction(queryGenerator.WriteSchema, $"{tableGrp}_States", "EventID")},";
                    }

                    // Generate the SQL Queries to write to only the selected Fulfillment Activity states
                    queryGenerator.GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactIdOrAddressKey(queries, tableGrp, 
                        $"{tableGrp}_States", resultsTable.TableName, identityInsertPart, identitySelectPart, 
                        "EmailAddress", false, queryGenerator.WriteSchema, "EventDate");

                    // Update the results table to indicate any misses from set of suppression states as Delivery Failure in a Targeted State Customer
                    queries.Add(string.Format("INSERT INTO {6}.{0} ({2}, {3}, {4}) SELECT DISTINCT a2.{10}, {5}, 'Delivery Failure' FROM {6}.{1} a1, {6}.{11} a2 WHERE (a1.{2} = a2.{10} OR a1.{9} = a2.{9}) AND a1.{8} = a2.{8} AND a1.{7} = a2.{7} AND NOT EXISTS (Select * From {6}.{0} s1 Where a2.{10} = s1.{2}) AND (a1.{4} = 'Failed' OR a1.{4} = 'Hard Fail')",
                        queryGenerator.GetDatabaseObjectIndentifier(suppressionTable),
                        queryGenerator.GetDatabaseObjectIndentifier(resultsTable.TableName),
                        queryGenerator.GetDatabaseObjectIndentifier("EmailAddress"),
                        queryGenerator.GetDatabaseObjectIndentifier("DateUnsubscribed"),
                        queryGenerator.GetDatabaseObjectIndentifier("UnsubscribedMethod"),
                        queryGenerator.GetQueryString_CurrentTimeStamp(),
                        queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                        queryGenerator.GetDatabaseObjectIndentifier("OfferTemplateInstanceID"),
                        queryGenerator.GetDatabaseObjectIndentifier(LuxSciHelper.ChannelExecutionIDColumnName),
                        queryGenerator.GetDatabaseObjectIndentifier("RPContactID"),
                        queryGenerator.GetDatabaseObjectIndentifier("AddressKey"),
                        queryGenerator.GetDatabaseObjectIndentifier(tableGrp)));
 
                    // Update the results table to indicate any misses from set of suppression states as Suppression
                    queries.Add(string.Format("INSERT INTO {6}.{0} ({2}, {3}, {4}) SELECT DISTINCT a1.{2}, {5}, a1.{4} FROM {6}.{1} a1 WHERE NOT EXISTS (Select s1.{2} From {6}.{0} s1 Where a1.{2} = s1.{2}) AND a1.{4} = 'Spam'",
                        queryGenerator.GetDatabaseObjectIndentifier(suppressionTable),
                        queryGenerator.GetDatabaseObjectIndentifier(resultsTable.TableName),
                        queryGenerator.GetDatabaseObjectIndentifier("EmailAddress"),
                        queryGenerator.GetDatabaseObjectIndentifier("DateUnsubscribed"),
                        queryGenerator.GetDatabaseObjectIndentifier("UnsubscribedMethod"),
                        queryGenerator.GetQueryString_CurrentTimeStamp(),
                        queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)));

                    if (!queryGenerator.IsIdentityFieldSupported)
                    {
                        queryGenerator.AddIdentityFinalizationQueries(queries, queryGenerator.WriteSchema, $"{tableGrp}_States", "EventID");
                    }

                    new StateQueueInsertInstance(opsConnection, databaseObjects.DatabaseAccess, queryGenerator, $"{tableGrp}_States").ExecuteQueries(queries);
                    // The list is reused for the next group, so it is cleared after each group's
                    // queries run.
                    queries.Clear();
                }

                if (!string.IsNullOrEmpty(persistStateTableName))
                {
                    // Copies only the result rows whose EventID is not already in the persist
                    // table, so running this again does not duplicate states.
                    string persistStatesSavingSql = string.Format("INSERT INTO {0}.{2} SELECT * FROM {0}.{1} a1 WHERE NOT EXISTS (SELECT {3} FROM {0}.{2} a2 WHERE a2.{3} = a1.{3})",
                        queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                        queryGenerator.GetDatabaseObjectIndentifier(resultsTable.TableName),
                        queryGenerator.GetDatabaseObjectIndentifier(persistStateTableName),
                        queryGenerator.GetDatabaseObjectIndentifier("EventID"));

                    queries.Add(persistStatesSavingSql);
                }

                databaseObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Import email activities using Data Management.
        /// </summary>
        /// <param name="dmConfigSettings">Data management configuration settings or the values to be used for DM Exchange.</param>
        /// <param name="databaseObjects">Database object wrapper class.</param>
        /// <param name="channel">A reference to the instance of Email Channel calling this method.</param>
        /// <param name="importTableName">The table name where the imported email activities will be inserted.</param>
        /// <param name="operationalConnectionString">A reference to the database connection string.</param>
        /// <param name="jobRequests">The executed job requests holding the downloaded report paths.</param>
        private static void ImportEmailTrackingViaDM_RunDM(Dictionary<string, object> dmConfigSettings, DatabaseMapping.DatabaseAdapterObjects databaseObjects, ChannelLuxSci channel
            , string importTableName, string operationalConnectionString, List<JobRequest> jobRequests)
        {
            try
            {
                var sentFileName = string.Empty;
                var clicksFileName = string.Empty;
                var openFileName = string.Empty;
                var deliveryFileName = string.Empty;
                var spamFileName = string.Empty;

                // Add File Name
                foreach (JobRequest jobRequest in jobRequests)
                {
                    switch (jobRequest.Event)
                    {
                        case "sent":
                            sentFileName = jobRequest.DowloadReportPath;
                            break;
                        case "delivery":
                            deliveryFileName = jobRequest.DowloadReportPath;
                            break;
                        case "opens":
                            openFileName = jobRequest.DowloadReportPath;
                            break;
                        case "clicks":
                            clicksFileName = jobRequest.DowloadReportPath;
                            break;
                        case "fbl":
                            spamFileName = jobRequest.DowloadReportPath;
                            break;
                    }
                }

                RunDataManagementJobCommand command = DataManagementCommandHelper.GetDMRunCommand(operationalConnectionString);

                command.ProjectPath = "/PelneRex/Interaction/Import/Channels/Email/Load.LuxSci.EmailActivities";

                // Required for DM configuration
                command.Location = Location.ExecutionServer;

                // Data connection - for source/dest of the data
                var dataConnection = string.Empty;
                if (dmConfigSettings.TryGetValue("DataManagementDataConnection", out var dataConnectionSetting))
                {
                    dataConnection = dataConnectionSetting.ToString();
                }

                // Daylight saving time window of the local time zone; where no DST applies, both dates are set to 1 January 1970
                bool isHasDST = false;
                var oldTimezone = TimeZoneInfo.Local;
                DateTime fromDate = GetDaylightSavingsTime(oldTimezone, DateTime.Now.Year, true); // start date
                var newTimezone = TimeZoneInfo.Local;
                DateTime endDate = GetDaylightSavingsTime(newTimezone, DateTime.Now.Year, false); // end date
                // In southern-hemisphere zones DST ends earlier in the calendar year than it
                // starts, so the window is widened into the neighbouring year to contain the
                // present time.
                if (endDate < fromDate)
                {
                    if (DateTime.Now < endDate)
                    {
                        fromDate = GetDaylightSavingsTime(TimeZoneInfo.Local, DateTime.Now.Year - 1, true); // start date
                    }
                    else
                    {
                        endDate = GetDaylightSavingsTime(TimeZoneInfo.Local, DateTime.Now.Year + 1, false); // end date
                    }
                }

                // GetDaylightSavingsTime returns default(DateTime) when no rule applies, which
                // equals DateTime.MinValue; both ends must be found for the zone to count as
                // having DST.
                if (fromDate > DateTime.MinValue && endDate > DateTime.MinValue)
                {
                    isHasDST = true;
                }
                else // if DST is not found then set it to 1970
                {
                    fromDate = new DateTime(1970, 1, 1);
                    endDate = fromDate;
                }

                if(databaseObjects.QueryGenerator != null)
                {
                    command.ProjectParameters.Add("schema", databaseObjects.QueryGenerator.WriteSchema);
                }

                command.ProjectParameters.Add("tablename", importTableName);
                command.ProjectParameters.Add("dataconnection", dataConnection);
                command.ProjectParameters.Add("openfile", openFileName);
                command.ProjectParameters.Add("clickfile", clicksFileName);
                command.ProjectParameters.Add("sentfile", sentFileName);
                command.ProjectParameters.Add("deliveryfile", deliveryFileName);
                command.ProjectParameters.Add("fblfile", spamFileName);
                command.ProjectParameters.Add("startdatedst", fromDate.ToString("HH:mm:ss dd MMM yyyy"));
                command.ProjectParameters.Add("enddatedst", endDate.ToString("HH:mm:ss dd MMM yyyy"));
                // Empty offsets leave the event times unconverted when local-time conversion is
                // off.
                command.ProjectParameters.Add("timezone", channel.ConvertToLocalTime ? GetTimeZone() : "");
                command.ProjectParameters.Add("timezonedst", channel.ConvertToLocalTime && isHasDST ? GetTimeZone(true) : "");

                // runs the email import
                channel.RequestCommand(command, out Exception error);

                // Trace Messages Project Parameters
                var traceParameters = string.Join(Environment.NewLine, command.ProjectParameters.Select(p => p.Key + "=" + p.Value));
                PluginLoggerHelper.TraceVerboseInformation(channel, $"{channel.Name} - Data Management project parameters {Environment.NewLine}{traceParameters}");

                if (error != null)
                {
                    throw LuxSciPelneRexException.WithMessage("Failed to import email states via Data Management file import job, verify if Data Management server is running and provided a valid credentials", error);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Downloads the event report and verifies if the downloaded csv file is a valid csv.
        /// </summary>
        /// <param name="args">The parameters required to download the event report file.</param>
        /// <returns>The job request with the download path.</returns>
        private static JobRequest DownloadReport(DownloadExportEventArguments args)
        {
            var jobRequest = args.JobRequest;

            try
            {
                var destination = string.Empty;

                try
                {
                    // In sandbox mode a failed request is still treated as successful and the
                    // fixed sandbox file name for the event is used.
                    if (args.IsSandBoxEnabled)
                    {
                        jobRequest.IsFailed = false;
                        jobRequest.FileName = $"sandbox_{args.JobRequest.Event}.csv";                      
                    }

                    // A failed job gets a shared placeholder file and counts as completed, so the
                    // import job always receives a file parameter for every event.
                    if (jobRequest.IsFailed)
                    {
                        var fileName = $"empty1.csv";
                        var fullPath = Path.Combine(args.WorkingFolder, fileName);
                        if (!System.IO.File.Exists(fullPath))
                        {
                            System.IO.File.WriteAllText(fullPath, "empty");
                        }

                        jobRequest.DowloadReportPath = $"resource://{args.Channel.DataManagementResourceMap}/{fileName}";
                        jobRequest.IsCompleted = true;

                        return jobRequest;
                    }

                    // allows override request event export
                    bool isOverrideEventExport = Environment.GetEnvironmentVariable("LUXSCI_REQUEST_EVENT_EXPORT_OVERRIDE", EnvironmentVariableTarget.Process)
                        ?.Equals("true", StringComparison.InvariantCultureIgnoreCase) ?? false;

                    if (isOverrideEventExport && args.JobRequest.Event == "delivery")
                    {
                        var trace = $"Simulating download of event data file, overriding file name from '{jobRequest.FileName}' to '{"test.csv"}' for job event '{args.JobRequest.Event}'";
                        jobRequest.FileName = "test.csv";
                        PluginLoggerHelper.TraceVerboseInformation(args.Channel, trace);
                    }

                    // The local file name is prefixed with the event name so different events with
                    // the same remote file name do not overwrite each other.
                    var actFileName = $"{jobRequest.Event}{jobRequest.FileName}";
                    var localFTPLocation = Path.Combine(args.WorkingFolder, actFileName);
                    var ftpPath = $"{args.Destination.Directory}/{jobRequest.FileName}";

                    // The path is set and the job marked completed before the download; if the
                    // download throws, the job is marked failed and the remote file is kept.
                    jobRequest.DowloadReportPath = $"resource://{args.Channel.DataManagementResourceMap}/{actFileName}";
                    jobRequest.IsCompleted = true;
                    destination = ftpPath;

                    var downloadToCsv = new DownloadFromSFTPCommand(false)
                    {
                        Host = args.Destination.HostName,
                        UserName = args.Destination.UserName,
                        Password = args.Destination.Password,
                        FTPPath = ftpPath,
                        LocalPath = localFTPLocation
                    };

                    PluginLoggerHelper.TraceVerboseInformation(args.Channel, $"Downloading event data file '{downloadToCsv.FTPPath}'");
                    // Retries through RequestChannelCommand, up to 11 times with waits, before the
                    // error propagates.
                    LuxSciHelper.RequestChannelCommand(args.Channel, downloadToCsv, 1);
                    PluginLoggerHelper.TraceVerboseInformation(args.Channel, $"Event data file has been downloaded and written to '{downloadToCsv.LocalPath}'");
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");

                    // Add error to the list
                    MarkFailed(jobRequest, ex.Message);
                    destination = string.Empty;
                }

                // dont delete file if doing override export
                bool isOverrideRequestEventExport = Environment.GetEnvironmentVariable("LUXSCI_REQUEST_EVENT_EXPORT_OVERRIDE", EnvironmentVariableTarget.Process)
                        ?.Equals("true", StringComparison.InvariantCultureIgnoreCase) ?? false;

                // With the override variable set, the remote file is kept so the same simulated
                // file can be downloaded again.
                if (isOverrideRequestEventExport)
                {
                    return jobRequest;
                }

                // Clean up the downloaded file from the report destination
                if (!string.IsNullOrEmpty(destination) && !args.IsSandBoxEnabled)
                {
                    try
                    {
                        var resetLogCommand = new DeleteFromSFTPCommand(false)
                        {
                            Host = args.Destination.HostName,
                            UserName = args.Destination.UserName,
                            Password = args.Destination.Password,
                            FilesToDelete = new List<string> { destination }
                        };

                        PluginLoggerHelper.TraceVerboseInformation(args.Channel, $"Tidying up event data file '{destination}' from '{args.Destination.Directory}'");

                        args.Channel.RequestCommand(resetLogCommand, out Exception error);

                        if (error != null)
                        {
                            jobRequest.AddErrorLogs($"Error encountered while deleting file '{destination}'. {error.Message}");
                            LoggerHelper.Log(error.Message, TraceEventType.Error, "Business Error");
                        }

                        PluginLoggerHelper.TraceVerboseInformation(args.Channel, $"Event data file '{destination}' from '{args.Destination.Directory}' has successfully cleanup");
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");

                        var message = $"Unable to delete file {destination} from the report destination. {ex.Message}";
                        PluginLoggerHelper.TraceVerboseInformation(args.Channel, message);
                        jobRequest.AddErrorLogs(message);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // Add error to the list
                jobRequest.AddErrorLogs(ex.Message);
            }

            return jobRequest;
        }

        /// <summary>
        /// Get the event date of the event specify
        /// </summary>
        private static JobRequest GetJobRequest(ChannelLuxSci channel, DateTime lastSyncDate, string eventName, long startRow)
        {
            try
            {
                JobRequest jobRequest;
                var apiConnector = new UserApiWrapper(channel);

                // The filter is moved back one second, presumably so events stamped exactly at the
                // cursor are not missed.
                DateTime dateStart = lastSyncDate.AddSeconds(-1D);
                
                // A zero-row request is used only to read the report total.
                var postTask = apiConnector.GetSMTPReport(eventName, dateStart, startRow, 0, null);
                postTask.Wait();

                var totalCount = postTask.Result.Total;

                // Check if the user reset the statistics otherwise recover the sync to the current report window
                bool cursorReset = false;
                if (SyncCursorHelper.NeedsCursorRecovery(startRow, totalCount))
                {
                    LogWarningMessage(channel, $"Disposition sync stream '{eventName}' has a persisted row cursor ({startRow}) beyond the report total ({totalCount}); resetting the cursor to 0 and re-importing the current report window");
                    startRow = 0;
                    cursorReset = true;
                }

                // Rows still to import from the cursor, for example a total of 2,500 with startRow
                // 1,000 gives 1,500.
                long rowHigh = totalCount - startRow; // Max number of record

                if (totalCount > 0 && startRow < totalCount)
                {
                    // The batch is capped at MaxEventsBatchSize; for example, 1,500 rows left with
                    // a batch size of 1,000 gives 1,000, and 300 rows left gives 300.
                    int numberOfProcess = channel.MaxEventsBatchSize;
                    if (rowHigh < numberOfProcess)
                    {
                        // Determine the actual number of rows available for event report
                        numberOfProcess = (int)rowHigh;
                    }

                    // Probe the final event of the batch window for the cycle date cursor
                    var getReportPostTaskLast = apiConnector.GetSMTPReport(eventName, dateStart, SyncCursorHelper.GetLastEventProbeOffset(startRow, numberOfProcess), 1, null);
                    getReportPostTaskLast.Wait();

                    // A batch request for event
                    var emailReport = getReportPostTaskLast.Result;
                    var emailReportData = new EmailReportData(eventName, emailReport.Header, emailReport.Rows.FirstOrDefault());
                    var lastEventTime = emailReportData.ReportDate;

                    jobRequest = new JobRequest()
                    {
                        LastEventDate = lastEventTime,
                        Event = eventName,
                        AfterSyncDate = dateStart,
                        TotalRows = totalCount,
                        ReportCount = numberOfProcess,
                        RowStart = startRow,
                        CursorReset = cursorReset
                    };
                }
                else
                {
                    // An empty report or a cursor at the end yields a failed request, which
                    // DownloadReport later turns into the placeholder file.
                    jobRequest = new JobRequest()
                    {
                        Event = eventName,
                        IsFailed = true,
                        CursorReset = cursorReset
                    };
                }

                return jobRequest;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Imports the events to the state table
        /// </summary>
        private static ImportEventResult ImportEventsToStateTable(ChannelLuxSci channel, DateTime afterDateTime, string emailEvent, long pageStart,
            List<LuxSciEmailId> messageIds, DatabaseMapping.DatabaseAdapterObjects databaseObjects, string opsConnection,
            List<ChannelExecution> activeFulfillmentActivities, string suppressionTable)
        {
            ImportEventResult returnContext = new ImportEventResult();

            try
            {
                var apiConnector = new UserApiWrapper(channel);
                var getReportPostTask = apiConnector.GetSMTPReport(emailEvent, afterDateTime, pageStart, channel.MaxEventsBatchSize, null).ConfigureAwait(false).GetAwaiter();
                var emailReport = getReportPostTask.GetResult();
                returnContext.ReturnedRows = emailReport.Matches;

                if (emailReport.Matches == 0)
                {
                    return returnContext;
                }

                var emailReportData = new EmailReportData(emailEvent, emailReport.Header, emailReport.Rows.LastOrDefault());
                returnContext.LastEventDateTime = emailReportData.ReportDate;

                // Add the ids
                var rows = new List<EmailReportData>();
                // A full page means there may be more rows; a short page marks the end of the
                // stream.
                var hasMoreRows = emailReport.Matches == channel.MaxEventsBatchSize;
                returnContext.HasMoreRows = hasMoreRows;

                foreach (var rowAttributeValues in emailReport.Rows)
                {
                    var data = new EmailReportData(emailEvent, emailReport.Header, rowAttributeValues);

                    // Add suppression data
                    if (emailEvent.Equals("fbl") && !returnContext.SpamUsers.Any(rec => rec.Email.Equals(data.EmailAddress, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        returnContext.SpamUsers.Add(new UserSuppression { DateTimeCreated = data.ReportDate, Email = data.EmailAddress, UnsubscribeMethod = "Spam" });
                    }

                    // Rows are deduplicated on address, event and tracking id, but clicks on
                    // different URLs are kept as separate rows.
                    var itemExist = rows.FirstOrDefault(rec => rec.EmailAddress == data.EmailAddress && rec.Event == data.Event && rec.TrackingId == data.TrackingId);
                    var reportingToAdd = itemExist == null;

                    if (!reportingToAdd && data.Event.Equals("clicks", StringComparison.InvariantCultureIgnoreCase) && !data.Url.Equals(itemExist.Url, StringComparison.InvariantCultureIgnoreCase))
                    {
                        reportingToAdd = true;
                    }

                    if (reportingToAdd)
                    {
                        rows.Add(data);
                    }
                }
                

                var MessageIdIndex = 0;
                var emailMetrics = new Dictionary<int, EmailMetric>();
                var addFailedToLookupColumns = false;
                var isSpamFound = false;
                var isEmailAddressFieldMissing = channel.EmailAddressField == null;
                var importer = channel.EmailAddressField == null ? new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, true, channel, string.Empty, suppressionTable) :
                                                                   new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, false, channel, string.Empty, suppressionTable);
                int numberOfRowToInsert = 0;
                List<string> trackKeys = new List<string>();

                // Match the report rows to the sent message ids
                foreach (var luxSciEmailId in messageIds)
                {
                    // Add the data fields for the email id message id channel execution id
                    var recordsToRemove = rows.Where(rec => rec.TrackingId.StartsWith(luxSciEmailId.MessageId, StringComparison.CurrentCultureIgnoreCase));

                    foreach (var record in recordsToRemove.ToList())
                    {
                        // Map the event to the fulfillment state
                        string resultState = record.Event;
                        string resultDetail = string.Empty;
                        bool addToFailedLookup = false;
                        string failedEventName = string.Empty;
                        DateTime eventDate = record.ReportDate;

                        // Track whether this record is only counted as a metric
                        bool processedRecordForLookup = false;

                        switch (record.Event)
                        {
                            case "opens":
                                resultState = "Open";
                                resultDetail = record.MachineOpens;
                                break;
                            case "sent":
                                resultState = "Sent";
                                break;
                            case "clicks":
                                resultState = "ClickThrough";
                                resultDetail = UrlHelper.TrimUrlQuery(record.Url, 255);
                                break;
                            case "fbl":
                                isSpamFound = true;
                                resultState = "Spam";
                                addToFailedLookup = true;
                                failedEventName = "Spam";

                                // Spam reports with a redacted address cannot be tied to a
                                // contact, so they are only counted per channel execution.
                                if (record.EmailAddress.Equals("redacted", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    if (emailMetrics.ContainsKey(luxSciEmailId.ChannelExecutionId))
                                    {
                                        var emailMetric = emailMetrics[luxSciEmailId.ChannelExecutionId];
                                        emailMetric.AnonymousSpam += 1;
                                        emailMetrics[luxSciEmailId.ChannelExecutionId] = emailMetric;
                                    }
                                    else
                                    {
                                        emailMetrics[luxSciEmailId.ChannelExecutionId] = new EmailMetric() { AnonymousSpam = 1 };
                                    }

                                    // Track that we inserted this lookup/record combination
                                    processedRecordForLookup = true;
                                    break;
                                }

                                break;
                            case "delivery":
                                var status = record.Status;
                                if (status.Equals("Failed", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Duplicate-message rejections are recorded as Duplicate
                                    var failedDetails = record.Details;
                                    // Both phrases must appear in the failure details before the
                                    // row is treated as a duplicate-send rejection rather than a
                                    // delivery failure.
                                    if(failedDetails.Contains("has already received a message with the subject", StringComparison.OrdinalIgnoreCase) &&
                                       failedDetails.Contains("within duplication window", StringComparison.OrdinalIgnoreCase))
                                    {
                                        resultState = "Duplicate";
                                        resultDetail = failedDetails;
                                    }
                                    else
                                    {
                                        resultState = "Failed";
                                        resultDetail = record.Status;
                                        addFailedToLookupColumns = true;
                                        addToFailedLookup = true;
                                        failedEventName = "Fail";
                                    }
                                }
                                else if (status.Equals("In Queue", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    if (emailMetrics.ContainsKey(luxSciEmailId.ChannelExecutionId))
                                    {
                                        var emailMetric = emailMetrics[luxSciEmailId.ChannelExecutionId];
                                        emailMetric.InQueue += 1;
                                        emailMetrics[luxSciEmailId.ChannelExecutionId] = emailMetric;
                                    }
                                    else
                                    {
                                        emailMetrics[luxSciEmailId.ChannelExecutionId] = new EmailMetric() { InQueue = 1 };
                                    }

                                    // Track that we inserted this lookup/record combination
                                    processedRecordForLookup = true;
                                    break;
                                }
                                else if (status.Equals("No Data Available", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Delivery still progressing no state for the event (processing)
                                    resultState = "NoDataAvailable";
                                }
                                else if (status.Equals("Post-Delivery Hard Fail", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Hard failure after delivery
                                    resultState = "HardFail";
                                    resultDetail = record.Status;
                                    addFailedToLookupColumns = true;
                                    addToFailedLookup = true;
                                    failedEventName = "Hard Fail";
                                }
                                else if (status.Equals("Soft Bounce", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Temporarily unreachable; do not suppress
                                    resultState = "SoftBounce";
                                    resultDetail = record.Status;
                                    break;
                                }
                                else
                                {
                                    // Assume delivered
                                    resultState = "Delivered";
                                }

                                break;
                            default:
                                // Use the reported status for any other event
                                resultState = record.Status;
                                resultDetail = string.Empty;
                                break;
                        }

                        // A spam flag on any row overrides the state worked out above, including
                        // delivered or open.
                        if (record.Spam)
                        {
                            resultState = "Spam";
                            isSpamFound = true;
                            addToFailedLookup = true;
                            failedEventName = "Spam";
                        }

                        if (!processedRecordForLookup)
                        {
                            foreach (string emailAddress in record.EmailAddresses)
                            {
                                // The date is converted on each address pass; DateTime.ToLocalTime
                                // on an already local value returns it unchanged.
                                eventDate = channel.ConvertToLocalTime ? eventDate.ToLocalTime() : eventDate;
                                // The key combines execution, address, state, detail and date so
                                // repeated report entries become one state row.
                                var trackKey = $"{luxSciEmailId.ChannelExecutionId}{emailAddress.Trim()}{resultState}{resultDetail}{eventDate}";

                                // check if records are duplicate, luxsci sometime duplicates the entry
                                if (!trackKeys.Contains(trackKey))
                                {
                                    // Add the value via RPContactId
                                    if (!string.IsNullOrEmpty(record.RpContactId) && !isEmailAddressFieldMissing)
                                    {
                                        if (!databaseObjects.IsDocumentDatabaseMode)
                                        {
                                            // An RpContactId that is not numeric is imported as
                                            // contact 0.
                                            var numberRpContactId = long.TryParse(record.RpContactId, out long id) ? id : 0;

                                            importer.Add(numberRpContactId, resultState, luxSciEmailId.ChannelExecutionId, eventDate, resultDetail, addToFailedLookup, failedEventName, 0m);
                                        }
                                        else
                                        {
                                            importer.Add(record.RpContactId, resultState, luxSciEmailId.ChannelExecutionId, eventDate, resultDetail, addToFailedLookup, failedEventName, 0m, null);
                                        }
                                    }
                                    else if (isEmailAddressFieldMissing) // Add to via email
                                    {
                                        importer.Add(emailAddress.Trim(), resultState, luxSciEmailId.ChannelExecutionId, eventDate, resultDetail, addToFailedLookup, failedEventName, 0m, null);
                                    }

                                    numberOfRowToInsert++;
                                    trackKeys.Add(trackKey);
                                }
                            }
                        }
                    }
                }

                MessageIdIndex += numberOfRowToInsert;

                if (numberOfRowToInsert > 0)
                {
                    // We need to check for any suppressions produced by this batch of records
                    // Define strings to transform to failed lookups
                    Dictionary<string, string> addToFailedLookupOnString = new Dictionary<string, string>();

                    if (addFailedToLookupColumns)
                    {
                        addToFailedLookupOnString.Add("HardFail", "Delivery Failure");
                        addToFailedLookupOnString.Add("Failed", "Delivery Failure");
                    }

                    if (isSpamFound)
                    {
                        addToFailedLookupOnString.Add("Spam", "Spam");
                    }

                    // Receipts in spam folder could occur hours later, hence all spam could potentially update the failed lookups state
                    lock (ImportLock)
                    {
                        // The import updates shared failed-lookup data, so concurrent page imports
                        // are serialised.
                        importer.Import(addToFailedLookupOnString, false, "EmailAddress");
                    }
                }

                returnContext.EmailMetrics = emailMetrics;
                returnContext.EventCount = MessageIdIndex;
                returnContext.IsCompleted = true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }

            return returnContext;
        }

        /// <summary>
        /// Returns the time zone info of a Windows time zone when converted to UTC.
        /// </summary>
        /// <param name="isDst">True to get time zone info for the Daylight Saving Timezone.</param>
        /// <returns>The GMT offset string.</returns>
        public static string GetTimeZone(bool isDst = false)
        {
            const string offset = "GMT{0}{1}:{2:00}";
            TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;

            // Only the base offset is used, so the half-hour part is taken from
            // BaseUtcOffset.Minutes; for UTC-03:30 this gives "GMT-3:30" and for UTC+05:45
            // "GMT+5:45".
            int hourOffset = timeZoneInfo.BaseUtcOffset.Hours;
            int minutes = timeZoneInfo.BaseUtcOffset.Minutes;

            if (isDst)
            {
                var adjustmentRules = LuxSciHelper.GetDaylightSavingsTimeAdjustmentRule(TimeZoneInfo.Local);
                if (adjustmentRules != null)
                {
                    hourOffset += adjustmentRules.DaylightDelta.Hours;
                }
            }

            return string.Format(offset, hourOffset < 0 ? "" : "+", hourOffset, Math.Abs(minutes));
        }
        
        /// <summary>
        /// Gets email activities and inserts into the state tables
        /// </summary>
        /// <returns>The number of events imported.</returns>
        public static int GetEmailEvents(ChannelLuxSci channel, List<LuxSciEmailId> messageIds, DatabaseMapping.DatabaseAdapterObjects databaseObjects, string suppressionTable, 
            List<ChannelExecution> activeFulfillmentActivities, string opsConnection, string emailEvent, DateTime afterDateTime, List<string> eventError, List<string> recoveredStreams,
            ref long startRow, ref int totalRows, out bool hasMoreEvents, out Dictionary<int, EmailMetric> emailMetrics, ref DateTime lastEventDateTime, out List<UserSuppression> spamUsers)
        {
            hasMoreEvents = true;
            emailMetrics = new Dictionary<int, EmailMetric>();
            spamUsers = new List<UserSuppression>();
            int eventsCount = 0;

            try
            {
                var tasks = new List<Task>();
                var pageStarts = new List<long>();
                double numberOfPage;

                // The total is fetched only at the start of a stream; afterwards the caller's
                // totalRows is used, so a stream that grows during a run is picked up on the next
                // run.
                if (startRow == 0 || totalRows == 0)
                {
                    var apiConnector = new UserApiWrapper(channel);
                    
                    var getReportPostTask = apiConnector.GetSMTPReport(emailEvent, afterDateTime.AddSeconds(-1d), startRow, 1, null).ConfigureAwait(false);
                    var getReportPostTaskWaiter = getReportPostTask.GetAwaiter();

                    var emailReport = getReportPostTaskWaiter.GetResult();

                    // Check if the user reset the statistics otherwise recover the sync to the current report window
                    // To ensure it does not go into infinite loop, the startRow = 0 and the query must be able
                    // to return record from StartRow = 0, otherwise skip processing
                    if (SyncCursorHelper.NeedsCursorRecovery(startRow, emailReport.Total))
                    {
                        LuxSciHelper.LogWarningMessage(channel, $"Disposition sync stream '{emailEvent}' has a persisted row cursor ({startRow}) beyond the report total ({emailReport.Total}); resetting the cursor to 0 and re-importing the current report window");
                        if (!recoveredStreams.Contains(emailEvent))
                        {
                            recoveredStreams.Add(emailEvent);
                        }

                        startRow = 0;
                    }

                    // An empty report, or one with no rows past the cursor, means there is nothing
                    // more to import.
                    if (emailReport.Total == 0 || emailReport.Total <= startRow)
                    {
                        hasMoreEvents = false;
                        return 0;
                    }

                    // For example, 2,500 rows remaining with a batch size of 1,000 gives 3 pages.
                    numberOfPage = Math.Ceiling((emailReport.Total - startRow + 0d) / channel.MaxEventsBatchSize);
                    totalRows = emailReport.Total;
                }
                else
                {
                    numberOfPage = Math.Ceiling((totalRows - startRow + 0d) / channel.MaxEventsBatchSize);
                }

                // Caps the pages, and so the parallel tasks, per call; the rest is read on later
                // calls.
                if (numberOfPage > channel.ImportEventThreshold)
                {
                    numberOfPage = channel.ImportEventThreshold;
                }

                long pageStart = 0;
                for (var i = 0; i < numberOfPage; i++)
                {
                    // Pages start at startRow and go up by one batch each, for example 0, 1,000
                    // and 2,000.
                    pageStart = (i * channel.MaxEventsBatchSize) + startRow;
                    pageStarts.Add(pageStart);
                }
                if (startRow > 0)
                {
                    hasMoreEvents = (pageStart + channel.MaxEventsBatchSize) < totalRows;
                }

                foreach (var pageStart2 in pageStarts)
                {
                    var task = Task.Run(() =>
                    {
                        return ImportEventsToStateTable(channel, afterDateTime.AddSeconds(-1d), emailEvent, pageStart2, messageIds, databaseObjects, opsConnection, activeFulfillmentActivities, suppressionTable);
                    });

                    tasks.Add(task);
                }

                // Wait for all import to finish
                Task.WaitAll(tasks.ToArray());

                // Combining results
                var taskResult = 0;
                foreach (var task in tasks)
                {
                    var result = ((Task<ImportEventResult>)task).ConfigureAwait(false).GetAwaiter().GetResult();

                    // Skip result if there is failure
                    if (result.IsCompleted)
                    {
                        if (!result.HasMoreRows && hasMoreEvents)
                        {
                            // Any page that returns fewer rows than a full batch ends the stream
                            // for this call.
                            hasMoreEvents = false;
                        }

                        if (lastEventDateTime < result.LastEventDateTime)
                        {
                            lastEventDateTime = result.LastEventDateTime;
                        }

                        taskResult += result.ReturnedRows;
                        eventsCount += result.EventCount;
                        LuxSciHelper.MergeEmailMetrics(ref emailMetrics, result.EmailMetrics);
                        spamUsers.AddRange(result.SpamUsers);
                    }
                }

                // The cursor advances by the rows the report returned, not the rows imported, so
                // filtered or duplicate rows are not fetched again.
                startRow = startRow + taskResult;

                if (!tasks.Any())
                {
                    hasMoreEvents = false;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                hasMoreEvents = false;

                if (!eventError.Contains(emailEvent))
                {
                    eventError.Add(emailEvent);
                }
            }

            return eventsCount;
        }

        /// <summary>
        /// Merge the lastest metrics into the current metrics
        /// </summary>
        private static void MergeEmailMetrics(ref Dictionary<int, EmailMetric> destinationEmailMetrics, Dictionary<int, EmailMetric> sourceEmailMetrics)
        {
            try
            {
                foreach (var sourceEmailMetric in sourceEmailMetrics)
                {
                    if (destinationEmailMetrics.ContainsKey(sourceEmailMetric.Key))
                    {
                        var emailMetric = destinationEmailMetrics[sourceEmailMetric.Key];
                        emailMetric.InQueue += sourceEmailMetric.Value.InQueue;
                        emailMetric.AnonymousSpam += sourceEmailMetric.Value.AnonymousSpam;
                        destinationEmailMetrics[sourceEmailMetric.Key] = emailMetric;
                    }
                    else
                    {
                        destinationEmailMetrics[sourceEmailMetric.Key] = new EmailMetric() { InQueue = sourceEmailMetric.Value.InQueue, AnonymousSpam = sourceEmailMetric.Value.AnonymousSpam };
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Get messageIds
        /// </summary>
        /// <returns>The message ids sent for the channel execution within the last 30 days.</returns>
        private static IEnumerable<LuxSciEmailId> GetMessageIds(string opsConnection, ISerializor channel, DatabaseMapping.DatabaseAdapterObjects databaseObjects, ChannelExecution channelExecution)
        {
            try
            {
                var messageIds = new List<LuxSciEmailId>();

                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    try
                    {
                        var definition = GetSendIdLookupDocumentDefinition();

                        // Get Attribute Filters for this field
                        var filter = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = definition
                        };

                        filter.AddDecisionItem(ChannelExecutionIDColumnName, null, channelExecution.ChannelExecutionID, DecisionAttributeNumericOperator.StartsWith);
                        filter.AddDecisionItem(ChannelIDColumnName, null, channel.ID.ToString(), DecisionAttributeNumericOperator.StartsWith);
                        // Document mode filters on UTC while the relational path below uses local
                        // time, matching the clocks each mode uses when writing.
                        filter.AddDecisionItem(DateSentColumnName, null, DateTime.UtcNow.AddDays(-30), DecisionAttributeNumericOperator.IsGreaterThan);

                        var queryGenerator = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(definition);
                        queryGenerator.AddFilterRule(filter);

                        var dataRequest = new DocumentDatabase.DataReaderOptions();
                        dataRequest.Attributes.Add(new AttributeParameter() { Name = MessageIdColumnName });

                        // Read in batches of 100,000 rows
                        foreach (var record in queryGenerator.ReadAllRows(opsConnection, dataRequest, 100000))
                        {
                            var first = record.Count > 0 ? record.First().Value : null;
                            var messageId = first as string;
                            if (messageId != null)
                            {
                                // Message ids are kept distinct by a linear search, so this costs
                                // quadratic time in the number of ids.
                                if (messageIds.All(rec => rec.MessageId != messageId))
                                {
                                    messageIds.Add(new LuxSciEmailId() { ChannelExecutionId = channelExecution.ChannelExecutionID, ResultsTableName = channelExecution.ResultsTableName, MessageId = messageId });
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    return messageIds;
                }
                else
                {
                    var qg = databaseObjects.QueryGenerator;
                    var databaseAccess = databaseObjects.DatabaseAccess;
                    try
                    {                        
                        var definition = GetTrackingTable(databaseObjects);

                        // Get Attribute Filters for this field
                        var messageIdField = new AttributeColumn(definition.GetColumn(LuxSciHelper.MessageIdColumnName));
                        var channelExecutionIdField = new AttributeColumn(definition.GetColumn(LuxSciHelper.ChannelExecutionIDColumnName));
                        var channelIdField = new AttributeColumn(definition.GetColumn(LuxSciHelper.ChannelIDColumnName));
                        var dateSentField = new AttributeColumn(definition.GetColumn(LuxSciHelper.DateSentColumnName));

                        // Build the resolution level on the message id so the query generator can extract it
                        var messageIdColumn = new AttributeGroup(definition.GetAsDefaultResolutionLevel(LuxSciHelper.MessageIdColumnName));
                        messageIdColumn.Add(messageIdField);

                        var resolutionLevel = messageIdColumn.ResolutionLevel;
                        var lookupRule = new SelectionRule(string.Empty, resolutionLevel);
                        var messageIdCriteria = new CriteriaList(string.Empty, definition);

                        // Filter to the channel execution and channel, sent within the last 30 days
                        lookupRule.AddCriteria(messageIdCriteria);
                        messageIdCriteria.Add(new CriterionAttributeComparison(channelExecutionIdField, new AttributeConstant(channelExecution.ChannelExecutionID, DatabaseObjects.ColumnDataType.Integer)));
                        messageIdCriteria.Add(new CriterionAttributeComparison(channelIdField, new AttributeConstant(channel.ID.ToString(), DatabaseObjects.ColumnDataType.String)));
                        messageIdCriteria.Add(new CriterionAttributeComparison(dateSentField, new AttributeConstant(DateTime.Now.AddDays(-30), DatabaseObjects.ColumnDataType.DateTime), CriterionOperator.GreaterThan));

                        // Producer returns the matching message ids
                        var producer = new DataSamplerSelect(resolutionLevel)
                        {
                            DeduplicationRule = eDeduplicationRule.DeduplicateRecords
                        };
                        producer.Filters.Add(lookupRule);

                        List<string> queries = qg.GetDataSampleQueries(producer);

                        var dtAppliedMailings = databaseAccess.GetDatatable(queries);

                        // Collect the distinct message ids
                        foreach (DataRow row in dtAppliedMailings.Rows)
                        {
                            if (row[LuxSciHelper.MessageIdColumnName] != DBNull.Value)
                            {
                                if (messageIds.All(rec => rec.MessageId != (string)row[LuxSciHelper.MessageIdColumnName]))
                                {
                                    messageIds.Add(new LuxSciEmailId() { ChannelExecutionId = channelExecution.ChannelExecutionID, ResultsTableName = channelExecution.ResultsTableName, MessageId = (string)row[LuxSciHelper.MessageIdColumnName] });
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    return messageIds;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// The event streams of the report API that the tracking import reads.
        /// </summary>
        private static readonly string[] TrackedEmailEvents = ["sent", "delivery", "opens", "clicks", "fbl"];

        /// <summary>
        /// Imports the email events (sent, delivery, opens, clicks, fbl) of the channel's sends into
        /// the state tables. Each event stream keeps its own cursor (row and last event date) in the
        /// task details, so a run reads on from where the last one stopped; a first run reads back
        /// MaxNumberOfDaysToBacktrack days. With Data Management file import on (relational
        /// databases), LuxSci exports the events to the data management FTP location and the Data
        /// Management project loads them; otherwise they are read page by page through the report
        /// API and spam complaints go to the suppression table. updatedData holds the metrics (in
        /// queue, anonymous spam) per channel execution. Errors of single streams are collected and
        /// thrown together at the end, after the cursors of the other streams are saved.
        /// </summary>
        public static void ImportEmailTrackingData(
            ChannelLuxSci channel,
            DatabaseMapping.DatabaseAdapterObjects databaseObjects,
            string suppressionTable,
            List<ChannelExecution> activeFulfillmentActivities,
            XElement taskDetails,
            string opsConnection,
            InteractionWorkflowDataContext dataContext,
            out Dictionary<int, EmailMetric> updatedData)
        {
            updatedData = new Dictionary<int, EmailMetric>();
            TrackTimeStampConversion(taskDetails, channel);

            if (activeFulfillmentActivities == null || activeFulfillmentActivities.Count == 0)
            {
                return;
            }

            var timeout = DateTime.Now.AddMinutes(channel.DataSyncTimeLimit);
            var defaultStart = DateTime.UtcNow.AddDays(-channel.MaxNumberOfDaysToBacktrack);
            var errors = new List<string>();

            if (channel.DataManagementImportFileEnabled && !databaseObjects.IsDocumentDatabaseMode)
            {
                ImportEmailTrackingViaDM(channel, databaseObjects, suppressionTable, activeFulfillmentActivities, taskDetails, opsConnection, timeout, defaultStart, errors);
            }
            else
            {
                updatedData = ImportEmailTrackingViaApi(channel, databaseObjects, suppressionTable, activeFulfillmentActivities, taskDetails, opsConnection, timeout, defaultStart, errors);
            }

            if (errors.Count > 0)
            {
                throw LuxSciPelneRexException.WithMessage(string.Join(Environment.NewLine, errors.Distinct()));
            }
        }

        private static long ReadRowCursor(XElement taskDetails, string emailEvent) =>
            GetRowStart(taskDetails?.Attribute($"lastRowSync_{emailEvent}")?.Value);

        private static DateTime ReadDateCursor(XElement taskDetails, string emailEvent, DateTime defaultStart) =>
            GetDateStart(taskDetails?.Attribute($"lastDateSync_{emailEvent}")?.Value, defaultStart);

        /// <summary>
        /// The date is kept as written by the report ("yyyy-MM-dd HH:mm:ss", no zone), so it is read
        /// back as the same value.
        /// </summary>
        private static void WriteCursor(XElement taskDetails, string emailEvent, long rowCursor, DateTime dateCursor)
        {
            taskDetails?.SetAttributeValue($"lastRowSync_{emailEvent}", rowCursor);
            taskDetails?.SetAttributeValue($"lastDateSync_{emailEvent}", dateCursor.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads every event stream through the report API (pages in parallel, ImportEventThreshold
        /// pages a call) until it is read to the end or the sync time is up.
        /// </summary>
        private static Dictionary<int, EmailMetric> ImportEmailTrackingViaApi(ChannelLuxSci channel, DatabaseMapping.DatabaseAdapterObjects databaseObjects, string suppressionTable,
            List<ChannelExecution> activeFulfillmentActivities, XElement taskDetails, string opsConnection, DateTime timeout, DateTime defaultStart, List<string> errors)
        {
            var metrics = new Dictionary<int, EmailMetric>();
            var messageIds = new List<LuxSciEmailId>();
            foreach (var channelExecution in activeFulfillmentActivities)
            {
                messageIds.AddRange(GetMessageIds(opsConnection, channel, databaseObjects, channelExecution)
                    .Where(id => messageIds.All(rec => rec.MessageId != id.MessageId)));
            }

            if (messageIds.Count == 0)
            {
                return metrics;
            }

            var eventErrors = new List<string>();
            var recoveredStreams = new List<string>();
            foreach (var emailEvent in TrackedEmailEvents)
            {
                var rowCursor = ReadRowCursor(taskDetails, emailEvent);
                var dateCursor = ReadDateCursor(taskDetails, emailEvent, defaultStart);
                var startRow = rowCursor;
                var totalRows = 0;
                var lastEventDate = dateCursor;
                var hasMoreEvents = true;

                while (hasMoreEvents && DateTime.Now < timeout)
                {
                    var rowBefore = startRow;
                    GetEmailEvents(channel, messageIds, databaseObjects, suppressionTable, activeFulfillmentActivities, opsConnection, emailEvent, dateCursor,
                        eventErrors, recoveredStreams, ref startRow, ref totalRows, out hasMoreEvents, out var eventMetrics, ref lastEventDate, out var spamUsers);
                    MergeEmailMetrics(ref metrics, eventMetrics);
                    ImportSpamUsers(databaseObjects, spamUsers, suppressionTable, channel.Name);

                    // A stream whose cursor did not move is read to its end for this run.
                    if (startRow == rowBefore)
                    {
                        break;
                    }
                }

                if (eventErrors.Contains(emailEvent))
                {
                    errors.Add(string.Format(PelneRex.Plugins.Globalization.Shared.LogErrorMessage, $"Failed to import the '{emailEvent}' email events", channel.Name, channel.ID));
                    continue;
                }

                // A cursor reset re-reads the current window from row 0.
                if (recoveredStreams.Contains(emailEvent) && startRow < rowCursor)
                {
                    rowCursor = 0;
                }

                var nextRow = SyncCursorHelper.ComputeNextRowCursor(rowCursor, (int)Math.Max(0, startRow - rowCursor), lastEventDate, dateCursor);
                WriteCursor(taskDetails, emailEvent, nextRow, dateCursor < lastEventDate ? lastEventDate : dateCursor);
            }

            return metrics;
        }

        /// <summary>
        /// Spam complaints are added to the suppression table (when the channel has one).
        /// </summary>
        private static void ImportSpamUsers(DatabaseMapping.DatabaseAdapterObjects databaseObjects, List<UserSuppression> spamUsers, string suppressionTable, string channelName)
        {
            if (spamUsers == null || spamUsers.Count == 0 || string.IsNullOrWhiteSpace(suppressionTable))
            {
                return;
            }

            var importTable = new DataTable();
            importTable.Columns.Add("EmailAddress", typeof(string));
            importTable.Columns.Add("DateUnsubscribed", typeof(DateTime));
            importTable.Columns.Add("UnsubscribedMethod", typeof(string));
            foreach (var user in spamUsers.Where(u => !string.IsNullOrWhiteSpace(u.Email)).GroupBy(u => u.Email!.Trim(), StringComparer.InvariantCultureIgnoreCase))
            {
                importTable.Rows.Add(user.Key, user.First().DateTimeCreated, user.First().UnsubscribeMethod ?? "Spam");
            }

            ImportSuppressionData(databaseObjects, importTable, suppressionTable, channelName);
        }

        /// <summary>
        /// Requests an export job per event stream, downloads the exported files from the data
        /// management FTP location and loads them with the Data Management project into a staging
        /// table, from which the offer history states are written.
        /// </summary>
        private static void ImportEmailTrackingViaDM(ChannelLuxSci channel, DatabaseMapping.DatabaseAdapterObjects databaseObjects, string suppressionTable,
            List<ChannelExecution> activeFulfillmentActivities, XElement taskDetails, string opsConnection, DateTime timeout, DateTime defaultStart, List<string> errors)
        {
            var cursors = new Dictionary<string, (long Row, DateTime Date)>();
            var jobRequests = new List<JobRequest>();
            foreach (var emailEvent in TrackedEmailEvents)
            {
                var row = ReadRowCursor(taskDetails, emailEvent);
                var date = ReadDateCursor(taskDetails, emailEvent, defaultStart);
                cursors[emailEvent] = (row, date);
                jobRequests.Add(GetJobRequest(channel, date, emailEvent, row));
            }

            var ftpLocation = channel.DataManagementFtpLocation;
            var destination = new ReportDestination
            {
                HostName = ftpLocation?.Host,
                UserName = ftpLocation?.UserName,
                Password = ftpLocation?.Password?.GetDecryptedPassword(),
                Directory = GetDestinationDirectory(channel, opsConnection)
            };

            PerformAsyncReportExport(channel, errors, AppSettingsConfig.Plugins.LuxSci.IsSandboxMode, timeout, destination, jobRequests, out var exportedRecordCount, out var executedJobRequests);

            if (exportedRecordCount > 0)
            {
                var queryGenerator = databaseObjects.QueryGenerator;
                var tableName = $"{channel.DataManagementImportTableName}{channel.DataManagementImportTableSuffix}";
                var dmTable = CreateStateDMTable(queryGenerator, queryGenerator.WriteSchema, tableName);
                var queries = new List<string>();
                queryGenerator.GetQueryStrings_CreateTable(queries, dmTable, null, string.Empty, true);
                databaseObjects.DatabaseAccess.Execute(queries);
                try
                {
                    var dmOptions = global::PelneRex.Shared.Configuration.ConfigurationHelper.GetValues(opsConnection, new List<string> { "DataManagementUploadDirectory", "DataManagementDataConnection" });
                    ImportEmailTrackingViaDM_RunDM(dmOptions, databaseObjects, channel, tableName, opsConnection, executedJobRequests);
                    UpdateOfferHistoryFromDMImport(databaseObjects, activeFulfillmentActivities, suppressionTable, dmTable, opsConnection, string.Empty);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    errors.Add(ex.Message);
                    // Nothing was loaded, so no cursor moves.
                    return;
                }
                finally
                {
                    queries.Clear();
                    queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableName);
                    databaseObjects.DatabaseAccess.Execute(queries);
                }
            }

            foreach (var jobRequest in executedJobRequests)
            {
                if (jobRequest.Event == null || !cursors.TryGetValue(jobRequest.Event, out var cursor))
                {
                    continue;
                }

                var row = cursor.Row;
                var date = cursor.Date;
                ApplyJobRequestCursorUpdate(jobRequest, ref row, ref date, jobRequest.AfterSyncDate);
                WriteCursor(taskDetails, jobRequest.Event, row, date);
            }
        }


        /// <summary>
        /// Update the metrics for the states that are updated from the tracking pixel or multiple perspective sending
        /// </summary>
        public static void UpdateSendLevelReportingData(InteractionWorkflowDataContext dataContext, ChannelLuxSci channel, DatabaseMapping.DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, XElement elemDetails, string opsConnection, Dictionary<int, EmailMetric> emailMetrics)
        {
            try
            {
                var queryBuilder = new StateGroupByCounter(opsConnection);
                PluginLoggerHelper.TraceVerboseInformation(channel, $"{"LuxSci Trace Channel Synchronization Tasks"}: '{channel.Name}' - update metrics started");

                // Multi-threading - takes toll on the database server and agent server equally due to the serializing of the channel - performed batching approach only
                // Determining batch
                List<ChannelExecution> batchFulfillmentActivities = GetBatchFulfillmentActivities(activeFulfillmentActivities, elemDetails, out int faPageIndex);

                // Conditional update option
                XAttribute attrBatchUpdate = elemDetails.Attribute("faBatchUpdate");
                bool isBatchUpdate = false;
                // A missing or unreadable faBatchUpdate saves after every channel execution; when
                // the attribute is missing it is written back as false so it can be changed.
                if (attrBatchUpdate != null && Boolean.TryParse(attrBatchUpdate.Value, out var parsedBatchUpdate))
                {
                    isBatchUpdate = parsedBatchUpdate;
                }

                if (attrBatchUpdate == null)
                {
                    elemDetails.SetAttributeValue("faBatchUpdate", isBatchUpdate);
                }

                PluginLoggerHelper.TraceVerboseInformation(channel, $"{"LuxSci Trace Channel Synchronization Tasks"}: '{channel.Name}' - updating {batchFulfillmentActivities.Count + faPageIndex} of {activeFulfillmentActivities.Count} fulfillment activities ");

                int processCount = 0;
                DateTime timeStarted = DateTime.Now;
                DateTime timeCheckPoint = DateTime.Now;

                foreach (var channelExecution in batchFulfillmentActivities)
                {
                    try
                    {
                        // Retrieve metrics for the current channel execution
                        long inQueueCount = 0;
                        long anonymousSpamCount = 0;
                        if (emailMetrics.TryGetValue(channelExecution.ChannelExecutionID, out var metric))
                        {
                            inQueueCount = metric.InQueue;
                            anonymousSpamCount = metric.AnonymousSpam;
                        }

                        // Update in queue results
                        LuxSciHelper.UpdateMetricResults(channel, dataContext, channelExecution, "In Queue", inQueueCount, false, true);

                        // Update anonymous spam results
                        LuxSciHelper.UpdateMetricResults(channel, dataContext, channelExecution, "Anonymous Spam", anonymousSpamCount, false, false);

                        try
                        {
                            var results = queryBuilder.GetGroupByTable(databaseObjects, channelExecution);

                            // Update states from the states group by table
                            Dictionary<string, long> fulfillmentStates = new Dictionary<string, long>();
                            foreach (var state in channel.ChannelFulfillmentStates.GetAllStates())
                            {
                                // Every state except Targeted and excluded states starts at 0, so
                                // a state with no rows this time is reset rather than left stale.
                                if (state.Name != "Targeted")
                                {
                                    if (state is not ChannelFulfillmentState s 
                                        || !s.IsExcludeState)
                                    {
                                        fulfillmentStates[state.Name] = 0;
                                    }
                                }
                            }
                            // Update breakdown of each states
                            long openCount = 0;
                            long clickThroughCount = 0;

                            foreach (DataRow row in results.Rows)
                            {
                                if ((row[0] != DBNull.Value) && (row[1] != DBNull.Value))
                                {
                                    // Get the state name from the datarow
                                    var state = channel.ChannelFulfillmentStates.GetStateOnDBName(row[0].ToString());
                                    var stateCount = Convert.ToInt64(row[1]);

                                    if (state != null)
                                    {
                                        if (state.Name.Equals(GlobalizationShared.Open, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            openCount = stateCount;
                                        }
                                        else if (state.Name.Equals(GlobalizationShared.ClickThrough, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            clickThroughCount = stateCount;
                                        }

                                        fulfillmentStates[state.Name] = stateCount;
                                    }
                                }
                            }

                            foreach (var state in fulfillmentStates)
                            {
                                if (state.Key.Equals(GlobalizationShared.ClickThrough, StringComparison.InvariantCultureIgnoreCase) && state.Value > 0)
                                {
                                    var ctBreakdown = channel.GetLinkClickBreakdown(databaseObjects, channelExecution, out var clickBreakdownCount, "ClickThrough");
                                    
                                    // If click break down row count is lower than original count use the original count
                                    // to ensure the breakdown always tally with the aggregate click counts
                                    if (clickBreakdownCount < state.Value)
                                    {
                                        clickBreakdownCount = state.Value;
                                    }

                                    LuxSciHelper.UpdateResults(channel, dataContext, channelExecution, GlobalizationShared.SpecificLinkClicks, clickBreakdownCount, false, false, ctBreakdown);
                                }

                                if (state.Key.Equals(GlobalizationShared.Open, StringComparison.InvariantCultureIgnoreCase) && state.Value > 0)
                                {
                                    var ctBreakdown = channel.GetLinkClickBreakdown(databaseObjects, channelExecution, out var clickBreakdownCount, "Open");
                                    // If the breakdown row count is lower than original count use the original count
                                    // to ensure the breakdown always tally with the aggregate open counts
                                    if (clickBreakdownCount < state.Value)
                                    {
                                        clickBreakdownCount = state.Value;
                                    }

                                    LuxSciHelper.UpdateResults(channel, dataContext, channelExecution, "Machine Opens", clickBreakdownCount, false, false, ctBreakdown);
                                }                                

                                LuxSciHelper.UpdateResults(channel, dataContext, channelExecution, state.Key, state.Value, false);
                            }

                            var channelExecutionResult = channelExecution.ChannelExecutionResults.Where(res => res.StateName.Equals("Targeted", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                            if (channelExecutionResult != null)
                            {
                                var currentCount = Convert.ToInt64(channelExecutionResult.CurrentValue);

                                // Not Opened is Targeted minus opens, and allowCountDecrease lets
                                // it fall as opens arrive.
                                LuxSciHelper.UpdateResults(channel, dataContext, channelExecution, GlobalizationShared.NotOpened, currentCount - openCount, false, true);
                            }

                            // Update Open Not Clickthrough after
                            // To check if the click through is valid
                            if (openCount >= clickThroughCount)
                            {
                                LuxSciHelper.UpdateResults(channel, dataContext, channelExecution, GlobalizationShared.OpenedNotClickedThrough, openCount - clickThroughCount, false, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            LuxSciHelper.LogErrorMessage(channel, $"Error updating channel execution results, ID: {channelExecution.ChannelExecutionID.ToString()}.  Error: {ex.Message}");
                            LoggerHelper.HandleException(ex, "Business Error");
                        }

                        // Save the results to the database only if not batch save
                        if (!isBatchUpdate)
                        {
                            dataContext.SubmitChanges();
                        }

                        // Time spent for the update metrics
                        if (channel.TraceEnabled)
                        {
                            var timeSpent = DateTime.Now - timeStarted;
                            var lastTimeSpent = DateTime.Now - timeCheckPoint;

                            // Count processed channel execution
                            processCount++;

                            // Check point 10 minutes to log progress
                            if (lastTimeSpent.TotalMinutes >= 10)
                            {
                                PluginLoggerHelper.TraceVerboseInformation(channel, $"{"LuxSci Trace Channel Synchronization Tasks"}: '{channel.Name}' - {processCount} channel execution metrics updated in {timeSpent.TotalMinutes:0} minutes");
                                timeCheckPoint = DateTime.Now;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        LoggerHelper.Log($"Fulfillment State Update Error - ChannelExecutionID: {channelExecution.ChannelExecutionID} Message: {ex.Message}", TraceEventType.Error, "Business Error");
                    }
                }

                // Save the results to the database
                // for batch save (regardless if an exception is thrown) 
                if (isBatchUpdate)
                {
                    dataContext.SubmitChanges();
                }

                // Showing the time completed
                var timeTaken = DateTime.Now - timeStarted;
                PluginLoggerHelper.TraceVerboseInformation(channel, $"{"LuxSci Trace Channel Synchronization Tasks"}: '{channel.Name}' - update metrics completed in {timeTaken.TotalMinutes:0} minutes {timeTaken.Seconds:0} seconds");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Selects the batch of channel executions to update in this sync.
        /// Processes the channel executions in pages of 'faPageSize' starting from 'faPageIndex',
        /// going back to the starting point once all channel executions have been processed.
        /// </summary>
        /// <param name="activeFulfillmentActivities">The active channel executions.</param>
        /// <param name="taskDetails">The task details holding the paging attributes.</param>
        /// <param name="faPageIndex">The page index used for this batch.</param>
        /// <returns>The channel executions of the current batch.</returns>
        private static List<ChannelExecution> GetBatchFulfillmentActivities(List<ChannelExecution> activeFulfillmentActivities, XElement taskDetails, out int faPageIndex)
        {
            try
            {
                XAttribute attrPageSize = taskDetails.Attribute("faPageSize");
                // A missing or unreadable faPageSize gives 1,000; a missing one is written back so
                // it can be tuned.
                int pageSize = 1000; // defaults to 1,000 records
                faPageIndex = 0; // defaults to 0 records
                if (attrPageSize != null && Int32.TryParse(attrPageSize.Value, out var parsedPageSize))
                {
                    pageSize = parsedPageSize;
                }

                if (attrPageSize == null)
                {
                    taskDetails.SetAttributeValue("faPageSize", pageSize);
                }

                // Take all if below divisible of the max batch size
                if (activeFulfillmentActivities.Count <= pageSize)
                {
                    return activeFulfillmentActivities;
                }

                XAttribute attrPageIndex = taskDetails.Attribute("faPageIndex");

                // Reversing order since the ones created during the initial loading of the channel executions wont be used for updates 
                activeFulfillmentActivities.Reverse();

                if (attrPageIndex != null && Int32.TryParse(attrPageIndex.Value, out var parsedPageIndex))
                {
                    faPageIndex = parsedPageIndex;
                }

                // Past the end, the index goes back to 0 and the next call also starts at 0;
                // otherwise the next call starts one page later. For example, with 2,500 items and
                // pages of 1,000, successive calls start at 0, 1,000, 2,000, then 0.
                if (faPageIndex >= activeFulfillmentActivities.Count)
                {
                    faPageIndex = 0;
                    taskDetails.SetAttributeValue("faPageIndex", faPageIndex);
                }
                else
                {
                    taskDetails.SetAttributeValue("faPageIndex", faPageIndex + pageSize);
                }

                return activeFulfillmentActivities.Skip(faPageIndex).Take(pageSize).ToList();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Update the email execution results
        /// </summary>
        private static void UpdateResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement, bool allowCountDecrease = false, XElement elemBreakdown = null)
        {
            try
            {
                // The name is looked up among the states first and then among the metrics.
                var fulfillmentStateMetric = channel.ChannelFulfillmentStates.GetState(stateName) ?? channel.ChannelFulfillmentMetrics.GetState(stateName);
                if (fulfillmentStateMetric != null)
                {
                    // Save the results
                    PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentStateMetric.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease, elemBreakdown);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Update the email execution metric results
        /// </summary>
        private static void UpdateMetricResults(IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement, bool allowCountDecrease)
        {
            try
            {
                var fulfillmentStateMetric = channel.ChannelFulfillmentMetrics.GetState(stateName);
                if (fulfillmentStateMetric != null)
                {
                    // Save the results
                    PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, fulfillmentStateMetric.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement, allowCountDecrease, null);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Attempts to get the default value for a personalization link parameter
        /// </summary>
        /// <param name="personalizeLinkParameters">The collection of personalization link parameters from an email record</param>
        /// <param name="attributeName">The name of the attribute we want to get the default value for</param>
        /// <param name="attributeValue">The value to be persisted if found</param>
        /// <returns>The value that is to be persisted for the given attribute, which will be either the value of the parameter if it's not null,
        /// or the default value for the attributes in the event data.</returns>
        public static object TryGetLinkParameterDefaultValue(Dictionary<string, object>? personalizeLinkParameters, string attributeName, object? attributeValue)
        {
            if (personalizeLinkParameters == null)
            {
                return attributeValue;
            }

            if (personalizeLinkParameters.TryGetValue(attributeName, out var defaultValue))
            {
                // The default is used only when the value is null; a value that is present, even
                // an empty one, is kept.
                if (attributeValue == null)
                {
                    return defaultValue;
                }
            }

            return attributeValue;
        }

        /// <summary>
        /// Write to channel log as an error.
        /// </summary>
        internal static void LogErrorMessage(ChannelDataflowBase channel, string message)
        {
            LoggerHelper.Log(string.Format(PelneRex.Plugins.Globalization.Shared.LogErrorMessage, message, channel.Name, channel.ID), TraceEventType.Error, "Business Error");
        }

        /// <summary>
        /// Write to channel log as a warning.
        /// </summary>
        internal static void LogWarningMessage(ChannelDataflowBase channel, string message)
        {
            LoggerHelper.Log(string.Format(PelneRex.Plugins.Globalization.Shared.LogErrorMessage, message, channel.Name, channel.ID), TraceEventType.Warning, "Business Error");
        }

        /// <summary>
        /// Removes all templates exceeding the configurable retention period
        /// </summary>
        public static void DeleteExpiredTemplates(this ChannelLuxSci channel, int channelExecutionid = 0)
        {
            try
            {
                var apiConnector = new UserApiWrapper(channel);
                apiConnector.RefreshAuthentication(false);
                var getTemplatePostTask = apiConnector.GetTemplates().ConfigureAwait(false).GetAwaiter();
                var templates = getTemplatePostTask.GetResult().ToList();
                foreach (var template in templates)
                {
                    bool isSysType = false;
                    // A template with no parsable last-used date is checked by creation date after
                    // it is fetched.
                    if (System.DateTime.TryParse(template.LastUsed, out DateTime lastDate))
                    {
                        var daysLapsed = DateTime.Now - lastDate;

                        // Skip the template unless it is a channel template or has exceeded the retention period since last use
                        if (!IsAllowDeleteTemplate(template.Title, channelExecutionid, channel.ID, hasExpired: (daysLapsed.TotalDays >= channel.TemplateRetentionPeriod)))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        isSysType = true;
                    }

                    // Get the template
                    if (LuxSciHelper.IsTemplateExists(channel, template.TemplateId, out var luxSciTemplate))
                    {
                        // Without a last used date, the retention period is based on the creation date
                        if (isSysType && System.DateTime.TryParse(luxSciTemplate.DateCreated, out DateTime dateCreated))
                        {
                            var daysLapsed = DateTime.Now - dateCreated;

                            // A template already past the last-used check, which has a date, skips
                            // this second check.
                            if (!IsAllowDeleteTemplate(template.Title, channelExecutionid, channel.ID, hasExpired: (daysLapsed.TotalDays >= channel.TemplateRetentionPeriod)))
                            {
                                continue;
                            }
                        }

                        // Delete the template
                        var isDeleted = apiConnector.DeleteTemplate(template.TemplateId).ConfigureAwait(false).GetAwaiter().GetResult();

                        PluginLoggerHelper.TraceVerboseInformation(channel, isDeleted ? $"{channel.Name} Housekeeping task: {GlobalizationShared.TemplateDeleted} {template.TemplateId}" : $"{channel.Name} Housekeeping task: {GlobalizationShared.FailedToDeleteTemplate} {template.TemplateId}");
                    }
                    else
                    {
                        PluginLoggerHelper.TraceVerboseInformation(channel, $"{channel.Name} Housekeeping task: Template {" "}{template.TemplateId} already deleted");
                    }

                    // Pause between template requests
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Get the template found in given Id
        /// </summary>
        /// <returns>True if the template exists; otherwise, false.</returns>
        public static bool IsTemplateExists(ChannelLuxSci channel, int templateId, out Template? templateDetail)
        {
            bool isTemplateFound = false;
            templateDetail = null;

            try
            {
                // Id 0 means there is no template reference, so no call is made.
                if (templateId == 0)
                {
                    return false;
                }

                // Old templates or others may not have a template ID on it so we can't delete those
                var apiConnector = new UserApiWrapper(channel);
                apiConnector.Authenticate(false).Wait();

                try
                {
                    // Get the template if exist
                    var getTemplatePostTask = apiConnector.GetTemplate(templateId, true);

                    getTemplatePostTask?.Wait();
                    templateDetail = getTemplatePostTask?.Result;

                    if (templateDetail == null)
                    {
                        return false;
                    }

                    return templateDetail.TemplateId == templateId;
                }
                catch (Exception ex)
                {
                    // A not-found error is treated as the template being already gone rather than
                    // as a failure.
                    if (ContainsNotFoundMessage(ex))
                    {
                        LoggerHelper.Log($"LuxSci template {templateId} not found; treating as non-existent.", TraceEventType.Verbose, "Business Error");
                        return isTemplateFound;
                    }

                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                // This is a code exception and will need to be investigated
                throw;
            }
        }

        /// <summary>
        /// Determines whether the specified exception or any of its inner exceptions indicates that a resource could not be found.
        /// </summary>
        /// <remarks>This method checks both the top-level exception and all nested inner exceptions for
        /// messages containing the phrase "not found". The comparison is case-insensitive.</remarks>
        /// <param name="exception">The exception to examine for a "not found" message.</param>
        /// <returns>true if any exception in the chain contains a message indicating that something was not found; otherwise,
        /// false.</returns>
        public static bool ContainsNotFoundMessage(Exception exception)
        {
            for (var currentException = exception; currentException != null; currentException = currentException.InnerException)
            {
                if (!string.IsNullOrWhiteSpace(currentException.Message)
                    && currentException.Message.Contains("not found", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes the LuxSci template to with the template id reference
        /// </summary>
        public static void DeleteTemplate(ChannelLuxSci channel, int templateId)
        {
            try
            {
                if (templateId > 0)
                {
                    if (IsTemplateExists(channel, templateId, out var template))
                    {
                        var apiConnector = new UserApiWrapper(channel);
                        apiConnector.Authenticate(false).Wait();

                        PluginLoggerHelper.TraceVerboseInformation(channel, $"{channel.Name}: {GlobalizationShared.DeletingTemplate}{templateId}");   

                        apiConnector.RefreshAuthentication(false);
                        var isDeleted = apiConnector.DeleteTemplate(templateId).ConfigureAwait(false).GetAwaiter().GetResult();
                        if (!isDeleted)
                        {
                            PluginLoggerHelper.TraceVerboseInformation(channel, $"{channel.Name}: {GlobalizationShared.FailedToDeleteTemplate} {templateId}");
                        }
                        else
                        {
                            PluginLoggerHelper.TraceVerboseInformation(channel, $"{channel.Name}: {GlobalizationShared.TemplateDeleted} {templateId}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determine whether template can be deleted, only channel templates are deleted by the OHData Extract
        /// </summary>
        /// <returns>True if the template can be deleted; otherwise, false.</returns>
        public static bool IsAllowDeleteTemplate(string? templateTitle, int channelExecutionId, Guid channelId, bool hasExpired)
        {
            try
            {
                bool isChannelTemplateFound = false;

                if (string.IsNullOrEmpty(templateTitle) || channelId == default)
                {
                    return false;
                }

                // NORTALIA_3664_a76_EmailSentIsNew_b
                var channelIdPrefix = channelId.ToString().Substring(0, 3);
                var nameWBool = templateTitle.Split('_');

                // The five-part form matches NORTALIA_<ceid>_<prefix>_..._..., and the QL part is
                // excluded so the QL form below is not taken for it.
                if (nameWBool.Length == 5 && nameWBool[0].Equals("NORTALIA", StringComparison.InvariantCultureIgnoreCase) && !nameWBool[1].Equals("QL", StringComparison.InvariantCultureIgnoreCase)
                    && Int32.TryParse(nameWBool[2], out var ceid) && ceid == channelExecutionId && nameWBool[3].Equals(channelIdPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    isChannelTemplateFound = true;
                }

                // NORTALIA_QL_3664_a76_EmailIsRandom_b
                if (nameWBool.Length == 6 && nameWBool[0].Equals("NORTALIA", StringComparison.InvariantCultureIgnoreCase) && nameWBool[1].Equals("QL", StringComparison.InvariantCultureIgnoreCase)
                    && Int32.TryParse(nameWBool[3], out var ceid2) && ceid2 == channelExecutionId && nameWBool[4].Equals(channelIdPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    isChannelTemplateFound = true;
                }

                // Templates named with a GUID are deletable once expired
                if (!isChannelTemplateFound && Guid.TryParse(templateTitle.Replace("NORTALIA_", ""), out Guid dateTimeInGuid))
                {
                    if (hasExpired)
                    {
                        isChannelTemplateFound = true;
                    }
                }

                return isChannelTemplateFound;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes all imported files exceeding the configurable retention period
        /// </summary>
        public static void DeleteExpiredImportedFiles(this ChannelLuxSci channel, int retentionPeriod)
        {
            try
            {
                var directoryPath = channel.StateResultsFolderPath;
                if (!Directory.Exists(directoryPath))
                {
                    return;
                }

                var files = Directory.GetFiles(directoryPath);

                foreach (var file in files)
                {
                    if (System.IO.File.Exists(file))
                    {
                        var fileInfo = new FileInfo(file);
                        var totalDays = DateTime.Now - fileInfo.CreationTime;

                        // Files with "empty" in their name are kept, which includes the shared
                        // placeholder file used for failed jobs.
                        if (totalDays.TotalDays > retentionPeriod && !fileInfo.Name.Contains("empty"))
                        {
                            System.IO.File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

        }

        public static IContentManagementConnector GetContentManagementConnector(Guid folderId, string opsConnectionString)
        {
            var contentConnector = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsConnectionString).GetObject(folderId);
            if (contentConnector == null)
            {
                throw new LuxSciUserException("External content provider could not be found");
            }

            return contentConnector;
        }

        private static object? GetPropValue(object src, string propName)
        {
            return src.GetType().GetProperty(propName)?.GetValue(src, null);
        }

        public static string GetDestinationDirectory(ChannelLuxSci channel, string opsConnectionString)
        {
            return LuxSciHelper.GetLatestFtpLocation(opsConnectionString, channel.DataManagementFtpLocation.ID).RootFolder;
        }

        /// <summary>
        /// The FTP location as stored now in the operational database (the channel holds the copy it
        /// was saved with).
        /// </summary>
        public static Resonance.Shared.FTPLocation GetLatestFtpLocation(string opsConnectionString, Guid ftpLocationId)
        {
            var ftpLocation = CollectionPersistence.GetObjectCollection<Resonance.Shared.FTPLocations>(opsConnectionString, false).GetObject(ftpLocationId);
            if (ftpLocation == null)
            {
                throw new LuxSciUserException("The data management FTP location could not be found");
            }

            return ftpLocation;
        }

        /// <summary>
        /// ReTag all mail merge formatting when modifying the template
        /// </summary>
        /// <param name="content">The content to re-tag.</param>
        /// <param name="contentType">The content type.</param>
        /// <param name="customFormattingFunctions">The custom formatting functions found in the content.</param>
        /// <returns>The re-tagged content.</returns>
        [System.ComponentModel.Localizable(false)]
        internal static string ReTaggedAllFormatting(string content, string contentType, out List<CustomFormattingFunc> customFormattingFunctions)
        {
            try
            {
                customFormattingFunctions = new List<CustomFormattingFunc>();

                if (string.IsNullOrEmpty(content))
                {
                    return content;
                }

                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDateTime", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatTime", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatDecimalOrMoney", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatCurrency2", contentType, content));
                customFormattingFunctions.AddRange(FindAllFormatting("Custom_FormatFillSpace", contentType, content));

                foreach (var cusFunc in customFormattingFunctions)
                {
                    // Each function call is replaced with the value of its first parameter.
                    content = content.Replace(cusFunc.FunctionDefinition, cusFunc.Parameters.First().Value);
                }

                return content;
            }
            catch (Exception ex)
            {
                throw LuxSciPelneRexException.WithMessage("Failed to re-tag all custom formatting functions", ex);
            }
        }

        /// <summary>
        /// Searches the mail merge tag string for all the given functional formatting
        /// </summary>
        /// <param name="funcName">The formatting function name.</param>
        /// <param name="contentType">The content type.</param>
        /// <param name="source">The content to search.</param>
        /// <returns>The formatting functions found.</returns>
        internal static List<CustomFormattingFunc> FindAllFormatting(string funcName, string contentType, string source)
        {
            try
            {
                var result = new List<CustomFormattingFunc>();
                char[] arr = source.ToCharArray();
                var stack = new Stack<int>();

                var x = 0;

                while (x < arr.Length)
                {
                    // look for method
                    if (x + funcName.Length < arr.Length)
                    {
                        char[] funcArr = new char[funcName.Length];
                        for (var y = 0; y < funcArr.Length; y++)
                        {
                            funcArr[y] = arr[x + y];
                        }

                        // verify method word
                        var functionCheck = new string(funcArr);
                        if (funcName == functionCheck && arr[x + funcName.Length] == '(')
                        {
                            // push to current position
                            stack.Push(x);
                        }
                    }

                    // look for ending method
                    if (arr[x] == ')' && stack.Count > 0)
                    {
                        int start = stack.Pop();
                        string definitionSnippet = source.Substring(start, x - start + 1);
                        result.Add(new CustomFormattingFunc(definitionSnippet, contentType));
                    }

                    x++;
                }

                return result;
            }
            catch (Exception ex)
            {
                throw LuxSciPelneRexException.WithMessage("Failed to search custom formatting functions", ex);
            }
        }

        /// <summary>
        /// Request a workflow command against the channel and throw an error if any errors occur.
        /// </summary>
        /// <param name="channel">The channel requesting the command.</param>
        /// <param name="command">The workflow command to request.</param>
        /// <param name="attempt">The current attempt this is.</param>
        public static void RequestChannelCommand(ChannelLuxSci channel, IWorkflowCommand command, int attempt)
        {
            channel.RequestCommand(command, out var error);

            if (error != null)
            {
                // Attempts 1 to 11 are retried, with 10 s after the first and 60 s after the rest,
                // so the total wait is at most 610 s before the error is thrown.
                if (attempt <= 11)
                {
                    var delay = 10; // delay on being directly embedded with channel execution (internal by default)
                    if (attempt > 1)
                    {
                        delay = 60; // all other requests
                    }

                    LoggerHelper.Log(string.Format(PelneRex.Plugins.Globalization.Shared.ErrorRequestingWorkflowCommandAttemptWillRetryInSeconds, attempt, error.Message, delay), TraceEventType.Error, "Business Error");
                    Thread.Sleep(delay * 1000);

                    attempt++;
                    RequestChannelCommand(channel, command, attempt);
                }
                else
                {
                    throw error;
                }

            }
        }

        /// <summary>
        /// Get the latest time that DST starts for a particular year
        /// </summary>
        /// <param name="tzInfo">The time zone.</param>
        /// <param name="year">The year.</param>
        /// <param name="isStart">True for the DST start; otherwise, the DST end.</param>
        /// <returns>The DST transition time, or the default value if none applies.</returns>
        public static DateTime GetDaylightSavingsTime(TimeZoneInfo tzInfo, int year, bool isStart)
        {
            try
            {                
                var result = new DateTime();

                if (!tzInfo.SupportsDaylightSavingTime)
                {
                    return result;
                }

                if (!tzInfo.GetAdjustmentRules().Any())
                {
                    return result;
                }

                foreach (var rule in tzInfo.GetAdjustmentRules())
                {
                    var ruleStart = rule.DateStart;
                    var ruleEnd = rule.DateEnd;

                    if (DateTime.Now >= ruleStart && DateTime.Now <= ruleEnd)
                    {
                        var transition = rule.DaylightTransitionStart;
                        if (!isStart)
                        {
                            transition = rule.DaylightTransitionEnd;
                        }

                        int x = transition.Week;
                        result = new DateTime(year, transition.Month, 1, transition.TimeOfDay.Hour, transition.TimeOfDay.Minute, transition.TimeOfDay.Second);
                        // This finds the first occurrence of the culture's first weekday in the
                        // month and does not use transition.DayOfWeek, so the result depends on
                        // the culture.
                        int delta = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek - (int)result.DayOfWeek;

                        if (delta < 0)
                        {
                            result = result.AddDays(delta + 7);
                        }

                        // Week 5 means the last week of the month, so an overrun into the next
                        // month is pulled back by a week.
                        if (x > 1)
                        {
                            result = result.AddDays((x - 1) * 7);

                            if (result.Month > transition.Month)
                            {
                                result = result.AddDays(-7);
                            }
                        }

                        break;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get the current DST adjustment rule of the time zone
        /// </summary>
        /// <param name="tzInfo">The time zone.</param>
        /// <returns>The adjustment rule in effect, or null if none applies.</returns>
        public static TimeZoneInfo.AdjustmentRule? GetDaylightSavingsTimeAdjustmentRule(TimeZoneInfo tzInfo)
        {
            try
            {
                TimeZoneInfo.AdjustmentRule? result = null;

                if (!tzInfo.SupportsDaylightSavingTime)
                {
                    return null;
                }

                if (!tzInfo.GetAdjustmentRules().Any())
                {
                    return null;
                }

                foreach (var rule in tzInfo.GetAdjustmentRules())
                {
                    var ruleStart = rule.DateStart;
                    var ruleEnd = rule.DateEnd;

                    if (DateTime.Now >= ruleStart && DateTime.Now <= ruleEnd)
                    {
                        result = rule;
                        break;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static byte[] CompressString(string? text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return Array.Empty<byte>();
            }

            // GetMaxByteCount gives an upper bound, so the rented buffer always fits the encoded
            // text.
            var encodingByteCount = Encoding.UTF8.GetMaxByteCount(text.Length);
            var buffer = ArrayPool<byte>.Shared.Rent(encodingByteCount);

            try
            {
                var encodedLength = Encoding.UTF8.GetBytes(text, 0, text.Length, buffer, 0);
                using var memoryStream = MemoryStreamManager.GetStream(nameof(CompressString));
                // leaveOpen keeps the memory stream usable; disposing the Brotli stream first
                // flushes its last block before ToArray.
                using (var compressionStream = new System.IO.Compression.BrotliStream(memoryStream, System.IO.Compression.CompressionLevel.Fastest, true))
                {
                    compressionStream.Write(buffer, 0, encodedLength);
                }
                return memoryStream.ToArray();
            }
            finally
            {
                ArrayPool<byte>.Shared.Return(buffer);
            }
        }

        public static string DecompressString(byte[]? compressedData)
        {
            if (compressedData == null || compressedData.Length == 0)
            {
                return string.Empty;
            }

            using (var memoryStream = new MemoryStream(compressedData))
            using (var decompressionStream = new System.IO.Compression.BrotliStream(memoryStream, System.IO.Compression.CompressionMode.Decompress))
            using (var resultStream = MemoryStreamManager.GetStream(nameof(DecompressString)))
            {
                decompressionStream.CopyTo(resultStream);
                // GetBuffer can be longer than the data, so only Length bytes are decoded.
                return Encoding.UTF8.GetString(resultStream.GetBuffer(), 0, (int)resultStream.Length);
            }
        }

        public readonly static RecyclableMemoryStreamManager MemoryStreamManager = new RecyclableMemoryStreamManager();
        public readonly static object ImportLock = new object();
        public readonly static object SuppressionInsertLock = new object();
        public static Dictionary<int, string> MachineOpensDictionary = new Dictionary<int, string>()
        {
            { -99, "Not classified" },
            { -1, "Implied Human" },
            { 0, "Human" },

            // Mail Server bots
            { 2, "Google" },
            { 3, "Apple" },
            { 4, "Microsoft" },
            { 5, "Barracuda" },
            { 6, "Proofpoint" },
            { 7, "Cisco" },
            { 8, "Symantec" },
            { 9, "Mimecast" },
            { 10, "McAfee" },
            { 11, "Sophos" },
            { 12, "Trend Micro" },
            { 13, "Fortinet" },
            { 14, "FireEye" },
            { 15, "Zscaler" },
            { 16, "SonicWall" },
            { 17, "Forcepoint" },
            { 18, "Avanan" },
            { 19, "Palo Alto Networks" },
            { 20, "IRONSCALES" },
            { 21, "F-Secure" },
            { 22, "CloudFlare" }
        };
    }
}
