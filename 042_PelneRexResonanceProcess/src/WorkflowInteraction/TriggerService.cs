/*
 * Polls the trigger store on a self-rearming one-second timer and dispatches each due trigger.
 * Each pass of CheckSchedule fetches outstanding schedules and handles them in order: it
 * deactivates flagged ones, fires immediate ones on the timer thread, activates listener triggers,
 * and hands the rest to BackgroundWorkers, keeping at most 25 tracked entries. Each worker
 * initializes its trigger in polling mode and then expires it, clears a manual schedule, saves it
 * to wait, or fires it through FireTriggerOnSchedule, which raises TriggerFired and stores the
 * outcome via TriggerPersistence.SaveTrigger. The lock-guarded _threads list links in-flight
 * workers to their LockID: completion marks an entry done, and PurgeExpiredThreads drops done or
 * lock-expired entries. StopScheduler sets a flag that the next tick reads before it stops the
 * timer.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Web.Shared.Events;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// A service to monitor triggers that start interactions
    /// </summary>
    public class TriggerService
    {
        /// <summary>
        /// Connection string given to the constructor. It is used to read due triggers, for the
        /// immediate-fire path in CheckSchedule, and for DeactivateTrigger. Workers use the
        /// per-client ClientAccess connection instead.
        /// </summary>
        private readonly String _clientAccessConnection;
        /// <summary>
        /// A one-shot timer, because AutoReset is false. Each tick must re-enable it, so passes
        /// never overlap. It is set to null once stopping is observed.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Set only by StopScheduler and read at the start of each tick. A pass already running is
        /// not interrupted.
        /// </summary>
        private Boolean _isStopping;
        /// <summary>
        /// Tracks background workers started by CheckSchedule. It is read and changed only under
        /// lock(_threads), because the polling loop and the worker completion handler touch it from
        /// different threads.
        /// </summary>
        private readonly List<TriggerFireThread> _threads;
        /// <summary>
        /// Fixed at 25 in the constructor. This caps tracked entries, not running workers: an entry
        /// whose LockExpiry has passed is purged and no longer counted, even if its worker is still
        /// running.
        /// </summary>
        private readonly Int32 _maxThreads;
        /// <summary>
        /// Passed straight to TriggerPersistence.GetTriggersToFire on every pass.
        /// </summary>
        private readonly Int32 _maxDaysInactive;
        private readonly IWorkflowCommandInvoker _commandInvoker;
        private readonly IServiceMetrics _serviceMetrics;
        /// <summary>
        /// Time of the last heartbeat log. It is null until the first tick, which makes the first
        /// tick always log.
        /// </summary>
        private DateTime? _traceTime;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionDetails">The database connection to check for triggers</param>
        /// <param name="maxDaysInactive">How long to wait before checking daily triggers when they haven't been fired since the process service has started</param>
        public TriggerService(
               String connectionDetails,
               Int32 maxDaysInactive,
               IWorkflowCommandInvoker commandInvoker,
               IServiceMetrics serviceMetrics)
        {
            // The timer is created and enabled at the end of this constructor, so the first poll
            // runs about one second later, whether or not anything has subscribed to TriggerFired
            // yet. Without a subscriber, FireTriggerOnSchedule only logs and releases the lock.
            _threads = new List<TriggerFireThread>();
            _clientAccessConnection = connectionDetails;
            _isStopping = false;
            // Hard-coded here rather than taken from a parameter.
            _maxThreads = 25;
            _maxDaysInactive = maxDaysInactive;
            _commandInvoker = commandInvoker;
            _serviceMetrics = serviceMetrics;

            // Setup service timer that makes the service act, once a second
            _timer = new System.Timers.Timer();
            // OnTimedEvent runs on a thread-pool thread, and it does the whole pass synchronously,
            // including any waiting for free worker slots.
            _timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            _timer.Interval = 1000;
            // With AutoReset false, each Enabled = true gives exactly one Elapsed. The next pass
            // therefore starts about one second after the previous pass ends. A 5-second pass
            // means ticks roughly 6 seconds apart, not 1.
            _timer.AutoReset = false;
            // Enabling starts the first one-second countdown immediately.
            _timer.Enabled = true;
            LoggerHelper.Log("Trigger service has started", System.Diagnostics.TraceEventType.Information, "Business Error");
        }

        /// <summary>
        /// Raised when a trigger is fired
        /// </summary>
        public event TriggerServiceEventHandler TriggerFired;

        /// <summary>
        /// Fires for each timer event
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            // The heartbeat sits in its own try with an empty catch, so a logging failure cannot
            // stop the timer from being re-armed below.
            try
            {
                // Logs at most about once a minute. With a last log at 12:00:00, ticks up to
                // 12:01:00 skip because 60 is not greater than 60, and the first tick after that
                // logs and resets the time.
                if (_traceTime == null || 
                    DateTime.Now.Subtract(_traceTime!.Value).TotalSeconds > 60)
                {
                    LoggerHelper.Log("The trigger service is alive and polling", System.Diagnostics.TraceEventType.Information, "Business Error");
                    _traceTime = DateTime.Now;
                }
            }
            catch (Exception)
            {
            }

            // The whole tick body is wrapped so that any failure still ends with the timer
            // re-enabled. The stopping branch is the only path that leaves it off.
            try
            {
                // Stopping is honoured only here, between passes. The timer is disabled, the
                // reference is dropped and the method returns without re-arming, so no further
                // ticks occur. Workers already started keep running.
                if (_isStopping)
                {
                    LoggerHelper.Log("The trigger service polling has been cancelled", System.Diagnostics.TraceEventType.Information, "Business Error");
                    _timer.Enabled = false;
                    _timer = null;
                    return;
                }

                // CheckSchedule catches its own exceptions, so reaching the next line is the
                // normal path even after a failed pass.
                CheckSchedule();
                // Re-arming only after the pass finishes is what keeps passes from overlapping.
                _timer.Enabled = true;
            }
            catch (Exception ex)
            {
                // Restores the one-second interval before re-enabling, so polling resumes after an
                // unexpected error.
                _timer.Interval = 1000;
                LoggerHelper.HandleException(ex, "Business Error");
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the trigger schedule
        /// </summary>
        public void StopScheduler()
        {
            // Returns at once and does not wait. The timer stops at its next tick, and in-flight
            // workers and a running CheckSchedule pass carry on to completion.
            _isStopping = true;
        }

        /// <summary>
        /// Checks the triggers due to be updated
        /// </summary>
        private void CheckSchedule()
        {
            try
            {
                // -1 is kept when reading the configured interval throws. The value is assigned to
                // every trigger that is dispatched to a worker later in this pass.
                var triggerCheckCriteriaInterval = -1;
                try
                {
                    triggerCheckCriteriaInterval = AppSettingsConfig.ExecutionConfiguration.TriggerCheckCriteriaInterval;
                }
                catch (Exception)
                {
                }
                // Purging first gives an accurate count of tracked workers before the dispatch
                // loop compares it with _maxThreads.
                var threadCount = this.PurgeExpiredThreads();
                // The returned list is changed in place: each phase below removes what it handles,
                // so later phases and the dispatch loop only see triggers not yet taken.
                var outstandingTriggers = TriggerPersistence.GetTriggersToFire(_clientAccessConnection, _maxDaysInactive, true);
                // Per-pass cache of connection details keyed by ClientID. Each client's details
                // are built once per pass and then reused by the deactivate, listener and dispatch
                // phases. A trigger without a ClientID never gets connection details.
                var sharedDbDetails = new Dictionary<Guid, DatabaseConnectionDetails>();

                // Handle triggers that should be deactivated
                foreach (TriggerSchedule trigger in outstandingTriggers.Where(t => t.DeactivateNow).ToList())
                {
                    // The filtered ToList snapshot lets triggers be removed from the source list
                    // during this loop. Removal happens first, so a trigger flagged both
                    // DeactivateNow and FireNow is only deactivated.
                    outstandingTriggers.Remove(trigger);

                    // Stays null when the trigger has no ClientID. Such a trigger has already been
                    // removed from the list, so it is neither deactivated nor dispatched in this
                    // pass.
                    DatabaseConnectionDetails? workerConnection = null;
                    // The same cache-or-create lookup is repeated in all three later phases. A
                    // change to how connection details are built must be made at every copy to
                    // keep the phases consistent.
                    if (trigger.Trigger.ClientID != null)
                    {
                        if (sharedDbDetails.ContainsKey(trigger.Trigger.ClientID.Value))
                            workerConnection = sharedDbDetails[trigger.Trigger.ClientID.Value];
                        else
                        {
                            // The context tags the connection as a "Trigger" execution for this
                            // client.
                            workerConnection = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                                trigger.Trigger.ClientID.Value,
                                null,
                                false,
                                new DatabaseConnectionContext
                                {
                                    ExecutionName = "Trigger",
                                    ClientID = trigger.Trigger.ClientID.Value
                                });
                            // Cached here so later triggers of the same client, in any phase of
                            // this pass, reuse these details.
                            sharedDbDetails.Add(trigger.Trigger.ClientID.Value, workerConnection);
                        }
                    }
                    // A failure in DeactivateTrigger is not caught per trigger. It escapes to the
                    // outer catch and abandons the rest of this pass.
                    if (workerConnection != null)
                        this.DeactivateTrigger(trigger, workerConnection);
                }

                // Immediate-fire triggers run synchronously on the timer thread with the
                // service-wide connection. They skip worker_DoWork's polling-mode initialization
                // and its expiry, manual-schedule and criteria checks.
                foreach (TriggerSchedule trigger in outstandingTriggers.Where(t => t.FireNow).ToList())
                {
                    // Removed before firing, so a failed fire is not retried by the dispatch loop
                    // in this pass.
                    outstandingTriggers.Remove(trigger);
                    // Caught per trigger so that one failing fire does not stop the rest.
                    // FireTriggerOnSchedule logs and rethrows, and a second error line is added
                    // here.
                    try
                    {
                        this.FireTriggerOnSchedule(_clientAccessConnection, trigger.Trigger, trigger.ActivationArguments);
                    }
                    catch (Exception)
                    {
                        // Already logged by FireTriggerOnSchedule. The remaining triggers are still handled.
                        LoggerHelper.Log($"Trigger {trigger.Trigger.ID} could not be fired", System.Diagnostics.TraceEventType.Error, "Business Error");
                    }
                }

                // Handle listener triggers
                foreach (TriggerSchedule trigger in outstandingTriggers.Where(t => t.IsListener && !t.DeactivateNow).ToList())
                {
                    // The DeactivateNow filter matches nothing at this point, because the first
                    // loop already removed those triggers.
                    outstandingTriggers.Remove(trigger);

                    // Built the same way as in the deactivate phase. A listener trigger without a
                    // ClientID is dropped from this pass without activation.
                    DatabaseConnectionDetails? workerConnection = null;
                    if (trigger.Trigger.ClientID != null)
                    {
                        if (sharedDbDetails.ContainsKey(trigger.Trigger.ClientID.Value))
                            workerConnection = sharedDbDetails[trigger.Trigger.ClientID.Value];
                        else
                        {
                            workerConnection = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                                trigger.Trigger.ClientID.Value,
                                null,
                                false,
                                new DatabaseConnectionContext
                                {
                                    ExecutionName = "Trigger",
                                    ClientID = trigger.Trigger.ClientID.Value
                                });
                            sharedDbDetails.Add(trigger.Trigger.ClientID.Value, workerConnection);
                        }
                    }
                    // Only TriggerOperational listeners with connection details are activated.
                    // Other listener triggers are removed and silently skipped.
                    if (workerConnection != null && trigger.Trigger is TriggerOperational triggerOps)
                    {
                        try
                        {
                            // ActivateListenerTrigger logs and rethrows. The catch keeps the loop
                            // going for the remaining listener triggers.
                            ActivateListenerTrigger(triggerOps, workerConnection);
                        }
                        catch (Exception)
                        {
                            // Already logged by ActivateListenerTrigger. The remaining triggers are still handled.
                            LoggerHelper.Log($"Trigger {trigger.Trigger.ID} listener could not be activated", System.Diagnostics.TraceEventType.Error, "Business Error");
                        }
                    }
                }

                // Dispatches one trigger per iteration until the list is empty. This can hold the
                // timer thread for a long time when workers are saturated, which delays the next
                // tick.
                while (outstandingTriggers.Any())
                {
                    // Cleans up existing threads..
                    if (threadCount >= _maxThreads)
                    {
                        // The local count only increases as workers start. Re-purging is the only
                        // way it picks up completions and lock expiries.
                        threadCount = this.PurgeExpiredThreads();
                    }
                    if (threadCount >= _maxThreads)
                    {
                        // Waits in 100 ms steps while 25 entries are tracked. For example, with 25
                        // busy workers and none finishing, the loop spins here until one completes
                        // or its LockExpiry passes.
                        Thread.Sleep(100);
                        continue;
                    }

                    // Start next thread..
                    TriggerSchedule nextTriggerSchedule = outstandingTriggers.First();
                    // The first remaining schedule is taken each time, so dispatch follows the
                    // order returned by GetTriggersToFire.
                    ITrigger trigger = nextTriggerSchedule.Trigger;
                    // Applied just before dispatch, so every worker-run trigger carries this
                    // pass's configured value, or -1.
                    trigger.CriteriaPollingInterval = triggerCheckCriteriaInterval;

                    // May stay null for a trigger without a ClientID. worker_DoWork then returns
                    // early with no result, so its tracked entry is never marked complete and
                    // lingers until its LockExpiry passes.
                    DatabaseConnectionDetails? workerConnection = null;
                    if (trigger.ClientID != null)
                    {
                        if (sharedDbDetails.ContainsKey(trigger.ClientID.Value))
                            workerConnection = sharedDbDetails[trigger.ClientID.Value];
                        else
                        {
                            workerConnection = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                                trigger.ClientID.Value,
                                null,
                                false,
                                new DatabaseConnectionContext
                                {
                                    ExecutionName = "Trigger",
                                    ClientID = trigger.ClientID.Value
                                });
                            sharedDbDetails.Add(trigger.ClientID.Value, workerConnection);
                        }
                    }

                    // Removed before starting the worker, so the while condition eventually ends
                    // the loop even if later steps throw.
                    outstandingTriggers.Remove(nextTriggerSchedule);
                    // LockID travels with the work so that the completion handler can find the
                    // matching tracked entry through TriggerFireResult.LockID.
                    TriggerMessageArguments backgroundMessage = new TriggerMessageArguments()
                    {
                        Trigger = trigger,
                        LockID = nextTriggerSchedule.LockID,
                        LockExpiry = nextTriggerSchedule.LockExpiry,
                        ConnectionDetails = workerConnection,
                        ActivationArguments = nextTriggerSchedule.ActivationArguments
                    };
                    // One BackgroundWorker per trigger. DoWork runs on a thread-pool thread, and
                    // completion updates _threads under its lock.
                    BackgroundWorker phpThread = new BackgroundWorker
                    {
                        WorkerSupportsCancellation = true
                    };
                    phpThread.DoWork += new DoWorkEventHandler(this.worker_DoWork);
                    phpThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);

                    // The tracked entry starts as not completed. Its LockExpiry lets
                    // PurgeExpiredThreads drop it even if the worker never reports back.
                    TriggerFireThread thread = new TriggerFireThread
                    {
                        HasCompleted = false,
                        Trigger = trigger,
                        LockID = nextTriggerSchedule.LockID,
                        LockExpiry = nextTriggerSchedule.LockExpiry
                    };
                    // Added and counted under the same lock used by purge and completion, so the
                    // shared list is never changed concurrently.
                    lock (this._threads)
                    {
                        this._threads.Add(thread);
                        threadCount++;
                    }
                    // Started only after the entry is in _threads, so even a very fast completion
                    // finds the entry to mark.
                    phpThread.RunWorkerAsync(backgroundMessage);

                    // Should only fire one at a time.. try again..
                    continue;
                }
            }
            catch (Exception ex)
            {
                // Any uncaught error in a phase ends the pass here. Triggers still in
                // outstandingTriggers are not handled in this pass.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Purges expired threads
        /// </summary>
        private Int32 PurgeExpiredThreads()
        {
            // Returns the number of tracked workers still counted against _maxThreads, after
            // dropping entries that completed and entries whose LockExpiry is earlier than the
            // current UTC time.
            try
            {
                // Completion handlers mark entries under this same lock, so the removal and the
                // count are consistent with each other.
                lock (_threads)
                {
                    _threads.RemoveAll(t => t.HasCompleted);

                    // Compared against UtcNow. An entry expiring at 10:00 UTC is dropped at 10:01
                    // UTC even if its worker is still running. The ToList snapshot allows removal
                    // while iterating.
                    foreach (TriggerFireThread thread in _threads.Where(thread => thread.LockExpiry < DateTime.UtcNow).ToList())
                    {
                        _threads.Remove(thread);
                    }

                    return _threads.Count;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Rethrown after logging. Both callers are in CheckSchedule, whose outer catch
                // ends the pass.
                throw;
            }
        }

        /// <summary>
        /// Handles the DoWork event of the worker control.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An unexpected argument returns with e.Result unset, so the completion handler marks
            // nothing.
            if (!(e.Argument is TriggerMessageArguments)) return;
            TriggerMessageArguments arguments = (TriggerMessageArguments)e.Argument;
            // Returns before the try block when connection details are missing. No lock is
            // released and no result is produced, so the tracked entry waits for its LockExpiry.
            if (arguments.ConnectionDetails == null ||
                arguments.ConnectionDetails.ConnectionStrings == null) return;
            // This per-client ClientAccess connection, not the service-wide one, is used for every
            // persistence call in this worker.
            var clientAccessConnection = arguments.ConnectionDetails.ConnectionStrings.ClientAccess;

            ITrigger trigger = arguments.Trigger;
            String errorMessage = String.Empty;
            Boolean isError = false;
            DatabaseConnectionDetails? connectionDetails = arguments.ConnectionDetails;
            try
            {
                // If Clone throws, the error is logged and connectionDetails keeps the instance
                // from the pass cache, which other workers for the same client may also hold.
                try { connectionDetails = connectionDetails?.Clone(false, null); } catch (Exception inner) { LoggerHelper.HandleException(inner, "Business Error"); }
                if (connectionDetails != null)
                {
                    // Attaches a trace log stamped with this trigger's identity, so SQL run while
                    // handling the trigger is recorded under it. The finally block flushes it.
                    connectionDetails.DatabaseObjects.SetTraceLog(new SQLTraceLog(connectionDetails.ConnectionStrings.AuditDatabase)
                    {
                        ActivityID = Guid.Empty,
                        WorkflowAssociationInstanceID = trigger.WorkflowAssociationInstanceID,
                        ExecutionType = "Trigger",
                        FileID = trigger.InteractionID,
                        FileName = trigger.InteractionName,
                        Name = trigger.Name,
                        LongQueryLimit = 0
                    });
                }
                // Must run before the branches below, which read HasExpired,
                // CanExecuteInPollingMode and the criteria state. The branches are tested in
                // order, and only the last one fires.
                trigger.InitializeinPollingMode(connectionDetails!);

                // Do we need to expire?
                if (trigger.HasExpired)
                {
                    // An expired trigger is deactivated and flagged without being fired.
                    LoggerHelper.Log(
                        $"Trigger {trigger.ID} '{trigger.Name}.{trigger.InteractionName}' has expired before firing",
                        System.Diagnostics.TraceEventType.Information,
                        "Business Error");
                    trigger.IsDeactivated = true;
                    TriggerPersistence.FlagTriggerAsExpired(clientAccessConnection, trigger.ID);
                }
                else if (TryClearStaleManualScheduleCheck(clientAccessConnection, trigger))
                {
                    // Manual schedules are event-driven from the UI and must not be fired by the polling sweep.
                }
                else if (!trigger.CanExecuteInPollingMode())
                {
                    // If we can't execute in polling mode, save the trigger and check if we can execute on the next trigger
                    TriggerPersistence.SaveTrigger(
                        clientAccessConnection,
                        trigger,
                        false,
                        0,
                        true,
                        true,
                        true,
                        trigger.GetNextPollingCheck(),
                        "Waiting for trigger",
                        true,
                        null,
                        false);
                }
                else if (!trigger.CriteriaPassed())
                {
                    // Criteria failed. Once the check window has lapsed, LastFired is moved to now
                    // and the trigger is processed as though it had fired, without raising
                    // TriggerFired. If it is neither expired nor !IsFiredOnce, no persistence call
                    // is made on this path. While the window is open, it is saved to re-check at
                    // the next polling time.
                    if (trigger.HasCriteriaCheckDurationExpired())
                    {
                        // In case the time duration of critereia check has been expired and criteria was not met,
                        // we have to modify the last fired time to prevent infitely fired trigger.
                        trigger.LastFired = DateTime.Now;

                        // Do we need to expire?
                        if (trigger.HasExpired)
                        {
                            // Deactivates and flags it, because the LastFired update above made it
                            // expire.
                            TriggerExpired(clientAccessConnection, trigger);
                        }
                        else if (!trigger.IsFiredOnce)
                        {
                            // Schedules the next check or trigger through the same routine used
                            // after a successful fire.
                            TriggerNotFiredOnce(clientAccessConnection, trigger);
                        }
                    }
                    else
                    {
                        // Wait for criteria
                        TriggerPersistence.SaveTrigger(
                            clientAccessConnection,
                            trigger,
                            false,
                            0,
                            true,
                            true,
                            true,
                            trigger.GetNextPollingCheck(),
                            "Waiting for criteria to be met",
                            true,
                            null,
                            false);
                    }
                }
                else
                {
                    // Raises TriggerFired. Any exception is rethrown into the catch below, which
                    // releases the lock.
                    this.FireTriggerOnSchedule(
                        clientAccessConnection,
                        trigger,
                        arguments.ActivationArguments);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the branches above is logged, and its message is kept for the
                // result.
                LoggerHelper.HandleException(ex, "Business Error");
                errorMessage = ex.Message;
                try
                {
                    // Releases the trigger's lock at once, so it need not wait for LockExpiry
                    // before another pass can pick it up. A failure here is logged separately and
                    // swallowed.
                    TriggerPersistence.ReleaseLock(clientAccessConnection, trigger.ID);
                }
                catch (Exception inner)
                {
                    LoggerHelper.Log("Error releasing trigger lock", System.Diagnostics.TraceEventType.Error, "Business Error");
                    LoggerHelper.HandleException(inner, "Business Error");
                }
                
                // Recorded only in the result. The completion handler uses just LockID, so an
                // errored worker is marked complete like a successful one.
                isError = true;
            }
            finally
            {
                // Flushed in finally, so trace entries are written whether handling succeeded or
                // failed.
                connectionDetails?.DatabaseObjects?.FlushTraceLog();

                // Always set once the try is entered. Only the early returns above leave the
                // completion handler without a LockID to match.
                e.Result = new TriggerFireResult
                {
                    ErrorMessage = errorMessage,
                    IsError = isError,
                    LockID = arguments.LockID
                };
            }
        }

        /// <summary>
        /// Raises TriggerFired synchronously and stores the outcome the subscriber reports through
        /// the event args. Both CheckSchedule's immediate path and worker_DoWork call it. Failures
        /// inside the handler are absorbed as a cancelled fire, while other failures are logged and
        /// rethrown.
        /// </summary>
        private void FireTriggerOnSchedule(
            string clientAccessConnection,
            ITrigger trigger,
            TriggerActivationArguments activationArgs)
        {
            try
            {
                // Fire the trigger event, providing trigger execution arguments if there is any
                if (TriggerFired != null)
                {
                    // The about-to-fire hook runs first. Paths where no workflow starts later call
                    // OnTriggerFireCancelled, and successful paths call OnTriggerFireSuccessful
                    // through TriggerExpired or TriggerNotFiredOnce.
                    trigger.OnTriggerAboutToFire();
                    // Carries the trigger's identity and arguments to the subscriber, which
                    // reports back through CanWorkflowStart, IsInvalid and InvalidReason on the
                    // same object.
                    TriggerServiceEventArgs args = new TriggerServiceEventArgs(
                        trigger.ClientID,
                        trigger.ID,
                        trigger.WorkflowAssociationID,
                        trigger.InteractionID,
                        trigger.InteractionName)
                    {
                        TriggerArguments = trigger.TriggerArguments,
                        ActivationArgs = activationArgs
                    };

                    try
                    {
                        // Any exception from a subscriber lands in the inner catch below and is
                        // treated as a cancelled fire, not rethrown.
                        TriggerFired(trigger, args);

                        // Counted once the handler returns, whether or not the workflow could
                        // start. Nothing is counted when the handler throws.
                        _serviceMetrics.IncrementCounter("node_manager_triggers_fired_count", 1d);
                        // The workflow did not start. An invalid trigger is retired, and otherwise
                        // the fire is cancelled and the trigger is saved to try again.
                        if (!args.CanWorkflowStart)
                        {
                            if (args.IsInvalid)
                            {
                                LoggerHelper.Log(
                                    $"Trigger {trigger.ID} '{trigger.Name}.{trigger.InteractionName}' trigger no longer valid. {args.InvalidReason}",
                                    System.Diagnostics.TraceEventType.Error,
                                    "Business Error");
                                // Deactivated in memory and flagged in the store, so an invalid
                                // trigger is not selected again.
                                trigger.IsDeactivated = true;
                                TriggerPersistence.FlagTriggerAsExpired(clientAccessConnection, trigger.ID);
                            }
                            else
                            {
                                // Allows monitoring of critereia async..
                                LoggerHelper.Log(
                                    $"Trigger {trigger.ID} '{trigger.Name}.{trigger.InteractionName}' waiting for workflow",
                                    System.Diagnostics.TraceEventType.Information,
                                    "Business Error");
                                // Manual schedules are saved with no next check and a reset
                                // polling time, so the polling sweep does not pick them up. Other
                                // triggers are re-checked at their next polling time.
                                trigger.OnTriggerFireCancelled();
                                if (trigger.IsManualSchedule)
                                {
                                    TriggerPersistence.SaveTrigger(
                                        clientAccessConnection,
                                        trigger,
                                        false,
                                        0,
                                        true,
                                        true,
                                        true,
                                        null,
                                        "Workflow not ready to start",
                                        forceSetNextTriggerTime: true,
                                        resetNextPolling: true);
                                }
                                else
                                {
                                    // Non-manual triggers retry at GetNextPollingCheck, with the
                                    // next trigger time forced.
                                    TriggerPersistence.SaveTrigger(
                                        clientAccessConnection,
                                        trigger,
                                        false,
                                        0,
                                        true,
                                        true,
                                        true,
                                        trigger.GetNextPollingCheck(),
                                        "Workflow not ready to start",
                                        forceSetNextTriggerTime: true);
                                }
                            }
                        }
                        else
                        {
                            // Do we need to expire?
                            if (trigger.HasExpired)
                            {
                                // Fired and expired: the trigger is marked as fired, deactivated
                                // and flagged instead of being rescheduled.
                                TriggerExpired(clientAccessConnection, trigger);
                            }
                            else if (!trigger.IsFiredOnce)
                            {
                                // Rescheduled by next scheduled time, manual reset or next polling
                                // check, in that order of preference.
                                TriggerNotFiredOnce(clientAccessConnection, trigger);
                            }
                            else
                            {
                                // Reached only when IsFiredOnce is true and the trigger has not
                                // expired. It is saved to wait for the next polling check.
                                TriggerPersistence.SaveTrigger(
                                    clientAccessConnection,
                                    trigger,
                                    false,
                                    0,
                                    true,
                                    true,
                                    true,
                                    trigger.GetNextPollingCheck(),
                                    "Waiting next polling check",
                                    forceSetNextTriggerTime: true);
                            }
                        }
                    }
                    catch (Exception inner)
                    {
                        // The handler threw after the fire began. The fire is cancelled and saved
                        // like the not-ready case, and nothing is rethrown, so the caller sees a
                        // normal return.
                        LoggerHelper.Log(
                            $"Trigger {trigger.ID} '{trigger.Name}.{trigger.InteractionName}' has fired. Error on trigger fire",
                            System.Diagnostics.TraceEventType.Error,
                            "Business Error");
                        LoggerHelper.HandleException(inner, "Business Error");
                        // The trigger fired, but the main server was not ready. Wait for the next try..
                        trigger.OnTriggerFireCancelled();
                        // The same manual and non-manual split as the not-ready branch, differing
                        // only in the status text.
                        if (trigger.IsManualSchedule)
                        {
                            TriggerPersistence.SaveTrigger(
                                clientAccessConnection,
                                trigger,
                                false,
                                0,
                                true,
                                true,
                                true,
                                null,
                                "Cancelled trigger fire due to error",
                                forceSetNextTriggerTime: true,
                                resetNextPolling: true);
                        }
                        else
                        {
                            TriggerPersistence.SaveTrigger(
                                clientAccessConnection,
                                trigger,
                                false,
                                0,
                                true,
                                true,
                                true,
                                trigger.GetNextPollingCheck(),
                                "Cancelled trigger fire due to error",
                                forceSetNextTriggerTime: true);
                        }
                    }
                }
                else
                {
                    // No subscriber is attached. The trigger is not saved, and its lock is
                    // released so a later pass can try again.
                    LoggerHelper.Log(
                        "No trigger event being monitored by the node manager",
                        System.Diagnostics.TraceEventType.Error,
                        "Business Error");
                    // Runs outside the inner catch, so a failure here reaches the outer catch and
                    // is rethrown.
                    TriggerPersistence.ReleaseLock(clientAccessConnection, trigger.ID);
                }
            }
            catch (Exception ex)
            {
                // Logged here and rethrown, and each caller logs again. This gives two log entries
                // for one failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Manual schedules are fired via the front-ends, not the polling sweep.
        /// If a stale manual self-check slips into the sweep, clear it without firing.
        /// </summary>
        internal static Boolean TryClearStaleManualScheduleCheck(
            string clientAccessConnection,
            ITrigger trigger)
        {
            // Non-manual triggers return false, so worker_DoWork goes on to its polling-mode and
            // criteria checks.
            if (!trigger.IsManualSchedule)
                return false;

            LoggerHelper.Log(
                $"Trigger {trigger.ID} '{trigger.Name}.{trigger.InteractionName}' has Manual recurrence but was selected by the polling sweep; clearing stale next schedule check without firing",
                System.Diagnostics.TraceEventType.Information,
                "Business Error");
            // Saved with no next check and reset polling, which clears the pending check without
            // firing.
            TriggerPersistence.SaveTrigger(
                clientAccessConnection,
                trigger,
                false,
                0,
                true,
                true,
                true,
                null,
                "Waiting for trigger",
                forceSetNextTriggerTime: true,
                resetNextPolling: true);

            // True tells worker_DoWork that the trigger was handled and must not be fired.
            return true;
        }

        /// <summary>
        /// Behaviour for a trigger that hasn't been fired only once
        /// </summary>
        private static void TriggerNotFiredOnce(
            string clientAccessConnection,
            ITrigger trigger)
        {
            // The success hook runs before NextScheduledTrigger and GetNextPollingCheck are read
            // below.
            trigger.OnTriggerFireSuccessful();
            LoggerHelper.Log(
                $"Trigger {trigger.ID} '{trigger.Name}.{trigger.InteractionName}' has fired",
                System.Diagnostics.TraceEventType.Information,
                "Business Error");
            // A known next scheduled time takes priority over the manual and polling cases.
            if (trigger.NextScheduledTrigger != null)
            {
                // Wait until next scheduled trigger..
                TriggerPersistence.SaveTrigger(
                    clientAccessConnection,
                    trigger,
                    false,
                    0,
                    true,
                    true,
                    true,
                    trigger.NextScheduledTrigger,
                    "Waiting for next trigger",
                    forceSetNextTriggerTime: true);
            }
            else if (trigger.IsManualSchedule)
            {
                // A manual schedule without a next time is parked with no next check and a reset
                // polling time, leaving the next fire to the event-driven path.
                TriggerPersistence.SaveTrigger(
                    clientAccessConnection,
                    trigger,
                    false,
                    0,
                    true,
                    true,
                    true,
                    null,
                    "Waiting for next trigger",
                    forceSetNextTriggerTime: true,
                    resetNextPolling: true);
            }
            else
            {
                // Wait for polling again..
                TriggerPersistence.SaveTrigger(
                    clientAccessConnection,
                    trigger,
                    false,
                    0,
                    true,
                    true,
                    true,
                    trigger.GetNextPollingCheck(),
                    "Waiting next polling check",
                    forceSetNextTriggerTime: true);
            }
        }

        /// <summary>
        /// Behaviour for a scheduled trigger that has expired
        /// </summary>
        private static void TriggerExpired(
            string clientAccessConnection,
            ITrigger trigger)
        {
            // Unlike TriggerNotFiredOnce, nothing is saved through SaveTrigger. The trigger is
            // only marked as fired, deactivated and flagged as expired.
            LoggerHelper.Log(
                $"Trigger {trigger.ID} '{trigger.Name}.{trigger.InteractionName}' has fired. It will now be flagged for delete",
                System.Diagnostics.TraceEventType.Information,
                "Business Error");
            // The success hook runs before deactivation, mirroring the order used for triggers
            // that are not retired.
            trigger.OnTriggerFireSuccessful();
            trigger.IsDeactivated = true;
            TriggerPersistence.FlagTriggerAsExpired(clientAccessConnection, trigger.ID);
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the worker control.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An entry is marked only when the worker ended without an exception and left a
            // TriggerFireResult. Otherwise it stays tracked until PurgeExpiredThreads drops it at
            // LockExpiry.
            try
            {
                if (e.Error == null && e.Result is TriggerFireResult)
                {
                    TriggerFireResult result = e.Result as TriggerFireResult;

                    lock (_threads)
                    {
                        // Matches by LockID. If several entries share a LockID, only the first is
                        // marked.
                        TriggerFireThread thread = _threads.Where(t => t.LockID == result.LockID).FirstOrDefault();
                        if (thread != null)
                        {
                            // Marking is enough, because the entry is removed by the next
                            // PurgeExpiredThreads call.
                            thread.HasCompleted = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Rethrown after logging from inside the completion event.
                throw;
            }
        }

        /// <summary>
        /// Deactivates the trigger
        /// </summary>
        public void DeactivateTrigger(
            TriggerSchedule triggerSchedule,
            DatabaseConnectionDetails databaseConnectionDetails)
        {
            // A listener trigger that has a ClientID takes the first branch, which always returns
            // early. Every other trigger is saved as deactivated and may then have its
            // association's trigger removed in the cleanup at the end.
            if (triggerSchedule.Trigger == null) return;
            // The listener path clears, in order, the activity rows, the listener event row and
            // its cache, the stored trigger, and the latest instance's LastEventTimestamp.
            if (triggerSchedule.IsListener && triggerSchedule.Trigger.ClientID != null)
            {
                // Update "op_OperactionalActivity"
                List<global::PelneRex.Shared.DataModels.Cluster.nortalia_OperactionalActivity> opsActivities;
                // Uses the service-wide connection, not the per-client connection details passed
                // in.
                using (TriggerPersistenceDataContext context = new TriggerPersistenceDataContext(_clientAccessConnection, false))
                {
                    // Every activity row for this client and association is set inactive with a
                    // UTC timestamp. Changes are submitted only when at least one row matched.
                    opsActivities = context.nortalia_OperactionalActivities
                       .Where(opsA => opsA.ClientID == triggerSchedule.Trigger.ClientID.Value &&
                                      opsA.WorkflowAssociationID == triggerSchedule.Trigger.WorkflowAssociationID)
                       .ToList();
                    if (opsActivities.Any())
                    {
                        foreach (var opsActivity in opsActivities)
                        {
                            opsActivity.IsActive = false;
                            opsActivity.DateLastDeactivated = DateTime.UtcNow;
                        }
                        TriggerPersistence.SubmitChanges(context);
                    }
                }

                ITrigger baseTrigger = triggerSchedule.Trigger;
                // Only operational triggers have a listener event row keyed by TriggerKey to
                // deactivate.
                if (baseTrigger is TriggerOperational trigger)
                {
                    // Update "opsListenerEvents"            
                    using (var context = ContextHelper.GetClientOpsContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase, false, false))
                    {
                        // Takes the first row with this TriggerKey. Any other rows with the same
                        // key are left active.
                        var opsListenerEvent = context.ListenerEvents
                           .FirstOrDefault(e => e.TriggerKey == trigger.TriggerKey);

                        if (opsListenerEvent != null)
                        {
                            opsListenerEvent.IsActive = false;

                            // Saved before the listener list is queried, so the rebuild runs after
                            // the row change is stored.
                            context.SaveChanges();

                            try
                            {
                                // Rebuilds the listener list for this event name and pushes it to
                                // the listener cache, so the cache follows the deactivated row.
                                List<EventTrigger> opsListenerEvents = WorkflowHelper.GetListenerEventTriggers(context, opsListenerEvent.EventName);

                                InteractionAPIService.CacheListenerEvents(
                                    databaseConnectionDetails.ConnectionStrings.OperationDatabase,
                                    databaseConnectionDetails.ConnectionStrings.ClientID,
                                    new EventListenerCollection()
                                    {
                                        EventName = opsListenerEvent.EventName,
                                        EventListeners = opsListenerEvents
                                    }
                                );
                            }
                            catch (Exception ex1)
                            {
                                // A cache failure is logged and swallowed, and the database change
                                // above stays in place.
                                LoggerHelper.Log("Error caching event listener details for event " + opsListenerEvent.EventName, System.Diagnostics.TraceEventType.Information, "Business Error");
                                LoggerHelper.HandleException(ex1, "Business Error");
                            }
                        }
                    }
                }

                // Update "op_InteractionTrigger"
                var dbTrigger = TriggerPersistence.SetTriggerToDeactivated(
                    _clientAccessConnection,
                    triggerSchedule.Trigger.ClientID.Value,
                    triggerSchedule.Trigger.WorkflowAssociationID);
                // A returned row means the trigger was deactivated. Its IsSandBox value then picks
                // which workflow instance gets its timestamp updated.
                if (dbTrigger != null)
                {
                    LoggerHelper.Log(
                        $"Trigger {triggerSchedule.Trigger.ID} '{triggerSchedule.Trigger.Name}.{triggerSchedule.Trigger.InteractionName}' deactivated listener",
                        System.Diagnostics.TraceEventType.Information,
                        "Business Error");

                    // Update LastEventTimestamp in WorkflowInstance to NOW:
                    // This is to ensure not to miss any WorkflowInstance with LastEventTimestamp older than current time
                    try
                    {
                        // Targets the newest instance that was not rolled back, by highest
                        // WorkflowAssociationInstanceID. Any failure is swallowed without logging.
                        using (var context = new InteractionWorkflowDataContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase, false))
                        {
                            var workflowInstance = context.op_InteractionWorkflows
                                    .Where(wf => wf.WorkflowAssociationID == triggerSchedule.Trigger.WorkflowAssociationID &&
                                                 wf.IsSandBox == dbTrigger.IsSandBox &&
                                                 wf.DynamicStatus != WorkflowInstanceStatus.RolledBack.ToString())
                                    .OrderByDescending(wf => wf.WorkflowAssociationInstanceID)
                                    .FirstOrDefault();

                            // Check if there is a workflow instance..
                            if (workflowInstance != null)
                            {
                                workflowInstance.LastEventTimestamp = DateTime.UtcNow;
                                context.SubmitChanges();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // This return, like the one below, skips the association cleanup further down,
                    // so that cleanup is reached only from the non-listener branch.
                    return;
                }
                else
                {
                    // Nothing was deactivated in the trigger store. The earlier activity and
                    // listener changes stay committed.
                    LoggerHelper.Log($"Operational trigger not found, {triggerSchedule.Trigger.WorkflowAssociationID}", System.Diagnostics.TraceEventType.Information, "Business Error");
                    return;
                }
            }
            else
            {
                // Marked deactivated in memory before saving, so the saved state carries the flag.
                triggerSchedule.Trigger.IsDeactivated = true;
                TriggerPersistence.SaveTrigger(
                    _clientAccessConnection,
                    triggerSchedule.Trigger,
                    false,
                    0,
                    false,
                    true,
                    null,
                    null,
                    "Deactivated",
                    forceSetNextTriggerTime: true);
                // Logged only after SaveTrigger returns, because a failure propagates to the
                // caller first.
                LoggerHelper.Log(
                    $"Trigger {triggerSchedule.Trigger.ID} '{triggerSchedule.Trigger.Name}.{triggerSchedule.Trigger.InteractionName}' deactivated",
                    System.Diagnostics.TraceEventType.Information,
                    "Business Error");
            }
            // Reached only after the non-listener branch. It removes the association's trigger
            // when no workflow instance exists for it.
            if (triggerSchedule.Trigger.ClientID != null)
            {
                // If there is no existing triggers for an Interaction, remove the trigger and disable interaction
                try
                {
                    // Starts as true, so a failed query leaves the trigger in place. The exception
                    // is logged by the catch.
                    var anyWorkflowInstance = true;
                    using (var context = new InteractionWorkflowDataContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase, true))
                    {
                        // Any instance for the association counts, including rolled-back and
                        // sandbox ones.
                        anyWorkflowInstance = context.op_InteractionWorkflows.Where(wflow => wflow.WorkflowAssociationID == triggerSchedule.Trigger.WorkflowAssociationID).Any();
                    }

                    if (anyWorkflowInstance == false)
                    {
                        // Uses the service-wide connection and this trigger's client and
                        // association.
                        TriggerPersistence.RemoveTriggerOnAssociation(
                            _clientAccessConnection,
                            triggerSchedule.Trigger.ClientID.Value,
                            triggerSchedule.Trigger.WorkflowAssociationID);
                    }
                }
                catch (Exception ex)
                {
                    // Cleanup errors are logged and swallowed, so deactivation still counts as
                    // done for the caller.
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        /// <summary>
        /// For an operational trigger with a ClientID, this clears older active activity rows and
        /// ensures a workflow instance exists by updating the newest one or requesting a new one.
        /// It then updates the listener event row and its cache, and starts one staging worker per
        /// operational activity that has a channel. Errors are logged and rethrown, and nothing
        /// happens when ClientID is null.
        /// </summary>
        private void ActivateListenerTrigger(TriggerOperational trigger, DatabaseConnectionDetails databaseConnectionDetails)
        {
            try
            {
                // Without a ClientID the method returns without doing anything.
                if (trigger.ClientID != null)
                {
                    // Update "op_OperactionalActivity"
                    using (TriggerPersistenceDataContext context = new TriggerPersistenceDataContext(databaseConnectionDetails.ConnectionStrings.ClientAccess, false))
                    {
                        // Only active rows with this TriggerKey are set inactive, using the
                        // per-client ClientAccess connection.
                        var opsActivities = context.nortalia_OperactionalActivities
                           .Where(avty => avty.TriggerKey == trigger.TriggerKey && avty.IsActive == true).ToList();
                        if (opsActivities.Any())
                        {
                            foreach (var oa in opsActivities)
                            {
                                oa.IsActive = false;
                            }
                            context.SubmitChanges();
                        }
                    }

                    // Deserialize the workflow 
                    WorkflowAssociation workflowAssociation = (WorkflowAssociation)Deserializor.Deserialize(trigger.WorkflowDetails);

                    // Ask client to update the "op_InteractionWorkflow" table (play then..) and prepare the staging data
                    int workflowAssociationInstanceID = 0;
                    // Picks the newest non-rolled-back instance matching the association and
                    // sandbox flag. It refreshes the instance's timestamp and replaces its
                    // workflow XML with the deserialized workflow.
                    using (var context = ContextHelper.GetClientOpsContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase, false, false))
                    {
                        var workflowInstance = context.InteractionWorkflows
                                .Where(wf => wf.WorkflowAssociationID == trigger.WorkflowAssociationID &&
                                             wf.IsSandBox == trigger.IsSandBox &&
                                             wf.DynamicStatus != WorkflowInstanceStatus.RolledBack.ToString())
                                .OrderByDescending(wf => wf.WorkflowAssociationInstanceID)
                                .FirstOrDefault();

                        // Check if there is a workflow instance..
                        if (workflowInstance != null)
                        {
                            // A non-zero ID here makes the play request below unnecessary.
                            workflowAssociationInstanceID = workflowInstance.WorkflowAssociationInstanceID;
                            workflowInstance.LastEventTimestamp = DateTime.UtcNow;
                            workflowInstance.WorkflowDetails = workflowAssociation.Workflow.GetXML().ToString(SaveOptions.None);
                            context.SaveChanges();
                        }
                    }
                    // Zero means no existing instance matched, so a new one is requested with
                    // Activated status. The returned ID is used by the staging workers.
                    if (workflowAssociationInstanceID == 0)
                    {
                        using (var context = ContextHelper.GetClientOpsContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase, false, false))
                        {
                            workflowAssociationInstanceID = WorkflowHelper.RequestPlayAssociation(context,
                                                                                                  trigger.InteractionID,
                                                                                                  trigger.InteractionName,
                                                                                                  workflowAssociation,
                                                                                                  trigger.ID,
                                                                                                  trigger.IsSandBox,
                                                                                                  trigger.UserName,
                                                                                                  trigger.WorkflowType,
                                                                                                  trigger.TriggerExecutionID,
                                                                                                  WorkflowInstanceStatus.Activated,
                                                                                                  null,
                                                                                                  111);
                        }
                    }

                    // Update the op_ListenerEvent table to make the event listenable
                    opQueueListenerEvents? ops_listenerEvents;
                    // At most one listener event row per TriggerKey is read, then created, updated
                    // or deactivated below.
                    using (var context = ContextHelper.GetClientOpsContext(databaseConnectionDetails.ConnectionStrings.OperationDatabase, false, false))
                    {
                        ops_listenerEvents = context.ListenerEvents.FirstOrDefault(e => e.TriggerKey == trigger.TriggerKey);

                        // A real-time listener with a metric name gets an active row. Otherwise
                        // any existing row is deactivated.
                        if (trigger.ListenForRealtimeEvent && !string.IsNullOrWhiteSpace(trigger.InternalMetricName))
                        {
                            Double? sendLockTimespanHours = null;

                            // Converted to hours for the listener payload. For example, a
                            // 90-minute SendLockTimeSpan gives 1.5. When ApplySendLock is false
                            // the value stays null.
                            if (trigger.ApplySendLock)
                            {
                                sendLockTimespanHours = trigger.SendLockTimeSpan.TotalHours;
                            }

                            var eventListener = new global::PelneRex.Resonance.Web.Shared.Events.EventListener
                            {
                                Detail = trigger.EventDetail,
                                ListenerProfile = trigger.RealtimeQueueProfile,
                                Metadata = new Dictionary<string, string>(),
                                SendLockTimespanHours = sendLockTimespanHours
                            };

                            // Each metadata item is keyed by its parameter's DBFieldName when it
                            // uses a parameter, and by its own Name otherwise. A repeated key is
                            // overwritten, so the last item wins.
                            foreach (var metadata in trigger.EventMetadata)
                            {
                                if (metadata.IsUsingParameter && metadata.AdapterMetadataParameter != null)
                                {
                                    eventListener.Metadata[metadata.AdapterMetadataParameter.DBFieldName] = metadata.Value;
                                }
                                else
                                {
                                    eventListener.Metadata[metadata.Name] = metadata.Value;
                                }
                            }

                            // The listener definition is stored as JSON text on the row.
                            var serializedListener = Newtonsoft.Json.JsonConvert.SerializeObject(eventListener);

                            // get current event name if the opsListenerEvents was created in previous matcing run
                            String previousEventName = string.Empty;
                            // A new row stores the lowercased metric name as its event name and is
                            // created active.
                            if (ops_listenerEvents == null)
                            {
                                // Create a new event
                                ops_listenerEvents = new opQueueListenerEvents
                                {
                                    TriggerKey = trigger.TriggerKey,
                                    ListenerEvents = serializedListener,
                                    DateUpdated = DateTime.UtcNow,
                                    IsActive = true,
                                    EventName = trigger.InternalMetricName.ToLower()
                                };

                                // Saved right away, so the listener query below sees this row.
                                context.ListenerEvents.Add(ops_listenerEvents);
                                context.SaveChanges();
                            }
                            else
                            {
                                // The old name is captured in lowercase before it is overwritten,
                                // so a renamed event can have its old cache entry rebuilt too.
                                previousEventName = ops_listenerEvents.EventName?.ToLower();
                                // Update to use the event
                                ops_listenerEvents.EventName = trigger.InternalMetricName.ToLower();
                                // The row is reactivated with the new definition and a UTC update
                                // time.
                                ops_listenerEvents.ListenerEvents = serializedListener;
                                ops_listenerEvents.DateUpdated = DateTime.UtcNow;
                                ops_listenerEvents.IsActive = true;

                                context.SaveChanges();
                            }

                            // Cache errors are logged and swallowed, and the database changes
                            // above are kept.
                            try
                            {
                                // Rebuilds and caches the listener list for the current event
                                // name.
                                List<EventTrigger> opsListenerEvents = WorkflowHelper.GetListenerEventTriggers(context, ops_listenerEvents.EventName);
                                InteractionAPIService.CacheListenerEvents(
                                    databaseConnectionDetails.ConnectionStrings.OperationDatabase,
                                    databaseConnectionDetails.ConnectionStrings.ClientID,
                                    new EventListenerCollection()
                                    {
                                        EventName = ops_listenerEvents.EventName,
                                        EventListeners = opsListenerEvents
                                    }
                                );
                                // The old name is refreshed only when it differs. For example, a
                                // row moved from "a" to "b" has both lists rebuilt, while "b" to
                                // "b" has one rebuilt.
                                if (!string.IsNullOrWhiteSpace(previousEventName) && previousEventName != ops_listenerEvents.EventName)
                                {
                                    opsListenerEvents = WorkflowHelper.GetListenerEventTriggers(context, previousEventName);
                                    InteractionAPIService.CacheListenerEvents(
                                        databaseConnectionDetails.ConnectionStrings.OperationDatabase,
                                        databaseConnectionDetails.ConnectionStrings.ClientID,
                                        new EventListenerCollection()
                                        {
                                            EventName = previousEventName,
                                            EventListeners = opsListenerEvents
                                        }
                                    );
                                }
                            }
                            catch (Exception ex1)
                            {
                                // Logged at Information level, then the exception is logged too.
                                LoggerHelper.Log("Error caching event listener details for event " + ops_listenerEvents.EventName, System.Diagnostics.TraceEventType.Information, "Business Error");
                                LoggerHelper.HandleException(ex1, "Business Error");
                            }
                        }
                        else
                        {
                            // Not real-time, or no metric name: an existing row is set inactive
                            // and its cache is rebuilt. Without a row nothing changes.
                            if (ops_listenerEvents != null)
                            {
                                ops_listenerEvents.IsActive = false;
                                context.SaveChanges();

                                try
                                {
                                    // Blank event names skip the cache rebuild.
                                    if (!string.IsNullOrWhiteSpace(ops_listenerEvents.EventName))
                                    {
                                        List<EventTrigger> oldOpsListenerEvents = WorkflowHelper.GetListenerEventTriggers(context, ops_listenerEvents.EventName);
                                        InteractionAPIService.CacheListenerEvents(
                                            databaseConnectionDetails.ConnectionStrings.OperationDatabase,
                                            databaseConnectionDetails.ConnectionStrings.ClientID,
                                            new EventListenerCollection()
                                            {
                                                EventName = ops_listenerEvents.EventName?.ToLower(),
                                                EventListeners = oldOpsListenerEvents
                                            }
                                        );
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    LoggerHelper.Log("Error caching event listener details for event " + ops_listenerEvents.EventName, System.Diagnostics.TraceEventType.Information, "Business Error");
                                    LoggerHelper.HandleException(ex1, "Business Error");
                                }
                            }
                        }
                    }

                    // Create a thread to build the staging tables..
                    foreach (var activity in workflowAssociation.Workflow.Activities)
                    {
                        // Only operational trigger activities with a channel are staged. Each gets
                        // its own worker.
                        if (activity is OperationalTriggerActivity)
                        {
                            OperationalTriggerActivity opsActivity = activity as OperationalTriggerActivity;
                            if (opsActivity.Channel != null)
                            {
                                // If the channel's action instance does not implement
                                // IActionInstanceChannelExecution, this is null, and the staging
                                // call fails inside the worker, where it is logged.
                                var actionInstance = opsActivity.Channel.GetActionInstance() as IActionInstanceChannelExecution;

                                // Every worker gets the same trigger, connection details and
                                // instance ID, plus its own activity and action instance.
                                StageOpsActivityArguments arguments = new StageOpsActivityArguments
                                {
                                    Trigger = trigger,
                                    OpsActivity = opsActivity,
                                    ActionInstance = actionInstance,
                                    ConnectionDetails = databaseConnectionDetails,
                                    WorkflowAssociationInstanceID = workflowAssociationInstanceID
                                };
                                // These workers have no completion handler and no _threads entry,
                                // so they are not counted against _maxThreads and nothing observes
                                // when they finish.
                                BackgroundWorker phpThread = new BackgroundWorker
                                {
                                    WorkerSupportsCancellation = true
                                };
                                phpThread.DoWork += new DoWorkEventHandler(this.workerStageContent_DoWork);
                                // Fire-and-forget: this method returns without waiting for
                                // staging.
                                phpThread.RunWorkerAsync(arguments);
                            }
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
        /// Handles the DoWork event of the workerStageContent control.
        /// </summary>
        private void workerStageContent_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any staging failure is logged and swallowed, and no result is reported back.
            try
            {
                // Arguments of any other type are ignored.
                if (e.Argument is StageOpsActivityArguments)
                {
                    StageOpsActivityArguments arguments = e.Argument as StageOpsActivityArguments;

                    // The client ID is assigned to ClientDetails.ThreadClientID before staging
                    // starts, and only when one is present.
                    if (arguments.ConnectionDetails.ClientID != null) {
                        ClientDetails.ThreadClientID = arguments.ConnectionDetails.ClientID.Value;
                    }

                    // Staging receives the instance ID found or created in ActivateListenerTrigger
                    // and the command invoker given to this service.
                    arguments.ActionInstance.StageOperationalActivity(
                        arguments.ConnectionDetails,
                        arguments.Trigger,
                        arguments.OpsActivity,
                        arguments.WorkflowAssociationInstanceID,
                        _commandInvoker);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }
}
