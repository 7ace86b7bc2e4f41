namespace PelneRex.Resonance.ClientFramework
{
    using PelneRex.Resonance.Process.Interactions;

    /// <summary>
    /// Carries an interaction report to a command, including the drag target on the legacy host.
    /// </summary>
    public class InteractionReportCommandParameter
    {
        public InteractionReport Report { get; set; }

        /// <summary>
        /// The workflow association instance in the legacy host, if this interaction report is being dragged to that host.  
        /// </summary>
        public int WorkflowAssociationInstanceID { get; set; }
    }
}
