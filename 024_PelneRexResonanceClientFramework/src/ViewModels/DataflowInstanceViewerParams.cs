/*
 * Bundles a dataflow status summary with a dataflow activity so both can be passed as one object.
 */
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public class DataflowInstanceViewerParams
    {
        public DataflowStatusSummary Status { get; set; }

        public IDataFlowActivity Activity { get; set; }
    }
}
