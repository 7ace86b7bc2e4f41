namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Represents the possibbile run states for an activity instance at run time.
    /// </summary>
    public enum WorkflowActivityExecutionStatus : byte
    {
        /// <summary>
        /// Byte-backed, so every value must stay in 0 to 255, and callers converting to byte rely
        /// on these numbers.
        /// </summary>
        Initialized = 0,
        Executing = 1,
        Canceling = 2,
        Closed = 3,
        Compensating = 4,
        Faulting = 5,
        /// <summary>
        /// Queued is 6, placed after the others.
        /// </summary>
        Queued = 6
    }
}
