namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Specify where an input is sourced.
    /// </summary>
    public enum InputSourceType
    {
        /// <summary>
        /// No input source is chosen: the activity takes no activity input.
        /// </summary>
        None = -1,
        /// <summary>
        /// The input is from an upstream step in this workflow.
        /// </summary>
        UpstreamActivity = 0,
        /// <summary>
        /// The input is from an activity within this workflow (inside a passthrough) or it is from the interaction level.
        /// </summary>
        SameWorkflow = 1,
        /// <summary>
        /// The input is from an activity within this interaction, not this workflow.
        /// </summary>
        SameInteraction = 2,
        /// <summary>
        /// The input is from another interaction.
        /// </summary>
        AnotherInteraction = 3,
    }
}
