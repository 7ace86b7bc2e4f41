namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Represents the different modes of execution that a workflow can support.
    /// </summary>
    public enum AudienceExecutionType
    {
        /// <summary>
        /// Audience test mode sims only and writes no results back to the grid. Used for the Interaction Viewer in conjunction with TestInteraction mode.
        /// </summary>
        AudienceTest,
        /// <summary>
        /// Test interaction mode runs only test actions, such as email and sms actions, which deliver message content to the end recipients.
        /// </summary>
        TestInteraction,
        /// <summary>
        /// Production interaction mode which attempts to run all fulfillment actions because the send is real.
        /// </summary>
        ProductionInteraction,
    }
}
