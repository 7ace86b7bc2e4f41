using PelneRex.Shared;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// One row of the summary screen: a single triggered interaction with its per-activity results
    /// and overall execution state.
    /// </summary>
    internal record WorkflowSummaryItem
    {
        /// <summary>
        /// Gets or sets whether or not it is a sandboxed workflow.
        /// </summary>
        public bool IsSandBox { get; set; }

        /// <summary>
        /// Gets or sets the Workflow type.
        /// </summary>
        public string WorkflowType { get; set; }

        /// <summary>
        /// Gets or sets the name of the interaction.
        /// </summary>
        public string InteractionName { get; set; }

        /// <summary>
        /// Gets or sets the Interaction ID.
        /// </summary>
        public Guid InteractionID { get; set; }

        /// <summary>
        /// Gets or sets the Workflow association Id.
        /// </summary>
        public Guid WorkflowAssociationID { get; set; }

        /// <summary>
        /// Gets or sets the name of the user
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the related trigger timestamp
        /// </summary>
        public DateTime TriggeredTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the list of results for each meaningfull activity
        /// </summary>
        public List<ActivityResult> ActivityResults { get; set; }

        /// <summary>
        /// Gets or sets the summary status of the execution of the related interaction.
        /// </summary>
        public string ExecutionState { get; set; }
    }
}
