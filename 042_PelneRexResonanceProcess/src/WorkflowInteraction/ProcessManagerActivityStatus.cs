namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// The state of one step of a workflow run by the process manager, read from the run's stored
    /// execution plan. Times are in UTC; ActivityName matches the name of the workflow activity.
    /// </summary>
    public class ProcessManagerActivityStatus
    {
        /// <summary>
        /// The workflow instance the step belongs to.
        /// </summary>
        public Guid? WorkflowInstanceID { get; set; }

        public string ActivityName { get; set; }

        public WorkflowInstanceStatus Status { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }
}
