namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// The possible plan statuses
    /// </summary>
    public enum PlanStatus
    {
        /// <summary>
        /// Plan level state, distinct from each command's ExecutionStatus.
        /// </summary>
        Active,
        Suspended,
        Complete,
        Terminated
    }
}
