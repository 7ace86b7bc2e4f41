/*
 * Task run states; NotRunning is zero, so it is the default value.
 */
namespace PelneRex.Shared.TaskManager
{
    public enum TaskStatus
    {
        NotRunning = 0,
        WaitingExecution,
        Running,
        LastRunSuccessful,
        LastRunFailed,
        RunRequested,
        ServiceNotRunning,
    }
}
