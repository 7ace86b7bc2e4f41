/*
 * Provides two abstract bases for queue workers that run against an IQueueReader. The drainer base
 * pulls message batches from a queue instance and hands each one to an XML or JSON hook that
 * subclasses override. It counts each message that succeeds and stops reading while the shared
 * cache asks for a pause. Every two minutes it re-reads the queue configuration and rebuilds the
 * instance when the queue name or the connector timestamp has changed. InitializeAsync must run
 * before ReadQueueAsync, because it stores the connector that every later instance is built from.
 * The processor base gives stats, temp table names that fit the database limit, and a lock wrapper
 * over the shared cache.
 */
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Queues;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// Subclasses supply QueueType, which is lower-cased into error text, and SupportsJsonRead.
    /// They override the read hooks, because the base versions do nothing.
    /// </summary>
    internal abstract class MessageDrainerBase<T> : IMessageDrainer<IQueueReader> where T : IQueueReader
    {
        protected readonly T _reader;
        private IQueueInstance? _queueInstance;
        private readonly QueueEventCounter _eventCounter;
        private IQueueConnector? _queueConnector;

        /// <summary>
        /// A new id is made for each drainer. It is passed to the cache when the internal queues
        /// are set up, and InternalQueueChannelId exposes it.
        /// </summary>
        internal Guid _internalQueueChannelId = Guid.NewGuid();
        private string _queueName;
        /// <summary>
        /// Holds the connector's LastUpdated value from the last setup. The periodic config check
        /// compares against it to spot a changed connector.
        /// </summary>
        private DateTime? _queuesUpdated;

        /// <summary>
        /// Because this is set in the constructor, the first config check in ReadQueueAsync happens
        /// about 120 seconds after construction rather than on the first pass.
        /// </summary>
        private DateTime? _lastConfigCheck;

        public Guid InternalQueueChannelId => _internalQueueChannelId;

        public MessageDrainerBase(T reader, string queueName, DateTime? queuesUpdated)
        {
            _reader = reader;
            _eventCounter = reader.InitializeEventCounter("Queue Drainer");

            _queueName = queueName;
            _queuesUpdated = queuesUpdated;
            _lastConfigCheck = DateTime.UtcNow;

            // Sets the thread-level client ID from the reader's connection strings, but only when
            // they exist.
            if (reader?.ConnectionStrings != null)
            {
                global::PelneRex.Shared.ClientDetails.ThreadClientID = reader.ConnectionStrings.ClientID;
            }
        }

        /// <summary>
        /// The two steps catch and log their own errors. A failure in the internal queue setup does
        /// not stop the instance attempt. A failed instance leaves _queueInstance null, so
        /// ReadQueueAsync tries to build it again inside its loop.
        /// </summary>
        public async Task InitializeAsync(IQueueConnector queueConnector)
        {
            //this can fail, we will carry on and just log the error, if we can't create channels then this connection needs to restart
            try
            {
                await _reader.GetCache().IntializeInternalQueuesAsync(_internalQueueChannelId);
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                LogError(ex);
                _reader.LogMessage("Current unable to initializing internal queues", System.Diagnostics.TraceEventType.Error);
            }

            //this can fail, if it does it's running to release as queue still suspended because of changed in queue config
            try
            {
                // The connector is stored before the instance attempt, so later retries in
                // ReadQueueAsync can use it even if this first attempt throws.
                _queueConnector = queueConnector;
                await InitializeQueueInstanceAsync();
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                LogError(ex);
                _reader.LogMessage("Current unable to initialize queue instance", System.Diagnostics.TraceEventType.Error);
            }
        }

        private async Task InitializeQueueInstanceAsync()
        {
            try
            {
                // Opens a read instance for the current queue name through the stored connector,
                // using the reader's partition handler, and tags it with the client ID as its
                // tenant. Errors are rethrown so that each caller decides whether to retry.
                _queueInstance = await _queueConnector!.GetInstanceAsync(_queueName, QueueFunction.Read, 1, _reader.PartitionHandler);
                _queueInstance.TenantID = _reader.ConnectionStrings.ClientID;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the Queue table and sends messages to be processed
        /// </summary>
        public async Task ReadQueueAsync(CancellationToken cancellationToken)
        {
            try
            {

                // The default is 20. The config value replaces it only when it is stored as a
                // boxed int, so a string such as "50" is ignored and 20 is used.
                int batchSize = 20;
                if (_reader.ConfigValues.TryGetValue("QueueReaderTaskBatchSize", out var bsize) && bsize is int size) batchSize = size;

                // Limits the "reading suspended" log message to at most one per minute.
                DateTime nextReportingTime = DateTime.Now.AddMinutes(1);

                var isConfigured = true;

                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // In maintenance mode the loop does nothing but sleep for one second and
                        // try again, so it skips config checks and reads. Thread.Sleep blocks the
                        // thread instead of yielding it.
                        if (_reader.ServiceStatus.Status == ServiceStatus.MaintenanceMode)
                        {
                            Thread.Sleep(1000);
                            continue;
                        }

                        //check every two minutes
                        if (!_lastConfigCheck.HasValue || DateTime.UtcNow.Subtract(_lastConfigCheck.Value).TotalSeconds > 120)
                        {
                            try
                            {
                                var queueReaderStatus = _reader.GetQueueDetails(out var queueName, out var queuesConnector, out var queueConnector);
                                // On Running, nothing changes when the name is the same and the
                                // connector is either null or has the same LastUpdated. Otherwise
                                // the new values are stored and the instance is set to null, so it
                                // is rebuilt further down in this same pass. For example, if
                                // LastUpdated moves from 10:00 to 10:05, the queue is reconnected.
                                // A status that is neither Running nor NotConfigured leaves
                                // isConfigured as it was.
                                if (queueReaderStatus == QueueReaderStatus.Running)
                                {
                                    isConfigured = true;
                                    if (queueName == _queueName
                                        && (queuesConnector == null || queuesConnector.LastUpdated == _queuesUpdated)) { }
                                    else
                                    {
                                        _queueName = queueName;
                                        _queuesUpdated = queuesConnector?.LastUpdated;
                                        _queueConnector = queueConnector;
                                        _queueInstance = null;
                                    }
                                }
                                else if (queueReaderStatus == QueueReaderStatus.NotConfigured)
                                { 
                                    _reader.LogMessage("The queue configuration has changed, queue no longer configured", TraceEventType.Information);
                                    isConfigured = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.HandleException("Business Error");
                            }
                            // The time is stamped even when the check threw, so a failing check is
                            // tried again only after another 120 seconds.
                            _lastConfigCheck = DateTime.UtcNow;
                        }

                        //Do Not process queue if it is not configured to run
                        if (!isConfigured)
                        {
                            Thread.Sleep(1000);
                            continue;
                        }

                        // A failed rebuild waits ten seconds before the next pass tries again.
                        if (_queueInstance == null)
                        {
                            try
                            {
                                await InitializeQueueInstanceAsync();
                            }
                            catch (Exception ex)
                            {
                                _reader.LogError("Initializing Queue For Reading", ex);
                                Thread.Sleep(1000 * 10);
                                continue;
                            }
                        }

                        var queueBatch = await _queueInstance.ReadBatchAsync(batchSize, 0);

                        // A queue-level error is logged, and the next read is tried after 100 ms.
                        if (queueBatch.QueueException != null)
                        {
                            LogError(queueBatch.QueueException);
                            Thread.Sleep(100);
                            continue;
                        }

                        if (queueBatch.IsQueueEmpty)
                        {
                            Thread.Sleep(100);
                            continue;
                        }

                        foreach (var queueMessage in queueBatch.Messages)
                        {
                            // This check needs MessageBodyXML to be non-null for every body type,
                            // JSON included. Messages that fail it are logged and skipped.
                            if (!queueMessage.IsParsedOK || queueMessage.MessageBodyXML == null)
                            {
                                LogError(new QueueMessageParseException("Unable to parse " + QueueType.ToLower() + " message, " + queueMessage.ParseError));
                                continue;
                            }
                            try
                            {
                                // A JSON body goes to the JSON hook only when the subclass
                                // supports it. Every other message is read as XML.
                                if (queueMessage.BodyType == Web.Shared.Queues.MessageBodyType.JSON
                                    && SupportsJsonRead)
                                {
                                    await ReadJsonMessageAsync(queueMessage.MessageBodyString!);
                                }
                                else
                                {
                                    await ReadMessageAsync(queueMessage.MessageBodyXML);
                                }
                                // Only messages that were handled without error are counted. A
                                // processing exception is logged, and the loop moves on to the
                                // next message.
                                _eventCounter.Register();
                            }
                            catch (Exception ex)
                            {
                                LogError(new QueueMessageProcessException($"Unable to process " + QueueType.ToLower() + " message", ex));
                            }

                        }

                        // After each batch, reading waits in 100 ms steps while a pause is
                        // required, and logs once a minute while it waits. Cancellation ends the
                        // wait.
                        while ((IsSleepQueueReadingSleepRequired()) && !cancellationToken.IsCancellationRequested)
                        {
                            if (nextReportingTime < DateTime.Now)
                            {
                                _reader.LogMessage("Messages reading suspended, waiting on processing queues", TraceEventType.Information);
                                nextReportingTime = DateTime.Now.AddMinutes(1);
                            }
                            Thread.Sleep(100);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other error in a pass is logged, and the instance is closed and
                        // cleared so that the next pass reconnects. If closing throws, the error
                        // is ignored and _queueInstance is not reset.
                        LogError(ex);
                        //we have an issue we should restart the queue connection
                        try
                        {
                            await _queueInstance!.CloseAsync().ConfigureAwait(false);
                            _queueInstance = null;
                        }
                        catch (Exception)
                        {
                        } 
                    }
                }

                // Runs once, after cancellation, with the last instance, which may be null.
                FinalizeQueueReading(_queueInstance);
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
            }
        }

        protected virtual Task ReadMessageAsync(XElement elemDetails)
        {
            return Task.CompletedTask;
        }

        protected virtual Task ReadJsonMessageAsync(string jsonMessage)
        {
            return Task.CompletedTask;
        }

        protected virtual void FinalizeQueueReading(IQueueInstance queueInstance)
        {
        }

        /// <summary>
        /// By default the pause decision comes from the reader's shared cache.
        /// </summary>
        protected virtual bool IsSleepQueueReadingSleepRequired()
        {
            return _reader.GetCache().IsQueuePauseRequired();
        }

        protected abstract bool SupportsJsonRead { get; }
        protected abstract string QueueType { get; }

        public QueueCounterStats GetStats()
        {
            return _eventCounter.GetStats();
        }

        /// <summary>
        /// Names the error after the declaring type and method of stack frame 1, the method that
        /// called LogError. Any failure while logging is swallowed, so this method never throws to
        /// its caller.
        /// </summary>
        protected void LogError(Exception ex)
        {
            try
            {
                StackFrame[]? stackFrames = new StackTrace().GetFrames();
                if (stackFrames.Length > 0)
                {
                    MethodBase? methodBase = stackFrames[1].GetMethod();
                    _reader.LogError($"{methodBase.DeclaringType?.Name}.{methodBase.Name}", ex);
                }
                else
                {
                    _reader.LogError("unknown", ex);
                }
            }
            catch (Exception)
            {
            }

        }
    }

    /// <summary>
    /// Subclasses implement ExecuteAsync and ProcessName. RegisterInternalQueueConsumer and
    /// RequestCancelAsync do nothing unless overridden.
    /// </summary>
    internal abstract class MessageProcessorBase<T> : IMessageProcessor<IQueueReader> where T : IQueueReader
    {
        protected readonly T _reader;
        protected readonly QueueEventCounter _processorEventCounter;
        /// <summary>
        /// Unlike the drainer's id, this field is not assigned anywhere in this class.
        /// </summary>
        internal Guid _internalQueueChannelId;
        public abstract Task ExecuteAsync(CancellationToken cancellationToken);
        public abstract string ProcessName { get; }

        protected MessageProcessorBase(T reader)
        {
            _reader = reader;
            // The counter is named after the processor, as the drainer's is "Queue Drainer".
            _processorEventCounter = reader.InitializeEventCounter(ProcessName);
        }

        public QueueCounterStats GetStats()
        {
            return _processorEventCounter.GetStats();
        }

        public virtual Task RegisterInternalQueueConsumer()
        {
            return Task.CompletedTask;
        }

        public virtual Task RequestCancelAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        ///Get Temp Table Name
        ///Makes sure that the table name does not breach the bounds of database specifications/limits
        /// </summary>
        public string GetTempImportTableName(string destinationTable)
        {
            try
            {
                // Appends the service id to the table name. When a query generator exists and the
                // result is longer than its limit, the result is cut to that limit. For example,
                // "Contacts" plus a 36-character id gives 44 characters, which becomes the first
                // 30 when the limit is 30. Without a generator, nothing is cut.
                string filteredDestinationTableName = destinationTable + _reader.ServiceIDString;
                if (_reader.DatabaseObjects.QueryGenerator != null)
                {
                    if (filteredDestinationTableName.Length > _reader.DatabaseObjects.QueryGenerator.MaximumObjectNameLength)
                    {
                        filteredDestinationTableName = filteredDestinationTableName.Substring(0, _reader.DatabaseObjects.QueryGenerator.MaximumObjectNameLength);
                    }
                }
                return filteredDestinationTableName;
            }
            catch (Exception)
            {
                throw;
            }

        }

        protected void LogError(Exception ex)
        {
            try
            {
                StackFrame[]? stackFrames = new StackTrace().GetFrames();
                if (stackFrames.Length > 0)
                {
                    MethodBase? methodBase = stackFrames[1].GetMethod();
                    _reader.LogError($"{methodBase.DeclaringType?.Name}.{methodBase.Name}", ex);
                }
                else
                {
                    _reader.LogError("unknown", ex);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The lock key is the cache's BaseKey followed by lockName, and the action runs
        /// synchronously while the lock is held. Errors from taking the lock or from the action are
        /// logged, not rethrown. Release is always attempted in finally, even when taking the lock
        /// failed.
        /// </summary>
        protected async Task ExecuteLockedActionAsync(string lockName, Action action)
        {
            var cache = _reader.GetCache();
            var lockObj = cache.GetLockObject(cache.BaseKey + lockName);
            try
            {
                await lockObj.LockTakeAsync(TimeSpan.FromMinutes(60), 60);
                action();
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            finally
            {
                await lockObj.LockReleaseAsync();
            }
        } 
    }
}
