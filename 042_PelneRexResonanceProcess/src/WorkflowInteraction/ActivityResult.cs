using PelneRex.Shared;
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Result text of one activity within a WorkflowSummaryItem.
    /// </summary>
    internal record ActivityResult
    {
        /// <summary>
        /// Gets or sets the Activity name
        /// </summary>
        public string ActivityName { get; set; }

        /// <summary>
        /// Gets or sets the results
        /// </summary>
        public string Results { get; set; }
    }
}
