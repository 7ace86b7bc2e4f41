/*
 * Lifecycle states of a service, including a separate maintenance mode.
 */
namespace PelneRex.Resonance.Process.QueueProcessing
{
    public enum ServiceStatus
    {
        Starting,
        Running,
        Stopping,
        Stopped,
        MaintenanceMode
    }
}
