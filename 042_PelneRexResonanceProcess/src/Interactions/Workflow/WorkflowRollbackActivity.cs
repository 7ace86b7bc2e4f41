/*
 * An end activity for a workflow, serialized under the node name "WorkflowRollbackActivity" with
 * subtype "Rollback". It stores a workflow association instance ID, serialized as "waID", which
 * starts at zero.
 */
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class WorkflowRollbackActivity : InteractionActivityBase
    {
        private int _workflowAssociationInstanceID = 0;

        public WorkflowRollbackActivity()
        {
        }

        public override bool IsValidEndActivity => true;

        protected override XNamespace DefaultNamespace => InteractionWorkflow.InteractiveLibraryNamespace;

        protected override string NodeName => "WorkflowRollbackActivity";

        public override string SubTypeName => "Rollback";

        [SerializorProperty("waID")]
        public int WorkflowAssociationInstanceID
        {
            get
            {
                return _workflowAssociationInstanceID;
            }
            set
            {
                // Assigning the current value returns early, so a change notification is raised
                // only when the value actually changes.
                if (_workflowAssociationInstanceID == value)
                {
                    return;
                }
                _workflowAssociationInstanceID = value;
                RaisePropertyChanged("WorkflowAssociationInstanceID");
            }
        }
    }
}
