namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Workflow trigger actions, like Play, Pause, Rollback, Stop.
    /// </summary>
    public enum WorkflowAction
    {
        /// <summary>
        /// Actions on a whole workflow; compare WorkflowActivityAction.
        /// </summary>
        Play,
        Pause,
        /// <summary>
        /// Only the workflow level offers Rollback.
        /// </summary>
        Rollback,
        Stop,
    }
}
