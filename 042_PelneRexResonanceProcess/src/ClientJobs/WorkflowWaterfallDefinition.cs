/*
 * Describes a workflow waterfall summary request for one workflow association instance, with the
 * ID stored under a short serializor key. CreateJob copies the ID into a new WorkflowWaterfallJob,
 * which builds the report. The definition also supplies a display type and description, a 90-day
 * lifetime and no audit item, and grants permission unconditionally with an empty message.
 */
using System;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Security;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class WorkflowWaterfallDefinition : SerializorBase, IClientJobDefinition
    {
        private int _workflowAssociationInstanceID;

        public bool IsClientSideOnly => false;

        [SerializorProperty("wAID")]
        public int WorkflowAssociationInstanceID
        {
            get
            {
                return _workflowAssociationInstanceID;
            }
            set
            {
                if (_workflowAssociationInstanceID == value)
                {
                    return;
                }
                _workflowAssociationInstanceID = value;
                RaisePropertyChanged(nameof(WorkflowAssociationInstanceID));
            }
        }

        public IClientJob CreateJob()
        {
            // Reads the backing field directly, which holds the value the property returns. A job
            // created from an unset definition therefore runs for ID 0.
            return new WorkflowWaterfallJob()
            {
                WorkflowAssociationInstanceID = this._workflowAssociationInstanceID,
            };
        }

        public string JobType => "Workflow waterfall report";

        public string SystemDescription => string.Format("Provides summary report for workflow instance '{0}'",
            _workflowAssociationInstanceID.ToString());

        public int DaysLifetime => 90;

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
