/*
 * Drains a message queue with several parallel reader tasks while processing tasks started by a
 * subclass run alongside them. PerformTask loads configuration values once and then calls
 * ProcessQueue. Each pass checks database access, finds the queue name and connector, and starts 1
 * to 99 readers that feed each message to ReadMessage or ReadJsonMessage. It then lets
 * RunMessageProcessingTasks fill _processingQueues. Readers are stopped first and processing tasks
 * second, and each stage gets a bounded wait. Per-reader and per-processor counts are logged, and
 * the first qualifying exception is rethrown.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelneRex.Shared;
using System.Xml.Linq;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using System.Diagnostics;
using PelneRex.Shared.Exceptions;
using System.Threading.Tasks;
using PelneRex.Shared.Queues;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.DatabaseMapping;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Tasks
{
    public abstract class TaskMultiWorkerQueueReaderBase : TaskProcessorDataWarehouseBase
    {
        #region variables
        //connection strings
        protected ConnectionStrings _connectionStrings;
        protected DatabaseAdapterObjects _databaseObjects;
        /// <summary>
        /// Recreated at the start of each pass just before RunMessageProcessingTasks runs, and read
        /// afterwards by the wait and summary steps. If nothing is added to it, WhenAll over the
        /// empty list completes at once.
        /// </summary>
        protected List<Task<QueueProcessingResult>> _processingQueues;
        /// <summary>
        /// Shared by all reader threads for the lifetime of the instance and keyed by exception
        /// type full name, so LogError can throttle repeated reports of the same error type.
        /// </summary>
        private readonly ConcurrentDictionary<string, ErrorLog> _ErrorLog = new ConcurrentDictionary<string, ErrorLog>();
        /// <summary>
        /// Stays null until PerformTask loads it. Until then GetConfigValue returns default values
        /// and ReadQueue keeps its batch size of 20.
        /// </summary>
        private Dictionary<string, object> _initializationConfigSettings = null;
        #endregion

        #region Abstracts
        protected abstract string QueueConfigurationName { get; }
        protected abstract string QueueType { get; }
        protected abstract string NumReaderThreadsConfigName { get; }
        /// <summary>
        /// Returning null makes ProcessQueue end the pass quietly and report success without
        /// starting any reader.
        /// </summary>
        protected abstract IQueueConnector GetQueueConnector(QueueConnectors queues);
        protected abstract void ReadMessage(XElement elemDetails, QueueReadingArguments queueArguments);
        /// <summary>
        /// Receives the processing cancellation token and the task details element. That token is
        /// only cancelled after every reader has finished or timed out. Any change made to the
        /// element is written back into task.TaskDetails, except for an "error" child, which is
        /// removed.
        /// </summary>
        public abstract void RunMessageProcessingTasks(System.Threading.CancellationToken cancellationToken, System.Xml.Linq.XElement taskDetails);
        #endregion

        #region Overides
        public override bool IsLongRunning
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// When this stays false, JSON bodies still go through ReadMessage using their parsed XML
        /// form.
        /// </summary>
        protected virtual bool SupportsJsonRead { get { return false; } }
        /// <summary>
        /// PerformTask adds the batch size setting name directly to the list this property returns,
        /// so the list must be one that can be changed.
        /// </summary>
        protected virtual List<string> InitializationConfigSettingsNames { get { return null; } }
        #endregion

        public override void PerformTask(Guid? clientID, global::PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // The 30 minute limit is only checked between passes, so a single ProcessQueue
                // call can run well past it; its own waits allow up to 90, then 1, then 60 more
                // minutes.
                var end = DateTime.Now.AddMinutes(30);
                _connectionStrings = connectionStrings;
                _databaseObjects = databaseObjects;
                var configNames = this.InitializationConfigSettingsNames;

                if(configNames == null)
                {
                    configNames = new List<string>();
                }

                if (configNames.Contains("QueueReaderTaskBatchSize") == false)
                {
                    configNames.Add("QueueReaderTaskBatchSize");
                }
                _initializationConfigSettings = ConfigurationHelper.GetValues(connectionStrings.OperationDatabase, configNames);

                //stay in this loop as long as I get data to read on the queue & no more than 30 mins
                bool keepGoing = true;
                // ProcessQueue returns true on each path that returns normally, so keepGoing
                // becomes false and the loop ends after one pass. An exception leaves the loop as
                // well.
                while (keepGoing == true && DateTime.Now < end)
                {
                    //return true if there is more data to process
                    keepGoing = !this.ProcessQueue(clientID, task);
                }
            }
            catch (global::PelneRex.Shared.Exceptions.UserException)
            {
                // User exceptions are rethrown without HandleException, while every other
                // exception is handled and then rethrown.
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Returns default(T) when settings are not loaded yet or the name is absent; for example a
        /// missing int setting gives 0. A stored value of another type makes the cast throw, which
        /// is logged and rethrown.
        /// </summary>
        protected T GetConfigValue<T>(string name)
        {
            try
            {
                if(_initializationConfigSettings == null || _initializationConfigSettings.ContainsKey(name) == false)
                {
                    return default(T);
                }
                return (T)_initializationConfigSettings[name];
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        #region Private Methods
        private bool ProcessQueue(Guid? clientID, global::PelneRex.Shared.DataModels.Cluster.Task task)
        {
            IQueueConnector webQueue;
            string messageQueue;
            QueueReadingArguments queueArguments;
            CancellationTokenSource cancellationTokenSource = null;
            CancellationTokenSource procCancelTokenSource = null;

            try
            {
                //check that we can connect to the database, this task has failed in the past and not aborted
                //because the exception was caught on the next line late
                if(_databaseObjects.IsDocumentDatabaseMode)
                {
                    // A connection failure throws here, so the pass ends through the catch below
                    // before any reader is started.
                    _databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector();
                }
                else
                {
                    var connection = _databaseObjects.DatabaseAccess.GetConnection();
                    connection.Close();
                }
                queueArguments = this.GetQueueReadingArguments();

                // A subclass override of GetQueueReadingArguments can leave ConnectionStrings
                // null; that stops the pass before any queue work.
                if (queueArguments.ConnectionStrings == null)
                {
                    throw QueryComponentException.QueueArgumentConnectionStringsAreNull();
                }

                //first get the message queue name
                messageQueue = ConfigurationHelper.GetValue<string>(_connectionStrings.OperationDatabase, this.QueueConfigurationName);

                // With no queue name configured, the pass reports success without reading
                // anything.
                if (string.IsNullOrEmpty(messageQueue))
                {
                    return true;
                }

                var q = CollectionPersistence.GetObjectCollection<QueueConnectors>(_connectionStrings.OperationDatabase, false);

                webQueue = this.GetQueueConnector(q);
                if (webQueue == null)
                {
                    //this either means that the web queue config is not found or the queue server cannot be connected to.
                    //the task will stay running so that we do not endlessly attempt to spin up tasks of the same type.
                    return true;
                }

                cancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = cancellationTokenSource.Token;

                // The setting is read from the values loaded in PerformTask, so its name must be
                // in InitializationConfigSettingsNames to be found. Otherwise it is 0, and 0 is
                // replaced by 1 below.
                int numberOfThreads = this.GetConfigValue<int>(NumReaderThreadsConfigName);
                // Out-of-range values fall back to a single reader rather than being clamped: 0
                // gives 1, 150 gives 1, and 8 stays 8.
                if (numberOfThreads < 1 || numberOfThreads > 99)
                {
                    numberOfThreads = 1;
                }

                //launch queue readers
                var processingTasks = new Task<QueueReaderResult>[numberOfThreads];


                for (int i = 0; i < numberOfThreads; i++)
                {
                    // Each reader opens its own queue instance inside ReadQueueMessages. All
                    // readers share the connector, queue name, arguments and the reader
                    // cancellation token.
                    processingTasks[i] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        return this.ReadQueueMessages(webQueue, messageQueue, queueArguments, cancellationToken);
                    });
                }

                //now start processing the messages
                var elem = task.TaskDetails.ConvertStringtoXML();

                // Task details that cannot be turned into XML are replaced with an empty "task"
                // element, so processing still gets an element and the write-back below still
                // works.
                if (elem == null)
                {
                    elem = new XElement("task");
                }

                _processingQueues = new List<Task<QueueProcessingResult>>();

                // This token source is separate from the reader source so that processing keeps
                // running while readers are stopped, and is only cancelled after the reader
                // summary is built.
                procCancelTokenSource = new CancellationTokenSource();
                var able = procCancelTokenSource.Token;
                this.RunMessageProcessingTasks(able, elem);

                //wait for all tasks to complete
                var timeout = DateTime.Now.AddMinutes(90);
                // Polls every 300 ms. The reader token is cancelled when any reader has finished,
                // when 90 minutes pass, or when the background worker asks for cancellation. Once
                // it is cancelled this loop exits, even if readers are still finishing their
                // current batch.
                while (!System.Threading.Tasks.Task.WhenAll(processingTasks).IsCompleted && cancellationTokenSource.IsCancellationRequested == false)
                {
                    //check if any task has completed and stop processing if so
                    if (System.Threading.Tasks.Task.WhenAny(processingTasks).IsCompleted == true && cancellationTokenSource.IsCancellationRequested == false)
                    {
                        // Once one reader has stopped, typically because the queue was empty or a
                        // read failed, the others are told to stop after their current batch as
                        // well.
                        cancellationTokenSource.Cancel();
                    }
                    if (timeout < DateTime.Now || (this.Worker != null && this.Worker.CancellationPending == true && cancellationTokenSource.IsCancellationRequested == false))
                    {
                        cancellationTokenSource.Cancel();
                    }

                    Thread.Sleep(300);
                }

                // Gives cancelled readers up to one more minute to return. When that runs out, a
                // timeout is logged and the code goes on to the summary.
                var ttimeout = DateTime.Now.AddMinutes(1);
                while (!System.Threading.Tasks.Task.WhenAll(processingTasks).IsCompleted)
                {
                    //let processing finish up for 1 minute
                    if (ttimeout < DateTime.Now)
                    {
                        QueryComponentException.TimeoutExceededReadingMessageQueue().HandleException();
                        break;
                    }

                    Thread.Sleep(100);
                }

                Exception reportedException = null;
                // Total messages read across all readers, skipping readers without a result. It
                // decides below whether a reader exception is worth rethrowing.
                var ttt = processingTasks.Sum(r => r.Result?.NumberOfMessagesRead);
                var s = new StringBuilder(128);
                s.AppendLine($"Summary info for queue processor: [{this.QueueType}]");
                s.AppendLine($"Total number of messages read: {ttt}");
                for (int i = 0; i < processingTasks.Length; i++)
                {
                    try
                    {
                        // Reading Result of a faulted reader task throws, which is caught per
                        // reader so the other readers' lines still reach the summary.
                        if (processingTasks[i].Result != null)
                        {
                            // The per-reader read count is only written when there is more than
                            // one reader, because with a single reader it equals the total above.
                            if (processingTasks.Length > 1)
                            {
                                s.AppendLine($"Total number of messages read on reader {i + 1}: {processingTasks[i].Result.NumberOfMessagesRead}");
                            }
                            s.AppendLine($"Total number of errors on reader {i + 1}: {processingTasks[i].Result.ErrorCount}");

                            // Only the first reader exception is kept, and only when no messages
                            // were read at all. For example, if reader 2 failed but reader 1 read
                            // 5 messages, nothing is rethrown.
                            if (processingTasks[i].Result.QueueException != null && reportedException == null && (ttt == null || ttt == 0))
                            {
                                reportedException = processingTasks[i].Result.QueueException;

                                new Exception($"Error reading {this.QueueType} on queue reader {i + 1}", processingTasks[i].Result.QueueException).HandleException();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        new Exception($"Error getting result from reading {this.QueueType} on queue reader {i + 1}", ex).HandleException();
                    }
                }

                //signal all ques processors to stop
                procCancelTokenSource.Cancel();


                var tttimeout = DateTime.Now.AddMinutes(60);
                // Waits up to 60 minutes, polling every 100 ms, for the processing tasks to react
                // to cancellation. A timeout is logged but does not stop the summary.
                while (!System.Threading.Tasks.Task.WhenAll(_processingQueues).IsCompleted)
                {
                    //let processing finish up for 60 minutes
                    if (tttimeout < DateTime.Now)
                    {
                        new Exception("Timeout exceeded waiting for processing queues to complete (" + this.QueueType + ")").HandleException();
                        break;
                    }

                    Thread.Sleep(100);
                }

                foreach (var t in _processingQueues)
                {
                    try
                    {
                        //just log information, we don't need to do anything more
                        if (t.Result != null)
                        {
                            s.AppendLine($"[{t.Result.Name}] Records processed: {t.Result.NumberOfItemsProcessed} Error Count: {t.Result.ErrorCount}");

                            // A processing exception is only kept when that processor handled zero
                            // items and no reader exception was already kept.
                            if (t.Result.QueueException != null && t.Result.NumberOfItemsProcessed == 0 && reportedException == null)
                            {
                                reportedException = t.Result.QueueException;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        new Exception("Error getting queue processing result", ex).HandleException();
                    }
                }

                //log summary report
                LoggerHelper.Log(s.ToString(), TraceEventType.Information, LoggerHelper.HandledBusinessName);

                // Any "error" element in the task details is removed before the details are saved
                // back to the task.
                var errNode = elem.Element("error");
                if (errNode != null)
                {
                    errNode.Remove();
                }
                task.TaskDetails = elem.ToString(SaveOptions.None);

                //now report any exceptions
                if (reportedException != null)
                {
                    // The kept exception goes through the general catch below, so it is handled
                    // and rethrown to PerformTask; the token sources are still disposed in
                    // finally.
                    throw reportedException;
                }
                return true;
            }
            catch (global::PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
            finally
            {
                //ensure we don't hold onto resources
                if (cancellationTokenSource != null)
                {
                    try
                    {
                        cancellationTokenSource.Dispose();
                        cancellationTokenSource = null;
                    }
                    catch (Exception) { }
                }

                if (procCancelTokenSource != null)
                {
                    try
                    {
                        procCancelTokenSource.Dispose();
                        procCancelTokenSource = null;
                    }
                    catch (Exception) { }
                }
            }
        }

        protected virtual QueueReadingArguments GetQueueReadingArguments()
        {
            // The base arguments carry only the connection strings; subclasses override this to
            // pass more to ReadMessage.
            return new QueueReadingArguments { ConnectionStrings = this._connectionStrings };
        }
        
        /// <summary>
        /// Never lets an exception fault the reader task. A failure in GetInstance or ReadQueue is
        /// handled and returned as a result carrying only QueueException, and the instance is
        /// closed afterwards.
        /// </summary>
        private QueueReaderResult ReadQueueMessages(IQueueConnector webQueue, string messageQueue, QueueReadingArguments queueArguments, CancellationToken cancellationToken)
        {
            IQueueInstance queueInstance = null;
            try
            {
                queueInstance = webQueue.GetInstance(messageQueue);
                return this.ReadQueue(queueInstance, queueArguments, cancellationToken);
            }
            catch(Exception ex)
            {
                ex.HandleException();
                return new QueueReaderResult { QueueException = ex };
            }
            finally
            {
                try
                {
                    // ReadQueue may already have closed this instance after an error; a failure
                    // from this second Close is ignored.
                    if (queueInstance != null)
                    {
                        queueInstance.Close();
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Reads batches until the queue is empty, a batch reports an error, an exception occurs,
        /// or cancellation is seen after a batch. It counts good and failed messages in the
        /// returned result, and calls FinalizeQueueReading once reading ends.
        /// </summary>
        private QueueReaderResult ReadQueue(IQueueInstance queueInstance, QueueReadingArguments queueArguments, CancellationToken cancellationToken)
        {
            var result = new QueueReaderResult();

            try
            {
                //now read until there are no more messages to read
                var batchSize = 20;

                //search config settings
                if(_initializationConfigSettings?.ContainsKey("QueueReaderTaskBatchSize") ?? false)
                {
                    // The loaded value is cast straight to int, so it must be stored as an int; a
                    // failed cast is caught by the outer catch and the result is returned with
                    // zero counts.
                    batchSize = (int)_initializationConfigSettings["QueueReaderTaskBatchSize"];
                }

                var keepReading = true;
                // A random ID per reader, used to tell readers apart in the progress log lines.
                var processorID = Guid.NewGuid().ToString();
                // Limits progress logging to about once a minute per reader.
                var display = DateTime.Now.AddMinutes(1);
                
                while (keepReading)
                {
                    try
                    {
                        var messages = queueInstance.ReadBatch(batchSize);

                        // A batch error stops only this reader. The exception is kept in the
                        // result, where ProcessQueue may rethrow it if no reader read anything.
                        if (messages.QueueException != null)
                        {
                            keepReading = false;
                            result.QueueException = messages.QueueException;
                            //an error means the outer look will restart a new queue instance and continue
                            //processing the queue so the outer part of the task does not need to observe the
                            //exception here
                        }
                        else if (messages.IsQueueEmpty == true)
                        {
                            //no more messages on the queue, stop reading
                            keepReading = false;
                        }
                        else
                        {
                            //read messages
                            foreach (var message in messages.Messages)
                            {
                                // The XML form is required even for JSON messages. A message
                                // without it is logged through LogError, counted as an error and
                                // skipped, while the rest of the batch continues.
                                if (message.IsParsedOK == false || message.MessageBodyXML == null)
                                {
                                    LogError("ReadQueue", new QueueMessageParseException("Unable to parse " + this.QueueType.ToLower() + " message, " + message.ParseError));
                                    result.ErrorCount++;
                                    continue;
                                }

                                try
                                {
                                    if (message.BodyType == MessageBodyType.JSON && SupportsJsonRead == true)
                                    {
                                        this.ReadJsonMessage(message.MessageBodyString, queueArguments);
                                    }
                                    else
                                    {
                                        this.ReadMessage(message.MessageBodyXML, queueArguments);
                                    }
                                    // Only incremented when the handler returns without throwing;
                                    // a handler exception counts as an error instead.
                                    result.NumberOfMessagesRead++;
                                }
                                catch (Exception ex)
                                {
                                    LogError("ReadQueue", new QueueMessageProcessException("Unable to process " + this.QueueType.ToLower() + " message", ex));
                                    result.ErrorCount++;
                                }

                            }

                            //pause here until the queue is empty

                            while (this.IsSleepQueueReadingSleepRequired() && !cancellationToken.IsCancellationRequested)
                            {
                                if (display < DateTime.Now)
                                {
                                    LoggerHelper.Log($"[{this.QueueType}] [{processorID}] Messages reading suspended, waiting on processing queues", TraceEventType.Information, LoggerHelper.HandledBusinessName);
                                    display = DateTime.Now.AddMinutes(1);
                                }
                                Thread.Sleep(100);
                            }
                        }

                        // Cancellation is only checked after a whole batch, so a stopping reader
                        // finishes the messages it already fetched.
                        if (cancellationToken.IsCancellationRequested == true)
                        {
                            keepReading = false;
                        }

                        if (display < DateTime.Now)
                        {
                            LoggerHelper.Log($"[{this.QueueType}] [{processorID}] Messages read: {result.NumberOfMessagesRead}  Error count: {result.ErrorCount}", TraceEventType.Information, LoggerHelper.HandledBusinessName);
                            display = DateTime.Now.AddMinutes(1);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The instance is closed, the exception recorded and reading stops.
                        ex.HandleException();

                        //on any fatal error to the queue connection, kill the instance so a new connection
                        //gets opened
                        try
                        {
                            queueInstance.Close();
                        }catch(Exception) { }

                        result.QueueException = ex;
                        keepReading = false;
                    }
                }

                // Runs after the reading loop however it ended; an exception from it is caught
                // below and leaves the counts unchanged.
                this.FinalizeQueueReading(queueInstance, queueArguments);
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }

            return result;
        }


        /// <summary>
        /// The base always returns false, so readers never pause unless a subclass overrides this.
        /// </summary>
        protected virtual bool IsSleepQueueReadingSleepRequired()
        {
            return false;
        }

        protected virtual ClientOpsContext GetContext()
        {
            return null;
        }

        protected virtual void ReadJsonMessage(string jsonMessage, QueueReadingArguments queueArguments)
        {
            //no implementation in base class
        }

        protected virtual void FinalizeQueueReading(IQueueInstance queueInstance, QueueReadingArguments queueArguments)
        {
            //no implementation in base class
        }

        /// <summary>
        /// The first error of each exception type is always reported. After that the count is
        /// raised first and then checked: occurrences 2 to 9 are reported, and from the 10th on,
        /// only when more than 60 seconds have passed since the last report. Failures inside
        /// logging are ignored so message handling continues.
        /// </summary>
        protected void LogError(string methodName, Exception ex)
        {
            try
            {
                var key = ex.GetType().FullName;
                if (_ErrorLog.TryGetValue(key, out var log))
                {
                    log.ErrorCount++;
                    if (log.ErrorCount < 10 || DateTime.Now.Subtract(log.LastErrorReported).TotalSeconds > 60)
                    {
                        log.LastErrorReported = DateTime.Now;
                        new Exception($"Error processing {this.QueueType} in method {methodName}. This error type {key} has been raised {log.ErrorCount} times", ex).HandleException();
                    }
                }
                else
                {
                    // If another reader added the same key at the same moment, TryAdd does nothing
                    // and that first error is still reported here.
                    _ErrorLog.TryAdd(key, new ErrorLog { ErrorCount = 1, LastErrorReported = DateTime.Now });
                    new Exception("Error processing " + this.QueueType + " in method " + methodName, ex).HandleException();
                }
            }
            catch (Exception) { }
        }

        #endregion
    }

    /// <summary>
    /// Counter and last report time for one exception type, used by LogError to decide whether to
    /// report again.
    /// </summary>
    class ErrorLog
    {
        public int ErrorCount { get; set; }
        public DateTime LastErrorReported { get; set; }
    }

    /// <summary>
    /// One per reader task. ReadQueue raises the counts while reading, and QueueException holds the
    /// error that stopped reading.
    /// </summary>
    public class QueueReaderResult
    {
        public Exception QueueException { get; set; }
        public long NumberOfMessagesRead { get; set; }
        public long ErrorCount { get; set; }
    }
}
