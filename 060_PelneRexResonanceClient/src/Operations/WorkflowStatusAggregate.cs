namespace PelneRex.Resonance.Client.Operations;

/// <summary>
/// Workflow status filter values. AllStatuses is declared first, so it is zero and the default.
/// </summary>
public enum WorkflowStatusAggregate
{
    AllStatuses,
    Completed,
    Expired,
    Failed,
    NotStarted,
    Paused,
    Playing,
    Requested,
    RolledBack,
    Stopped,
    Waiting
}
