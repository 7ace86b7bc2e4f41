/*
 * Polls the shared execution schedule and runs the due commands on this service. Each timer pass
 * checks the service in and applies resume and terminate requests on plans. It then claims as many
 * due rows as free slots allow and starts a task for each. A task deserializes the command, runs
 * it against a cached per-client session under a timeout, and writes the outcome to the schedule
 * row. That outcome either requeues, suspends or finishes the row. Finished rows move their plan
 * on by queuing children or the final command, or by ending the plan. Passes and Stop share one
 * lock, and the running-task map drives both the free-slot count and the metrics.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Task = System.Threading.Tasks.Task;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// A service that runs the commands queued in the execution schedule (workflow activities,
    /// client jobs, data flows): it claims each due row, builds the command's session, runs it
    /// (Initialize, Execute, Finalize) with its command requests handed to the command invoker,
    /// records the outcome and queues the plan's next commands. At most
    /// NORTALIAExecution:MaxThreadsPerExecutionService commands run at once, each within its
    /// TaskTimeOut or else NORTALIAExecution:TaskTimeout (minutes).
    /// </summary>
    public class ExecutionService
    {
        private readonly string _clientAccessConnection;
        private readonly IWorkflowCommandInvoker _commandInvoker;
        private readonly IServiceMetrics _serviceMetrics;
        private readonly IExecutionSessionFactory _sessionFactory;
        /// <summary>
        /// Execution ID → the task running it here. Its count gives the free slots, the check-in
        /// work count and the executing metric. Each entry is removed by its task's continuation.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, Task> _running = new ConcurrentDictionary<Guid, Task>();
        /// <summary>
        /// Client ID (Guid.Empty when none) → the session kept for that client, shared by all of
        /// its command runs.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IExecutionSession> _sessions = new ConcurrentDictionary<Guid, IExecutionSession>();
        /// <summary>
        /// Keeps passes from overlapping each other and from Stop's wait. Stop cannot snapshot the
        /// running tasks while a pass is still adding to them.
        /// </summary>
        private readonly object _passLock = new object();
        /// <summary>
        /// A one-shot timer that is re-armed after each pass, so a slow pass delays the next one
        /// instead of overlapping it.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Set once by Stop. It stops new passes and the timer's re-arming.
        /// </summary>
        private bool _isStopping;

        public ExecutionService(string clientAccessConnection, IWorkflowCommandInvoker commandInvoker, IServiceMetrics serviceMetrics, IExecutionSessionFactory sessionFactory)
        {
            _clientAccessConnection = clientAccessConnection;
            _commandInvoker = commandInvoker;
            _serviceMetrics = serviceMetrics;
            _sessionFactory = sessionFactory;
        }

        /// <summary>
        /// A new ID for each instance. It marks the rows this service claims and keys its check-in
        /// row.
        /// </summary>
        public Guid ServiceID { get; } = Guid.NewGuid();

        /// <summary>
        /// The configured limit, 25 when unset, and never below 1. For example, a configured 0
        /// gives 1.
        /// </summary>
        private int MaxThreads => Math.Max(1, AppSettingsConfig.ExecutionConfiguration?.MaxThreadsPerExecutionService ?? 25);

        /// <summary>
        /// Checks the service in and polls the schedule once a second.
        /// </summary>
        public void Start()
        {
            CheckIn(true);
            _serviceMetrics.SetMetric(AvailableServiceMetrics.Execution_Max_Thread_Count, MaxThreads);
            // AutoReset is false, and the handler re-enables the timer only after the pass, so
            // passes start at least a second apart.
            _timer = new System.Timers.Timer(1000) { AutoReset = false };
            _timer.Elapsed += (_, _) =>
            {
                try
                {
                    // Exceptions are logged here so a failing pass doesn't stop polling.
                    RunQueuedCommands();
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
                if (!_isStopping)
                {
                    _timer.Enabled = true;
                }
            };
            _timer.Enabled = true;
            LoggerHelper.Log("Execution service has started", TraceEventType.Information, "Business Error");
        }

        /// <summary>
        /// Stops polling, waits for the running commands (up to ExecutionShutdownWaitForActivity)
        /// and checks the service out.
        /// </summary>
        public void Stop()
        {
            // Set before the timer is disabled, so a handler already running won't re-arm it.
            _isStopping = true;
            if (_timer != null)
            {
                _timer.Enabled = false;
            }
            // Taking the lock waits for a pass in progress to finish starting its tasks. The wait
            // then covers every task started, by default for 8 minutes. The service checks out
            // even if some tasks are still running when the wait ends.
            lock (_passLock)
            {
                Task.WaitAll(_running.Values.ToArray(), AppSettingsConfig.ExecutionConfiguration?.ExecutionShutdownWaitForActivity ?? TimeSpan.FromMinutes(8));
            }
            CheckOut();
        }

        /// <summary>
        /// One pass over the schedule: claims the due queued rows that free threads allow and
        /// starts them. Returns the tasks started.
        /// </summary>
        public List<Task> RunQueuedCommands()
        {
            var started = new List<Task>();
            lock (_passLock)
            {
                if (_isStopping)
                {
                    return started;
                }
                // Each pass refreshes the check-in time and the work count, even when no slot is
                // free.
                CheckIn(false);
                // For example, with a limit of 25 and 23 running, two slots are free and at most
                // two rows are taken.
                int free = MaxThreads - _running.Count;
                if (free <= 0)
                {
                    return started;
                }

                // Plan requests are applied before rows are picked. A resumed plan's commands,
                // requeued now, can start in this same pass, and those of a terminated plan are no
                // longer queued.
                ActOnPlanRequests();
                List<NortaliaExecutionSchedule> due;
                var now = DateTime.UtcNow;
                var queued = ExecutionStatus.Queued.ToString();
                using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
                {
                    // A plan asked to pause starts none of its commands until it is resumed.
                    due = context.NortaliaExecutionSchedule
                        .Where(s => s.IsActive && s.ExecutionStatus == queued && (s.ScheduledDate == null || s.ScheduledDate <= now)
                                    && (s.ExecutionServiceId == null || s.ExecutionServiceId == ServiceID)
                                    && !context.NortaliaExecutionPlans.Any(p => p.PlanInstanceId == s.PlanInstanceId && p.IsSuspendRequested))
                        .OrderBy(s => s.ScheduledDate).ThenBy(s => s.DateAdded)
                        .Take(free)
                        .ToList();
                }

                // Skips a row that is still running here, since its status could have been read
                // before this service's own update.
                foreach (var schedule in due.Where(s => !_running.ContainsKey(s.ExecutionId)))
                {
                    // Claiming sets this service as the row's owner; a row another service took is left.
                    if (!ExecutionHelper.UpdateStatus(_clientAccessConnection, schedule.ExecutionId, ServiceID, new UpdateStatusResetOptions { ResetResume = true }, ExecutionStatus.Initializing, false))
                    {
                        continue;
                    }
                    // The task is created unstarted and registered before Start. Because of this,
                    // the continuation's removal can never run before the entry is added, which
                    // would leave a stale entry that blocks a slot for good.
                    var task = new Task(() => RunCommand(schedule));
                    _running[schedule.ExecutionId] = task;
                    // Runs however the task ends, so the slot is freed and the metric updated
                    // after success, failure or timeout.
                    task.ContinueWith(_ =>
                    {
                        _running.TryRemove(schedule.ExecutionId, out Task _);
                        _serviceMetrics.SetMetric(AvailableServiceMetrics.Execution_Total_Executing_Count, _running.Count);
                    });
                    started.Add(task);
                    task.Start();
                }
                _serviceMetrics.SetMetric(AvailableServiceMetrics.Execution_Total_Executing_Count, _running.Count);
            }
            return started;
        }

        /// <summary>
        /// Runs one claimed command within its timeout and records its outcome.
        /// </summary>
        private void RunCommand(NortaliaExecutionSchedule schedule)
        {
            ICommandObject command = null;
            ExecutionArguments args = null;
            try
            {
                command = (ICommandObject)Deserializor.Deserialize(XElement.Parse(schedule.CommandObject));
                args = new ExecutionArguments
                {
                    Session = GetRunTimeSession(schedule.ClientId, command),
                    // A resumed command carries on from its state.
                    RequestAction = schedule.IsResumeRequested ? ExecutionRequest.Continue : ExecutionRequest.Activate,
                    ExecutionID = schedule.ExecutionId,
                    ClientID = schedule.ClientId,
                    PlanInstanceID = schedule.PlanInstanceId,
                    ServiceID = ServiceID,
                    ExecutionState = string.IsNullOrEmpty(schedule.ExecutionState) ? null : XElement.Parse(schedule.ExecutionState)
                };
                // A session without connection objects still gives the command a context named
                // after its type for the row's client, or Guid.Empty when it has none.
                command.SetDatabaseContextSettings(args.Session.ConnectionObjects?.ConnectionContext
                    ?? new DatabaseConnectionContext { ExecutionName = command.TypeName, ClientID = schedule.ClientId ?? Guid.Empty });

                // The command runs on its own task so its time can be bounded. The limit comes
                // from the command's TaskTimeOut, else the configured TaskTimeout, else 60
                // minutes. For example, with no TaskTimeOut and a configured 30, the limit is 30
                // minutes.
                var run = Task.Run(() => Execute(command, args, schedule.ClientId));
                var timeout = TimeSpan.FromMinutes(command.TaskTimeOut ?? AppSettingsConfig.ExecutionConfiguration?.TaskTimeout ?? 60);
                if (!run.Wait(timeout))
                {
                    // After a timeout the task isn't stopped. The command only sees
                    // IsCancelRequested, and the row is recorded as Failed in the catch below
                    // while the task may carry on.
                    args.IsCancelRequested = true;
                    throw new TimeoutException($"'{schedule.Name}' did not complete within {timeout.TotalMinutes} minutes");
                }

                var response = run.Result;
                // An aborted run records nothing, so the row keeps the status and owner set while
                // it ran.
                if (response.IsAborted)
                {
                    return;
                }
                RecordOutcome(schedule, command, response);
            }
            catch (Exception ex)
            {
                // Wait and Result wrap the command's exception in an AggregateException.
                // Unwrapping it puts the command's own message on the row.
                ex = ex is AggregateException aggregate ? aggregate.GetBaseException() : ex;
                LoggerHelper.HandleException(ex, "Business Error");
                try
                {
                    // The command is null when deserialization failed. A Failed response never
                    // takes the reset branch that serializes it, and CountOutcome accepts null.
                    RecordOutcome(schedule, command, new CommandResponse { ResponseStatus = ExecutionStatus.Failed }, ex.Message);
                }
                catch (Exception recordException)
                {
                    // A failure to record is only logged, so the task still completes and its slot
                    // is freed.
                    LoggerHelper.HandleException(recordException, "Business Error");
                }
            }
        }

        /// <summary>
        /// Initialize, Execute and Finalize, with the command's requests handed to the invoker.
        /// </summary>
        private CommandResponse Execute(ICommandObject command, ExecutionArguments args, Guid? clientID)
        {
            if (clientID.HasValue)
            {
                // Sets the client for this worker thread, the one that runs the command's
                // Initialize, Execute and Finalize.
                ClientDetails.ThreadClientID = clientID.Value;
            }
            // Carries out each command request through the invoker. Its result or exception is put
            // on the request, so an invoker failure is never thrown back into the command.
            WorkflowCommandHandler handler = (_, request) =>
            {
                try
                {
                    request.Result = _commandInvoker.Invoke(request.Command);
                }
                catch (Exception ex)
                {
                    request.Error = ex;
                }
            };
            command.OnCommandRequest += handler;
            Exception failure = null;
            // Starts as Failed, so Finalize is told Failed whenever Initialize or Execute throws.
            // Only a returned response replaces it.
            var status = ExecutionStatus.Failed;
            try
            {
                if (!command.Initialize(args.Session.ConnectionStrings, new List<ConfigSetting>(), args.ExecutionID, args.RequestAction))
                {
                    throw new InvalidOperationException($"'{command.Name}' could not be initialized");
                }
                // The row is marked Running only once Initialize has succeeded. Until then it
                // stays Initializing from the claim.
                ExecutionHelper.UpdateStatus(_clientAccessConnection, args.ExecutionID, ServiceID, null, ExecutionStatus.Running, false);
                var response = command.Execute(args);
                status = response.ResponseStatus;
                return response;
            }
            catch (Exception ex)
            {
                failure = ex;
                throw;
            }
            finally
            {
                try
                {
                    // Finalize always runs, with the final status and any exception. The inner
                    // finally unhooks the handler even if Finalize throws, so a kept command
                    // object never invokes through a stale handler.
                    command.Finalize(ServiceID, args.ExecutionID, args.Session.ConnectionStrings, args.RequestAction, status, failure);
                }
                finally
                {
                    command.OnCommandRequest -= handler;
                }
            }
        }

        /// <summary>
        /// The client's session (built once, then reused while it holds the client's database objects) copied for one command run.
        /// </summary>
        private IExecutionSession GetRunTimeSession(Guid? clientID, ICommandObject command)
        {
            // Commands with no client share the session kept under Guid.Empty.
            var id = clientID ?? Guid.Empty;
            // The kept session is checked at each run: one made before the client's database adapter was set holds no
            // database objects, and is made again.
            if (_sessions.TryGetValue(id, out var kept) && kept.ConnectionObjects?.DatabaseObjects == null)
            {
                _sessions.TryRemove(id, out _);
            }
            // So is one made before a design, the table catalog or the joins changed (what a command saved or made).
            else if (kept != null && IsChangedSince(kept))
            {
                _sessions.TryRemove(id, out _);
            }
            // Builds a session only when none is kept, or when the checks above dropped it.
            // ConcurrentDictionary may run this factory more than once under a race, but only one
            // result is kept.
            var session = _sessions.GetOrAdd(id, _ =>
            {
                var newSession = _sessionFactory.CreateSession();
                newSession.ClientID = clientID;
                newSession.ConnectionStrings = ClientAccessHelper.GetConnectionStrings(id, _clientAccessConnection);
                newSession.OutputWriter = newSession.ConnectionStrings.GetFileOutputWriter();
                try
                {
                    // A failure here is logged and replaced by connection details without
                    // DatabaseObjects. Such a session fails the check above at the next run, so
                    // the database is tried again each time.
                    newSession.ConnectionObjects = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(id, null, false,
                        new DatabaseConnectionContext { ExecutionName = "Execution", ClientID = id });
                    // The queries join the client's tables by the client's joins.
                    newSession.ConnectionObjects.DatabaseObjects.QueryGenerator.JoinList =
                        CollectionPersistence.GetObjectCollection<Resonance.DatabaseObjects.TableJoin.TableJoinList>(newSession.ConnectionStrings.OperationDatabase);
                }
                catch (Exception ex)
                {
                    // A client with no customer database yet still runs the commands that need none.
                    LoggerHelper.HandleException(ex, "Business Error");
                    newSession.ConnectionObjects = new DatabaseConnectionDetails { ClientID = id, ConnectionStrings = newSession.ConnectionStrings };
                }
                newSession.LoadSessionCollections();
                // Stamped in UTC. IsChangedSince compares changes against this time.
                newSession.LastSessionCheck = DateTime.UtcNow;
                return newSession;
            });
            // Each run gets its own runtime session from the kept one, with session objects only
            // if the command requires them.
            return session.GetRunTimeSession(command.RequiresSessionObjects, session.ConfigurationSettings);
        }

        /// <summary>
        /// Whether one of the client's collections (the files of its administration folder: its
        /// designs and joins) or its table catalog has changed since the session was made.
        /// </summary>
        private static bool IsChangedSince(IExecutionSession session)
        {
            // A session that was never stamped counts every administration file as changed.
            var since = session.LastSessionCheck ?? DateTime.MinValue;
            using var context = ContextHelper.GetClientOpsContext(session.ConnectionStrings.OperationDatabase, false, false);
            // Files are compared with the UTC stamp, and the table catalog's ModifiedDate with its
            // local-time form.
            var localSince = since.ToLocalTime();
            return context.Files.Any(f => f.FolderID == CollectionPersistence.AdministrationFolderID && f.DateModified > since)
                || context.DatabaseTables.Any(t => t.ModifiedDate > localSince);
        }

        /// <summary>
        /// Records the command's outcome on its schedule and moves its plan on: a reset queues the
        /// command again at its reset time; a completed command queues the children whose parents
        /// have all completed, and the final command once nothing else of the plan is active; a
        /// failed one stops the plan (or, when the plan completes on failure, moves to its final
        /// command).
        /// </summary>
        private void RecordOutcome(NortaliaExecutionSchedule claimed, ICommandObject command, CommandResponse response, string message = null)
        {
            // The command's state as unformatted XML. When there is no CommandState it stays null
            // and the stored state is kept.
            var state = response.CommandState?.GetXML(new Dictionary<string, object>()).ToString(SaveOptions.DisableFormatting);
            NortaliaExecutionPlans planRow = null;
            bool isFinished;
            using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
            {
                // The row is read again. If its owner is no longer this service, for example
                // because a resume request cleared it while the command ran, nothing is written.
                var schedule = context.NortaliaExecutionSchedule.First(s => s.ExecutionId == claimed.ExecutionId);
                if (schedule.ExecutionServiceId != ServiceID)
                {
                    return;
                }
                schedule.StatusUpdateDate = DateTime.UtcNow;
                // A null message keeps the row's previous message.
                schedule.StatusMessage = message ?? schedule.StatusMessage;
                if (state != null)
                {
                    schedule.ExecutionState = state;
                }
                if (schedule.IsTerminateRequested)
                {
                    // Its plan was stopped while it ran.
                    schedule.ExecutionStatus = ExecutionStatus.Terminated.ToString();
                    schedule.IsActive = false;
                    isFinished = false;
                }
                else if (response.IsResetRequired && response.ResponseStatus != ExecutionStatus.Failed)
                {
                    // The command (with what it keeps, such as a delay's resume time) runs again later.
                    schedule.CommandObject = command.GetXML().ToString(SaveOptions.DisableFormatting);
                    schedule.ScheduledDate = response.ResetSchedule ?? DateTime.UtcNow;
                    schedule.ExecutionStatus = ExecutionStatus.Queued.ToString();
                    isFinished = false;
                }
                else if (response.ResponseStatus == ExecutionStatus.Suspended || response.ResponseStatus == ExecutionStatus.Waiting)
                {
                    schedule.ExecutionStatus = response.ResponseStatus.ToString();
                    schedule.AutoResumeDate = response.IsAutoResumeRequired ? response.AutoResumeDate : null;
                    isFinished = false;
                }
                else
                {
                    // Completed stays Completed, and every other status, for example Running, is
                    // recorded as Failed. This is the only branch that counts as finished and
                    // moves the plan on.
                    schedule.ExecutionStatus = (response.ResponseStatus == ExecutionStatus.Completed ? ExecutionStatus.Completed : ExecutionStatus.Failed).ToString();
                    schedule.IsActive = false;
                    isFinished = true;
                }
                if (schedule.PlanInstanceId.HasValue)
                {
                    planRow = context.NortaliaExecutionPlans.FirstOrDefault(p => p.PlanInstanceId == schedule.PlanInstanceId.Value);
                }
                context.SaveChanges();
                // The saved status is copied onto the claimed row, and everything below works from
                // it.
                claimed.ExecutionStatus = schedule.ExecutionStatus;
            }

            CountOutcome(command, claimed.ExecutionStatus);
            // A suspension that won't resume by itself is also recorded on the workflow.
            if (planRow != null && claimed.ExecutionStatus == ExecutionStatus.Suspended.ToString() && !response.IsAutoResumeRequired)
            {
                // The run waits to be played again.
                WorkflowHelper.UpdateWorkflowStatusOnSuspend(ClientAccessHelper.GetConnectionStrings(planRow.ClientId, _clientAccessConnection).OperationDatabase, planRow.PlanInstanceId);
            }
            // Only a finished row of a plan that is still active moves the plan on. A plan already
            // ended or terminated is left as it is.
            if (isFinished && planRow != null && planRow.IsActive)
            {
                MovePlanOn(planRow, claimed, claimed.ExecutionStatus == ExecutionStatus.Completed.ToString());
            }
        }

        private void MovePlanOn(NortaliaExecutionPlans planRow, NortaliaExecutionSchedule finished, bool completed)
        {
            // The plan is read from its stored XML. Its custom state, if any, seeds the initial
            // state of each command queued below.
            var plan = (ExecutionPlan)Deserializor.Deserialize(XElement.Parse(planRow.PlanObject));
            var customState = string.IsNullOrEmpty(planRow.ExecutionState) ? null : Deserializor.Deserialize(XElement.Parse(planRow.ExecutionState));
            if (plan.FinalCommand is WorkflowTidyUpCommand tidyUp)
            {
                // A resume hands in the workflow's plan made again, under a new instance ID.
                tidyUp.PlanInstanceID = planRow.PlanInstanceId;
            }
            // When the final command finishes, the plan ends with that command's outcome.
            bool isFinal = plan.FinalCommand != null && plan.FinalCommand.ID == finished.CommandId;
            if (isFinal)
            {
                EndPlan(planRow.PlanInstanceId, completed ? ExecutionStatus.Completed : ExecutionStatus.Failed);
                return;
            }
            // A failure ends the plan unless the plan completes on failure. In that case nothing
            // is queued from the failed command, and only the final command can follow.
            if (!completed && !plan.CompleteOnFailure)
            {
                EndPlan(planRow.PlanInstanceId, ExecutionStatus.Failed);
                return;
            }

            List<NortaliaExecutionSchedule> planSchedules;
            using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
            {
                planSchedules = context.NortaliaExecutionSchedule.Where(s => s.PlanInstanceId == planRow.PlanInstanceId).ToList();
            }
            // Built after the outcome was saved, so the finished command is already among the
            // completed ones.
            var completedIDs = planSchedules.Where(s => s.ExecutionStatus == ExecutionStatus.Completed.ToString()).Select(s => s.CommandId).ToHashSet();
            var scheduledIDs = planSchedules.Select(s => s.CommandId).ToHashSet();
            int queued = 0;
            var finishedCommand = plan.CommandObjects.FirstOrDefault(c => c.ID == finished.CommandId);
            if (completed && finishedCommand != null)
            {
                foreach (var childID in finishedCommand.ChildCommandObjects)
                {
                    var child = plan.CommandObjects.FirstOrDefault(c => c.ID == childID);
                    // A child is queued once, and only when all of its parents have completed. For
                    // example, if child C has parents A and B and A completes while B runs, C
                    // waits. When B completes, both are in the completed set and C is queued.
                    if (child == null || scheduledIDs.Contains(childID) || !child.ParentCommandObjects.All(completedIDs.Contains))
                    {
                        continue;
                    }
                    ExecutionHelper.AddPlanSchedule(_clientAccessConnection, planRow.ClientId, planRow.PlanInstanceId, planRow.WorkflowAssociationInstanceId, child, child.GetInitialState(customState));
                    scheduledIDs.Add(childID);
                    queued++;
                }
            }
            // The final command is queued when nothing new was queued, no other row of the plan is
            // still active and the final command hasn't been scheduled yet.
            if (queued == 0 && !planSchedules.Any(s => s.IsActive && s.ExecutionId != finished.ExecutionId) && plan.FinalCommand != null
                && !scheduledIDs.Contains(plan.FinalCommand.ID))
            {
                ExecutionHelper.AddPlanSchedule(_clientAccessConnection, planRow.ClientId, planRow.PlanInstanceId, planRow.WorkflowAssociationInstanceId, plan.FinalCommand, plan.FinalCommand.GetInitialState(customState));
            }
        }

        /// <summary>
        /// Carries out the requests recorded on active plans (ExecutionHelper.RequestActionOnPlanInstance): a
        /// resumed plan's suspended commands are queued again to carry on; a stopped plan ends (Terminated)
        /// with its active commands, a running one once it returns.
        /// </summary>
        private void ActOnPlanRequests()
        {
            using var context = ContextHelper.GetPulseContext(_clientAccessConnection);
            // Only active plans with a pending resume or terminate request are handled, each saved
            // on its own.
            foreach (var plan in context.NortaliaExecutionPlans.Where(p => p.IsActive && (p.IsResumeRequested || p.IsTerminateRequested)).ToList())
            {
                foreach (var schedule in context.NortaliaExecutionSchedule.Where(s => s.PlanInstanceId == plan.PlanInstanceId && s.IsActive).ToList())
                {
                    if (plan.IsTerminateRequested)
                    {
                        // A running command isn't stopped here. The request is recorded on its
                        // row, and RecordOutcome marks the row Terminated when the command
                        // returns.
                        ExecutionHelper.RequestActionOnCommandInstance(_clientAccessConnection, schedule.ExecutionId, ExecutionAction.Terminate, out _, out _);
                    }
                    else if (schedule.ExecutionStatus == ExecutionStatus.Suspended.ToString())
                    {
                        // The resumed row is due now with its owner cleared, so any service may
                        // claim it. IsResumeRequested makes RunCommand continue the command from
                        // its state.
                        schedule.ExecutionStatus = ExecutionStatus.Queued.ToString();
                        schedule.ScheduledDate = DateTime.UtcNow;
                        schedule.IsResumeRequested = true;
                        schedule.ExecutionServiceId = null;
                    }
                }
                // The resume request is cleared here, and a terminate ends the plan.
                plan.IsResumeRequested = false;
                if (plan.IsTerminateRequested)
                {
                    plan.ExecutionStatus = ExecutionStatus.Terminated.ToString();
                    plan.IsActive = false;
                }
                context.SaveChanges();
            }
        }

        private void EndPlan(Guid planInstanceID, ExecutionStatus status)
        {
            using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
            {
                // The plan row must exist, because First throws otherwise. Both modified times get
                // the same UTC value.
                var planRow = context.NortaliaExecutionPlans.First(p => p.PlanInstanceId == planInstanceID);
                planRow.ExecutionStatus = status.ToString();
                planRow.IsActive = false;
                planRow.DateModified = planRow.ExecutionLastUpdate = DateTime.UtcNow;
                context.SaveChanges();
            }
            if (status == ExecutionStatus.Failed)
            {
                // A failed plan also marks its workflow instance Failed in the client's operation
                // database. Errors there are logged only, and the plan stays ended.
                try
                {
                    var clientID = GetPlanClientID(planInstanceID);
                    var connectionStrings = ClientAccessHelper.GetConnectionStrings(clientID, _clientAccessConnection);
                    using (var context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                    {
                        WorkflowHelper.UpdateWorkflowStatus(context, connectionStrings.OperationDatabase, planInstanceID, WorkflowInstanceStatus.Failed);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        private Guid GetPlanClientID(Guid planInstanceID)
        {
            using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
            {
                return context.NortaliaExecutionPlans.Where(p => p.PlanInstanceId == planInstanceID).Select(p => p.ClientId).First();
            }
        }

        /// <summary>
        /// Completed commands are counted as client jobs, as workflow activities (a non-empty
        /// ActivityID) or as plain tasks. Suspensions have their own counter, and other statuses
        /// aren't counted.
        /// </summary>
        private void CountOutcome(ICommandObject command, string status)
        {
            if (status == ExecutionStatus.Completed.ToString())
            {
                _serviceMetrics.IncrementCounter(command is JobCommandObject ? AvailableServiceMetrics.Execution_Client_Jobs_Completed_Count
                    : command != null && command.ActivityID != Guid.Empty ? AvailableServiceMetrics.Execution_Workflows_Completed_Count
                    : AvailableServiceMetrics.Execution_Tasks_Completed_Count);
            }
            else if (status == ExecutionStatus.Suspended.ToString())
            {
                _serviceMetrics.IncrementCounter(AvailableServiceMetrics.Execution_Workflows_Suspended_Count);
            }
        }

        /// <summary>
        /// Records the service (its first call adds it) as checked in, with its work count.
        /// </summary>
        private void CheckIn(bool isStart)
        {
            // The first call adds the service's row, with its machine name, internal address and
            // assembly version. Every call then refreshes the check-in time and work counts.
            using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
            {
                var row = context.NortaliaExecutionServices.FirstOrDefault(s => s.ExecutionServiceId == ServiceID);
                if (row == null)
                {
                    row = new NortaliaExecutionServices
                    {
                        ExecutionServiceId = ServiceID,
                        ServerName = Environment.MachineName,
                        InternalAddress = AppSettingsConfig.ExecutionConfiguration?.InternalAddress,
                        Version = typeof(ExecutionService).Assembly.GetName().Version?.ToString()
                    };
                    context.NortaliaExecutionServices.Add(row);
                }
                row.IsCheckedIn = true;
                row.LastCheckIn = DateTime.UtcNow;
                row.MaxWorkCount = MaxThreads;
                row.TotalWorkCount = _running.Count;
                if (isStart)
                {
                    row.LastWorkStart = DateTime.UtcNow;
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// A failure is only logged, so Stop always completes.
        /// </summary>
        private void CheckOut()
        {
            try
            {
                using (var context = ContextHelper.GetPulseContext(_clientAccessConnection))
                {
                    var row = context.NortaliaExecutionServices.FirstOrDefault(s => s.ExecutionServiceId == ServiceID);
                    if (row != null)
                    {
                        row.IsCheckedIn = false;
                        row.TotalWorkCount = 0;
                        row.LastWorkComplete = DateTime.UtcNow;
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }
}
