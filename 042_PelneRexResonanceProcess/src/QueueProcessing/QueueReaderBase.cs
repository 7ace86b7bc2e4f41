/*
 * Runs one tenant's realtime queue work. It reads queue settings from the operation database,
 * starts message drainers that read the queue and message processors, and later stops them in two
 * phases. InitialiseAsync must run first, since Stop returns early while the status is still
 * NotInitialized or NotConfigured. Derived classes supply the cache, queue type, setting names,
 * drainers and processors, while the base owns the tasks, the two cancellation sources and the
 * status. Errors reported through LogError are throttled per exception type and method.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// Base for a queue reader whose processing cache type T is chosen by the subclass; T is built
    /// once through CreateCache and exposed both typed, through Cache, and untyped, through
    /// GetCache.
    /// </summary>
    internal abstract class QueueReaderBase<
        T
    > : IQueueReader
        where T : IProcessingCache
    {
        protected readonly QueueReaderConfiguration _serviceConfiguration;
        protected readonly ConnectionStrings _connectionStrings;
        protected readonly DatabaseAdapterObjects _databaseObjects;
        protected readonly IQueueServiceCache _serviceCache;
        protected readonly T _cache;

        protected readonly Guid _serviceID;
        /// <summary>
        /// The GUID with its dashes removed, e.g. 3f2a9c10-1b2c-4d5e-8f70-a1b2c3d4e5f6 becomes
        /// 3f2a9c101b2c4d5e8f70a1b2c3d4e5f6.
        /// </summary>
        protected readonly string _serviceIDStr;
        protected Dictionary<string, object> _configValues = new Dictionary<string, object>();
        protected List<IMessageDrainer<IQueueReader>> _drainers = new List<IMessageDrainer<IQueueReader>>();
        protected List<IMessageProcessor<IQueueReader>> _processors = new List<IMessageProcessor<IQueueReader>>();

        protected List<Task> _drainerTasks = new List<Task>();
        protected List<Task> _processorTasks = new List<Task>();

        /// <summary>
        /// Reading and processing have separate sources so Stop can cancel the drainers first, wait
        /// for them, and only then cancel the processors.
        /// </summary>
        private readonly CancellationTokenSource _cancellationReadTokenSource = new CancellationTokenSource();
        private readonly CancellationTokenSource _cancellationProcessTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Throttling state for LogError, keyed by exception type and method name; it is concurrent
        /// because drainer and processor tasks run on thread-pool threads and can report errors at
        /// the same time.
        /// </summary>
        private readonly ConcurrentDictionary<string, ErrorLog> _ErrorLog = new ConcurrentDictionary<string, ErrorLog>();

        private readonly QueueServiceStatus _queueServiceStatus;
        private QueueReaderStatus _queueReaderStatus;
        private readonly IServiceMetrics _serviceMetrics;
        private readonly PartitionHandler _partitionHandler;

        public QueueReaderBase(
            Guid serviceID,
            QueueReaderConfiguration serviceConfiguration,
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects,
            IQueueServiceCache serviceCache,
            QueueServiceStatus serviceStatus,
            IServiceMetrics serviceMetrics,
            PartitionHandler partitionHandler
        )
        {
            this._serviceID = serviceID;
            this._serviceIDStr = serviceID.ToString().Replace("-", string.Empty);
            this._serviceConfiguration = serviceConfiguration;
            this._connectionStrings = connectionStrings;
            this._databaseObjects = databaseObjects;
            this._serviceCache = serviceCache;

            // CreateCache is called from the base constructor, before any derived constructor body
            // runs, so an override can rely only on its argument and the fields already set above,
            // not on fields the subclass assigns itself.
            this._cache = CreateCache(this._serviceCache);
            this._queueReaderStatus = QueueReaderStatus.NotInitialized;
            this._queueServiceStatus = serviceStatus;
            this._serviceMetrics = serviceMetrics;
            this._partitionHandler = partitionHandler;
            ClientDetails.ThreadClientID = connectionStrings.ClientID;
        }


        protected abstract T CreateCache(
            IQueueServiceCache serviceCache);

        protected abstract string QueueType { get; }

        protected abstract string QueueConfigurationName { get; }

        protected abstract List<string> ConfigurationSettings { get; }

        public abstract string KeyName { get; }

        public Guid ServiceID
        {
            get => this._serviceID;
        }

        public string ServiceIDString
        {
            get => this._serviceIDStr;
        }

        /// <summary>
        /// Prefix built from the tenant ClientID and the subclass KeyName with a trailing dash,
        /// e.g. ClientID "t1" and KeyName "Orders" give "t1-Orders-".
        /// </summary>
        public string BaseKey
        {
            get => $"{this._connectionStrings.ClientID}-{KeyName}-";
        }
        public PartitionHandler PartitionHandler
        {
            get => this._partitionHandler;
        }

        public QueueReaderStatus Status
        {
            get => this._queueReaderStatus;
        }

        public QueueServiceStatus ServiceStatus
        {
            get => this._queueServiceStatus;
        }

        public T Cache
        {
            get => this._cache;
        }

        public IProcessingCache GetCache()
        {
            return Cache;
        }

        public IQueueServiceCache GetQueueServiceCache()
        {
            return this._serviceCache;
        }

        public Dictionary<string, object> ConfigValues
        {
            get => this._configValues;
        }

        public QueueReaderConfiguration ServiceConfiguration
        {
            get => this._serviceConfiguration;
        }

        public ConnectionStrings ConnectionStrings
        {
            get => this._connectionStrings;
        }

        public DatabaseAdapterObjects DatabaseObjects
        {
            get => this._databaseObjects;
        }

        protected abstract List<IMessageDrainer<IQueueReader>> GetMessageDrainers(
            string queueName, DateTime? lastUpdated);

        protected abstract List<IMessageProcessor<IQueueReader>> GetMessageProcessors();

        /// <summary>
        /// Starts work only when GetQueueDetails reports Running: the pre-initialization hook runs,
        /// each drainer is initialized with the web queue connector and its read loop is started on
        /// the thread pool, and then each processor is started. Any exception is logged, not
        /// thrown, and the status from GetQueueDetails stays as set, so Stop still stops whatever
        /// already started.
        /// </summary>
        public async Task InitialiseAsync()
        {
            try
            {
                this._queueReaderStatus = GetQueueDetails(
                    out var messageQueue,
                    out var queueConnectors,
                    out var webQueue);

                if (this._queueReaderStatus == QueueReaderStatus.Running)
                {
                    LoggerHelper.Log($"Initializing realtime {QueueType.ToLower()} processing for tenant {this._connectionStrings.ClientName}", TraceEventType.Information, "Business Error");
                    PerformPreInitialization();
                    this._drainers = GetMessageDrainers(messageQueue, queueConnectors.LastUpdated);
                    foreach (var drainer in this._drainers)
                    {
                        // Drainers are initialized one at a time and each read loop starts right
                        // after its own initialization, so an earlier drainer may already be
                        // reading while a later one is still initializing.
                        await drainer.InitializeAsync(webQueue);
                        this._drainerTasks.Add(Task.Run(() => drainer.ReadQueueAsync(this._cancellationReadTokenSource.Token)));
                    }

                    this._processors = GetMessageProcessors();
                    foreach (var processor in this._processors)
                    {
                        // In distributed mode with the internal queue service enabled, the task
                        // comes from registering an internal queue consumer and gets no processing
                        // token; Stop instead asks these processors to cancel through
                        // RequestCancelAsync.
                        if (AppSettingsConfig.IsInternalQueueServiceEnabled && this._serviceConfiguration.RealtimeConfiguration.IsDistributed)
                        {
                            this._processorTasks.Add(processor.RegisterInternalQueueConsumer());
                        }
                        else
                        {
                            this._processorTasks.Add(Task.Run(() => processor.ExecuteAsync(this._cancellationProcessTokenSource.Token)));
                        }
                    }

                    LoggerHelper.Log($"Initialization complete for realtime {QueueType.ToLower()} processing for tenant {this._connectionStrings.ClientName}", TraceEventType.Information, "Business Error");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        protected virtual void PerformPreInitialization()
        {
            // Do nothing by default.
        }

        /// <summary>
        /// Loads the subclass settings plus the queue name and batch size settings in one call,
        /// replacing ConfigValues, then checks the queue name and the web queue connector. Returns
        /// NotConfigured when the queue name setting is missing, not a string or blank, or when no
        /// web connector exists; then messageQueue is empty and queueConnectors may be null. Only
        /// Running means all three out values are usable. Exceptions reach the caller.
        /// </summary>
        public QueueReaderStatus GetQueueDetails(out string messageQueue, out QueueConnectors queueConnectors, out IQueueConnector? webQueue)
        {
            try
            {
                messageQueue = string.Empty;
                queueConnectors = null;

                // When the subclass returns null an empty list is used; the two names below are
                // appended to whichever list is used.
                var configs = ConfigurationSettings ?? new List<string>();
                configs.Add(QueueConfigurationName);
                configs.Add("QueueReaderTaskBatchSize");
                this._configValues = ConfigurationHelper.GetValues(_connectionStrings.OperationDatabase, configs);
                if (this._configValues.TryGetValue(QueueConfigurationName, out var messageQueueObj))
                {
                    if (messageQueueObj is string messageQueueStr)
                    {
                        messageQueue = messageQueueStr;
                    }
                    else
                    {
                        webQueue = null;
                        return QueueReaderStatus.NotConfigured;
                    }
                }
                else
                {
                    webQueue = null;
                    return QueueReaderStatus.NotConfigured;
                }

                if (string.IsNullOrWhiteSpace(messageQueue))
                {
                    webQueue = null;
                    return QueueReaderStatus.NotConfigured;
                }

                // The connector collection is read only after the queue name has passed the checks
                // above, so an unconfigured tenant costs only the settings lookup.
                queueConnectors = CollectionPersistence.GetObjectCollection<QueueConnectors>(_connectionStrings.OperationDatabase, false);
                webQueue = queueConnectors.GetWebQueueConnector();
                if (webQueue == null)
                {
                    return QueueReaderStatus.NotConfigured;
                }

                return QueueReaderStatus.Running;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Cancels the read token and polls every 100 ms for up to 60 seconds for the drainer
        /// tasks, then cancels the processing token, optionally waits on cancel requests, and polls
        /// for up to 60 minutes for the processor tasks. A timeout is logged and that wait
        /// abandoned, but the status still ends as Stopped. The calling thread is blocked
        /// throughout, and exceptions are logged, not thrown.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Stopped and Stopping pass this check, so a second Stop runs the whole sequence
                // again on tokens already cancelled.
                if (this._queueReaderStatus == QueueReaderStatus.NotInitialized || this._queueReaderStatus == QueueReaderStatus.NotConfigured)
                {
                    // Was never started, so don't bother stopping.
                    return;
                }

                LoggerHelper.Log($"Stopping realtime {QueueType.ToLower()} processing for tenant {this._connectionStrings.ClientName}", TraceEventType.Information, "Business Error");
                this._queueReaderStatus = QueueReaderStatus.Stopping;

                this._cancellationReadTokenSource.Cancel();
                var stopwatch = Stopwatch.StartNew();
                // Task.WhenAll over an empty list is already complete, so with no drainers this
                // loop ends at once; faulted or cancelled drainer tasks also count as completed.
                while (!Task.WhenAll(this._drainerTasks).IsCompleted)
                {
                    if (stopwatch.Elapsed.TotalSeconds >= 60)
                    {
                        LoggerHelper.HandleException(QueryComponentException.TimeoutExceededReadingMessageQueue(), "Business Error");
                        break;
                    }


                    System.Threading.Thread.Sleep(100);
                }
                stopwatch.Stop();

                // Processors are cancelled only after the drainer wait has ended, whether by
                // completion or by the 60-second timeout.
                this._cancellationProcessTokenSource.Cancel();

                var tasks = new List<Task>();
                // Only processors registered as internal queue consumers are asked to cancel; in
                // the other mode the processing token cancelled above is their only stop signal.
                if (AppSettingsConfig.IsInternalQueueServiceEnabled && this._serviceConfiguration.RealtimeConfiguration.IsDistributed)
                {
                    foreach (var processor in this._processors)
                    {
                        tasks.Add(processor.RequestCancelAsync());
                    }
                }
                if (tasks.Count > 0)
                {
                    // make sure we get an answer to the request cancel before we finish
                    Task.WaitAll([.. tasks], (int)TimeSpan.FromMinutes(60).TotalMilliseconds);
                }

                // Restarting the stopwatch here means time spent waiting on the cancel requests
                // does not count toward this 60-minute limit.
                stopwatch.Restart();
                while (!Task.WhenAll(this._processorTasks).IsCompleted)
                {
                    if (stopwatch.Elapsed.TotalMinutes >= 60)
                    {
                        LoggerHelper.HandleException(new Exception($"Timeout exceeded waiting for processing queues to complete ({QueueType})"), "Business Error");
                        break;
                    }

                    System.Threading.Thread.Sleep(100);
                }

                this._queueReaderStatus = QueueReaderStatus.Stopped;
                LoggerHelper.Log($"Realtime {QueueType.ToLower()} processing for tenant {this._connectionStrings.ClientName} has stopped", TraceEventType.Information, "Business Error");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Each call creates a new counter bound to the shared service metrics and tagged with the
        /// tenant, queue type and given process name.
        /// </summary>
        public QueueEventCounter InitializeEventCounter(string processName)
        {
            var counter = new QueueEventCounter(this._serviceMetrics)
            {
                ClientID = this._connectionStrings.ClientID,
                TenantName = this._connectionStrings.ClientName,
                QueueType = QueueType,
                ProcessName = processName
            };

            // Setup the counter when creating it rather than when it's called as we will want to reinitialize during execution if we get a different processing time we want to report
            counter.Initialize();

            return counter;
        }

        /// <summary>
        /// Builds a snapshot with one counter entry per drainer followed by one per processor, in
        /// creation order; if InitialiseAsync never reached Running, both lists are empty.
        /// </summary>
        public QueueStats GetStats()
        {
            var returnValue = new QueueStats()
            {
                ClientID = this._connectionStrings.ClientID,
                TenantName = this._connectionStrings.ClientName,
                QueueName = QueueType,
                Status = this._queueReaderStatus,
            };

            // In maintenance mode a Running reader is reported as Paused; only the returned
            // snapshot changes, not the reader's own status.
            if (_queueServiceStatus.Status == global::PelneRex.Resonance.Process.QueueProcessing.ServiceStatus.MaintenanceMode && this._queueReaderStatus == QueueReaderStatus.Running)
            {
                returnValue.Status = QueueReaderStatus.Paused;
            }

            foreach (var drainer in this._drainers)
            {
                returnValue.Counters.Add(drainer.GetStats());
            }

            foreach (var processor in this._processors)
            {
                returnValue.Counters.Add(processor.GetStats());
            }

            return returnValue;
        }

        /// <summary>
        /// The first occurrence of a key creates an entry with count 1 and is logged once. Later
        /// occurrences raise the count and are logged while it is below 10, when more than 60
        /// seconds passed since the last report, or when the entry's LogDuration exceeds 60
        /// minutes. For example, with one error per second, errors 1 to 9 are logged, the next ones
        /// are dropped until the 61-second gap after the ninth, then about one a minute. Exceptions
        /// here are swallowed.
        /// </summary>
        public void LogError(string methodName, Exception ex)
        {
            try
            {
                // For example, an InvalidOperationException from a method named "Read" gives
                // "System.InvalidOperationException-Read".
                var logKey = ex.GetType().FullName + "-" + methodName;
                // Log each Exception type separately in the event that we get two different ones at the same time
                var canLog = false;
                if (_ErrorLog.TryGetValue(logKey, out var log))
                {
                    log.ErrorCount++;
                    if (log.ErrorCount < 10 || DateTime.Now.Subtract(log.LastErrorReported).TotalSeconds > 60 || log.LogDuration.TotalMinutes > 60)
                    {
                        log.LastErrorReported = DateTime.Now;
                        canLog = true;
                        // Once LogDuration passes 60 minutes this error is still logged and its
                        // entry removed, so the next occurrence starts a fresh entry with count 1
                        // through the first-occurrence branch.
                        if (log.LogDuration.TotalMinutes > 60)
                        {
                            // Reset the counter
                            _ErrorLog.TryRemove(logKey, out var _);
                        }
                    }
                }
                else
                {
                    // The first occurrence is logged here with count 1; canLog stays false so it
                    // is not logged a second time below.
                    log = new ErrorLog()
                    {
                        ErrorCount = 1,
                        LastErrorReported = DateTime.Now
                    };
                    _ErrorLog.TryAdd(logKey, log);
                    LoggerHelper.HandleException(
                        new QueueProcessingException($"Error processing {QueueType} in method {methodName}", ex)
                        {
                            ClientID = this._connectionStrings.ClientID,
                            ClientName = this._connectionStrings.ClientName,
                            QueueType = QueueType,
                            ErrorCount = log.ErrorCount,
                            ErrorLogDuration = log.LogDuration
                        },
                        "Business Error"
                    );
                }

                // Reached only for repeats that passed the throttle; the message carries the
                // running count.
                if (canLog)
                {
                    LoggerHelper.HandleException(
                        new QueueProcessingException($"Error processing {QueueType} in method {methodName}. This error type {logKey} has been raised {log.ErrorCount} times", ex)
                        {
                            ClientID = this._connectionStrings.ClientID,
                            ClientName = this._connectionStrings.ClientName,
                            QueueType = QueueType,
                            ErrorCount = log.ErrorCount,
                            ErrorLogDuration = log.LogDuration
                        },
                        "Business Error"
                    );
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends the message to the logger with the tenant ClientID, tenant name and queue type
        /// attached as JSON. Failures while building or logging are swallowed, so logging never
        /// interrupts the caller.
        /// </summary>
        public void LogMessage(string message, TraceEventType eventType = TraceEventType.Information)
        {
            try
            {
                var json = new Newtonsoft.Json.Linq.JObject();
                // nameof yields only the last member name, so the property key is "ClientID".
                json.Add(nameof(this._connectionStrings.ClientID), this._connectionStrings.ClientID);
                json.Add("TenantName", this._connectionStrings.ClientName);
                json.Add("QueueType", QueueType);
                json.Add("Message", message);
                LoggerHelper.Log(message, json, eventType, "Business Error");
            }
            catch (Exception)
            {
            }
        }
    }
}
