/*
 * Bundles what a staged operational activity needs into one settable object: connection details,
 * the operational trigger and its activity, a workflow association instance ID and the action
 * instance.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class StageOpsActivityArguments
    {
        public DatabaseConnectionDetails? ConnectionDetails { get; set; }

        public TriggerOperational? Trigger { get; set; }

        public OperationalTriggerActivity? OpsActivity { get; set; }

        /// <summary>
        /// Unlike the nullable properties here, this is an int and reads as 0 when never set.
        /// </summary>
        public int WorkflowAssociationInstanceID { get; set; }

        public IActionInstanceChannelExecution? ActionInstance { get; set; }
    }
}
