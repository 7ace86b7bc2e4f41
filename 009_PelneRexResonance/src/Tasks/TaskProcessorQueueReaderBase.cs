/*
 * Drains a web cache message queue on a BackgroundWorker and hands what it read to a subclass for
 * processing, running another pass whenever a pass stops at the message limit. PerformTask calls
 * ProcessQueue in a loop. ProcessQueue checks the database connection, starts the worker, and
 * polls once a second until the completion handler sets _taskComplete, cancelling after 90
 * minutes. The worker's DoWork reads configuration and opens the queue, then ReadQueue pulls
 * batches and feeds each message to ReadMessage or ReadJsonMessage, which fill one results object.
 * That object and any error come back through the progress and completion handlers into shared
 * fields, which ProcessQueue reads to process results or record a throttled error in the task's
 * XML details.
 */
namespace PelneRex.Resonance.Tasks
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Web.Shared.Queues;
    using PelneRex.Shared;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Queues;
    using PelneRex.Shared.SessionStorage;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Threading;
    using System.Xml.Linq;
    using Task = PelneRex.Shared.DataModels.Cluster.Task;

    public abstract class TaskProcessorQueueReaderBase : TaskProcessorDataWarehouseBase
    {
        /// <summary>
        /// Results object from the current worker run. The progress and completion handlers set it,
        /// and every ProcessQueue pass resets it to null, so null afterwards means the worker
        /// produced nothing.
        /// </summary>
        protected IQueueTaskResults _cache;
        /// <summary>
        /// Error that ended the current run: the worker's exception, the cancellation exception, or
        /// the timeout exception set when the worker does not finish within a minute of
        /// cancellation.
        /// </summary>
        private Exception _queueException;

        /// <summary>
        /// Set by the completion handler. Both polling loops in ProcessQueue wait on it.
        /// </summary>
        private bool _taskComplete;

        /// <summary>
        /// Queue name used, lowercased, in log messages.
        /// </summary>
        protected abstract string QueueType { get; }

        /// <summary>
        /// Configuration key whose value names the queue service. An empty value makes the worker
        /// return without reading anything.
        /// </summary>
        protected abstract string QueueConfigurationName { get; }

        /// <summary>
        /// Called once per worker run, on the worker thread, before the queue connector is looked
        /// up.
        /// </summary>
        protected abstract IQueueTaskResults CreateNewResultsObject();

        /// <summary>
        /// Called on the polling thread only after a pass that produced results, with the same
        /// arguments object the worker filled. The results are not passed in and are read from
        /// _cache.
        /// </summary>
        protected abstract void ProcessMessages(Guid? clientID, Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, QueueReadingArguments queueArgs);

        /// <summary>
        /// Called on the worker thread for each parsed message not routed to ReadJsonMessage.
        /// Exceptions it throws are logged and that message is skipped.
        /// </summary>
        protected abstract void ReadMessage(XElement elemDetails, IQueueTaskResults currentCache, QueueReadingArguments queueArguments);

        public override bool SupportsTimeout
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// When true, DoWork wraps the read in a using block over GetContext's result and stores
        /// that context in the arguments as OperationalContext.
        /// </summary>
        protected virtual bool IsDataContextRequired
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A using block accepts null, so by default OperationalContext stays null even when
        /// IsDataContextRequired is true.
        /// </summary>
        protected virtual ClientOpsContext GetContext(ConnectionStrings connectionStrings)
        {
            return null;
        }

        /// <summary>
        /// JSON message bodies go to ReadJsonMessage only when this is true. Otherwise they are
        /// passed to ReadMessage as their XML body.
        /// </summary>
        protected virtual bool SupportsJsonRead
        {
            get { return false; }
        }

        protected virtual void ReadJsonMessage(string jsonMessage, IQueueTaskResults currentCache, QueueReadingArguments queueArguments)
        {
        }

        /// <summary>
        /// Created on the polling thread before the worker starts. DoWork then adds WebFormOutput
        /// and possibly OperationalContext, and the same object later reaches ProcessMessages.
        /// </summary>
        protected virtual QueueReadingArguments GetQueueReadingArguments(ConnectionStrings connectionStrings)
        {
            return new QueueReadingArguments()
            {
                ConnectionStrings = connectionStrings
            };
        }

        /// <summary>
        /// Runs on the worker thread only when ReadQueue's loop ends without an exception, which
        /// includes ending on cancellation.
        /// </summary>
        protected virtual void FinalizeQueueReading(IQueueInstance queueInstance, IQueueTaskResults cache, QueueReadingArguments queueArguments)
        {
            // subclasses may implement this to do something after the queue reading process is complete but before the task processes the results
        }

        /// <summary>
        /// ReadQueue calls this only after a batch fails, right after closing the queue, and
        /// swallows any exception from either call.
        /// </summary>
        protected virtual void FinishWrite()
        {
            // subclasses may implement this to do something after writing
        }

        public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // The 30-minute limit is checked only between passes, so a pass that starts just
                // before it still runs to its end, and its waiting alone can last about 91
                // minutes.
                var targetTime = DateTime.Now.AddMinutes(30);
                bool loopAgain = true;
                while (loopAgain && DateTime.Now < targetTime)
                {
                    // ProcessQueue returns false only when results were read and the 5000-message
                    // limit was hit, so another pass drains more of the queue. Recorded errors,
                    // empty reads and normal finishes all stop the loop.
                    loopAgain = !ProcessQueue(clientID, task, connectionStrings, databaseObjects);
                }
            }
            catch (UserException)
            {
                //Bypass the logging as they are handled at this level
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private bool ProcessQueue(Guid? clientID, Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            // The connection check comes first so that a database failure throws before any worker
            // is started.
            try
            {
                // test opening the connection strings
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    // validate that we can connect
                    databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector();
                }
                else
                {
                    // validate that we can connect
                    var opsDirect = databaseObjects.DatabaseAccess.GetConnection();
                    var warehouseDirect = connectionStrings.OperationDatabase;
                    opsDirect.Close();
                }

                // A new worker is created for every pass, so handlers detached after a timeout
                // cannot touch a later pass.
                BackgroundWorker worker = new BackgroundWorker();
                // ReportProgress in ReadQueue throws unless progress reporting is enabled, and
                // CancelAsync throws unless cancellation support is enabled.
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += workerQueue_DoWork;
                worker.RunWorkerCompleted += workerQueue_RunWorkerCompleted;
                worker.ProgressChanged += workerQueue_ProgressChanged;
                // Shared state is reset before the worker starts, because the handlers write these
                // fields from the worker's events.
                _taskComplete = false;
                this._cache = null;
                this._queueException = null;
                QueueReadingArguments queueArgs = GetQueueReadingArguments(connectionStrings);
                worker.RunWorkerAsync(queueArgs);
                var targetTime = DateTime.Now.AddMinutes(90);
                // CancelAsync makes CancellationPending true, so this loop exits either on
                // completion or right after a cancel request. A cancel is requested once 90
                // minutes pass or when the task's Worker property has a cancellation pending.
                while (!this._taskComplete && !worker.CancellationPending)
                {
                    if (targetTime < DateTime.Now || (Worker != null && Worker.CancellationPending))
                    {
                        worker.CancelAsync();
                    }
                    else
                    {
                        Thread.Sleep(1000);
                    }
                }
                // After a cancel, the worker gets one more minute to notice it between batches and
                // finish.
                targetTime = DateTime.Now.AddMinutes(1);
                while (!_taskComplete)
                {
                    if (targetTime < DateTime.Now)
                    {
                        // On timeout the completion and progress handlers are detached, so a late
                        // finish cannot change the shared fields. Any partial results already
                        // reported stay in _cache.
                        this._queueException = QueryComponentException.TimeoutExceededReadingMessageQueue();
                        worker.RunWorkerCompleted -= workerQueue_RunWorkerCompleted;
                        worker.ProgressChanged -= workerQueue_ProgressChanged;
                        worker = null;
                        break;
                    }
                    else
                    {
                        Thread.Sleep(1000);
                    }
                }

                // construct a task result
                XElement elemTask = ContextHelper.ConvertStringtoXML(task.TaskDetails);
                // When the details convert to null, a bare task element is used so the error
                // bookkeeping below has a root.
                if (elemTask == null)
                    elemTask = new XElement("task");
                // The error element persists across runs inside TaskDetails. Its firstError,
                // lastReportedError and message attributes throttle repeated logging.
                XElement elemRunErrors = elemTask.Element("error");

                // With no results, a run-level exception is thrown. Otherwise a queue error held
                // in the results is recorded. Otherwise the pass ended cleanly with nothing read.
                if (this._cache == null || !this._cache.HasResults)
                {
                    if (this._queueException != null)
                    {
                        // This covers worker exceptions, cancellation and timeout. It passes
                        // through the catch blocks below and ends the PerformTask loop.
                        throw this._queueException;
                    }
                    else if (this._cache != null && this._cache.QueueException != null)
                    {
                        // On the first failure, the error element is created with both timestamps
                        // set to now in sortable UTC form, and the error is logged at once.
                        if (elemRunErrors == null)
                        {
                            elemRunErrors = new XElement("error");
                            elemTask.Add(elemRunErrors);
                            string snow = DateTime.UtcNow.ToString("s");
                            elemRunErrors.SetAttributeValue("firstError", snow);
                            elemRunErrors.SetAttributeValue("lastReportedError", snow);

                            LoggerHelper.Log(
                                $"Error accessing {QueueType.ToLower()} queue. Please check the queue configuration or disable the task if not required.",
                                TraceEventType.Error,
                                "Business Error");
                            // UserException messages are logged as plain text, while other
                            // exceptions go through HandleException.
                            if (this._cache.QueueException is UserException)
                            {
                                LoggerHelper.Log(this._cache.QueueException.Message, TraceEventType.Error, "Business Error");
                            }
                            else
                            {
                                LoggerHelper.HandleException(this._cache.QueueException, "Business Error");
                            }
                        }
                        else
                        {
                            // A missing firstError is written as now. If firstError is present but
                            // unparsable, TryParse leaves DateTime.MinValue in firstError and that
                            // value is written, which puts the error's age past seven days.
                            DateTime firstError = DateTime.UtcNow;
                            if (elemRunErrors.Attribute("firstError") == null || !DateTime.TryParse(elemRunErrors.Attribute("firstError").Value, out firstError))
                            {
                                elemRunErrors.SetAttributeValue("firstError", firstError.ToString("s"));
                            }
                            DateTime lastReportedError;
                            // Without a parsable lastReportedError, nothing is logged on this run
                            // and the attribute is not rewritten.
                            if (elemRunErrors.Attribute("lastReportedError") != null && DateTime.TryParse(elemRunErrors.Attribute("lastReportedError").Value, out lastReportedError))
                            {
                                TimeSpan durationError = DateTime.UtcNow.Subtract(firstError);
                                // The report interval grows with the error's age. Take a first
                                // error two days ago and a last report 45 minutes ago: the
                                // interval is 60 minutes, so nothing is logged. At 61 minutes the
                                // error is logged and lastReportedError moves to now.
                                int minutesBeforeReporting = 10;
                                if (durationError.TotalDays > 7)
                                {
                                    // reduce frequency of problems reported
                                    minutesBeforeReporting = 24 * 60; // repeat every day
                                }
                                else if (durationError.TotalDays > 1)
                                {
                                    // reduce frequency of problems reported
                                    minutesBeforeReporting = 60; // repeat every hour
                                }
                                if (DateTime.UtcNow.Subtract(lastReportedError).TotalMinutes > minutesBeforeReporting)
                                {
                                    elemRunErrors.SetAttributeValue("lastReportedError", DateTime.UtcNow.ToString("s"));
                                    LoggerHelper.Log(
                                        $"Error accessing {QueueType.ToLower()} queue. Please check the queue configuration or disable the task if not required.",
                                        TraceEventType.Error,
                                        "Business Error");
                                    if (this._cache.QueueException is UserException)
                                    {
                                        LoggerHelper.Log(this._cache.QueueException.Message, TraceEventType.Error, "Business Error");
                                    }
                                    else
                                    {
                                        LoggerHelper.HandleException(_cache.QueueException, "Business Error");
                                    }
                                }
                            }
                        }

                        // The latest message is stored and the details are saved every time.
                        // Returning true ends the PerformTask loop without calling
                        // ProcessMessages.
                        elemRunErrors.SetAttributeValue("message", this._cache.QueueException.Message);
                        task.TaskDetails = elemTask.ToString(SaveOptions.None);
                        return true;
                    }
                    else
                    {
                        // A clean pass with nothing read clears any earlier error record.
                        if (elemRunErrors != null)
                            elemRunErrors.Remove();
                        task.TaskDetails = elemTask.ToString(SaveOptions.None);
                        return true;
                    }
                }
                else
                {
                    // Results read before an error, timeout or cancellation are still processed,
                    // and the error is only logged. A UserException carrying the cancellation text
                    // is not logged at all.
                    if (this._queueException != null)
                    {
                        if (this._queueException is UserException)
                        {
                            if (this._queueException.Message != "Queue reading has been cancelled")
                            {
                                LoggerHelper.Log(_queueException.Message, TraceEventType.Error, "Business Error");
                            }
                        }
                        else
                        {
                            LoggerHelper.HandleException(this._queueException, "Business Error");
                        }
                    }
                    // Removing the error element means the next failure starts a new firstError
                    // and is logged at once.
                    if (elemRunErrors != null)
                        elemRunErrors.Remove();
                    task.TaskDetails = elemTask.ToString(SaveOptions.None);
                    ProcessMessages(clientID, task, connectionStrings, databaseObjects, queueArgs);

                    // This is false only when the 5000-message limit stopped the read, which makes
                    // PerformTask start another pass.
                    return !this._cache.IsBatchLimitHit;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private void workerQueue_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ReadQueue reports the same results object after every batch, so _cache holds partial
            // results if the worker later fails, is cancelled or times out.
            var cache = e.UserState as IQueueTaskResults;
            if (cache != null)
            {
                this._cache = cache;
            }
        }

        private void workerQueue_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error and Cancelled are checked before Result because reading Result throws when
            // either is set. A cancelled run therefore keeps only what the last progress report
            // gave.
            if (e.Error != null)
            {
                this._queueException = e.Error;
            }
            else if (e.Cancelled)
            {
                this._queueException = QueryComponentUserException.QueueReadingHasBeenCancelled();
            }
            else if (e.Result != null)
            {
                var cache = e.Result as IQueueTaskResults;
                if (cache != null)
                {
                    this._cache = cache;
                }
            }

            // Set on every completion path, including errors, which releases the polling loops in
            // ProcessQueue.
            this._taskComplete = true;
        }

        private void workerQueue_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. Any exception thrown here reaches the completion
            // handler as e.Error.
            var worker = sender as BackgroundWorker;
            var queueArgs = (QueueReadingArguments)e.Argument;
            if (queueArgs.ConnectionStrings == null)
            {
                throw QueryComponentException.QueueArgumentConnectionStringsAreNull();
            }

            var connectionStrings = queueArgs.ConnectionStrings.OperationDatabase;

            var settings = ConfigurationHelper.GetValues(connectionStrings, new List<string> {
                "WebFormOutputToFile",
                "WebFormOutputToFilePath"
            });
            // A WebFormOutputToFile value that is not a boxed bool leaves ToFile false.
            WebFormOutput webFormOutput = new WebFormOutput()
            {
                ToFile = (settings["WebFormOutputToFile"] as bool?) ?? false,
                FilePath = settings["WebFormOutputToFilePath"] as string
            };
            queueArgs.WebFormOutput = webFormOutput;

            var serviceNameObject = ConfigurationHelper.GetValue(connectionStrings, this.QueueConfigurationName, false);
            string serviceName = (string)serviceNameObject.Value;
            // An unset service name ends the run with no Result. ProcessQueue then sees no results
            // and no error, and it clears the error record.
            if (String.IsNullOrEmpty(serviceName))
            {
                return;
            }

            var resultCache = this.CreateNewResultsObject();
            var collection = CollectionPersistence.GetObjectCollection<QueueConnectors>(connectionStrings, false);
            var connector = collection.GetWebQueueConnector();
            // With no web queue connector, the run likewise ends with neither results nor error.
            if (connector == null)
            {
                return;
            }

            var queueInstance = connector.GetInstance(serviceName, QueueFunction.WebRead_Cache, 1);

            if (this.IsDataContextRequired)
            {
                // The context lives only for the read. It is disposed before ProcessMessages
                // receives queueArgs, even though queueArgs still refers to it.
                using (var context = GetContext(queueArgs.ConnectionStrings))
                {
                    queueArgs.OperationalContext = context;
                    this.ReadQueue(queueInstance, resultCache, queueArgs, worker, e);
                }
            }
            else
            {
                this.ReadQueue(queueInstance, resultCache, queueArgs, worker, e);
            }

            // Result is set even on a cancelled run, but the completion handler ignores it then.
            // Close failures are swallowed so they cannot replace a successful read with an error.
            e.Result = resultCache;
            try
            {
                queueInstance.Close();
            }
            catch (Exception)
            {
                // don't handle exceptions yet
            }
        }

        private void ReadQueue(IQueueInstance queueInstance, IQueueTaskResults cache, QueueReadingArguments queueArguments, BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                bool readMore = true;
                var processedCount = 0;
                while (readMore)
                {
                    try
                    {
                        var batch = queueInstance.ReadBatch(20, 0);
                        // A queue-level error ends reading and is stored in the results rather
                        // than thrown, so ProcessQueue handles it with throttled logging.
                        if (batch.QueueException != null)
                        {
                            readMore = false;
                            cache.QueueException = batch.QueueException;
                        }
                        else if (batch.IsQueueEmpty)
                        {
                            readMore = false;
                        }
                        else
                        {
                            foreach (var element in batch.Messages)
                            {
                                // Unparsable messages still count toward the 5000 limit. A JSON
                                // message also needs a non-null MessageBodyXML to get past this
                                // check.
                                if (!element.IsParsedOK || element.MessageBodyXML == null)
                                {
                                    processedCount++;
                                    LoggerHelper.Log($"Unable to parse {this.QueueType.ToLower()} message, {element.ParseError}", TraceEventType.Error, "Business Error");
                                }
                                else
                                {
                                    processedCount++;
                                    try
                                    {
                                        // JSON messages reach ReadJsonMessage as their raw string
                                        // only when SupportsJsonRead is true.
                                        if (element.BodyType == MessageBodyType.JSON && SupportsJsonRead)
                                        {
                                            ReadJsonMessage(element.MessageBodyString, cache, queueArguments);
                                        }
                                        else
                                        {
                                            ReadMessage(element.MessageBodyXML, cache, queueArguments);
                                        }
                                    }
                                    catch (Exception ex2)
                                    {
                                        LoggerHelper.Log($"Unable to process web cache message, {ex2.Message}", TraceEventType.Error, "Business Error");
                                    }
                                }
                            }
                        }

                        // Sent after each batch, including the error and empty-queue cases, so the
                        // polling thread always holds the current results object.
                        worker.ReportProgress(0, cache);

                        // The count is checked only after a whole batch, so one pass can go past
                        // 5000 by part of a batch. Reaching the limit also skips the cancellation
                        // check for that batch.
                        if (processedCount >= 5000)
                        {
                            cache.IsBatchLimitHit = true;
                            readMore = false;
                        }
                        else if (worker.CancellationPending)
                        {
                            readMore = false;
                            // e.Cancel makes the completion handler see Cancelled and record the
                            // cancellation exception.
                            e.Cancel = true;
                        }
                    }
                    catch (Exception ex1)
                    {
                        // A failing batch closes the queue and calls FinishWrite, ignoring their
                        // errors, then rethrows. FinalizeQueueReading is skipped, and the
                        // exception is logged again below before becoming the worker's error.
                        LoggerHelper.HandleException(ex1, "Business Error");
                        try
                        {
                            queueInstance.Close();
                            FinishWrite();
                        }
                        catch (Exception)
                        {
                            // don't handle exceptions yet as they are probably the same as the original exception
                        }
                        throw;
                    }
                }
                FinalizeQueueReading(queueInstance, cache, queueArguments);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
