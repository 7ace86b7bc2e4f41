namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    /// <summary>
    /// Represents the reason for a QL activity completion.
    /// </summary>
    public enum QLCompletionReason
    {
        /// <summary>
        /// No further work was available.
        /// </summary>
        Inactive,
        /// <summary>
        /// Ended because of a failure.
        /// </summary>
        Error,
        /// <summary>
        /// Ended normally.
        /// </summary>
        Complete,
        Seen
    }
}
