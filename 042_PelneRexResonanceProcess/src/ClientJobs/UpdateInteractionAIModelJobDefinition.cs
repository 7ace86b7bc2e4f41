/*
 * Describes the server-side job that rebuilds the interaction AI model, serialising the toolbox
 * attributes, a query and the model index name under short keys. CreateJob hands the job this
 * definition instance itself rather than copies of its values. As a result,
 * UpdateInteractionAIModelJob reads the current InteractionToolbox and ModelIndexName when it
 * executes. Any user passes the permission check, no audit item is produced, and the job is kept
 * for 90 days.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class UpdateInteractionAIModelJobDefinition : SerializorBase, IClientAIJobDefinition
    {
        public string JobType => "Update Interaction AI Model";
        public string SystemDescription => "Update Interaction AI Model";
        public bool IsClientSideOnly => false;
        public int DaysLifetime => 90;

        private List<WorkflowAIAttribute> _interactionToolbox;
        [SerializorProperty("tb")]
        public List<WorkflowAIAttribute> InteractionToolbox
        {
            get
            {
                return this._interactionToolbox;
            }
            set
            {
                // Compares list references, so assigning a different list with the same items
                // still raises a notification, while adding to the current list in place raises
                // none.
                if (this._interactionToolbox == value)
                {
                    return;
                }
                this._interactionToolbox = value;
                RaisePropertyChanged("InteractionToolbox");
            }
        }

        private string _query;
        [SerializorProperty("qry")]
        public string Query
        {
            get
            {
                return this._query;
            }
            set
            {
                if (this._query == value)
                    return;
                this._query = value;
                RaisePropertyChanged("Query");
            }
        }

        private string _modelIndexName;
        [SerializorProperty("mInNm")]
        public string ModelIndexName
        {
            get
            {
                return this._modelIndexName;
            }
            set
            {
                if (this._modelIndexName == value)
                    return;
                this._modelIndexName = value;
                RaisePropertyChanged("ModelIndexName");
            }
        }

        /// <summary>
        /// Passing this shares one object, so changes made to the definition before the job
        /// executes are seen by the job.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new UpdateInteractionAIModelJob()
            {
                JobDefinition = this
            };
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        public IAuditItem GetAuditItem() => null;
    }
}
