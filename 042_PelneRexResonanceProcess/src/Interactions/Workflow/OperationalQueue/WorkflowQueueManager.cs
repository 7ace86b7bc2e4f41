/*
 * Runs the queue listener that turns operational trigger messages into channel executions. A
 * reader task pulls messages from the web queue connector and matches each one by trigger key or
 * alias to active activities cached from the cluster database. Each match becomes an
 * OperationalTriggerMessages with one ListenerChannelExecution and one send definition per channel
 * found in the client's session. Messages are grouped by trigger key, and each group starts one
 * BackgroundWorker per channel execution, with registered workers capped by MaxThreads. Finished
 * workers put a QueueMessageResult in a shared list, which FlushResults drains, usually no more
 * than once every ten seconds, into cluster activity-result rows, plan state results and
 * per-client request audits. ResumeListener starts the reader; CancelAllAsync stops it, waits for
 * running workers and forces a final flush.
 */
namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    using Newtonsoft.Json;
    using PelneRex.Shared;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.Commands;
    using PelneRex.Shared.Configuration.Core;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.DataModels.Cluster;
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Queues;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.DatabaseObjects.TableJoin;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Parameter;
    using PelneRex.Resonance.Planning;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Resonance.Process.Interactions.WebAnalytics;
    using PelneRex.Resonance.Process.DocumentAudiences;
    using PelneRex.Resonance.Process.QueueProcessing;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.Shared;
    using PelneRex.Resonance.Web.Shared;
    using PelneRex.Resonance.Web.Shared.Metrics;
    using PelneRex.Resonance.Web.Shared.RealtimeService;
    using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using Newtonsoft.Json.Linq;
    using PelneRex.Resonance.Web.Shared.Queues;
    using PelneRex.Shared.HealthCheck;
    using Task = System.Threading.Tasks.Task;

    /// <summary>
    /// Holds all listener state in instance fields: the reader task and its token source, the
    /// registry of running workers, the pending result list, the open queue instances, and the
    /// trigger and client caches. StartBatch, worker_RunWorkerCompleted and PurgeExpiredThreads
    /// change the worker registry under lock(_threads), and the result list is changed under
    /// lock(_results).
    /// </summary>
    public class WorkflowQueueManager
    {
        #region Constructor

        /// <summary>
        /// Separate keys for ErrorThrottler.CanLogError, so initialization failures, failed
        /// read-loop passes and reads attempted without initialized instances are each rate-limited
        /// on their own; a burst of one kind does not silence the log for another.
        /// </summary>
        static readonly Guid _initFailureThrottleKey = new Guid("07a0be0b-3e5c-44d5-a2b5-27300561a001");
        static readonly Guid _readLoopFailureThrottleKey = new Guid("07a0be0b-3e5c-44d5-a2b5-27300561a002");
        static readonly Guid _notInitializedThrottleKey = new Guid("07a0be0b-3e5c-44d5-a2b5-27300561a003");

        /// <summary>
        /// Source of MaxBatchSize and UseMessageLocks. ReadQueueAsync copies them onto the
        /// properties at each connector check, so values set directly on those properties are
        /// overwritten whenever this is not null.
        /// </summary>
        private readonly QueueListenerSettings _queueListenerSettings;
        /// <summary>
        /// Counter behind every QueueMessageArguments.ThreadID. It is incremented once per channel
        /// execution by the reader. The same number links a QueueMessageThread entry in _threads to
        /// the QueueMessageResult that worker_RunWorkerCompleted later reports.
        /// </summary>
        private long _threadID;
        /// <summary>
        /// True means stopped. It starts true, ResumeListener clears it and CancelAllAsync sets it.
        /// The reader checks it before and during each pass and skips its delays while it is set;
        /// on seeing it, the reader releases messages that were grouped but not yet started.
        /// </summary>
        private bool _cancelAll;
        /// <summary>
        /// Cluster database used for record seeds, the queue connector collection and its update
        /// date, trigger lookups, activity-result rows, the list of installed clients for audits,
        /// and client connection strings.
        /// </summary>
        private readonly string _clusterConnectionString;
        /// <summary>
        /// Block of reserved record IDs. GetNextSeed takes IDs from it and fetches a new block of
        /// 20 once TryGetNextSeed reports it exhausted.
        /// </summary>
        private SeedDispenser _currentSeed;
        /// <summary>
        /// Time of the last flush, whether it completed or failed; FlushResults skips non-forced
        /// calls made within ten seconds of it.
        /// </summary>
        private DateTime _lastFlush;
        /// <summary>
        /// Local short date string of the day on which installed clients were last seeded with
        /// empty audit entries. It is null until the first successful seeding, so the first flush
        /// after start seeds them.
        /// </summary>
        private string _lastAuditReset;
        /// <summary>
        /// Registry of started workers, one entry per channel execution. Its count after purging is
        /// what limits new reads against MaxThreads.
        /// </summary>
        private readonly List<QueueMessageThread> _threads;
        /// <summary>
        /// Per-client cache of connection details, session collections, output writer and realtime
        /// client. GetClientDetails fills it and refreshes entries on two-minute schedules; no code
        /// in this class removes entries.
        /// </summary>
        private readonly Dictionary<Guid, ClientDetails> _clientDetails;
        /// <summary>
        /// Cache of trigger details built from the cluster's active activities, possibly several
        /// per key or alias (one per channel execution). GetTriggerDetails replaces a key's or
        /// alias's entries once they are older than two seconds, and FlushResults looks entries up
        /// by ChannelExecutionID.
        /// </summary>
        private readonly List<OperationalTriggerDetails> _triggers;
        /// <summary>
        /// Results reported by finished workers and waiting to be flushed.
        /// </summary>
        private readonly List<QueueMessageResult> _results;
        /// <summary>
        /// Queue instances opened through the web queue connector: one for reading and two optional
        /// ones for forwarding inactive and failed messages. InitializeQueueInstancesAsync sets
        /// them together and ResetQueueInstancesAsync closes and clears them together. A null
        /// _receiveInstance makes the next reader pass create them again.
        /// </summary>
        private IQueueInstance _receiveInstance;
        private IQueueInstance _sendInactiveInstance;
        private IQueueInstance _sendErrorInstance;
        /// <summary>
        /// Completes queue messages with a reason (Complete, Error or Inactive) using the two send
        /// instances. It is null until initialization succeeds and again after a reset, which
        /// ValidateListenerReadState treats as not ready.
        /// </summary>
        private MessageCompletor _messageCompletor;
        /// <summary>
        /// Last update date of the cluster's QueueConnectors collection that the current receive
        /// instance was created for. A different date at the next check closes the receive instance
        /// so it is created again from the changed connector.
        /// </summary>
        private DateTime _queueItemDate;
        /// <summary>
        /// Time of the last connector check. While a receive instance exists and less than 30
        /// seconds have passed since this time, the reader skips the database lookup for connector
        /// changes.
        /// </summary>
        private DateTime? _lastQueueCheck;
        /// <summary>
        /// UTC time until which IsSuspended reports true. It is set one hour ahead when no web
        /// queue connector exists and cleared at the start of each reader pass.
        /// </summary>
        private DateTime? _suspendCheckTimestamp;
        /// <summary>
        /// Counters for messages accepted and rejected by the read methods, reported through
        /// GetStats. Health-check messages are counted in neither.
        /// </summary>
        protected readonly QueueEventCounter _listenerMessagesReadCounter;
        protected readonly QueueEventCounter _listenerMessagesErrorCounter;
        protected readonly QueueServiceStatus _serviceStatus;
        private readonly IServiceMetrics _serviceMetrics;
        /// <summary>
        /// Optional. When present, flushes run through its ExecuteLockedActionAsync, and it is
        /// handed to each queue instance the connector creates.
        /// </summary>
        private readonly PartitionHandler _partitionHandler;
        /// <summary>
        /// Number of reader passes in a row that ended in an exception. It drives
        /// GetReadLoopDelayMilliseconds and is reset to zero when a pass completes.
        /// </summary>
        private int _consecutiveReadLoopFailures;
        /// <summary>
        /// Token source of the current reader task. Each ResumeListener call that starts a reader
        /// replaces it, and CancelAllAsync cancels it.
        /// </summary>
        private CancellationTokenSource _cancellationReadTokenSource;
        /// <summary>
        /// Current reader task. A new reader first awaits the previous one, so IsListenerRunning
        /// stays true while that wait is in progress.
        /// </summary>
        private Task _reader;

        public WorkflowQueueManager(
            string clusterConnectionString,
            QueueListenerSettings queueListenerSettings,
            QueueServiceStatus serviceStatus,
            IServiceMetrics serviceMetrics,
            PartitionHandler partitionHandler)
        {
            // The defaults set below (10 workers, a 36000-second timeout, which is ten hours,
            // batches of 50 and no message locks) apply until ReadQueueAsync copies MaxBatchSize
            // and UseMessageLocks from the settings on its first connector check.
            _queueListenerSettings = queueListenerSettings;
            _serviceMetrics = serviceMetrics;
            _partitionHandler = partitionHandler;

            this.MaxThreads = 10;
            this.MessageTimeoutSeconds = 36000;
            _threads = new List<QueueMessageThread>();
            _threadID = 0;
            // The manager starts stopped, so IsActive is false until ResumeListener runs.
            _cancelAll = true;
            _clusterConnectionString = clusterConnectionString;
            _triggers = new List<OperationalTriggerDetails>();
            _clientDetails = new Dictionary<Guid, ClientDetails>();
            // Starting the flush clock now means the first non-forced flush happens no sooner than
            // ten seconds after construction.
            _lastFlush = DateTime.Now;
            this.MaxBatchSize = 50;
            this.UseMessageLocks = false;
            _serviceStatus = serviceStatus;
            _results = new List<QueueMessageResult>();
            _receiveInstance = null;
            // Overwritten on the reader's first pass, because a missing receive instance forces
            // the connector check to store the collection's real update date.
            _queueItemDate = DateTime.Now;
            _lastQueueCheck = null;

            // Both counters cover all clients, hence the empty ClientID and tenant name.
            // Initialize is called on each one before the read methods and GetStats use them.
            _listenerMessagesReadCounter = new QueueEventCounter(_serviceMetrics)
            {
                ClientID = Guid.Empty,
                ProcessName = "Valid Queue Listener Messages",
                QueueType = "Queue Listener",
                TenantName = String.Empty,
            };
            _listenerMessagesReadCounter.Initialize();

            _listenerMessagesErrorCounter = new QueueEventCounter(_serviceMetrics)
            {
                ClientID = Guid.Empty,
                ProcessName = "Invalid Queue Listener Messages",
                QueueType = "Queue Listener",
                TenantName = String.Empty,
            };
            _listenerMessagesErrorCounter.Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Upper bound on registered workers, checked before each read. Within a pass the reader's
        /// local count grows by one per new trigger-key group. PurgeExpiredThreads recounts actual
        /// registry entries, one per channel execution, so the recount can be higher than the local
        /// figure.
        /// </summary>
        public int MaxThreads { get; set; }
        /// <summary>
        /// Lifetime of a worker entry. StartBatch sets ExpiryDate to now plus this many seconds.
        /// After that, PurgeExpiredThreads cancels and drops the entry and CancelAllAsync no longer
        /// waits for it.
        /// </summary>
        public int MessageTimeoutSeconds { get; set; }
        /// <summary>
        /// Path of the receive queue handed to the connector's GetInstanceAsync. It also appears in
        /// the initialization and not-initialized log messages.
        /// </summary>
        public string QueuePath { get; set; }
        /// <summary>
        /// Used in two places: as the maximum number of messages per ReadBatchAsync call, and in
        /// the single-message path as the message count at which a trigger-key group starts without
        /// waiting for the end of the pass.
        /// </summary>
        public int MaxBatchSize { get; set; }
        /// <summary>
        /// Passed as retainAndLock only when the receive instance is created, so a change takes
        /// effect the next time that instance is created.
        /// </summary>
        public bool UseMessageLocks { get; set; }
        /// <summary>
        /// Optional forwarding queue for the inactive-trigger instance. When it is blank, no send
        /// instance is opened and the completor receives null for it. InactiveTriggerTTL is handed
        /// to the completor with it.
        /// </summary>
        public string InactiveTriggerQueuePath { get; set; }
        public int InactiveTriggerTTL { get; set; }
        /// <summary>
        /// Optional forwarding queue for the error instance, handled the same way as the inactive
        /// queue, with ErrorQueueTTL passed to the completor.
        /// </summary>
        public string ErrorQueuePath { get; set; }
        public int ErrorQueueTTL { get; set; }

        /// <summary>
        /// Reflects only the stop flag. A reader that ended on maintenance mode or on a missing
        /// connector still leaves this true.
        /// </summary>
        public bool IsActive
        {
            get { return !_cancelAll; }
        }
        /// <summary>
        /// True while the reader task exists and has not finished, including the time it spends
        /// awaiting a previous reader.
        /// </summary>
        public bool IsListenerRunning
        {
            get
            {
                return _reader != null && !_reader.IsCompleted;
            }
        }

        /// <summary>
        /// Compared against UTC because the timestamp is stored in UTC. It turns false one hour
        /// after a missing connector stopped the reader, although that does not restart the reader.
        /// </summary>
        public bool IsSuspended
        {
            get
            {
                return
                    _suspendCheckTimestamp.HasValue &&
                    _suspendCheckTimestamp.Value > DateTime.UtcNow;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised for each command request from a worker's process instance, with this manager as
        /// sender. Subscribers run on the thread that raised the request.
        /// </summary>
        public event WorkflowCommandHandler OnCommandRequest;

        #endregion

        #region Methods

        /// <summary>
        /// Status shows Paused only in maintenance mode. A cancelled, suspended or stopped reader
        /// still reports Running.
        /// </summary>
        public QueueStats GetStats()
        {
            return new QueueStats()
            {
                ClientID = Guid.Empty,
                QueueName = "Queue Listener",
                TenantName = String.Empty,
                Status = this._serviceStatus.Status == ServiceStatus.MaintenanceMode ? QueueReaderStatus.Paused : QueueReaderStatus.Running,
                Counters =
                {
                    _listenerMessagesReadCounter.GetStats(),
                    _listenerMessagesErrorCounter.GetStats(),
                },
            };
        }

        /// <summary>
        /// Resumes reading the messages
        /// </summary>
        public void ResumeListener()
        {
            // Schedules a new reader on the thread pool and returns as soon as the task is
            // scheduled. Exceptions inside the reader are handled by ReadQueueAsync rather than
            // surfacing here.
            try
            {
                // This is set before the running check, so a resume while an uncancelled reader is
                // still running only marks the manager active.
                _cancelAll = false;

                // Prevent concurrent QL listener instances on same Operational Engine, seen in Production unfortunately
                if (_reader != null && !_reader.IsCompleted &&
                    _cancellationReadTokenSource != null && !_cancellationReadTokenSource.IsCancellationRequested)
                {
                    LoggerHelper.Log("Queue listener is already running", TraceEventType.Information, "Business Error");
                    return;
                }

                // A fresh token for each reader. Reaching this line means no reader is running
                // with a live token, and cancelling an older source later cannot stop the new
                // reader.
                _cancellationReadTokenSource = new CancellationTokenSource();
                var readToken = _cancellationReadTokenSource.Token;
                // The new reader awaits the old task before reading, so two readers started here
                // do not run their loops at the same time over the shared queue instances, caches
                // and thread counter.
                var previousReader = _reader;
                _reader = Task.Run(async () =>
                {
                    if (previousReader != null)
                    {
                        try
                        {
                            // An exception from the previous task is logged and does not stop the
                            // new reader.
                            await previousReader.ConfigureAwait(false);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                    // ReadQueueAsync catches everything thrown inside its loop, so the task
                    // normally completes without a fault when the loop ends.
                    await ReadQueueAsync(readToken).ConfigureAwait(false);
                });
            }
            catch (Exception ex)
            {
                // Log
                LoggerHelper.HandleException(ex, "Business Error");

                // Throw
                throw;
            }
        }

        /// <summary>
        /// Cancels all the messages
        /// </summary>
        public async Task CancelAllAsync(bool waitForCompletion, int timeout)
        {
            // Stops reading, optionally waits for running workers, then forces a flush. The reader
            // task itself is not awaited, so it may still be finishing its current pass when this
            // returns.
            try
            {
                // Log
                LoggerHelper.Log("Cancelling all messages...", TraceEventType.Information, "Business Error");

                // Set before the token is cancelled so that a reader in the middle of a pass stops
                // reading, skips its delays and releases grouped messages that have not been
                // started.
                _cancelAll = true;

                // cancel read
                if (
                    _cancellationReadTokenSource != null
                    && !_cancellationReadTokenSource.IsCancellationRequested)
                {
                    // Cancels only the reader's token. Running workers are not cancelled and
                    // continue until they finish or expire.
                    await _cancellationReadTokenSource.CancelAsync();
                }

                // wait to complete
                if (waitForCompletion)
                {
                    int inprogress = 0;

                    lock (_threads)
                    {
                        // Counts workers that are still running and not yet past ExpiryDate.
                        // Expired workers are not waited for.
                        inprogress = _threads.Where(thread => !thread.HasCompleted && thread.ExpiryDate > DateTime.Now).Count();
                    }

                    // The wait polls once a second. With a timeout of 30 it gives up after about
                    // 30 polls even if workers are still running, and the results of those workers
                    // stay in _results for a later flush.
                    var end = DateTime.Now.AddSeconds(timeout);

                    while (inprogress > 0 && DateTime.Now < end)
                    {
                        LoggerHelper.Log(String.Format("Waiting for {0} message(s) to complete", inprogress), TraceEventType.Information, "Business Error");
                        Thread.Sleep(1000);

                        lock (_threads)
                        {
                            inprogress = _threads.Where(thread => !thread.HasCompleted && thread.ExpiryDate > DateTime.Now).Count();
                        }
                    }
                }

                // Forced so the ten-second throttle cannot skip it; results of the workers that
                // finished during the wait are written before the method returns.
                await FlushResultsWithLockAsync(true);

                // Log
                LoggerHelper.Log("Queue cancelled", TraceEventType.Information, "Business Error");
            }
            catch (Exception ex)
            {
                // Log
                LoggerHelper.HandleException(ex, "Business Error");

                // Throw
                throw;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Supplies the RecordID of each trigger message built by GetTriggerMessages, taking IDs
        /// from a block of 20 reserved in the cluster under OperationalActivity.
        /// </summary>
        private long GetNextSeed()
        {
            try
            {
                SeedResult seed = null;
                // A missing dispenser or an exhausted block triggers a new reservation. For
                // example, after the 20th ID of a block, the next call fetches a new block and
                // returns its first seed.
                if (_currentSeed == null || !_currentSeed.TryGetNextSeed(out seed))
                {
                    _currentSeed = CampaignOutputHelper.GetClusterSeeds(_clusterConnectionString, "OperationalActivity", 20);
                    seed = _currentSeed.GetNextSeed();
                }

                return seed.NextSeedLong;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the receive queue
        /// </summary>
        public async Task ReadQueueAsync(CancellationToken cancellationToken)
        {
            // Each pass purges finished and expired workers and stops on cancellation or
            // maintenance mode. It checks for connector changes at most every 30 seconds and opens
            // queue instances if needed. It then reads and starts workers until MaxThreads is
            // reached or the queue is empty, starts any leftover groups and sleeps. An exception
            // in a pass raises the backoff and resets the queue instances; the outermost catch
            // only logs.
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // Completed entries are dropped first. PurgeExpiredThreads then repeats
                        // this under the lock, cancels expired workers and returns the count that
                        // starts this pass's local thread count.
                        _threads.RemoveAll(t => t.HasCompleted);
                        int threadCount = PurgeExpiredThreads();

                        // Begin
                        if (_cancelAll || _serviceStatus.Status == ServiceStatus.MaintenanceMode)
                        {
                            // Maintenance mode ends the reader task, not just this pass. Nothing
                            // in this class restarts it except a later call to ResumeListener.
                            break;
                        }

                        // Check suspended
                        _suspendCheckTimestamp = null;

                        // Reset the queue, if the service bus tenant has changed
                        if (!(_receiveInstance != null &&
                                _lastQueueCheck != null &&
                                DateTime.Now.Subtract(_lastQueueCheck.Value).TotalSeconds < 30))
                        {
                            // The check runs when no receive instance exists, when no check has
                            // happened yet, or when 30 seconds have passed. It keeps the instance
                            // only if one exists and the connector collection's update date still
                            // equals _queueItemDate. For example, after a check at 12:00:00, the
                            // check is skipped at 12:00:20 and repeated at 12:00:31, where a
                            // changed date closes the instance.
                            var lastUpdate = CollectionPersistence.GetLastUpdateDate(_clusterConnectionString, typeof(QueueConnectors));
                            if (!(_receiveInstance != null &&
                                _lastQueueCheck != null &&
                                lastUpdate == _queueItemDate))
                            {
                                // Close the old tenant instance
                                if (_receiveInstance != null)
                                {
                                    try
                                    {
                                        // Only the receive instance is closed here, and it is
                                        // dropped even if closing fails. The send instances and
                                        // the completor are replaced when
                                        // InitializeQueueInstancesAsync next succeeds.
                                        await _receiveInstance.CloseAsync().ConfigureAwait(false);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Handled Exception
                                        LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                    _receiveInstance = null;
                                }

                                // Remembered so the next check keeps the new instance as long as
                                // the connector collection is unchanged.
                                _queueItemDate = lastUpdate;
                            }

                            // Ensure latest queue configuration is used
                            try
                            {
                                if (_queueListenerSettings != null)
                                {
                                    // Re-applied at every connector check, so a settings change
                                    // reaches batching within about 30 seconds. UseMessageLocks
                                    // only affects the next receive instance created.
                                    this.MaxBatchSize = _queueListenerSettings.MaxBatchSize;
                                    this.UseMessageLocks = _queueListenerSettings.UseMessageLocks;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Handled Exception
                                LoggerHelper.HandleException(ex, "Business Error");
                            }

                            // Stamps the check, starting a new 30-second window in which connector
                            // changes are not looked up.
                            _lastQueueCheck = DateTime.Now;
                        }

                        // Create the receive instance, if it does not exist
                        if (_receiveInstance == null)
                        {
                            // Load the current connector
                            QueueConnectors queueConnectors = CollectionPersistence.GetObjectCollection<QueueConnectors>(_clusterConnectionString, true);

                            // Create the receive instance
                            _lastQueueCheck = DateTime.Now;

                            // Only the web queue connector is used for reading.
                            var webQueue = queueConnectors.GetWebQueueConnector();

                            if (webQueue == null)
                            {
                                // Without a web queue connector the whole reader stops, after the
                                // usual delay in the finally block. IsSuspended then reports true
                                // for an hour, and a later ResumeListener clears it on its first
                                // pass.
                                this._suspendCheckTimestamp = DateTime.UtcNow.AddHours(1);
                                break;
                            }

                            // Stored at creation so the next connector check does not treat the
                            // configuration just used as changed and close the new instance.
                            this._queueItemDate = CollectionPersistence.GetLastUpdateDate(_clusterConnectionString, typeof(QueueConnectors));

                            // The factory passes the connector a fixed 5 and the partition handler
                            // along with each path, queue function and lock flag. A failure
                            // propagates to this pass's catch, which raises the backoff and resets
                            // any instances.
                            await InitializeQueueInstancesAsync(
                                (queuePath, function, retainAndLock) =>
                                webQueue.GetInstanceAsync(
                                    queuePath,
                                    function,
                                    5,
                                    this._partitionHandler,
                                    retainAndLock),
                                webQueue.Name).ConfigureAwait(false);
                        }

                        // build triggers
                        Dictionary<Guid, List<QueueMessageArguments>> triggerMessages = new Dictionary<Guid, List<QueueMessageArguments>>();

                        // Set only when a read returns nothing usable. When the inner loop ends
                        // instead on the thread cap or on an exception, it stays false and the
                        // pass logs the queue as full.
                        bool gotStuff = false;

                        // Reads continue while the local count is under MaxThreads. Unless the
                        // manager is stopped, every iteration ends with the read-loop delay in its
                        // finally block, including iterations left by continue or break.
                        while (true && threadCount < this.MaxThreads)
                        {
                            try
                            {
                                if (_cancelAll)
                                {
                                    // Checked before every read so a cancellation stops new reads
                                    // at once.
                                    break;
                                }

                                // when the receive queue instance is batch peek-lock capable, have it peek a whole
                                // batch in one service bus round-trip rather than issuing one network request
                                // (and one AMQP link delivery) per message.
                                if (this._receiveInstance.IsSingleBatchReadSupported)
                                {
                                    // Batch path: one ReadBatchAsync call returns up to
                                    // MaxBatchSize messages, already resolved to trigger messages.
                                    // Every group formed from that call is started right away, so
                                    // in this path groups do not wait to reach MaxBatchSize.
                                    var triggerMessagesList = await GetNextBatchMessagesAsync(
                                        this._receiveInstance,
                                        this._messageCompletor).ConfigureAwait(false);

                                    // Null or empty means the queue had nothing usable, the read
                                    // failed or the instances were reset. All of these end the
                                    // inner loop the same way.
                                    if (triggerMessagesList == null || triggerMessagesList.Count == 0 || !triggerMessagesList.Any())
                                    {
                                        gotStuff = true;
                                        break;
                                    }

                                    foreach (OperationalTriggerMessages triggerMessages2 in triggerMessagesList)
                                    {
                                        if (triggerMessages2 != null && triggerMessages2.Messages?.Any() == true)
                                        {
                                            // The first entry for a trigger key creates one
                                            // argument set per channel execution, all pointing at
                                            // the same OperationalTriggerMessages. Each set gets
                                            // the next thread ID, which is also written back to
                                            // the execution; for example, three executions with
                                            // _threadID at 7 get IDs 8, 9 and 10.
                                            if (!triggerMessages.ContainsKey(triggerMessages2.TriggerKey))
                                            {
                                                triggerMessages[triggerMessages2.TriggerKey] = new List<QueueMessageArguments>();
                                                foreach (ListenerChannelExecution listenerChannelExecution in triggerMessages2.ChannelExecutions)
                                                {
                                                    this._threadID++;
                                                    triggerMessages[triggerMessages2.TriggerKey].Add(new QueueMessageArguments()
                                                    {
                                                        ThreadID = this._threadID,
                                                        Message = triggerMessages2,
                                                        ListenerChannelExecutionArgs = listenerChannelExecution
                                                    });
                                                    listenerChannelExecution.ThreadID = this._threadID;
                                                }
                                                // The local count grows by one per new key group,
                                                // regardless of how many executions, and so workers,
                                                // the group has.
                                                lock (this._threads)
                                                    threadCount++;
                                                LoggerHelper.Log($"Current thread count {threadCount.ToString()}", TraceEventType.Information, "Business Error");
                                            }
                                            else
                                            {
                                                // A later entry with the same key adds its messages
                                                // to the first entry's message list. Because all
                                                // argument sets of the key share that object, each
                                                // of the key's workers sees the combined list, and
                                                // the later entry's own channel executions are not
                                                // used.
                                                QueueMessageArguments queueMessageArguments = triggerMessages[triggerMessages2.TriggerKey].FirstOrDefault();
                                                if (queueMessageArguments != null && queueMessageArguments.Message != null && queueMessageArguments.Message.Messages != null)
                                                {
                                                    queueMessageArguments.Message.Messages.AddRange(triggerMessages2.Messages);
                                                }
                                            }
                                        }
                                    }

                                    // start any batches that are now full
                                    foreach (var entry in triggerMessages)
                                    {
                                        foreach (var queueMessageArguments in entry.Value)
                                        {
                                            if (queueMessageArguments != null && queueMessageArguments.Message != null && queueMessageArguments.Message.Messages != null)
                                            {
                                                // Starts one worker per argument set; a set whose
                                                // message list is null is skipped.
                                                StartBatch(queueMessageArguments);
                                            }
                                        }
                                    }

                                    // Cleared after starting, so nothing from this read is left
                                    // for the end-of-pass start or for the cancellation release.
                                    triggerMessages.Clear();
                                    // Recounts actual workers once the local count reaches the
                                    // cap. For example, with MaxThreads 10 and 8 workers
                                    // registered, two new groups of two executions each bring the
                                    // local count to 10, and the recount returns 12, which ends
                                    // the loop.
                                    if (threadCount >= this.MaxThreads)
                                    {
                                        threadCount = PurgeExpiredThreads();
                                    }
                                    // Flushes between reads, subject to the ten-second throttle,
                                    // so results do not wait for the pass to end.
                                    await FlushResultsWithLockAsync(false).ConfigureAwait(false);
                                    // Skips the single-message path for this iteration; the
                                    // finally block still applies the delay.
                                    continue;
                                }

                                // Single-message path: each call returns one resolved message,
                                // after discarding any rejected messages in front of it.
                                var triggerMessage = await GetNextMessageAsync(
                                        this._receiveInstance,
                                        this._messageCompletor).ConfigureAwait(false);

                                // No message, or trigger messages with no messages, ends the inner
                                // loop as an empty queue.
                                if (triggerMessage == null || triggerMessage.Messages?.Any() != true)
                                {
                                    gotStuff = true;
                                    break;
                                }

                                // Grouped as in the batch path, but here a group keeps collecting
                                // messages over several iterations until it reaches MaxBatchSize
                                // or the pass ends.
                                if (!triggerMessages.ContainsKey(triggerMessage.TriggerKey))
                                {
                                    triggerMessages[triggerMessage.TriggerKey] = new List<QueueMessageArguments>();
                                    foreach (ListenerChannelExecution listenerChannelExecution in triggerMessage.ChannelExecutions)
                                    {
                                        this._threadID++;
                                        triggerMessages[triggerMessage.TriggerKey].Add(new QueueMessageArguments()
                                        {
                                            ThreadID = this._threadID,
                                            Message = triggerMessage,
                                            ListenerChannelExecutionArgs = listenerChannelExecution
                                        });
                                        listenerChannelExecution.ThreadID = this._threadID;
                                    }
                                    lock (this._threads)
                                        threadCount++;
                                    LoggerHelper.Log($"Current thread count {threadCount.ToString()}", TraceEventType.Information, "Business Error");
                                }
                                else
                                {
                                    QueueMessageArguments queueMessageArguments = triggerMessages[triggerMessage.TriggerKey].FirstOrDefault();
                                    if (queueMessageArguments != null && queueMessageArguments.Message != null && queueMessageArguments.Message.Messages != null)
                                    {
                                        queueMessageArguments.Message.Messages.AddRange(triggerMessage.Messages);
                                    }
                                }

                                // Checked after grouping so that a message read just before
                                // cancellation is in triggerMessages and gets released below.
                                if (_cancelAll)
                                {
                                    break;
                                }

                                // A group starts once its shared message list reaches
                                // MaxBatchSize. With a value of 50, the 50th message for a key
                                // starts one worker per channel execution, each handling all 50
                                // messages.
                                var triggerMessageBatch = triggerMessages[triggerMessage.TriggerKey].FirstOrDefault();
                                if (triggerMessageBatch != null && triggerMessageBatch.Message != null && triggerMessageBatch.Message.Messages != null && triggerMessageBatch.Message.Messages.Count >= this.MaxBatchSize)
                                {
                                    foreach (var queueMessageArguments in triggerMessages[triggerMessage.TriggerKey])
                                    {
                                        StartBatch(queueMessageArguments);
                                    }

                                    // Removed so the next message with this key opens a new group
                                    // with new thread IDs.
                                    triggerMessages.Remove(triggerMessage.TriggerKey);
                                }

                                if (threadCount >= this.MaxThreads)
                                {
                                    threadCount = PurgeExpiredThreads();
                                }

                                await FlushResultsWithLockAsync(false).ConfigureAwait(false);
                            }
                            catch (Exception ex)
                            {
                                // Any exception ends only the inner loop. Unless the manager was
                                // cancelled, the groups collected so far are still started after
                                // it, and the failure count is not changed here.
                                LoggerHelper.HandleException(ex, "Business Error");
                                break;
                            }
                            finally
                            {
                                if (!_cancelAll)
                                {
                                    // Applies the current backoff between reads. A completed pass
                                    // resets the count, so this is normally one second, which
                                    // limits the single-message path to about one read per second.
                                    Thread.Sleep(GetReadLoopDelayMilliseconds(_consecutiveReadLoopFailures));
                                }
                            }
                        }

                        // On cancellation the groups that were never started are not run. Each of
                        // their queue messages is handed to ReleaseMessageAsync, and then the
                        // reader ends.
                        if (_cancelAll)
                        {
                            if (triggerMessages != null)
                            {
                                foreach (var triggerKey in triggerMessages)
                                {
                                    if (triggerKey.Value != null && triggerKey.Value.Any())
                                    {
                                        // The first argument set is enough because all sets of a
                                        // key share one message list.
                                        var queueMessage = triggerKey.Value.FirstOrDefault();
                                        if (queueMessage != null && queueMessage.Message != null)
                                        {
                                            foreach (var oqMessage in queueMessage.Message.Messages)
                                            {
                                                try
                                                {
                                                    // ReleaseMessageAsync logs its own failure before
                                                    // rethrowing; ignoring the exception here lets the
                                                    // remaining messages be released.
                                                    await ReleaseMessageAsync(oqMessage).ConfigureAwait(false);
                                                }
                                                catch (Exception)
                                                {
                                                    //Handled by the release message
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            LoggerHelper.Log("Cancelled reading the messages", TraceEventType.Information, "Business Error");
                            break;
                        }

                        // Groups still open at the end of the pass are started even when smaller
                        // than MaxBatchSize, so in the single-message path no message waits beyond
                        // its pass. In the batch path the dictionary is already empty here.
                        if (triggerMessages != null)
                        {
                            foreach (var triggerKey in triggerMessages)
                            {
                                foreach (var queueMessage in triggerKey.Value)
                                {
                                    StartBatch(queueMessage);
                                }
                            }
                        }

                        if (!gotStuff)
                        {
                            LoggerHelper.Log("Operational queue is full", TraceEventType.Information, "Business Error");
                        }

                        // Only a pass that gets this far clears the backoff, so later delays
                        // return to one second.
                        _consecutiveReadLoopFailures = 0;
                    }
                    catch (Exception ex)
                    {
                        // Each failed pass lengthens the delay; after three failed passes in a
                        // row, the next waits are 8 seconds.
                        _consecutiveReadLoopFailures++;
                        if (ErrorThrottler.CanLogError(_readLoopFailureThrottleKey))
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                        // Clearing the instances makes the next pass create them again from the
                        // current connector.
                        await ResetQueueInstancesAsync().ConfigureAwait(false);
                    }
                    finally
                    {
                        if (!_cancelAll)
                        {
                            // Every pass ends with this delay unless the manager is stopped, so a
                            // pass that read messages sleeps once per read plus once here.
                            Thread.Sleep(GetReadLoopDelayMilliseconds(_consecutiveReadLoopFailures));
                        }
                    }

                    // A token cancelled during the pass or its delay ends the reader before
                    // another purge or read.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Log
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Opens the receive instance, and a send instance for each non-blank path, through the
        /// given factory, so the caller decides how instances are made. Fields are assigned only
        /// after all opens succeed. On failure the method closes what was opened, logs a throttled
        /// message naming the queue and connector, and rethrows, leaving the previous fields in
        /// place.
        /// </summary>
        internal async Task InitializeQueueInstancesAsync(
            Func<string, QueueFunction, bool, Task<IQueueInstance>> instanceFactory,
            string connectorName)
        {
            IQueueInstance receiveInstance = null;
            IQueueInstance sendInactiveInstance = null;
            IQueueInstance sendErrorInstance = null;

            // Tracks the path being opened so the failure message names the queue that failed; it
            // starts as QueuePath for the receive instance.
            string currentQueuePath = this.QueuePath;
            try
            {
                // The receive instance uses UseMessageLocks as its retain-and-lock flag; both send
                // instances are opened with false.
                receiveInstance = await instanceFactory(this.QueuePath, QueueFunction.QueueListenerRead, this.UseMessageLocks);

                if (!string.IsNullOrWhiteSpace(this.InactiveTriggerQueuePath))
                {
                    currentQueuePath = this.InactiveTriggerQueuePath;
                    sendInactiveInstance = await instanceFactory(this.InactiveTriggerQueuePath, QueueFunction.Send, false);
                }

                if (!string.IsNullOrWhiteSpace(this.ErrorQueuePath))
                {
                    currentQueuePath = this.ErrorQueuePath;
                    sendErrorInstance = await instanceFactory(this.ErrorQueuePath, QueueFunction.Send, false);
                }
            }
            catch (Exception ex)
            {
                if (ErrorThrottler.CanLogError(_initFailureThrottleKey))
                {
                    LoggerHelper.LogException(
                        $"Queue listener initialization failed getting an instance for queue '{currentQueuePath}' on connector '{connectorName}'. " +
                        $"The listener cannot process messages until this is resolved and will keep retrying.",
                        ex);
                }
                // Instances opened before the failure are closed before rethrowing, so a retry
                // starts without them; errors while closing are ignored.
                await CloseInstanceQuietlyAsync(receiveInstance);
                await CloseInstanceQuietlyAsync(sendInactiveInstance);
                await CloseInstanceQuietlyAsync(sendErrorInstance);
                throw;
            }

            // The completor is built from whichever send instances exist, possibly null, together
            // with their TTLs; the receive instance is assigned last.
            _sendInactiveInstance = sendInactiveInstance;
            _sendErrorInstance = sendErrorInstance;
            _messageCompletor = new MessageCompletor(sendInactiveInstance, sendErrorInstance, this.InactiveTriggerTTL, this.ErrorQueueTTL);
            _receiveInstance = receiveInstance;
        }

        /// <summary>
        /// Returns true only when both a receive instance and a completor exist. Otherwise it logs,
        /// throttled, which one is missing and returns false, so the caller resets the instances
        /// and reports an empty read.
        /// </summary>
        private bool ValidateListenerReadState(IQueueInstance queueInstance, MessageCompletor messageCompletor)
        {
            if (queueInstance != null && messageCompletor != null)
            {
                return true;
            }

            if (ErrorThrottler.CanLogError(_notInitializedThrottleKey))
            {
                // When both are missing, the receive instance is the one named.
                var missingCollaborator = queueInstance == null ? "receive queue instance" : "message completor";
                LoggerHelper.Log(
                    $"Queue listener cannot read queue '{this.QueuePath}': the {missingCollaborator} is not initialized. " +
                    "Resetting the listener state to force re-initialization.",
                    TraceEventType.Error,
                    "Business Error");
            }

            return false;
        }

        /// <summary>
        /// Closes all three instances without raising errors and clears them along with the
        /// completor. ReadQueueAsync sees the null receive instance on its next pass and
        /// initializes again.
        /// </summary>
        private async Task ResetQueueInstancesAsync()
        {
            await CloseInstanceQuietlyAsync(_receiveInstance);
            await CloseInstanceQuietlyAsync(_sendInactiveInstance);
            await CloseInstanceQuietlyAsync(_sendErrorInstance);

            _receiveInstance = null;
            _sendInactiveInstance = null;
            _sendErrorInstance = null;
            _messageCompletor = null;
        }

        /// <summary>
        /// Closes an instance if there is one and swallows any exception, so callers can clean up
        /// several instances in a row.
        /// </summary>
        private static async Task CloseInstanceQuietlyAsync(IQueueInstance instance)
        {
            if (instance == null)
            {
                return;
            }

            try
            {
                await instance.CloseAsync();
            }
            catch
            {
                // Ignore; resetting is best-effort.
            }
        }

        /// <summary>
        /// Calculates the delay applied after a read loop iteration. A successful
        /// iteration keeps the base 1 second cadence. Consecutive failures back off
        /// exponentially (capped at 30 seconds) to avoid hammering a failing connector
        /// (for example an authentication or authorization error) with a tight retry loop.
        /// </summary>
        internal static int GetReadLoopDelayMilliseconds(int consecutiveFailures)
        {
            const int baseDelayMilliseconds = 1000;
            const int maxDelayMilliseconds = 30000;
            const int maxExponent = 5;

            if (consecutiveFailures <= 0)
            {
                return baseDelayMilliseconds;
            }

            // The exponent is capped at 5 before shifting, so large failure counts cannot
            // overflow. One to four failures give 2000, 4000, 8000 and 16000 ms; five or more give
            // 32000, which the cap lowers to 30000. Zero or negative counts give the base 1000 ms.
            var exponent = Math.Min(consecutiveFailures, maxExponent);
            var delay = baseDelayMilliseconds * (1 << exponent);
            return Math.Min(delay, maxDelayMilliseconds);
        }

        /// <summary>
        /// Starts the message batch
        /// </summary>
        /// <param name="item"></param>
        private void StartBatch(QueueMessageArguments item)
        {
            // Creates one BackgroundWorker per argument set and registers it before starting it.
            // An exception here is only logged, and no result is recorded for that item, so
            // FlushResults never counts it.
            try
            {
                // Create
                var queueWorker = new BackgroundWorker()
                {
                    WorkerSupportsCancellation = true,
                };

                // Events
                queueWorker.DoWork += new DoWorkEventHandler(worker_DoWork);
                // The completion handler records the result and marks the registry entry complete,
                // finding the entry by the argument set's ThreadID.
                queueWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

                // Assign thread
                var thread = new QueueMessageThread()
                {
                    ExpiryDate = DateTime.Now.AddSeconds(this.MessageTimeoutSeconds),
                    ThreadID = item.ThreadID,
                    HasCompleted = false,
                    Worker = queueWorker,
                    Message = item.Message,
                };
                // Registered before RunWorkerAsync so that worker_RunWorkerCompleted, which
                // matches by ThreadID, finds the entry even when the work finishes very quickly.
                // The entry expires MessageTimeoutSeconds from now.
                lock (_threads)
                {
                    _threads.Add(thread);
                }

                // Log
                LoggerHelper.Log(String.Format("Executing instance {0}", item.ThreadID.ToString()), TraceEventType.Information, "Business Error");

                // Start
                queueWorker.RunWorkerAsync(item);
            }
            catch (Exception ex)
            {
                // Record
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// With a partition handler, the flush runs through its ExecuteLockedActionAsync under the
        /// name QL-Flush with a one-minute span; without one, it runs directly.
        /// </summary>
        private async Task FlushResultsWithLockAsync(bool alwaysFlush)
        {
            if (_partitionHandler != null)
            {
                await _partitionHandler.ExecuteLockedActionAsync(
                    "QL-Flush",
                    () =>
                    {
                        FlushResults(alwaysFlush);
                    },
                    TimeSpan.FromMinutes(1));
            }
            else
            {
                FlushResults(alwaysFlush);
            }
        }

        /// <summary>
        /// Goes through the results, finalises them and records progress in the cluster and cluster activity
        /// </summary>
        private void FlushResults(bool alwaysFlush)
        {
            // Drains _results and sums them per trigger info and channel execution, and per
            // client. It adds the sums to the cluster's activity-result rows, updates each
            // non-sandbox execution's Targeted state with its running total, and sends the request
            // audits. Drained results are not put back if a later step fails, and _lastFlush is
            // updated in both outcomes, so the next attempt waits ten seconds either way.
            try
            {
                // Exit if last flush was less than 10 secs ago
                if (!alwaysFlush && DateTime.Now.Subtract(_lastFlush).TotalSeconds < 10)
                {
                    // Non-forced calls within ten seconds of the last flush do nothing. For
                    // example, after a flush at 12:00:00, a call at 12:00:07 returns here and one
                    // at 12:00:11 proceeds.
                    return;
                }

                // Take a copy of results and clear out
                List<QueueMessageResult> tmpResults = null;
                lock (_results)
                {
                    // Copying and clearing under the lock lets workers that finish during the
                    // flush add to the emptied list; their results wait for the next flush.
                    tmpResults = new List<QueueMessageResult>(_results);
                    _results.Clear();
                }

                // Make a copy
                List<nortalia_OperactionalActivitiesResult> activityResults = new List<nortalia_OperactionalActivitiesResult>();
                List<ListenerAuditResult> audits = new List<ListenerAuditResult>();

                foreach (var res in tmpResults)
                {
                    if (res.Arguments != null && res.Arguments.Message != null && res.Arguments.ListenerChannelExecutionArgs != null)
                    {
                        // Results are combined per trigger info ID and channel execution ID. There
                        // is one result per channel execution per started group, so several groups
                        // for the same execution in one flush fold into one row.
                        var resData = activityResults.Where(dbRes => dbRes.TriggerInfoID == res.Arguments.ListenerChannelExecutionArgs.TriggerInfoID && dbRes.ChannelExecutionID == res.Arguments.ListenerChannelExecutionArgs.ChannelExecutionID).FirstOrDefault();

                        // Assets
                        XElement resAssets = null;
                        // Assets are serialized to XML only when the result has any.
                        if (res.Assets != null && res.Assets.Any())
                        {
                            InstanceAssetCollection resAssetCollection = new InstanceAssetCollection()
                            {
                                Assets = res.Assets,
                            };
                            resAssets = resAssetCollection.GetXML();
                        }

                        if (resData == null)
                        {
                            // Create
                            resData = new nortalia_OperactionalActivitiesResult()
                            {
                                ActivityID = res.Arguments.ListenerChannelExecutionArgs.ChannelActivityID,
                                ChannelExecutionID = res.Arguments.ListenerChannelExecutionArgs.ChannelExecutionID,
                                ClientID = res.Arguments.Message.ClientID,
                                DateUpdated = DateTime.UtcNow,
                                HostID = 111,
                                ProcessedCount = 0,
                                ErrorCount = 0,
                                TriggerInfoID = res.Arguments.ListenerChannelExecutionArgs.TriggerInfoID,
                                WorkflowAssoicationInstanceID = res.Arguments.Message.WorkflowAssociationInstanceID,
                                LastLog = res.Log,
                                LastAssets = ContextHelper.ConvertXMLtoString(resAssets),
                            };
                            activityResults.Add(resData);
                        }
                        else
                        {
                            // Later results replace the log and assets only when they carry them,
                            // so the last non-empty log and the last asset set win.
                            if (!String.IsNullOrWhiteSpace(res.Log))
                                resData.LastLog = res.Log;
                            if (resAssets != null)
                                resData.LastAssets = ContextHelper.ConvertXMLtoString(resAssets);
                        }

                        // Audit entries are matched by ClientID alone, so a client's sandbox and
                        // live results share one entry, whose sandbox flag comes from the first
                        // result seen.
                        var audit = audits.FirstOrDefault(a => a.ClientID == res.Arguments.Message.ClientID);
                        if (audit == null)
                        {
                            audit = new ListenerAuditResult(res.Arguments.Message.ClientID, res.Arguments.Message.IsSandbox);
                            audits.Add(audit);
                        }
                        // Requests count every message in the group once per channel execution; a
                        // group of 50 messages run by two executions adds 100.
                        audit.AuditItem.RequestCount += res.Arguments.Message.Messages.Count;

                        // A successful result adds its group size to the processed and result
                        // counts, and a failed one to the error count. A result that is neither,
                        // such as one whose channel was null, only adds requests.
                        if (res.IsSuccessful)
                        {
                            resData.ProcessedCount += res.Arguments.Message.Messages.Count;
                            audit.AuditItem.ResultCount += res.Arguments.Message.Messages.Count;
                        }
                        else if (res.IsError)
                        {
                            resData.ErrorCount += res.Arguments.Message.Messages.Count;
                        }
                    }
                }

                // The cluster database is opened only when some result had complete arguments.
                if (activityResults.Any())
                {
                    using (var clusterOps = new TriggerPersistenceDataContext(_clusterConnectionString))
                    {
                        // update triggers
                        foreach (var res in activityResults)
                        {
                            // Existing rows are matched on trigger info, channel execution and
                            // host. Matched rows get the counts added and a new update time;
                            // unmatched aggregates are inserted as built.
                            var resData = clusterOps.nortalia_OperactionalActivitiesResults.Where(dbRs => dbRs.TriggerInfoID == res.TriggerInfoID && dbRs.ChannelExecutionID == res.ChannelExecutionID && dbRs.HostID == res.HostID).FirstOrDefault();

                            if (resData == null)
                            {
                                clusterOps.nortalia_OperactionalActivitiesResults.Add(res);
                            }
                            else
                            {
                                resData.ProcessedCount += res.ProcessedCount;
                                resData.ErrorCount += res.ErrorCount;
                                resData.DateUpdated = DateTime.UtcNow;
                                if (!String.IsNullOrWhiteSpace(res.LastLog))
                                    resData.LastLog = res.LastLog;
                                if (res.LastAssets != null)
                                    resData.LastAssets = res.LastAssets;
                            }
                        }

                        // Submit
                        clusterOps.SubmitChanges();

                        // Update the state results
                        foreach (var res in activityResults)
                        {
                            try
                            {
                                // State results are updated only for executions whose trigger is
                                // still in the cache and is not a sandbox trigger; a trigger no
                                // longer cached is skipped.
                                var trigger = _triggers.Where(trig => trig.ChannelExecutionID == res.ChannelExecutionID).FirstOrDefault();
                                if (trigger != null && !trigger.IsSandbox)
                                {
                                    // Find the latest version
                                    ClientDetails clientDetails = GetClientDetails(trigger.ClientID);
                                    if (clientDetails != null && clientDetails.Session != null &&
                                        clientDetails.Session.ContainsSerializationCollection(typeof(Channels)))
                                    {
                                        Channels channels = (Channels)clientDetails.Session.GetSerializationCollection(typeof(Channels));

                                        // We found the latest trigger
                                        var channel = channels.GetObject(trigger.ChannelID);
                                        if (channel != null)
                                        {
                                            // Runs after SubmitChanges, so the total includes this
                                            // flush. It sums ProcessedCount over every row for the
                                            // same workflow association instance, activity and
                                            // channel execution, whatever the host.
                                            long totalProcessed = clusterOps.nortalia_OperactionalActivitiesResults
                                                .Where(r => r.WorkflowAssoicationInstanceID == res.WorkflowAssoicationInstanceID && r.ActivityID == res.ActivityID && r.ChannelExecutionID == res.ChannelExecutionID)
                                                .Sum(r => r.ProcessedCount);

                                            using (var clientOps = new InteractionWorkflowDataContext(clientDetails.ConnectionDetails.ConnectionStrings.OperationDatabase))
                                            {
                                                var execution = clientOps.ChannelExecutions.Where(cx => cx.ChannelExecutionID == res.ChannelExecutionID).FirstOrDefault();

                                                // Writes the cumulative total as the channel's
                                                // Targeted state result in the client's operation
                                                // database. A failure for one execution is logged,
                                                // and the loop continues.
                                                PlanFulfillmentHelper.UpdateStateResults(clientOps, execution, execution.ChannelID, "Targeted", channel.Name, totalProcessed);

                                                clientOps.SubmitChanges();
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Record and move next so we flush the rest of the results
                                LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }
                    }
                }

                // reset audit
                if (_lastAuditReset != DateTime.Now.ToShortDateString())
                {
                    // Once per local calendar day, as compared by short date string, every client
                    // with Installed status gets an empty live audit entry and an empty sandbox
                    // audit entry, so all of them are audited on that flush even without traffic.
                    // The date is stored only after the query succeeds, so a failure is retried on
                    // the next flush.
                    try
                    {
                        using (PulseContext pulse = ContextHelper.GetPulseContext(_clusterConnectionString))
                        {
                            var clients = pulse.NortaliaClients.Where(c => c.Status == "Installed").Select(c => c.ClientID).ToList();
                            foreach (var c in clients)
                            {
                                audits.Add(new ListenerAuditResult(c, false));
                                audits.Add(new ListenerAuditResult(c, true));
                            }
                        }

                        _lastAuditReset = DateTime.Now.ToShortDateString();
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                if (audits.Any())
                {
                    // Sends one AuditRequest per distinct client, carrying all of that client's
                    // entries, both seeded and real. A failing client is logged, and the remaining
                    // clients are still audited.
                    foreach (var clientId in audits.Select(a => a.ClientID).Distinct().ToList())
                    {
                        try
                        {
                            ConnectionStrings connectionStrings = ClientAccessHelper.GetConnectionStrings(clientId, _clusterConnectionString);
                            RequestAuditHelper.AuditRequest(connectionStrings, audits.Where(a => a.ClientID == clientId).Select(a => a.AuditItem).ToList(), RequestType.QueueListener);
                        }
                        catch (Exception ex)
                        {
                            // Record and move next so we flush the rest of the results
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }

                // Last flush
                _lastFlush = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Move last
                _lastFlush = DateTime.Now;

                // Log
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Purges all the completed threads, returns the thread count
        /// </summary>
        private int PurgeExpiredThreads()
        {
            // Under the lock, removes completed entries, asks each expired worker to cancel and
            // removes it, then returns the number left. worker_DoWork does not check
            // CancellationPending, so an expired worker keeps running; its result is still
            // recorded when it finishes, but it no longer counts against MaxThreads.
            try
            {
                int threadCount = 0;

                lock (_threads)
                {
                    _threads.RemoveAll(t => t.HasCompleted);

                    foreach (var thread in _threads.Where(thread => thread.ExpiryDate < DateTime.Now).ToList())
                    {
                        // Completed entries, whose Worker was cleared, were removed just above, so
                        // every expired entry here still has its worker.
                        thread.Worker.CancelAsync();
                        _threads.Remove(thread);
                    }

                    threadCount = _threads.Count;
                }

                return threadCount;
            }
            catch (Exception ex)
            {
                // Log
                LoggerHelper.HandleException(ex, "Business Error");

                // Throw
                throw;
            }
        }

        /// <summary>
        /// Abandons the lock on the message's underlying queue message, if it has one. A failure is
        /// logged and rethrown, and the caller in ReadQueueAsync ignores it.
        /// </summary>
        private async Task ReleaseMessageAsync(OperationalTriggerMessage message)
        {
            try
            {
                // Dispose of the message lock because it could not be processed
                if (message.QueueMessage != null)
                {
                    await message.QueueMessage.AbandonLockAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // Log
                LoggerHelper.HandleException(ex, "Business Error");

                // Throw
                throw;
            }
        }

        /// <summary>
        /// Reads up to MaxBatchSize messages in one call and filters them. Unparseable messages and
        /// messages with no trigger key or alias are completed as Error, health checks as Complete,
        /// and messages without active trigger details as Inactive. The rest become trigger
        /// messages through GetTriggerMessages. Returns null when the state is not initialized, the
        /// read or the batch fails, or nothing usable remains; exceptions from later steps are
        /// logged and rethrown.
        /// </summary>
        internal async Task<List<OperationalTriggerMessages>> GetNextBatchMessagesAsync(
            IQueueInstance queueInstance,
            MessageCompletor messageCompletor)
        {
            try
            {
                List<OperationalTriggerMessages> triggerMessages = new List<OperationalTriggerMessages>();

                if (!ValidateListenerReadState(queueInstance, messageCompletor))
                {
                    await ResetQueueInstancesAsync().ConfigureAwait(false);
                    return null;
                }

                QueueMessageBatch batch;
                try
                {
                    // Read failures reset the instances and return null instead of throwing, so
                    // the reader treats them as an empty queue and initializes again on its next
                    // pass.
                    batch = await queueInstance.ReadBatchAsync(this.MaxBatchSize, 0);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    await ResetQueueInstancesAsync().ConfigureAwait(false);
                    return null;
                }

                if (batch == null)
                {
                    return null;
                }

                // Parse each message body and look up the trigger details for each message
                List<BatchTriggerQueueMessages> messageTriggerDetails = new List<BatchTriggerQueueMessages>();
                // Filtering runs only for a non-empty batch without a queue exception; otherwise
                // no message is completed, and the checks below return null.
                if (!batch.IsQueueEmpty && batch.QueueException == null)
                {
                    foreach (var queueMsg in batch.Messages)
                    {
                        // A message counts as unparseable when parsing failed, its body type is
                        // unknown or it has no XML body; it is completed with the Error reason and
                        // counted as invalid.
                        if (!queueMsg.IsParsedOK || queueMsg.BodyType == MessageBodyType.Unknown || queueMsg.MessageBodyXML == null)
                        {
                            LoggerHelper.Log("Error parsing queue message. " + queueMsg.ParseError, TraceEventType.Information, "Business Error");
                            _listenerMessagesErrorCounter.Register(1);
                            await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Error).ConfigureAwait(false);
                            continue;
                        }

                        Guid triggerKey = Guid.Empty;
                        // A health-check marker, either as an attribute or as a child element of
                        // the body root, completes the message normally without counting it as
                        // valid or invalid.
                        if (queueMsg.MessageBodyXML.Attribute("isHealthCheck") != null ||
                            queueMsg.MessageBodyXML.Element("isHealthCheck") != null)
                        {
                            await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Complete).ConfigureAwait(false);
                            LoggerHelper.Log("Health check message recognized. Not queueing for execution.", TraceEventType.Information, "Business Error");
                            continue;
                        }

                        XElement eleKey = queueMsg.MessageBodyXML.Element("TriggerKey");
                        XElement eleAlias = queueMsg.MessageBodyXML.Element("TriggerAlias");
                        // The key must parse as a GUID. A missing or malformed key is accepted
                        // only when a non-empty alias is present; the lookup then runs with an
                        // empty key and uses the alias.
                        if (!(eleKey != null && Guid.TryParse(eleKey.Value, out triggerKey)))
                        {
                            // If no trigger key parsed and no alias, nothing can be queued for execution
                            if (eleAlias == null || string.IsNullOrEmpty(eleAlias.Value))
                            {
                                LoggerHelper.Log("Error parsing queue message. No Trigger Key or Trigger Alias", TraceEventType.Information, "Business Error");
                                await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Error).ConfigureAwait(false);
                                _listenerMessagesErrorCounter.Register(1);
                                continue;
                            }
                        }

                        var triggerAlias = eleAlias != null ? eleAlias.Value : null;
                        // May query the cluster and load client details. An exception from it
                        // leaves the method through the outer catch, which logs and rethrows.
                        List<OperationalTriggerDetails> triggerDetails = GetTriggerDetails(_clusterConnectionString, triggerKey, triggerAlias);

                        if (triggerDetails == null || !triggerDetails.Any())
                        {
                            LoggerHelper.Log($"Trigger Details Not Found for Key: {triggerKey} or Alias: {triggerAlias}", TraceEventType.Information, "Business Error");
                            // With no active trigger for the key or alias, the message is
                            // completed with the Inactive reason and counted as invalid.
                            await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Inactive).ConfigureAwait(false);
                            _listenerMessagesErrorCounter.Register(1);
                            continue;
                        }

                        messageTriggerDetails.Add(new BatchTriggerQueueMessages()
                        {
                            QueueMsg = queueMsg,
                            TriggerDetails = triggerDetails,
                        });
                    }
                }

                // A queue exception reported with the batch is logged and makes the method return
                // null.
                if (batch.QueueException != null)
                {
                    LoggerHelper.HandleException(batch.QueueException, "Business Error");
                    return null;
                }

                if (batch.IsQueueEmpty || messageTriggerDetails == null || !messageTriggerDetails.Any())
                {
                    return null;
                }

                // Handle the messages
                foreach (var msg in messageTriggerDetails)
                {
                    // Each resolved message becomes one OperationalTriggerMessages. A message none
                    // of whose trigger channels is in the client's Channels yields null and is
                    // left out.
                    var readMessages = GetTriggerMessages(msg.QueueMsg, msg.TriggerDetails, messageCompletor);
                    if (readMessages != null && readMessages.Messages.Any())
                    {
                        triggerMessages.Add(readMessages);
                    }
                }
                // Counts every resolved message as valid, including those left out above because
                // no channel was found.
                _listenerMessagesReadCounter.Register(messageTriggerDetails.Count);

                // return
                return triggerMessages;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads one message at a time until one resolves to active trigger details, completing
        /// unusable messages along the way by the same rules as the batch path. Returns null when
        /// the queue is empty, the queue reports an exception, a read returns null, or nothing
        /// usable is found.
        /// </summary>
        internal async Task<OperationalTriggerMessages> GetNextMessageAsync(
            IQueueInstance queueInstance,
            MessageCompletor messageCompletor)
        {
            try
            {
                // ************************************
                // NOTE: This is intended to not have a lock.
                // On the peek window, any thread may get the next valid message
                // It may then abandon if the processing fails
                // ************************************

                if (!ValidateListenerReadState(queueInstance, messageCompletor))
                {
                    await ResetQueueInstancesAsync();
                    return null;
                }

                // read the message
                QueueMessage queueMsg = null;
                try
                {
                    // A read failure resets the instances and rethrows, which ends the reader's
                    // inner loop for this pass.
                    queueMsg = await queueInstance.ReadNextAsync(0);
                }
                catch (Exception)
                {
                    await ResetQueueInstancesAsync();
                    throw;
                }
                if (queueMsg == null)
                {
                    return null;
                }

                // The loop keeps reading while the current message is neither an empty-queue
                // marker nor a queue error and has not resolved, so one call can complete many
                // rejected messages before it returns.
                List<OperationalTriggerDetails> triggerDetails = null;

                // test the read was correct, or try again
                while (!queueMsg.IsQueueEmpty && triggerDetails == null && queueMsg.QueueException == null)
                {
                    // Parsing not ok
                    if (!queueMsg.IsParsedOK || queueMsg.BodyType == MessageBodyType.Unknown || queueMsg.MessageBodyXML == null)
                    {
                        LoggerHelper.Log("Error parsing queue message. " + queueMsg.ParseError, TraceEventType.Information, "Business Error");
                        await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Error).ConfigureAwait(false);
                        _listenerMessagesErrorCounter.Register(1);
                    }
                    // Parsing OK
                    else
                    {
                        Guid triggerKey = Guid.Empty;
                        if (queueMsg.MessageBodyXML.Attribute("isHealthCheck") != null ||
                            queueMsg.MessageBodyXML.Element("isHealthCheck") != null)
                        {
                            // Health checks are completed silently here, without the log line the
                            // batch path writes, and the loop reads on.
                            await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Complete).ConfigureAwait(false);
                        }
                        else
                        {
                            // Get the key
                            XElement eleKey = queueMsg.MessageBodyXML.Element("TriggerKey");
                            XElement eleAlias = queueMsg.MessageBodyXML.Element("TriggerAlias");

                            // If no trigger key parsed and no alias, nothing can be queued for execution
                            if (!(eleKey != null && Guid.TryParse(eleKey.Value, out triggerKey)) &&
                                (eleAlias == null || string.IsNullOrEmpty(eleAlias.Value)))
                            {
                                LoggerHelper.Log("Error parsing queue message. No Trigger Key or Trigger Alias", TraceEventType.Information, "Business Error");
                                await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Error).ConfigureAwait(false);
                                _listenerMessagesErrorCounter.Register(1);
                            }
                            else
                            {
                                // Try to get the details
                                var triggerAlias = eleAlias != null ? eleAlias.Value : null;
                                // GetTriggerDetails returns an empty list rather than null when
                                // nothing is active, and the check below relies on that.
                                triggerDetails = GetTriggerDetails(_clusterConnectionString, triggerKey, triggerAlias);

                                // Record not found
                                if (!triggerDetails.Any())
                                {
                                    LoggerHelper.Log($"Trigger Details Not Found for Key: {triggerKey} or Alias: {triggerAlias}", TraceEventType.Information, "Business Error");
                                    await messageCompletor.RemoveMessageAsync(queueMsg, QLCompletionReason.Inactive).ConfigureAwait(false);
                                    // Set back to null so the loop reads the next message.
                                    triggerDetails = null;
                                    _listenerMessagesErrorCounter.Register(1);
                                }
                            }
                        }
                    }

                    // If nothing, read next message
                    if (triggerDetails == null)
                    {
                        // A null read ends the call with null, even if earlier messages were
                        // rejected.
                        queueMsg = await queueInstance.ReadNextAsync(0).ConfigureAwait(false);
                        if (queueMsg == null)
                        {
                            return null;
                        }
                    }
                }

                // Log the connection exception
                if (queueMsg.QueueException != null)
                {
                    // A queue exception ends the call; the message carrying it is not completed.
                    LoggerHelper.HandleException(queueMsg.QueueException, "Business Error");
                    return null;
                }

                // No luck, nothing in the queue or no trigger details
                if (queueMsg.IsQueueEmpty || triggerDetails == null || !triggerDetails.Any())
                {
                    return null;
                }

                // Counted as valid before the trigger messages are built, so a message whose
                // channels are all missing is still counted, and GetTriggerMessages returns null
                // for it.
                _listenerMessagesReadCounter.Register(1);

                // Handle the message
                return GetTriggerMessages(queueMsg, triggerDetails, messageCompletor);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds one OperationalTriggerMessages for a queue message. It holds one
        /// OperationalTriggerMessage with a new RecordID and, for each trigger detail whose channel
        /// exists in the client's session, one ListenerChannelExecution and one TestSendDefinition.
        /// The send definitions are filled from the message body, the JSON settings and the
        /// activity metadata. Client context comes from the first detail. Returns null when no
        /// detail's channel is found; exceptions are logged and rethrown.
        /// </summary>
        private OperationalTriggerMessages GetTriggerMessages(
            QueueMessage queueMsg,
            List<OperationalTriggerDetails> triggerDetails,
            MessageCompletor messageCompletor)
        {
            try
            {
                // Get the client to contextualize
                Guid clientID = triggerDetails.First().ClientID;

                // Get the client information
                ClientDetails clientDetails = GetClientDetails(clientID);
                // In document-database mode the audience collection is the document offer history
                // definitions; otherwise it is the dataflow template definitions.
                // DataflowDefinition is looked up in it by ID.
                Channels channels = (Channels)clientDetails.Session.GetSerializationCollection(typeof(Channels));
                ISerializationCollection audiences;
                if (clientDetails.ConnectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    audiences = clientDetails.Session.GetSerializationCollection(typeof(DocumentOfferHistoryDefinitions));
                }
                else
                {
                    audiences = clientDetails.Session.GetSerializationCollection(typeof(DataflowTemplateDefinitions));
                }

                // Test cal
                OperationalTriggerMessages triggerMessages = null;
                OperationalTriggerMessage triggerMessage = null;
                foreach (var trigger in triggerDetails)
                {
                    // Create test send details
                    TestSendDefinition sendDefinition = new TestSendDefinition()
                    {
                        IsSeedGroupSend = false,
                        PreviewParameters = new PreviewParameterCollection(),
                        SendAddresses = new List<String>(),
                        WaitForSendConfirmation = true, // We must have this turned on, because sending to QL is async by definition
                    };

                    // Create channel executions
                    IChannelDataflow channel = null;
                    if (channels != null)
                    {
                        // A detail whose channel is not in the session's Channels, or that has no
                        // Channels collection, is skipped entirely.
                        channel = (IChannelDataflow)channels.GetObject(trigger.ChannelID);
                    }
                    // Channel not found
                    if (channel != null)
                    {
                        if (triggerMessages == null)
                        {
                            // The first detail with a channel creates the message and its
                            // container. Container fields such as the trigger key, workflow IDs,
                            // sandbox flag and CAL come from that detail only.
                            triggerMessage = new OperationalTriggerMessage()
                            {
                                RecordID = GetNextSeed(),
                                QueueMessage = queueMsg,
                                MessageCompletorHelper = messageCompletor
                            };

                            triggerMessages = new OperationalTriggerMessages()
                            {
                                TriggerKey = trigger.TriggerKey,
                                TriggerAlias = trigger.TriggerAlias,
                                ClientID = trigger.ClientID,
                                ConnectionDetails = clientDetails.ConnectionDetails,
                                WorkflowAssociationInstanceID = trigger.WorkflowAssociationInstanceID,
                                InteractionID = trigger.InteractionID,
                                InteractionName = trigger.InteractionName,
                                WorkflowAssociationID = trigger.WorkflowAssociationID,
                                DataflowID = trigger.DataflowID,
                                OutputID = trigger.OutputID,
                                IsSandbox = trigger.IsSandbox,
                                RealtimeConfig = clientDetails.RealtimeConfig,
                                CAL = trigger.CAL,
                                CALDBObjects = trigger.CALDBObjects
                            };
                            triggerMessages.Messages.Add(triggerMessage);
                            if (trigger.DataflowDefinitionID.HasValue)
                            {
                                // Set only when the first detail has a DataflowDefinitionID; the
                                // JSON steps below use it only if it is a
                                // DataflowTemplateDefinition.
                                triggerMessages.DataflowDefinition = (IAudienceDefinition)audiences.Objects.FirstOrDefault(d => d.ID == trigger.DataflowDefinitionID.Value);
                            }
                        }

                        ListenerChannelExecution execution =
                            new ListenerChannelExecution()
                            {
                                TriggerInfoID = trigger.ID,
                                ChannelActivityID = trigger.ActivityID,
                                ChannelActivityName = trigger.ActivityName,
                                Channel = channel,
                                ChannelExecutionID = trigger.ChannelExecutionID,
                                Template = trigger.OfferTemplate,
                                OfferExecutionID = trigger.OfferExecutionID,
                                OfferTemplateInstanceID = trigger.OfferTemplateInstanceID,
                                RealtimeRule = trigger.RealtimeRule,
                                RealtimeClient = clientDetails.RealtimeClient,
                                OutputWriter = clientDetails.OutputWriter,
                            };
                        // The first execution added is the resolution writer. Only it adds
                        // repeater rows from the XML body and from JSON paths, so those rows are
                        // not repeated for each execution.
                        if (!triggerMessages.ChannelExecutions.Any())
                        {
                            execution.IsResolutionWriter = true;
                        }
                        triggerMessages.ChannelExecutions.Add(execution);
                        // Each send definition targets its own execution's channel. The offer ID
                        // is set only when there is both an offer and a template, and the content
                        // ID only for an email template's HTML content.
                        sendDefinition.ChannelID = execution.Channel.ID;
                        if (trigger.OfferID != null && execution.Template != null)
                        {
                            sendDefinition.OfferID = trigger.OfferID.Value;
                            if (execution.Template is EmailTemplate)
                            {
                                sendDefinition.ContentID = ((EmailTemplate)execution.Template).HTMLContent.ID;
                            }
                        }

                        // Get addresses/parameters
                        List<PreviewParameter> previewParameters = new List<PreviewParameter>();
                        // Direct children of the body root are matched by local name, ignoring
                        // case: sendaddress, parameters, repeaterparameters, identity and
                        // geolocation. Any other element is ignored.
                        foreach (var add in queueMsg.MessageBodyXML.Elements())
                        {
                            // With a sender address override, sendaddress elements are ignored,
                            // and addresses come instead from parameters whose name matches the
                            // override.
                            if (add.Name.LocalName.Equals("sendaddress", StringComparison.InvariantCultureIgnoreCase) && String.IsNullOrWhiteSpace(trigger.SenderAddressOverride))
                            {
                                sendDefinition.SendAddresses.Add(add.Value);
                            }
                            else if (add.Name.LocalName.Equals("parameters", StringComparison.InvariantCultureIgnoreCase))
                            {
                                foreach (var param in add.Elements())
                                {
                                    var paramName = param.Name.LocalName;
                                    // The first parameter of a given name wins, ignoring case, but
                                    // each match on the override still adds an address. For
                                    // example, with the override email, the parameters Email=a and
                                    // email=b give the preview value a and the addresses a and b.
                                    if (!previewParameters.Where(pp => pp.AttributeName != null && pp.AttributeName.Equals(paramName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                    {
                                        PreviewParameter prevParam = new PreviewParameter(new AttributeConstant(paramName, param.Value))
                                        {
                                            PreviewValue = param.Value,
                                        };
                                        previewParameters.Add(prevParam);
                                    }

                                    if (!String.IsNullOrWhiteSpace(trigger.SenderAddressOverride) && trigger.SenderAddressOverride.Equals(paramName, StringComparison.InvariantCultureIgnoreCase))
                                        sendDefinition.SendAddresses.Add(param.Value);
                                }
                            }
                            else if (add.Name.LocalName.Equals("repeaterparameters", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each repeaterparameters element becomes one row of name/value
                                // pairs taken from its children, in document order.
                                if (execution.IsResolutionWriter)
                                {
                                    var attrList = new List<AttributeParameter>();
                                    foreach (var param in add.Elements())
                                    {
                                        attrList.Add(new AttributeParameter()
                                        {
                                            Name = param.Name.LocalName,
                                            Value = param.Value
                                        });
                                    }
                                    triggerMessage.RepeaterAttributes.Add(attrList);
                                }
                            }
                            else if (add.Name.LocalName.Equals("identity", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A later identity element replaces an earlier one. Within
                                // IdentityKeys, a repeated name keeps its last value. VisitorID is
                                // null when absent.
                                triggerMessage.RealtimeIdentity = new IdentityLookup()
                                {
                                    IdentityKeys = new Dictionary<String, String>(),
                                    VisitorID = add.Elements().FirstOrDefault(a => a.Name.LocalName.Equals("VisitorID", StringComparison.InvariantCultureIgnoreCase))?.Value,
                                };
                                var identities = add.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("IdentityKeys", StringComparison.InvariantCultureIgnoreCase));
                                if (identities != null)
                                {
                                    foreach (var identity in identities.Elements())
                                    {
                                        triggerMessage.RealtimeIdentity.IdentityKeys[identity.Name.LocalName] = identity.Value;
                                    }
                                }
                            }
                            else if (add.Name.LocalName.Equals("geolocation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Latitude, longitude and search string are kept as strings; each
                                // is null when its child element is missing.
                                triggerMessage.Geolocation = new GeolocationCoords()
                                {
                                    Latitude = add.Elements().FirstOrDefault(a => a.Name.LocalName.Equals("Latitude", StringComparison.InvariantCultureIgnoreCase))?.Value,
                                    Longitude = add.Elements().FirstOrDefault(a => a.Name.LocalName.Equals("Longitude", StringComparison.InvariantCultureIgnoreCase))?.Value,
                                    SearchString = add.Elements().FirstOrDefault(a => a.Name.LocalName.Equals("SearchString", StringComparison.InvariantCultureIgnoreCase))?.Value,
                                };
                            }
                        }

                        var dataflowDef = triggerMessages.DataflowDefinition as DataflowTemplateDefinition;
                        // Parameter functions run only for a DataflowTemplateDefinition that marks
                        // some operational attribute or repeater parameter with ApplyFunction.
                        if (dataflowDef != null &&
                            (dataflowDef.OperationalAttributes?.Any(p => p.ApplyFunction) == true ||
                            dataflowDef.ListenerRepeaterParameters?.Any(p => p.ApplyFunction) == true)
                            )
                        {
                            try
                            {
                                // The body must parse as JSON, although the parsed object is not
                                // used. A parse failure logs once and skips all function
                                // evaluation for this execution.
                                JObject.Parse(queueMsg.MessageBodyString);

                                if (dataflowDef?.OperationalAttributes?.Any(p => p.ApplyFunction) == true)
                                {
                                    foreach (var attr in dataflowDef?.OperationalAttributes?.Where(p => p.ApplyFunction))
                                    {
                                        try
                                        {
                                            // Function values follow the same first-wins rule, so
                                            // a parameter already supplied by the XML body keeps
                                            // the body's value. A failing attribute is logged and
                                            // skipped.
                                            var value = attr.EvaluateParameterFunction(false);
                                            var paramName = attr.Name;

                                            if (!previewParameters.Where(pp => pp.AttributeName != null && pp.AttributeName.Equals(paramName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                            {
                                                PreviewParameter prevParam = new PreviewParameter(new AttributeConstant(paramName, value.ToString()))
                                                {
                                                    PreviewValue = value.ToString(),
                                                };
                                                previewParameters.Add(prevParam);
                                            }

                                            if (!String.IsNullOrWhiteSpace(trigger.SenderAddressOverride) && trigger.SenderAddressOverride.Equals(paramName, StringComparison.InvariantCultureIgnoreCase))
                                                sendDefinition.SendAddresses.Add(value.ToString());
                                        }
                                        catch (Exception ex)
                                        {
                                            LoggerHelper.LogException("Unable to apply the parameter function", ex);
                                        }
                                    }
                                }

                                if (dataflowDef?.ListenerRepeaterParameters?.Any(p => p.ApplyFunction) == true)
                                {
                                    List<AttributeParameter> attrList = new List<AttributeParameter>();
                                    // All function-driven repeater parameters form a single row,
                                    // appended after any rows taken from the XML body.
                                    foreach (var attr in dataflowDef?.ListenerRepeaterParameters?.Where(p => p.ApplyFunction))
                                    {
                                        try
                                        {
                                            var value = attr.EvaluateParameterFunction(false);
                                            attrList.Add(new AttributeParameter()
                                            {
                                                Name = attr.Name,
                                                Value = value.ToString()
                                            });
                                        }
                                        catch (Exception ex)
                                        {
                                            LoggerHelper.LogException("Unable to apply the parameter function, " + attr.JSONPath, ex);
                                        }
                                    }
                                    triggerMessage.RepeaterAttributes.Add(attrList);
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.LogException("Unable to parse the QL Json", ex);
                            }
                        }

                        // JSON-path extraction needs the body string to start with '{'. It runs
                        // when some operational attribute uses a JSON path, or when repeater
                        // parameters do and no repeater row exists yet.
                        if (queueMsg.MessageBodyString?.StartsWith('{') == true)
                        {
                            if (dataflowDef?.OperationalAttributes?.Any(p => p.IsJSONPathParameter) == true ||
                                (dataflowDef?.ListenerRepeaterParameters?.Any(p => p.IsJSONPathParameter) == true &&
                                triggerMessage.RepeaterAttributes?.Any() != true))
                            {
                                try
                                {
                                    JObject parsedPayload = JObject.Parse(queueMsg.MessageBodyString);

                                    if (dataflowDef?.OperationalAttributes?.Any(p => p.IsJSONPathParameter) == true)
                                    {
                                        foreach (var attr in dataflowDef?.OperationalAttributes?.Where(p => p.IsJSONPathParameter))
                                        {
                                            try
                                            {
                                                // SelectToken returns the single match and throws
                                                // when the path matches several tokens; that
                                                // exception is logged for this attribute. Only
                                                // scalar values are used: objects and arrays are
                                                // ignored, and a JSON null gives a null value.
                                                JToken attrValue = parsedPayload.SelectToken(attr.JSONPath);

                                                if (attrValue != null)
                                                {
                                                    if (attrValue is JValue attrBasicValue)
                                                    {
                                                        var paramName = attr.Name;

                                                        if (!previewParameters.Where(pp => pp.AttributeName != null && pp.AttributeName.Equals(paramName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                                        {
                                                            PreviewParameter prevParam = new PreviewParameter(new AttributeConstant(paramName, attrBasicValue.Value?.ToString()))
                                                            {
                                                                PreviewValue = attrBasicValue.Value?.ToString(),
                                                            };
                                                            previewParameters.Add(prevParam);
                                                        }

                                                        if (!String.IsNullOrWhiteSpace(trigger.SenderAddressOverride) && trigger.SenderAddressOverride.Equals(paramName, StringComparison.InvariantCultureIgnoreCase))
                                                            sendDefinition.SendAddresses.Add(attrBasicValue.Value?.ToString());
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                LoggerHelper.LogException("Unable to apply the JSON path QL parameter, " + attr.JSONPath, ex);
                                            }
                                        }
                                    }

                                    if (dataflowDef?.ListenerRepeaterParameters?.Any(p => p.IsJSONPathParameter) == true)
                                    {
                                        // Repeater rows from JSON paths are taken only by the
                                        // resolution writer, and only when no rows came from the
                                        // XML body or from functions.
                                        if (!triggerMessage.RepeaterAttributes.Any() && execution.IsResolutionWriter)
                                        {
                                            foreach (var attr in dataflowDef?.ListenerRepeaterParameters?.Where(p => p.IsJSONPathParameter))
                                            {
                                                try
                                                {
                                                    // Every object the path matches becomes one row of
                                                    // its properties. For example, $.items[*] over items
                                                    // [{sku:A,qty:2},{sku:B,qty:1}] gives the rows
                                                    // sku=A, qty=2 and sku=B, qty=1.
                                                    var attrValues = parsedPayload.SelectTokens(attr.JSONPath);

                                                    foreach (var attrValue in attrValues)
                                                    {
                                                        if (attrValue is JObject collection)
                                                        {
                                                            List<AttributeParameter> attrList = new List<AttributeParameter>();
                                                            foreach (var value in collection.Properties())
                                                            {
                                                                var sval = String.Empty;
                                                                // Nested objects and arrays give an empty string,
                                                                // scalars give their text, and a JSON null gives a
                                                                // null value.
                                                                if (value.Value is JValue av)
                                                                {
                                                                    sval = av.Value?.ToString();
                                                                }

                                                                attrList.Add(new AttributeParameter()
                                                                {
                                                                    Name = value.Name,
                                                                    Value = sval,
                                                                });
                                                            }
                                                            triggerMessage.RepeaterAttributes.Add(attrList);
                                                        }
                                                    }

                                                    // The first repeater path that yields rows ends the
                                                    // search; later paths are not tried.
                                                    if (triggerMessage.RepeaterAttributes.Any())
                                                    {
                                                        break;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    LoggerHelper.LogException("Unable to apply the JSON path QL parameter, " + attr.JSONPath, ex);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.LogException("Unable to parse the QL Json", ex);
                                }
                            }
                        }

                        // Metadata overrides the sender address for send time settings
                        if (trigger.ActivityMetadata != null)
                        {
                            foreach (IMetaItem metaItem in trigger.ActivityMetadata)
                            {
                                // Metadata items are added last and only for names not already
                                // present, so values from the message win. Items with a null value
                                // are skipped.
                                if (metaItem.Value != null && !previewParameters.Where(pp => pp.AttributeName != null && pp.AttributeName.Equals(metaItem.DBFieldName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                {
                                    PreviewParameter prevParam =
                                        new PreviewParameter(new AttributeConstant(metaItem.Value, metaItem.DataType)
                                        { Name = metaItem.DBFieldName })
                                    {
                                        PreviewValue = metaItem.Value
                                    };
                                    previewParameters.Add(prevParam);
                                }
                            }
                        }

                        // Found all
                        sendDefinition.PreviewParameters = new PreviewParameterCollection()
                        {
                            Parameters = previewParameters,
                        };

                        // Record the send
                        triggerMessage.SendDefinitions[execution.ChannelExecutionID] = sendDefinition;
                    }
                }

                // Return
                return triggerMessages;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the details for a specific trigger (by either the key or alias)
        /// </summary>
        private List<OperationalTriggerDetails> GetTriggerDetails(string clusterConnection, Guid triggerKey, String triggerAlias)
        {
            try
            {
                // Finds the details by key, then by alias if the key finds none. It reloads them
                // from the cluster when none are cached or any is older than two seconds. Details
                // loaded within the last 60 seconds keep their loaded offer template and realtime
                // rule if nothing relevant changed. After that, on every call, missing templates
                // and rules are loaded and cached attribute lists are set up.
                List<OperationalTriggerDetails> useDetails = null;
                // First try the search by the key
                if (triggerKey != Guid.Empty)
                    useDetails = _triggers.Where(tDet => tDet.TriggerKey == triggerKey).ToList();

                // If not found with the key, try the search by the alias
                if ((useDetails == null || !useDetails.Any()) && !string.IsNullOrEmpty(triggerAlias))
                    useDetails = _triggers.Where(tDet => tDet.TriggerAlias == triggerAlias).ToList();

                // Default to empty list
                if (useDetails == null)
                    useDetails = new List<OperationalTriggerDetails>();

                // Check last incremental load
                if (!useDetails.Any() || useDetails.Where(tDet => DateTime.UtcNow.Subtract(tDet.LastIncrementalLoadDate).TotalSeconds > 2).Any())
                {
                    // Snapshot of the old entries so their loaded templates and rules can be
                    // carried over. For example, entries loaded 3 seconds ago are reloaded, while
                    // entries loaded 1 second ago are returned from the cache.
                    var newTriggers = useDetails.ToList();

                    // Remove all
                    if (useDetails.Any())
                    {
                        // Old entries are removed by key when they were found by key, and
                        // otherwise by alias, before the fresh rows are added back.
                        if (triggerKey != Guid.Empty && useDetails.First().TriggerKey == triggerKey)
                        {
                            _triggers.RemoveAll(t => t.TriggerKey == triggerKey);
                        }
                        else
                        {
                            _triggers.RemoveAll(t => t.TriggerAlias == triggerAlias);
                        }
                        useDetails.Clear();
                    }

                    // Lookup active triggers related to the trigger
                    using (TriggerPersistenceDataContext clusterOps = new TriggerPersistenceDataContext(clusterConnection))
                    {
                        var activities = new List<nortalia_OperactionalActivity>();
                        // Only active rows are read, by key first and by alias when the key finds
                        // none, so a deactivated trigger returns an empty list.
                        if (triggerKey != Guid.Empty)
                            activities = clusterOps.nortalia_OperactionalActivities.Where(tDet => tDet.TriggerKey == triggerKey && tDet.IsActive).ToList();
                        // No activities found with the key param, try alias search
                        if (activities == null || activities.Count == 0)
                        {
                            if (!string.IsNullOrEmpty(triggerAlias))
                                activities = clusterOps.nortalia_OperactionalActivities.Where(tDet => tDet.TriggerAlias == triggerAlias && tDet.IsActive).ToList();
                        }

                        // Builds one detail per active row; LastIncrementalLoadDate restarts the
                        // two-second window.
                        foreach (var tDet in activities)
                        {
                            // Create the trigger details
                            var tDetail = new OperationalTriggerDetails()
                            {
                                ChannelExecutionID = tDet.ChannelExecutionID,
                                ChannelID = tDet.ChannelID,
                                ClientID = tDet.ClientID,
                                ActivityID = tDet.ActivityID,
                                ActivityName = tDet.ActivityName,
                                DataflowDefinitionID = tDet.DataflowDefinitionID,
                                ID = tDet.ID,
                                InteractionID = tDet.InteractionID,
                                InteractionName = tDet.InteractionName,
                                LastIncrementalLoadDate = DateTime.UtcNow,
                                OfferExecutionID = tDet.OfferExecutionID,
                                OfferID = tDet.OfferID,
                                OfferTemplateID = tDet.OfferTemplateID,
                                TriggerID = tDet.TriggerID,
                                TriggerKey = tDet.TriggerKey,
                                TriggerAlias = tDet.TriggerAlias,
                                WorkflowAssociationID = tDet.WorkflowAssociationID,
                                WorkflowAssociationInstanceID = tDet.WorkflowAssoicationInstanceID,
                                DataflowID = tDet.DataflowID,
                                OutputID = tDet.OutputID ?? 0,
                                IsSandbox = tDet.IsSandbox,
                                OfferTemplateInstanceID = tDet.OfferTemplateInstanceID,
                                SenderAddressOverride = tDet.SenderAddressOverride,
                                RealtimeRuleID = tDet.RuleID,
                                UseCachedAttributeList = tDet.UseCachedAttributeList,
                                SelectedCAL = tDet.SelectedCAL,
                            };

                            // Check this needs to be reloaded
                            var exTDet = newTriggers.Where(exTDet => exTDet.ID == tDet.ID && exTDet.ActivityID == tDet.ActivityID).FirstOrDefault();
                            // A previous entry with the same ID and activity decides LastLoadDate.
                            // If it was loaded less than 60 seconds ago and has the same sandbox
                            // flag and the same channel, offer, template and rule IDs, its
                            // template, rule and load date are kept. For example, an entry loaded
                            // 40 seconds ago is reused; at 61 seconds the template and rule are
                            // left null and reloaded below.
                            if (exTDet != null)
                            {
                                var timeSinceRefresh = DateTime.UtcNow.Subtract(exTDet.LastLoadDate);
                                if (timeSinceRefresh.TotalSeconds > 60 || tDetail.IsSandbox != exTDet.IsSandbox)
                                {
                                    // needs to be refreshed
                                    tDetail.LastLoadDate = DateTime.UtcNow;
                                }
                                else
                                {
                                    // does not need to be refreshed
                                    if (exTDet.ChannelID == tDetail.ChannelID &&
                                        exTDet.OfferID == tDetail.OfferID && exTDet.OfferTemplateID == tDetail.OfferTemplateID &&
                                        exTDet.RealtimeRuleID == tDetail.RealtimeRuleID)
                                    {
                                        // Charactistics all match, so retain the offer/rule which takes some time to load
                                        //   we allow some older resources to be used for a short time, after which they will be re-synced
                                        //   altering the offer or rule, will result in a query for the new set until 60 seconds after the update
                                        tDetail.LastLoadDate = exTDet.LastLoadDate;
                                        tDetail.OfferTemplate = exTDet.OfferTemplate;
                                        tDetail.RealtimeRule = exTDet.RealtimeRule;
                                    }
                                    else
                                    {
                                        // resource changed
                                        tDetail.LastLoadDate = DateTime.UtcNow;
                                    }
                                }
                            }
                            else
                            {
                                // not existing
                                tDetail.LastLoadDate = DateTime.UtcNow;
                            }

                            // Decode the activity metadata
                            if (!string.IsNullOrWhiteSpace(tDet.ActivityMetadata))
                            {
                                try
                                {
                                    // Metadata is stored as XML text and deserialized into
                                    // MetaItems. A bad value is logged, and the detail is kept
                                    // without metadata.
                                    XElement meta = ContextHelper.ConvertStringtoXML(tDet.ActivityMetadata);
                                    if (meta != null)
                                    {
                                        tDetail.ActivityMetadata = Deserializor.Deserialize<MetaItems>(meta);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }

                            // Record
                            useDetails.Add(tDetail);
                        }
                    }

                    // Update the cache
                    _triggers.AddRange(useDetails);
                }

                // Refresh external resources (if required)
                if (useDetails.Any())
                {
                    // This part runs on every call, including cache hits, so a template or rule
                    // left null by a reload or by a failed earlier load is retried each time.
                    foreach (var activity in useDetails)
                    {
                        // Handle case where the offer is deleted
                        ClientDetails clientDetails = null;
                        // Client details and the operation database are used only when a template
                        // or a rule is missing.
                        if ((activity.OfferTemplate == null && activity.OfferID != null && activity.OfferTemplateID != null)
                            || (activity.RealtimeRule == null && activity.RealtimeRuleID != null))
                        {
                            clientDetails = GetClientDetails(activity.ClientID);
                            Channels channels = (Channels)clientDetails.Session.GetSerializationCollection(typeof(Channels));

                            using (ClientOpsContext context = ContextHelper.GetClientOpsContext(clientDetails.ConnectionDetails.ConnectionStrings.OperationDatabase))
                            {
                                // The offer is loaded only when the channel exists in the client's
                                // session, and the template is picked from the offer by
                                // OfferTemplateID. A missing offer or template leaves the template
                                // null.
                                if (activity.OfferTemplate == null && activity.OfferID != null && activity.OfferTemplateID != null && channels.GetObject(activity.ChannelID) != null)
                                {
                                    var storageContext = new StorageDataContext(context);

                                    var offer = storageContext.GetSerializationObject(
                                        activity.OfferID.Value,
                                        true,
                                        loadDependantTree: false) as Offer;

                                    if (offer != null)
                                    {
                                        var template = offer.OfferTemplateList.Where(tLst => tLst.ID == activity.OfferTemplateID.Value).FirstOrDefault();

                                        if (template != null)
                                        {
                                            /*
                                             * update from session collections to load metadata info only
                                             * the metadata is the same for all speeds/views
                                             */
                                            if (clientDetails.Session != null)
                                            {
                                                template.UpdateFromSessionObjects(clientDetails.Session);

                                                // ensure all metadata loaded, including sub deps
                                                var dynDeps = new List<DynamicDependendObject>();
                                                template.GetDynamicDependantObjects(dynDeps, true, false);
                                                foreach (var dep in dynDeps)
                                                {
                                                    dep.SerializorObject.UpdateFromSessionObjects(clientDetails.Session);
                                                }
                                            }

                                            // The template is kept on the detail, so carried-over
                                            // entries skip this load for up to 60 seconds.
                                            activity.OfferTemplate = template;
                                        }
                                    }
                                }

                                if (activity.RealtimeRule == null && activity.RealtimeRuleID != null)
                                {
                                    var storageContext = new StorageDataContext(context);

                                    var rule = storageContext.GetSerializationObject(
                                        activity.RealtimeRuleID.Value,
                                        loadFullDependencies: true,
                                        loadDependantTree: false) as IRule;

                                    if (rule != null)
                                    {
                                        rule.UpdateFromSessionObjects(clientDetails.Session);
                                        // The rule is resolved against the session and converted
                                        // to the JSON form built by GetRealtimeRuleObject, which
                                        // may be null.
                                        activity.RealtimeRule = GetRealtimeRuleObject(context, rule);
                                    }
                                }
                            }
                        }

                        // Handle case where cached attribute list is used
                        if (activity.UseCachedAttributeList)
                        {
                            // Cached attribute lists are set up on every call for details that use
                            // them. The CAL is looked up from the session by SelectedCAL and is
                            // null if not found.
                            if (clientDetails == null)
                            {
                                clientDetails = GetClientDetails(activity.ClientID);
                            }

                            // Lookup cal, if not cached already
                            var cals = clientDetails.Session.GetSerializationCollection(typeof(DatabaseDecisionCachedAttributesCollection));
                            activity.CAL = (DatabaseDecisionCachedAttributes)cals.Objects.FirstOrDefault(obj => obj.ID == activity.SelectedCAL);

                            // point to correct database
                            var databaseObjects = clientDetails.ConnectionDetails.DatabaseObjects;

                            // A CAL on a database other than the main one gets database objects
                            // created once per database ID and kept on the client details; only in
                            // that case is CALDBObjects set.
                            if (activity.CAL?.DatabaseID != null &&
                                activity.CAL.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                            {
                                if (!clientDetails.AuxDatabaseObjects.TryGetValue(
                                    activity.CAL.DatabaseID.Value,
                                    out var auxDatabaseObjects))
                                {
                                    auxDatabaseObjects = DatabaseAdapterFactory.CreateDatabaseObjects(
                                        clientDetails.ConnectionDetails.ConnectionStrings,
                                        0,
                                        activity.CAL.DatabaseID.Value);
                                    clientDetails.AuxDatabaseObjects[activity.CAL.DatabaseID.Value] = auxDatabaseObjects;
                                }

                                activity.CALDBObjects = auxDatabaseObjects;
                                databaseObjects = auxDatabaseObjects;
                            }

                            // point CAL to correct database
                            if (databaseObjects.IsDocumentDatabaseMode)
                            {
                                // In document-database mode, the CAL's lookup key must be an
                                // attribute parameter with a document definition, and that
                                // definition becomes the session context. Otherwise the exception
                                // below ends the lookup and is rethrown to the read method.
                                if (activity.CAL?.LookupKey is AttributeParameter attrParam &&
                                    attrParam.DocumentDefinitionID != null)
                                {
                                    var documentDefinition = clientDetails.GetDocumentDefinition(attrParam.DocumentDefinitionID.Value);
                                    databaseObjects.DocumentDatabaseFactory.SetSessionContext(documentDefinition);
                                    continue;
                                }
                                throw new PelneRexException("The lookup key does not contain a reference to the document definition");
                            }
                        }
                    }
                }

                // return
                return useDetails;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the JSON object stored as a detail's RealtimeRule. A temporary dynamic content
        /// with a rule item whose text is "1" and a rule-less item whose text is "2" is rendered to
        /// cache decision XML and converted to JSON by Json.NET. Its DynamicContent object is
        /// returned, or null if absent.
        /// </summary>
        private JObject GetRealtimeRuleObject(ClientOpsContext opsContext, IRule rule)
        {
            try
            {
                DynamicContent dynamicContent = new DynamicContent
                {
                    Name = "QL",
                    IsPublishedToCache = true,
                    ContentSelectionMode = DynamicContentMode.Rule
                };

                // Wrap a plain selection rule in a decision rule with a fixed lookup key
                if (rule is SelectionRule selectionRule)
                {
                    // A plain selection rule is wrapped as the only item of an orchestration
                    // decision rule under the fixed ParameterID; other rule types are used as they
                    // are.
                    OrchestrationDecisionRule wrapperRule = new OrchestrationDecisionRule();
                    DecisionAttributeSelectionRule dasRule = new DecisionAttributeSelectionRule
                    {
                        ParameterID = new Guid("d0bcfd3a-2f5b-4cee-b3d6-a34501f4c7e7"),
                        Selection = selectionRule,
                        IsSelectedByRule = true,
                    };
                    wrapperRule.DecisionItems.Add(dasRule);
                    rule = wrapperRule;
                }

                dynamicContent.ContentList.Add(new DynamicContentItem()
                {
                    Rule = rule,
                    Content = new TextContent { Content = "1" },
                });

                // Add the only inclusion item
                dynamicContent.ContentList.Add(new DynamicContentItem()
                {
                    Content = new TextContent { Content = "2" },
                });

                // Rendered using the content management connectors read from the operations
                // context.
                XElement included = dynamicContent.GetCacheDecisionXML(
                    opsContext,
                    CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsContext),
                    0,
                    false,
                    new Dictionary<string, object>());

                // Parse
                var doc = new System.Xml.XmlDocument();
                // SerializeXmlNode names the JSON property after the root element, so a result is
                // found only when the root is DynamicContent and converts to an object.
                doc.LoadXml(included.ToString());
                var json = Newtonsoft.Json.Linq.JObject.Parse(JsonConvert.SerializeXmlNode(doc.FirstChild));
                if (json.TryGetValue("DynamicContent", out var token))
                {
                    if (token is JObject jdoc)
                    {
                        return jdoc;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                // Record
                LoggerHelper.HandleException(ex, "Business Error");

                // Throw
                throw;
            }
        }

        /// <summary>
        /// Returns the cached details for a client, or builds them. Cached entries refresh their
        /// output writer and realtime client every two minutes and reload each session collection
        /// whose two-minute schedule is due. New entries get connection details and the session
        /// collections, each loaded in its own try block so one failure leaves only that collection
        /// out; the entry is added to the cache only after these loads.
        /// </summary>
        private ClientDetails GetClientDetails(Guid clientID)
        {
            try
            {
                ClientDetails clientDetails = null;
                if (_clientDetails.ContainsKey(clientID))
                {
                    // Existing
                    clientDetails = _clientDetails[clientID];

                    string clientSqlConnection = clientDetails.ConnectionDetails.ConnectionStrings.OperationDatabase;

                    // ensure file based sending folder is still up to date
                    // e.g. when migrating to new folder defined in the target entity
                    try
                    {
                        // Refreshed at most every two minutes. The realtime client is replaced
                        // only when the fresh config enables realtime, and the stored
                        // RealtimeConfig is not changed here. A failure is logged, and the cached
                        // values that were not yet replaced stay.
                        if (clientDetails.WorkfingFolderUpdate < DateTime.Now)
                        {
                            clientDetails.OutputWriter = clientDetails.ConnectionDetails.ConnectionStrings.GetFileOutputWriter();
                            clientDetails.WorkfingFolderUpdate = DateTime.Now.AddMinutes(2);

                            var realtimeConfig = InteractionAPIService.GetPublishAddresses(clientSqlConnection, clientID, true);
                            if (realtimeConfig.IsRealtimeEnabled)
                            {
                                clientDetails.RealtimeClient = new RealtimeServiceClient(new RealtimeServiceDetails
                                {
                                    AuthKey = realtimeConfig.AuthKey,
                                    ClientID = clientID,
                                    UseCredentials = realtimeConfig.UseCredentials,
                                    ServiceAddress = realtimeConfig.ServiceAddressWithOverride,
                                    Username = realtimeConfig.APICredentials?.Login,
                                    Password = realtimeConfig.APICredentials?.Password?.GetDecryptedPassword(),
                                });
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    // Check for a session update
                    var timedUpdates = clientDetails.UpdateSchedules.Where(schUpd => schUpd.UpdateSchedule < DateTime.Now).ToList();
                    // Each due collection is reloaded on its own, and a failure is logged without
                    // stopping the others.
                    foreach (var upd in timedUpdates)
                    {
                        try
                        {
                            // The databases collection counts as changed when the newer of its own
                            // date and its tables' latest update date differs from the stored
                            // date; every database's catalog is then rebuilt before the swap.
                            // Other collections are replaced when CollectionPersistence reports an
                            // update since the stored date.
                            if (upd.CollectionType == typeof(DatabaseObjects.Databases))
                            {
                                // We must update the databases object collection, as it controls incremental changes that we need to catchup on
                                Databases databasesCollection = CollectionPersistence.GetObjectCollection<Databases>(clientSqlConnection);

                                var updateDate = databasesCollection.LastUpdated;
                                using (DatabaseObjectsDataContext connection = new DatabaseObjectsDataContext(clientSqlConnection))
                                {
                                    // check for a change to the catalog
                                    var tableUpdateDate = connection.GetLatestUpdateDate(databasesCollection.Select(db => db.ID).ToList());
                                    if (tableUpdateDate > updateDate)
                                        updateDate = tableUpdateDate;

                                    // We need to update this collection
                                    if (updateDate != upd.CollectionDate)
                                    {
                                        // Load the catalog
                                        foreach (DatabaseObjects.Database database in databasesCollection)
                                        {
                                            DatabaseTableCollection dbTables = connection.GetTableCollection(database).CopySerializorObject();
                                            foreach (var t in dbTables)
                                            {
                                                t.SourceDatabase = database;
                                            }
                                            database.Catalog = dbTables;
                                        }

                                        clientDetails.Session.UpdateSerializationCollection(databasesCollection);
                                    }
                                }
                            }
                            else
                            {
                                // Get the last update date for the plan state definitions
                                var lastUpdateDate = CollectionPersistence.GetLastUpdateDate(clientSqlConnection, upd.CollectionType);

                                // Is an update ready
                                if (CollectionPersistence.IsUpdateAvailable(clientSqlConnection, upd.CollectionType, upd.CollectionDate))
                                {
                                    // It is, get a new collection
                                    ISerializationCollection collection = CollectionPersistence.GetObjectCollection(clientSqlConnection, upd.CollectionType.AssemblyQualifiedName);

                                    // Swap the collection
                                    clientDetails.Session.UpdateSerializationCollection(collection);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Log("Failed to refresh the collection", TraceEventType.Error, "Business Error");
                            LoggerHelper.HandleException(ex, "Business Error");
                        }

                        // Rescheduled two minutes ahead whether the reload succeeded or failed.
                        upd.UpdateSchedule = DateTime.Now.AddMinutes(2);
                    }
                }
                else
                {
                    // New session

                    // Local ops and operation database
                    ClientDetails newClientDetails = new ClientDetails();
                    newClientDetails.ClientID = clientID;
                    // Create the connection details for the listener
                    DatabaseConnectionContext databaseContext = new DatabaseConnectionContext()
                    {
                        ClientID = clientID,
                        ExecutionName = "Queue Listener",
                        CommandType = "Queue Listener",
                    };
                    // The connection details carry a context that identifies the caller as the
                    // queue listener.
                    DatabaseConnectionDetails connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientID, connectionContext: databaseContext);

                    string operationConnection = connectionDetails.ConnectionStrings.OperationDatabase;

                    if (connectionDetails.DatabaseObjects != null)
                    {
                        connectionDetails.DatabaseObjects.SetDatabaseWarehouseDetails();
                    }

                    newClientDetails.ConnectionDetails = connectionDetails;
                    newClientDetails.OutputWriter = connectionDetails.ConnectionStrings.GetFileOutputWriter();
                    newClientDetails.Session = new SessionObjects();
                    newClientDetails.WorkfingFolderUpdate = DateTime.Now.AddMinutes(2);
                    // The realtime configuration is read once, when the entry is built.
                    newClientDetails.RealtimeConfig = InteractionAPIService.GetPublishAddresses(operationConnection, clientID, true);

                    // Real-time configuration
                    clientDetails = newClientDetails;

                    // Load any real-time APIs
                    if (clientDetails.RealtimeConfig.IsRealtimeEnabled)
                    {
                        clientDetails.RealtimeClient = new RealtimeServiceClient(new RealtimeServiceDetails
                        {
                            AuthKey = clientDetails.RealtimeConfig.AuthKey,
                            ClientID = clientID,
                            UseCredentials = clientDetails.RealtimeConfig.UseCredentials,
                            ServiceAddress = clientDetails.RealtimeConfig.ServiceAddressWithOverride,
                            Username = clientDetails.RealtimeConfig.APICredentials?.Login,
                            Password = clientDetails.RealtimeConfig.APICredentials?.Password?.GetDecryptedPassword(),
                        });
                    }

                    try
                    {
                        // Each database gets its table catalog attached, and the stored date is
                        // the newest of the collection's and the tables' dates. For example, a
                        // collection updated at 10:00 with a table updated at 10:05 stores 10:05,
                        // the same kind of figure the refresh above compares against.
                        Databases databasesCollection = CollectionPersistence.GetObjectCollection<Databases>(operationConnection);

                        // Load the catalog
                        DateTime? lastDBRefresh = databasesCollection.LastUpdated;
                        using (DatabaseObjectsDataContext connection = new DatabaseObjectsDataContext(operationConnection))
                        {
                            foreach (DatabaseObjects.Database database in databasesCollection)
                            {
                                DatabaseTableCollection dbTables = connection.GetTableCollection(database).CopySerializorObject();

                                /*
                                 * Set the source database here to avoid serializing it with the db col
                                 * we already have the dependency so there is no point in storing it with the serialization form
                                 */
                                foreach (var t in dbTables)
                                {
                                    t.SourceDatabase = database;
                                }

                                database.Catalog = dbTables;

                                // Establish the updated date
                                if (dbTables.LastUpdated > lastDBRefresh)
                                {
                                    lastDBRefresh = dbTables.LastUpdated;
                                }
                            }
                        }

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(databasesCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = lastDBRefresh,
                            CollectionType = databasesCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the databases", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    // Each remaining collection follows the same pattern: load it, add it to the
                    // session, and schedule a check two minutes ahead with its LastUpdated as the
                    // stored date.
                    try
                    {
                        // Get the database keys
                        DatabaseKeys databaseKeysCollection = CollectionPersistence.GetObjectCollection<DatabaseKeys>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(databaseKeysCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = databaseKeysCollection.LastUpdated,
                            CollectionType = databaseKeysCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the database keys", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the resolution levels
                        ResolutionLevels levelsCollection = CollectionPersistence.GetObjectCollection<ResolutionLevels>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(levelsCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = levelsCollection.LastUpdated,
                            CollectionType = levelsCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the resolution levels", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the table joins
                        TableJoinList joinsCollection = CollectionPersistence.GetObjectCollection<TableJoinList>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(joinsCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = joinsCollection.LastUpdated,
                            CollectionType = joinsCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the joins", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        var docDbDefinitions = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(docDbDefinitions);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = docDbDefinitions.LastUpdated,
                            CollectionType = docDbDefinitions.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the doc database definitions", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the web analytics adaptors
                        WebAnalyticsAdaptors webAdapterCollection = CollectionPersistence.GetObjectCollection<WebAnalyticsAdaptors>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(webAdapterCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = webAdapterCollection.LastUpdated,
                            CollectionType = webAdapterCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the web adapters", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the approvals
                        FileTypeApprovers approverCollection = CollectionPersistence.GetObjectCollection<FileTypeApprovers>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(approverCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = approverCollection.LastUpdated,
                            CollectionType = approverCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the approvers", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the FTP locations
                        FTPLocations ftpCollection = CollectionPersistence.GetObjectCollection<FTPLocations>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(ftpCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = ftpCollection.LastUpdated,
                            CollectionType = ftpCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the FTP locations", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    // Channels in this session are read by GetTriggerMessages, GetTriggerDetails
                    // and FlushResults.
                    try
                    {
                        // Get the channels
                        Channels channelsCollection = CollectionPersistence.GetObjectCollection<Channels>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(channelsCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = channelsCollection.LastUpdated,
                            CollectionType = channelsCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the channels", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    // Both the dataflow template definitions and the document offer history
                    // definitions are loaded; GetTriggerMessages picks one according to the
                    // client's document-database mode.
                    try
                    {
                        // Get the dataflow template definitions
                        DataflowTemplateDefinitions audiencesCollection = CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(audiencesCollection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = audiencesCollection.LastUpdated,
                            CollectionType = audiencesCollection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the audience definitions", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the document offer history definitions
                        DocumentOfferHistoryDefinitions collection = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(collection);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = collection.LastUpdated,
                            CollectionType = collection.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the document offer history definitions", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the ECPs
                        ContentManagementConnectors coll = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(coll);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = coll.LastUpdated,
                            CollectionType = coll.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the ECPs", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    try
                    {
                        // Get the sites
                        WebPublishSiteMaps coll = CollectionPersistence.GetObjectCollection<WebPublishSiteMaps>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(coll);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = coll.LastUpdated,
                            CollectionType = coll.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load the publish sites", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    // GetTriggerDetails looks up these cached attribute lists by SelectedCAL.
                    try
                    {
                        // Get the cached attribute lists
                        var coll = CollectionPersistence.GetObjectCollection<DatabaseDecisionCachedAttributesCollection>(operationConnection);

                        // Add the session object
                        clientDetails.Session.AddSerializationCollection(coll);

                        // Note the updated date
                        clientDetails.UpdateSchedules.Add(new SessionUpdates()
                        {
                            CollectionDate = coll.LastUpdated,
                            CollectionType = coll.GetType(),
                            UpdateSchedule = DateTime.Now.AddMinutes(2),
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Failed to load cached attribute lists", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    // Mark as loaded
                    _clientDetails.Add(clientID, clientDetails);
                }

                // An exception outside the per-collection blocks propagates before a new entry is
                // cached, so the next call starts over.
                return clientDetails;
            }
            catch (Exception ex)
            {
                // Log
                LoggerHelper.HandleException(ex, "Business Error");

                // Throw
                throw;
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread. It builds an interaction process instance and a
        /// channel action for the argument set's execution and plays the operational activity.
        /// Every outcome, including a disabled channel or an exception, becomes a
        /// QueueMessageResult in e.Result.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Works on a clone of the argument set. The result's ThreadID is read from the
            // original, which is the value the registry entry carries.
            QueueMessageArguments arg = ((QueueMessageArguments)e.Argument).Clone();

            bool error = false;
            string errorMessage = String.Empty;
            bool success = false;
            IActionInstanceChannelExecution flowAction = null;
            try
            {
                // Sets the client ID for the current thread before any work starts.
                PelneRex.Shared.ClientDetails.ThreadClientID = arg.Message.ClientID;

                // Without a channel nothing runs, and the result is neither successful nor an
                // error.
                if (arg.ListenerChannelExecutionArgs.Channel != null)
                {
                    // Create an interaction process to perform the action
                    flowAction = arg.ListenerChannelExecutionArgs.Channel.GetActionInstance() as IActionInstanceChannelExecution;

                    ActionChannelExecution actionChanEx = new ActionChannelExecution();

                    // The process instance takes the message's connection details, client,
                    // realtime config, sandbox flag and interaction data; the action takes the
                    // execution's channel, template and activity.
                    var processInstance = new ProcessInteractionActionInstance();
                    processInstance.Initialise(arg.Message.ConnectionDetails);
                    processInstance.ClientID = arg.Message.ClientID;
                    processInstance.RealtimeAPIDetails = arg.Message.RealtimeConfig;

                    flowAction.ProcessAction = actionChanEx;
                    flowAction.ProcessInstance = processInstance;
                    flowAction.ChannelExecutionID = arg.ListenerChannelExecutionArgs.ChannelExecutionID;
                    if (arg.ListenerChannelExecutionArgs.OfferExecutionID.HasValue)
                    {
                        flowAction.OfferExecutionID = arg.ListenerChannelExecutionArgs.OfferExecutionID.Value;
                    }
                    if (arg.ListenerChannelExecutionArgs.OfferTemplateInstanceID.HasValue)
                    {
                        flowAction.OfferTemplateInstanceID = arg.ListenerChannelExecutionArgs.OfferTemplateInstanceID.Value;
                    }

                    processInstance.IsSandBox = arg.Message.IsSandbox;
                    processInstance.InteractionID = arg.Message.InteractionID;
                    processInstance.InteractionName = arg.Message.InteractionName;
                    processInstance.WorkflowAssociationID = arg.Message.WorkflowAssociationID;
                    processInstance.OutputWriter = arg.ListenerChannelExecutionArgs.OutputWriter;

                    actionChanEx.Name = arg.ListenerChannelExecutionArgs.ChannelActivityName;
                    actionChanEx.ActivityID = arg.ListenerChannelExecutionArgs.ChannelActivityID;
                    actionChanEx.Channel = arg.ListenerChannelExecutionArgs.Channel;
                    actionChanEx.OfferTemplate = arg.ListenerChannelExecutionArgs.Template;
                    actionChanEx.ActivityName = arg.ListenerChannelExecutionArgs.ChannelActivityName;

                    if (actionChanEx.OfferTemplate != null && actionChanEx.OfferTemplate.AssociatedOffer != null)
                    {
                        actionChanEx.OfferName = actionChanEx.OfferTemplate.AssociatedOffer.Name;
                    }

                    // A disabled channel is reported as an error without playing the activity, and
                    // the message is also written to the action's log.
                    if (actionChanEx.Channel?.IsDisabled ?? false)
                    {
                        errorMessage = $"The channel '{actionChanEx.Channel.Name}' is disabled and cannot be used for offer execution";
                        LoggerHelper.Log(errorMessage, TraceEventType.Warning, "Business Error");
                        flowAction.LogCurrentActivity(errorMessage);
                        error = true;
                    }
                    else
                    {
                        // Command requests from the process instance are passed on to
                        // OnCommandRequest.
                        processInstance.OnCommandRequest += new WorkflowCommandHandler(ProcessInstance_OnCommandRequest);

                        // Play
                        success = flowAction.Play_OperationalActivity(arg.Message, arg.ListenerChannelExecutionArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                // Handle
                LoggerHelper.Log(ex.Message, TraceEventType.Information, "Business Error");
                // Exceptions are caught and recorded as an error, so the completion event sees no
                // error and records the result.
                error = true;
                errorMessage = ex.Message;
            }
            finally
            {
                // Built in the finally block so a result exists on every path; success is true
                // only when Play_OperationalActivity returned true.
                var result = new QueueMessageResult()
                {
                    ThreadID = ((QueueMessageArguments)e.Argument).ThreadID,
                    IsError = error,
                    ErrorMessage = errorMessage,
                    Arguments = arg,
                    IsSuccessful = success,
                };

                // Copy the log and the assets to the message
                if (flowAction != null)
                {
                    if (flowAction.Log != null)
                    {
                        result.Log = flowAction.Log.ToString();
                    }

                    // The log text and assets travel with the result and become LastLog and
                    // LastAssets in the flush.
                    result.Assets = flowAction.Assets;
                }

                // Record the parameters for this message
                e.Result = result;
            }
        }

        /// <summary>
        /// Records the result and marks the registry entry complete, clearing its worker. A
        /// completion carrying an error, or with no QueueMessageResult, records nothing, and the
        /// entry then stays until it expires.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Get the resulting information
            if (e.Error == null && e.Result is QueueMessageResult)
            {
                var result = e.Result as QueueMessageResult;

                // Record the result
                lock (_results)
                {
                    _results.Add(result);
                }

                // Complete the thread, forcing a clean up
                lock (_threads)
                {
                    // An entry already removed as expired is not found here, but its result was
                    // still recorded above.
                    var thread = _threads.Where(thread => thread.ThreadID == result.ThreadID).FirstOrDefault();
                    if (thread != null)
                    {
                        thread.HasCompleted = true;
                        thread.Worker = null;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the request with this manager as sender; with no subscriber, the request is
        /// answered by setting args.Error.
        /// </summary>
        void ProcessInstance_OnCommandRequest(Object source, WorkflowCommandArgs args)
        {
            if (OnCommandRequest != null)
            {
                OnCommandRequest(this, args);
            }
            else
            {
                args.Error = InteractionsException.NoWorkflowCommandHandlerHasBeenRegistered();
            }
        }

        #endregion
    }
}
