namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// The host a workflow run is executed on, as stored in the run's HostID. PM is the process
    /// manager's execution service (the host pool 111 that the other status methods compare with).
    /// </summary>
    public enum WorkflowHost
    {
        PM = 111
    }
}
