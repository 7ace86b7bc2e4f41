/*
 * Describes a workflow diagnostics request by storing the workflow association instance ID under a
 * short serializor key. CreateJob hands that ID to a new WorkflowDiagnosticJob that does the work.
 * The definition also supplies a display type and description, a 28-day lifetime and no audit
 * item, and grants permission to every caller with an empty message.
 */
using System;
using PelneRex.Shared;
using PelneRex.Resonance.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class WorkflowDiagnosticJobDefinition : SerializorBase, IClientJobDefinition
    {
        private int _WorkflowAssociationInstanceID;

        public WorkflowDiagnosticJobDefinition()
            : base()
        {
        }

        public string JobType => "Workflow diagnostics";

        /// <summary>
        /// Example: an ID of 42 yields a description ending in "instance id 42".
        /// </summary>
        public string SystemDescription => $"Generates a zip file containing diagnostic information for workflow instance id {this.WorkflowAssociationInstanceID}";

        public bool IsClientSideOnly => false;

        [SerializorProperty("wAID")]
        public int WorkflowAssociationInstanceID
        {
            get
            {
                return _WorkflowAssociationInstanceID;
            }
            set
            {
                if (_WorkflowAssociationInstanceID == value)
                {
                    return;
                }
                _WorkflowAssociationInstanceID = value;
                RaisePropertyChanged(nameof(WorkflowAssociationInstanceID));
            }
        }

        public IClientJob CreateJob()
        {
            // Each call creates a fresh job carrying the ID as it stands at that moment, so later
            // edits to this definition do not reach jobs already created.
            return new WorkflowDiagnosticJob()
            {
                WorkflowAssociationInstanceID = this.WorkflowAssociationInstanceID,
            };
        }

        public int DaysLifetime => 28;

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
