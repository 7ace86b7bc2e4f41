/*
 * Describes a Data Viewer request as a serializable, change-notifying definition: an export
 * template, an optional rule filter and workflow identifiers. Callers set the properties and then
 * call CreateJob, which passes each field to a new DataVisualizationJob and picks the database to
 * run against. The definition also supplies an audit entry built from the template, a one-day
 * lifetime and a permission check that grants every user.
 */
using System;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseMapping;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class DataVisualizationDefinition : SerializorBase, IClientJobDefinition
    {
        /// <summary>
        /// When the template carries a DatabaseID, that value chooses the database CreateJob
        /// targets, so the template decides more than which attributes are shown.
        /// </summary>
        private ExportTemplate _attributeTemplate;

        [SerializorProperty("aTmp")]
        public ExportTemplate AttributeTemplate
        {
            get
            {
                return this._attributeTemplate;
            }
            set
            {
                if (this._attributeTemplate == value) return;
                this._attributeTemplate = value;
                this.RaisePropertyChanged("AttributeTemplate");
            }
        }

        private IDatabaseRule? _filter;

        [SerializorProperty("fltr")]
        public IDatabaseRule? Filter
        {
            get
            {
                return this._filter;
            }
            set
            {
                // Filter is an interface type, so this check compares references; a different rule
                // object with the same content still counts as a change and notifies.
                if (this._filter == value) return;
                this._filter = value;
                this.RaisePropertyChanged("Filter");
            }
        }

        private Int32? _workflowAssociationInstanceID;

        [SerializorProperty("waID")]
        public Int32? WorkflowAssociationInstanceID
        {
            get
            {
                return this._workflowAssociationInstanceID;
            }
            set
            {
                // Nullable comparison: null to null is unchanged, while null to 0 counts as a
                // change and notifies.
                if (this._workflowAssociationInstanceID == value) return;
                this._workflowAssociationInstanceID = value;
                this.RaisePropertyChanged("WorkflowAssociationInstanceID");
            }
        }

        /// <summary>
        /// A unique ID that refers to the specific workflow activity that created this task. This is used for 
        /// client jobs created by workflows.
        /// </summary>
        private Guid? _activityID;
        [SerializorProperty("atvyID")]
        public Guid? ActivityID
        {
            get
            {
                return this._activityID;
            }
            set
            {
                if (this._activityID == value) return;
                this._activityID = value;
                this.RaisePropertyChanged("ActivityID");
            }
        }

        /// <summary>
        /// A user-friendly name for the workflow activity that created this task. This is used for 
        /// client jobs created by workflows.
        /// </summary>
        private string? _activityName;
        [SerializorProperty("avtNm")]
        public string? ActivityName
        {
            get
            {
                return this._activityName;
            }
            set
            {
                if (this._activityName == value) return;
                this._activityName = value;
                this.RaisePropertyChanged("ActivityName");
            }
        }

        /// <summary>
        /// Whether or not to apply rule test parameters to the rules used by the Filter.
        /// </summary>
        private Boolean _applyRuleTestParameters;
        [SerializorProperty("aRTP")]
        public Boolean ApplyRuleTestParameters
        {
            get
            {
                return this._applyRuleTestParameters;
            }
            set
            {
                if (this._applyRuleTestParameters == value) return;
                this._applyRuleTestParameters = value;
                this.RaisePropertyChanged("ApplyRuleTestParameters");
            }
        }

        /// <summary>
        /// Stays for 24 hours.
        /// </summary>
        public Int32 DaysLifetime => 1;

        public bool IsClientSideOnly => false;
        public string JobType => "Data viewer";
        public string SystemDescription => "Retrieves results for the Data Viewer";

        public IClientJob CreateJob()
        {
            // Starts from the main database and switches only when the template names one. With no
            // template, or a template whose DatabaseID is null, the job runs on the main database;
            // a DatabaseID of 7 sends it to database 7.
            var dbID = DatabaseAdapterFactory.MainDatabaseID;
            // The null-conditional check covers both a missing template and a template with no
            // DatabaseID, so the Value read below runs only when both exist.
            if (_attributeTemplate?.DatabaseID != null)
                dbID = _attributeTemplate.DatabaseID.Value;

            // Every setting the definition holds is passed to the job here, so a property added to
            // the definition has no effect on the job unless it is also assigned in this
            // initializer.
            return new DataVisualizationJob
            {
                Export = _attributeTemplate,
                Filter = _filter,
                WorkflowAssociationInstanceID = _workflowAssociationInstanceID,
                ActivityID = _activityID,
                ActivityName = _activityName,
                DatabaseID = dbID,
                ApplyRuleTestParameters = _applyRuleTestParameters
            };
        }

        /// <summary>
        /// The audit entry is built from the template alone and labelled Data Visualization; the
        /// filter and workflow fields are not passed to it.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            return new AuditItemObjectExecution(_attributeTemplate, "Data Visualization");
        }

        /// <summary>
        /// Grants every caller without looking at the context or user, and always sets the message
        /// to an empty string rather than null.
        /// </summary>
        public Boolean HasPermission(ClientOpsContext opsContext, Guid userID, out String? informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
