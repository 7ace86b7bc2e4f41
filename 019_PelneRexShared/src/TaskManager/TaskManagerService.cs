using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Tasks;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Plugins;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Shared.TaskManager
{
    /// <summary>
    /// The task manager: runs the task rows of the cluster database (nortalia_Tasks) as their
    /// schedule says. An enabled task that is not running is due when a run is requested or its
    /// NextFireTime has come; it is claimed (IsRunning, CurrentStartDate, TaskManagerID), its class
    /// (TaskAssemblyName, TaskClassName) performs it with its client's connection strings (a warehouse
    /// task of a client with the client's database objects too), and the
    /// outcome is recorded: LastExecutionStatus "Successful" or "Error" with LastErrorMessage, and the
    /// next fire time, the next ScheduleHour:ScheduleMinute for a scheduled task, else the start plus
    /// PollingIntervalSeconds. The task's command requests go to the command invoker.
    /// </summary>
    public class TaskManagerService
    {
        private readonly string _clientAccessConnection;
        private readonly IWorkflowCommandInvoker _commandInvoker;
        private readonly ConcurrentDictionary<Guid, System.Threading.Tasks.Task> _running = new ConcurrentDictionary<Guid, System.Threading.Tasks.Task>();
        private readonly object _passLock = new object();
        private System.Timers.Timer _timer;
        private bool _isStopping;

        public TaskManagerService(string clientAccessConnection, IWorkflowCommandInvoker commandInvoker)
        {
            _clientAccessConnection = clientAccessConnection;
            _commandInvoker = commandInvoker;
        }

        public Guid TaskManagerID { get; } = Guid.NewGuid();

        /// <summary>
        /// Polls the task rows every ten seconds.
        /// </summary>
        public void Start()
        {
            _timer = new System.Timers.Timer(10000) { AutoReset = false };
            _timer.Elapsed += (_, _) =>
            {
                try
                {
                    RunDueTasks();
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
            LoggerHelper.Log("Task manager has started", TraceEventType.Information, "Business Error");
        }

        /// <summary>
        /// Stops polling and waits for the running tasks.
        /// </summary>
        public void Stop()
        {
            _isStopping = true;
            if (_timer != null)
            {
                _timer.Enabled = false;
            }
            lock (_passLock)
            {
                System.Threading.Tasks.Task.WaitAll(_running.Values.ToArray(), TimeSpan.FromMinutes(8));
            }
        }

        /// <summary>
        /// One pass: claims the due tasks and starts them. Returns the runs started.
        /// </summary>
        public List<System.Threading.Tasks.Task> RunDueTasks()
        {
            var started = new List<System.Threading.Tasks.Task>();
            lock (_passLock)
            {
                if (_isStopping)
                {
                    return started;
                }
                var now = ClientAccessHelper.GetSystemTime(ClientAccessHelper.GetServerDateTimeSource());
                List<Guid> due;
                using (var context = ContextHelper.GetPulseContext(_clientAccessConnection, false))
                {
                    due = context.NortaliaTasks.Where(t => t.IsEnabled && !t.IsRunning && (t.RequestRunNow || t.NextFireTime <= now))
                                               .Select(t => t.TaskID)
                                               .ToList();
                    foreach (var task in context.NortaliaTasks.Where(t => due.Contains(t.TaskID)))
                    {
                        task.IsRunning = true;
                        task.CurrentStartDate = now;
                        task.TaskManagerID = TaskManagerID;
                    }
                    context.SaveChanges();
                }

                foreach (var taskID in due.Where(id => !_running.ContainsKey(id)))
                {
                    var run = new System.Threading.Tasks.Task(() => RunTask(taskID));
                    _running[taskID] = run;
                    run.ContinueWith(_ => _running.TryRemove(taskID, out System.Threading.Tasks.Task _));
                    started.Add(run);
                    run.Start();
                }
            }
            return started;
        }

        /// <summary>
        /// Performs one claimed task and records its outcome and next fire time.
        /// </summary>
        private void RunTask(Guid taskID)
        {
            using (var context = ContextHelper.GetPulseContext(_clientAccessConnection, false))
            {
                Task task = context.NortaliaTasks.Single(t => t.TaskID == taskID);
                DateTime start = task.CurrentStartDate ?? DateTime.Now;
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
                ITaskProcessor processor = null;
                try
                {
                    processor = PluginHelper.GetClass(task.TaskAssemblyName, task.TaskClassName) as ITaskProcessor
                                ?? throw new InvalidOperationException($"{task.TaskClassName} is not a task ({task.TaskAssemblyName})");
                    processor.OnCommandRequest += handler;
                    var connectionStrings = task.ClientID.HasValue
                        ? ClientAccessHelper.GetConnectionStrings(task.ClientID.Value, _clientAccessConnection)
                        : new ConnectionStrings { ClientAccess = _clientAccessConnection, SystemLoggingDatabase = AppSettingsConfig.LoggingDatabase, OperationalDatabaseType = AppSettingsConfig.OperationalDatabaseType };
                    if (processor is ITaskProcessorDataWarehouse warehouseTask && task.ClientID.HasValue)
                    {
                        // a warehouse task works on its client's main database, through the client's database adapter
                        warehouseTask.PerformTask(task.ClientID, task, connectionStrings, DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings));
                    }
                    else
                    {
                        processor.PerformTask(task.ClientID, task, connectionStrings);
                    }
                    task.LastExecutionStatus = "Successful";
                    task.LastErrorMessage = null;
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    task.LastExecutionStatus = "Error";
                    task.LastErrorMessage = ex.Message;
                }
                finally
                {
                    if (processor != null)
                    {
                        processor.OnCommandRequest -= handler;
                    }
                }

                var now = ClientAccessHelper.GetSystemTime(ClientAccessHelper.GetServerDateTimeSource());
                task.LastStartDate = start;
                task.LastExecutionDate = now;
                task.CurrentStartDate = null;
                task.IsRunning = false;
                task.RequestRunNow = false;
                task.NextFireTime = GetNextFireTime(task, start, now);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// A scheduled task fires next at its hour and minute, today if that is still to come, else
        /// tomorrow; a polled task its polling interval after the run's start (at once when it has none).
        /// </summary>
        private static DateTime GetNextFireTime(Task task, DateTime start, DateTime now)
        {
            if (task.IsScheduled && task.ScheduleHour.HasValue && task.ScheduleMinute.HasValue)
            {
                var scheduleDate = new DateTime(now.Year, now.Month, now.Day, task.ScheduleHour.Value, task.ScheduleMinute.Value, 0);
                return scheduleDate <= now ? scheduleDate.AddDays(1) : scheduleDate;
            }
            return start.AddSeconds(task.PollingIntervalSeconds ?? 0);
        }
    }
}
