/*
 * Runs the task manager service against a test Pulse database with four task rows and checks which
 * rows it starts and what it writes back. The rows are first inserted through the task manager
 * helper. RunDueTasks then returns one running task per row it picks, and the test waits for all
 * of them before reading each row through a fresh context. A second RunDueTasks call must find
 * nothing, because each run has moved its row's next fire time forward.
 */
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.TaskManager;
using Xunit;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Tests.Shared;

public sealed class TaskManagerTests : IDisposable
{
    private readonly TestDatabase _pulse = new("Pulse");

    public void Dispose() => _pulse.Dispose();

    private sealed class NoCommands : IWorkflowCommandInvoker
    {
        /// <summary>
        /// None of these task rows should invoke a workflow command, so any call fails.
        /// </summary>
        public object Invoke(IWorkflowCommand command) => throw new NotSupportedException();
    }

    /// <summary>
    /// Every row starts enabled, hourly and already overdue, with a next fire time long past; the
    /// set action then changes only what a case needs.
    /// </summary>
    private static Task Row(string name, string className, Action<Task> set)
    {
        var task = new Task
        {
            TaskID = Guid.NewGuid(), TaskName = name, IsEnabled = true, PollingIntervalSeconds = 3600,
            NextFireTime = new DateTime(2000, 1, 1), TaskAssemblyName = typeof(SystemHealthCheckTask).Assembly.GetName().Name, TaskClassName = className
        };
        set(task);
        return task;
    }

    private Task Read(Guid id)
    {
        using var context = ContextHelper.GetPulseContext(_pulse.ConnectionString);
        return context.NortaliaTasks.Single(t => t.TaskID == id);
    }

    [Fact]
    public void Task_manager_runs_the_due_task_rows_and_sets_each_its_next_fire_time_from_its_schedule()
    {
        var health = Row("Cluster health", typeof(SystemHealthCheckTask).FullName!, _ => { });
        // The class name matches no type, so loading it fails; the row is scheduled daily at 01:30
        // and not due until tomorrow, but RequestRunNow makes it run anyway.
        var broken = Row("Broken", "PelneRex.Shared.TaskManager.NoSuchTask", t => { t.IsScheduled = true; t.ScheduleHour = 1; t.ScheduleMinute = 30; t.NextFireTime = DateTime.Now.AddDays(1); t.RequestRunNow = true; });
        var disabled = Row("Disabled", typeof(SystemHealthCheckTask).FullName!, t => t.IsEnabled = false);
        var later = Row("Later", typeof(SystemHealthCheckTask).FullName!, t => t.NextFireTime = DateTime.Now.AddHours(1));
        TaskManagerHelper.AddTasks(_pulse.ConnectionString, new List<Task> { health, broken, disabled, later });
        var manager = new TaskManagerService(_pulse.ConnectionString, new NoCommands());

        var runs = manager.RunDueTasks();
        System.Threading.Tasks.Task.WaitAll(runs.ToArray());

        // Only the health row and the broken row run; the disabled row and the row due in an hour
        // are skipped.
        Assert.Equal(2, runs.Count);
        var ran = Read(health.TaskID);
        Assert.Equal("Successful", ran.LastExecutionStatus);
        Assert.Contains("HealthMonitor", ran.TaskDetails);
        Assert.False(ran.IsRunning);
        Assert.Equal(manager.TaskManagerID, ran.TaskManagerID);
        // An unscheduled row fires again one polling interval after its last start: 3600 seconds,
        // so one hour later.
        Assert.Equal(ran.LastStartDate!.Value.AddSeconds(3600), ran.NextFireTime);

        var failed = Read(broken.TaskID);
        Assert.Equal("Error", failed.LastExecutionStatus);
        Assert.Contains("NoSuchTask", failed.LastErrorMessage);
        Assert.False(failed.RequestRunNow);
        // A scheduled row's next fire time is set to its scheduled hour and minute within the next
        // day, and its run-now request is cleared.
        Assert.Equal((1, 30), (failed.NextFireTime.Hour, failed.NextFireTime.Minute));
        Assert.InRange(failed.NextFireTime, DateTime.Now, DateTime.Now.AddDays(1));

        Assert.Null(Read(disabled.TaskID).LastExecutionStatus);
        Assert.Null(Read(later.TaskID).LastExecutionStatus);
        Assert.Empty(manager.RunDueTasks());
    }
}
