namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Actions that can be performed from the Interaction Viewer's workflow visualiser.
    /// </summary>
    public enum WorkflowActivityAction
    {
        /// <summary>
        /// Per-activity actions; only this level offers Skip.
        /// </summary>
        Play,
        Pause,
        Stop,
        /// <summary>
        /// Skip the activity.
        /// </summary>
        Skip
    }
}
