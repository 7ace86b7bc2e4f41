/*
 * Runs one queue-reading service instance in this process. On startup it registers itself in the
 * operational database's queue reader table and may start one queue listener. It also builds a set
 * of realtime queue readers for each installed tenant, and every reader shares the service id,
 * configuration, cache, status object, metrics and partition handler. A one-shot timer then drives
 * a heartbeat every 10 seconds that re-arms itself after each tick. Each tick pauses work during
 * maintenance windows, refreshes the check-in, polls diagnostics mode every 30 seconds and
 * reconciles readers against the tenant list every 60 seconds. Stop checks the service out, halts
 * the timer and stops every reader, while GetStats collects per-queue statistics on demand.
 */
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Diagnostics;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.QueueProcessing.CallbackService;
using PelneRex.Resonance.Process.QueueProcessing.Events;
using PelneRex.Resonance.Process.QueueProcessing.Forms;
using PelneRex.Resonance.Process.QueueProcessing.ProfileCache;
using PelneRex.Resonance.Web.Shared.Metrics;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using System.Timers;
using Task = System.Threading.Tasks.Task;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    public class QueueReaderService
    {
        /// <summary>
        /// A new id is generated for each instance, so every process start inserts a fresh reader
        /// row in CheckIn instead of reusing an earlier one. The same id tags diagnostics sessions
        /// and is handed to each reader.
        /// </summary>
        private readonly Guid _queueServiceID;
        private readonly string _version;
        private readonly string _internalAddress;
        public Guid QueueServiceID => _queueServiceID;
        private readonly string _clientAccessConnection;
        private readonly QueueReaderConfiguration _config;
        private readonly List<IQueueReader> _realtimeQueueReaders = new List<IQueueReader>();
        private QueueListenerService? _queueListenerService;
        /// <summary>
        /// This one status object is passed by reference to the listener and every reader, so they
        /// all hold the same instance that Stop and the heartbeat update.
        /// </summary>
        private readonly QueueServiceStatus _serviceStatus = new QueueServiceStatus();
        private readonly IQueueServiceCache _cache;
        private System.Timers.Timer? _heartbeattimer;
        /// <summary>
        /// Static, so each constructed instance overwrites it. CheckIn reads it to stamp
        /// LastCheckIn with server time instead of local time.
        /// </summary>
        internal static ServerDateTimeSource _serverTimeSource;
        private readonly IServiceMetrics _serviceMetrics;
        private readonly PartitionHandler _partitionHandler;
        /// <summary>
        /// Throttles diagnostics polling to once per 30 seconds of local time. A null value forces
        /// a check on the first running heartbeat.
        /// </summary>
        private DateTime? _lastDiagnosticsCheck;
        /// <summary>
        /// Holds the session id returned by the previous CheckDiagnosticsMode call so it can be
        /// passed into the next call.
        /// </summary>
        private Guid? _currentDiagSessionId;
        /// <summary>
        /// Throttles tenant reconciliation to at most once every 60 seconds, measured in UTC. A
        /// null value forces reconciliation on the first running heartbeat.
        /// </summary>
        private DateTime? _lastConfigurationCheck;

        public QueueReaderService(QueueReaderConfiguration config, IQueueServiceCache queueServiceCache, IServiceMetrics serviceMetrics)
        {
            _queueServiceID = Guid.NewGuid();
            _config = config;
            _cache = queueServiceCache;
            _serverTimeSource = ClientAccessHelper.GetServerDateTimeSource();
            _internalAddress = AppSettingsConfig.ExecutionConfiguration?.InternalAddress;
            // The version is read from the assembly that called this constructor. It is written
            // into the reader record on every check-in.
            _version = AssemblyMetadataHelper.GetAssemblyFileVersion(Assembly.GetCallingAssembly())!;
            _clientAccessConnection = AppSettingsConfig.OperationalDatabase;
            _serviceMetrics = serviceMetrics;
            // A single partition handler is built here and handed to the listener and to every
            // realtime reader.
            _partitionHandler = new PartitionHandler(_cache, _clientAccessConnection, config.PartitionHandler);
        }

        /// <summary>
        /// Builds a snapshot with the listener's stats first, if a listener exists, then one entry
        /// per realtime reader in list order. Any exception is logged and rethrown to the caller.
        /// </summary>
        public QueueServiceStats GetStats()
        {
            try
            {
                var stats = new QueueServiceStats
                {
                    ServiceID = _queueServiceID,
                    Status = _serviceStatus.Status
                };

                // Add queue listener stats
                if (_queueListenerService != null)
                {
                    stats.Queues.Add(_queueListenerService.GetStats());
                }

                foreach (var queueReader in _realtimeQueueReaders)
                {
                    stats.Queues.Add(queueReader.GetStats());
                }

                return stats;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void Stop()
        {
            try
            {
                // Stopping is set first so a heartbeat firing during shutdown returns early and
                // its finally block does not re-arm the timer.
                _serviceStatus.Status = ServiceStatus.Stopping;

                // CheckOut logs and swallows its own errors, so a database failure here does not
                // prevent the listener and readers from being stopped.
                CheckOut();

                if (_heartbeattimer != null)
                {
                    _heartbeattimer.Enabled = false;
                }

                _queueListenerService?.StopListener(true);

                foreach (var queueReader in _realtimeQueueReaders)
                {
                    queueReader.Stop();
                }

                _queueListenerService = null;
                // After this the service holds no readers, so a later InitializeAsync builds a
                // complete new set.
                _realtimeQueueReaders.Clear();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The status always ends as Stopped, even when a reader's Stop throws and that
                // exception propagates to the caller.
                _serviceStatus.Status = ServiceStatus.Stopped;
            }
        }

        /// <summary>
        /// Errors inside startup are logged, not thrown, and the finally block sets Running
        /// regardless. The heartbeat therefore starts even after a failed startup, and its
        /// 60-second reconciliation can add readers for tenants that were missed.
        /// </summary>
        public async Task InitializeAsync(IWorkflowCommandInvoker commandInvoker)
        {
            try
            {
                _serviceStatus.Status = ServiceStatus.Starting;

                using (var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    // _lastCheckin is still null at this point, so the 10-second throttle does not
                    // apply and this first check-in creates the database row for this service id.
                    CheckIn(context);

                    // Initialize queue listener
                    if (_config?.QueueListener?.IsEnabled == true)
                    {
                        LoggerHelper.Log("Initializing queue listener", TraceEventType.Information);
                        _queueListenerService = new QueueListenerService(AppSettingsConfig.OperationalDatabase, commandInvoker, _config.QueueListener, _serviceStatus, _serviceMetrics, _cache, _partitionHandler);
                        _queueListenerService.Start();
                    }

                    // Get all active tenants
                    var tenants = context.NortaliaClients.AsNoTracking().Where(c => c.Status == ClientStatus.Installed.ToString()).Select(c => c.ClientID).ToList();

                    // Validate that configured tenant IDs exist
                    if (_config.RealtimeConfiguration?.TenantIDs?.Count > 0)
                    {
                        // Mismatches are only logged. A configured ID that is not installed gets
                        // no readers, because the loop below iterates only over installed tenants.
                        foreach (var configuredTenantId in _config.RealtimeConfiguration.TenantIDs)
                        {
                            if (!tenants.Contains(configuredTenantId))
                            {
                                LoggerHelper.Log($"Warning: Tenant ID {configuredTenantId} configured for realtime processing does not exist or is not active.", TraceEventType.Error);
                            }
                        }
                    }

                    // Clearing first means a repeated call rebuilds the list instead of appending
                    // a second reader set for each tenant.
                    _realtimeQueueReaders.Clear();

                    // Create reader set for each tenant
                    foreach (var tenant in tenants)
                    {
                        // If specific tenant IDs are configured for realtime processing, only initialize those
                        // If no tenant IDs configured (null or empty), initialize all tenants
                        if (_config.RealtimeConfiguration?.TenantIDs?.Any() != true || _config.RealtimeConfiguration.TenantIDs.Contains(tenant))
                        {
                            // For example, with TenantIDs empty and tenants A and B installed,
                            // both get readers; with TenantIDs = [B], only B does.
                            AddRealtimeQueueReaders(tenant);
                        }
                    }

                    foreach (var queueReader in _realtimeQueueReaders)
                    {
                        try
                        {
                            // Each reader is initialised on its own, so a failure is logged and
                            // the remaining readers are still initialised.
                            await queueReader.InitialiseAsync();
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            finally
            {
                _serviceStatus.Status = ServiceStatus.Running;
            }

            // The timer is created only once and reused on later calls, so the Elapsed handler is
            // never attached twice.
            if (_heartbeattimer == null)
            {
                _heartbeattimer = new System.Timers.Timer();
                _heartbeattimer.Elapsed += OnTimedEvent;
            }
            _heartbeattimer.Interval = 10000;
            // AutoReset false makes each tick one-shot. The finally block in OnTimedEvent
            // re-enables the timer after the work finishes, so ticks never overlap and the
            // 10-second gap counts from the end of each tick.
            _heartbeattimer.AutoReset = false;
            _heartbeattimer.Enabled = true;
        }

        /// <summary>
        /// Resolves the tenant's connection details once and adds up to four readers, one per
        /// enabled processing type, all sharing those details. Readers are added but not
        /// initialised here. Errors are logged and rethrown, so in InitializeAsync a failure ends
        /// the tenant loop, and later tenants get no readers until reconciliation adds them.
        /// </summary>
        private void AddRealtimeQueueReaders(Guid clientID)
        {
            try
            {
                var connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientID, connectionContext: new DatabaseConnectionContext
                {
                    ClientID = clientID,
                    ExecutionName = "Queue Reader",
                    CommandType = "Queue Listener"
                });

                // Initialize queue readers for each configured type
                if (_config.RealtimeConfiguration?.IsFormProcessingEnabled == true)
                {
                    _realtimeQueueReaders.Add(new WebFormQueueReader(_queueServiceID, _config, connectionDetails.ConnectionStrings, connectionDetails.DatabaseObjects, _cache, _serviceStatus, _serviceMetrics, _partitionHandler));
                }
                if (_config.RealtimeConfiguration?.IsCacheProcessingEnabled == true)
                {
                    _realtimeQueueReaders.Add(new ProfileCacheQueueReader(_queueServiceID, _config, connectionDetails.ConnectionStrings, connectionDetails.DatabaseObjects, _cache, _serviceStatus, _serviceMetrics, _partitionHandler));
                }
                if (_config.RealtimeConfiguration?.IsEventProcessingEnabled == true)
                {
                    _realtimeQueueReaders.Add(new EventQueueReader(_queueServiceID, _config, connectionDetails.ConnectionStrings, connectionDetails.DatabaseObjects, _cache, _serviceStatus, _serviceMetrics, _partitionHandler));
                }
                if (_config.RealtimeConfiguration?.IsCallbackServiceProcessingEnabled == true)
                {
                    _realtimeQueueReaders.Add(new CallbackServiceQueueReader(_queueServiceID, _config, connectionDetails.ConnectionStrings, connectionDetails.DatabaseObjects, _cache, _serviceStatus, _serviceMetrics, _partitionHandler));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private void OnTimedEvent(Object? sender, ElapsedEventArgs e)
        {
            try
            {
                // Starting, Stopping and Stopped skip all work. The finally block still decides
                // whether to re-arm the timer.
                if (_serviceStatus.Status != ServiceStatus.Running && _serviceStatus.Status != ServiceStatus.MaintenanceMode)
                {
                    // We're not running and ready to process messages, so maybe we're starting up or shutting down.
                    return;
                }

                using (var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    // Check if we're in a maintenance window
                    var maintenanceModeScheduler = new MaintenanceModeScheduler(context);
                    // During a window the status switches to MaintenanceMode and the message is
                    // logged only on the first such tick. The tick then returns without checking
                    // in, and the timer is re-armed so the window is checked again every 10
                    // seconds.
                    if (maintenanceModeScheduler.IsInMaintenanceMode(out _, _config.MaintenanceModeBufferTime))
                    {
                        if (_serviceStatus.Status != ServiceStatus.MaintenanceMode)
                        {
                            _serviceStatus.Status = ServiceStatus.MaintenanceMode;
                            LoggerHelper.Log("Queue Service is entering pausing for maintenance mode", TraceEventType.Information);
                        }

                        // Pause all operations during maintenance window
                        return;
                    }

                    // Restores Running when a maintenance window ends, and leaves it as Running on
                    // a normal tick.
                    _serviceStatus.Status = ServiceStatus.Running;

                    // CheckIn throttles itself to 10 seconds. Because the timer restarts only
                    // after the work finishes, the gap between ticks usually exceeds 10 seconds,
                    // so a check-in happens on nearly every tick.
                    CheckIn(context);

                    // Uses local time and a strict comparison, so a check 30.0 seconds after the
                    // previous one is still skipped.
                    if (_lastDiagnosticsCheck == null ||
                        DateTime.Now.Subtract(_lastDiagnosticsCheck.Value).TotalSeconds > 30)
                    {
                        _lastDiagnosticsCheck = DateTime.Now;
                        _currentDiagSessionId = context.CheckDiagnosticsMode(_currentDiagSessionId, $"queue-reader-{_queueServiceID}");
                    }

                    if (_lastConfigurationCheck == null || DateTime.UtcNow.Subtract(_lastConfigurationCheck.Value).TotalSeconds >= 60)
                    {
                        _lastConfigurationCheck = DateTime.UtcNow;

                        // Get all active tenants
                        var availableTenants = context.NortaliaClients.AsNoTracking().Where(c => c.Status == ClientStatus.Installed.ToString()).Select(t => t.ClientID).ToList();
                        // This applies the same filter as at startup: explicit TenantIDs restrict
                        // the set, otherwise all installed tenants are kept.
                        if (_config.RealtimeConfiguration.TenantIDs?.Any() == true)
                        {
                            availableTenants = availableTenants.Where(t => _config.RealtimeConfiguration.TenantIDs.Contains(t)).ToList();
                        }

                        // The tenants currently served are taken from the readers'
                        // DatabaseObjects.ClientID. Readers without DatabaseObjects are ignored
                        // here and are never stopped or removed by reconciliation.
                        var currentTenants = _realtimeQueueReaders.Where(r => r.DatabaseObjects != null).Select(r => r.DatabaseObjects.ClientID).Distinct().ToList();
                        // For example, if readers exist for A and B and the available tenants are
                        // now A and C, then B is stopped and C gets a new reader set below.
                        var tenantIdsToStop = currentTenants.Where(t => !availableTenants.Contains(t)).ToList();

                        // Stop all queue readers for inactive tenants
                        foreach (var queueReader in _realtimeQueueReaders.Where(t => t.DatabaseObjects != null && tenantIdsToStop.Contains(t.DatabaseObjects.ClientID) && t.Status == QueueReaderStatus.Running))
                        {
                            try
                            {
                                // Only readers still Running are stopped. The RemoveAll that
                                // follows drops every non-Running reader of those tenants in the
                                // same tick. A reader whose Stop throws and that stays Running
                                // remains in the list and is retried at the next reconciliation.
                                queueReader.Stop();
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex);
                            }
                        }

                        // Stopped readers of inactive tenants are dropped so a reactivated tenant gets a new set
                        _realtimeQueueReaders.RemoveAll(t => t.DatabaseObjects != null && tenantIdsToStop.Contains(t.DatabaseObjects.ClientID) && t.Status != QueueReaderStatus.Running);

                        // Create reader set for each tenant
                        foreach (var tenantId in availableTenants)
                        {
                            try
                            {
                                var existingQueueReaders = _realtimeQueueReaders.Where(t => t.DatabaseObjects != null && t.DatabaseObjects.ClientID == tenantId).ToList();
                                // Readers created for a tenant with no readers are not initialised
                                // in this tick. The else branch initialises them at a later
                                // reconciliation if their status is NotConfigured or
                                // NotInitialized.
                                if (existingQueueReaders.Count == 0)
                                {
                                    // If no queue readers exist, create a new one
                                    AddRealtimeQueueReaders(tenantId);
                                }
                                else
                                {
                                    // If the tenant's queue readers are new or in a NotConfigured state, we can (re)initialise them
                                    foreach (var existingReader in existingQueueReaders)
                                    {
                                        if (existingReader.Status == QueueReaderStatus.NotConfigured || existingReader.Status == QueueReaderStatus.NotInitialized)
                                        {
                                            // The task is started but not awaited, so the tick
                                            // does not wait for initialisation. Exceptions raised
                                            // after the task's first asynchronous step do not
                                            // reach the catch below.
                                            existingReader.InitialiseAsync().ConfigureAwait(false);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            finally
            {
                // The interval is reset and the timer re-armed unless the service is stopping or
                // stopped, which is how Stop ends the heartbeat cycle.
                _heartbeattimer.Interval = 10000;
                if (_serviceStatus.Status != ServiceStatus.Stopped
                    && _serviceStatus.Status != ServiceStatus.Stopping)
                {
                    _heartbeattimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Local time of the last successful save. It is set only after the save succeeds, so a
        /// failed check-in is retried on the next tick.
        /// </summary>
        private DateTime? _lastCheckin;
        /// <summary>
        /// Notifies the database that we're checked in
        /// </summary>
        private void CheckIn(PulseContext context)
        {
            try
            {
                if (_lastCheckin.HasValue)
                {
                    // For example, with a check-in at t=0, a call at t=7 returns early, while a
                    // call at t=10 or later proceeds because the comparison is strictly greater
                    // than.
                    if (_lastCheckin.Value.AddSeconds(10) > DateTime.Now)
                    {
                        // Only check in after a certain amount of time has elapsed since last check in
                        return;
                    }
                }

                var time = ClientAccessHelper.GetSystemTime(_serverTimeSource);
                // The record is looked up by this instance's id. The first check-in after a
                // process start finds nothing and inserts a new row.
                var readerRecord = context.NortaliaQueueReaders.FirstOrDefault(s => s.QueueReaderID == _queueServiceID);
                if (readerRecord == null)
                {
                    readerRecord = new NortaliaQueueReader
                    {
                        QueueReaderID = _queueServiceID,
                        ServerName = Environment.MachineName,
                        IsCheckedIn = true,
                        LastCheckIn = time,
                        IsEnabled = true,
                        Version = _version,
                        InternalAddress = _internalAddress
                    };

                    context.NortaliaQueueReaders.Add(readerRecord);
                }
                else
                {
                    readerRecord.LastCheckIn = time;
                    readerRecord.Version = _version;
                    readerRecord.InternalAddress = _internalAddress;
                    readerRecord.IsCheckedIn = true;
                }

                context.SaveChangesWithConcurrencyHandling();

                // The timestamp is recorded only after SaveChangesWithConcurrencyHandling returns;
                // if the save throws, the catch below skips it.
                _lastCheckin = DateTime.Now;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Notifies the database that we're checking out because we're stopped
        /// </summary>
        public void CheckOut()
        {
            // Sets IsCheckedIn to false on this instance's row and does nothing when no row
            // exists. It opens its own context on the same OperationalDatabase setting that
            // CheckIn uses, and logs errors instead of throwing them.
            try
            {
                using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
                {
                    var processingRecord = context.NortaliaQueueReaders.FirstOrDefault(s => s.QueueReaderID == _queueServiceID);
                    if (processingRecord != null)
                    {
                        processingRecord.IsCheckedIn = false;
                        context.SaveChangesWithConcurrencyHandling();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        private string GetQueueReaderName()
        {
            // Returns the same machine name that CheckIn stores as ServerName.
            return Environment.MachineName;
        }
    }

    /// <summary>
    /// Status is copied from the shared status object when the snapshot is taken. Queues starts
    /// empty so GetStats can append to it without a null check.
    /// </summary>
    public record QueueServiceStats
    {
        public Guid ServiceID { get; set; }
        public ServiceStatus Status { get; set; }
        public List<QueueStats> Queues { get; set; } = new List<QueueStats>();
    }
}
