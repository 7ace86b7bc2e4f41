using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// A rule that captures an audience into a named SQL table, either on a recurring schedule or
    /// only when triggered manually.
    /// </summary>
    public class DataflowSnapshot : SerializationCollectionItem
    {
        /// <summary>
        /// The ID of the audience for this audience snapshot.
        /// </summary>
        private Guid? _audienceID;
        /// <summary>
        /// The version control ID of the audience for this audience snapshot. Although the audience ID
        /// is a property on this class, we can only use it to navigate to an audience if we also know
        /// its version control ID.
        /// </summary>
        private Guid? _audienceVersionControlID;
        /// <summary>
        /// The file that is for the audience that this audience snapshot points at.
        /// </summary>
        private FileStorageItem _audienceFile;
        /// <summary>
        /// The external key to give to all snapshots created by this rule. (Only required for Eloqua destinations.)
        /// </summary>
        private String _externalKey;
        /// <summary>
        /// The SQL table name to store the snapshot results.
        /// </summary>
        private String _snapshotTableName;
        /// <summary>
        /// If TRUE, this rule is manually triggered, and no scheduling will occur.
        /// </summary>
        private Boolean _isManualTrigger;
        /// <summary>
        /// The scheduling configuration for the audience.
        /// </summary>
        private TriggerRecurrence _trigger;
        /// <summary>
        /// The name of the output (usually a count) field to store with the audience snapshot.
        /// </summary>
        private string _outputFieldName = "OutputName";
        /// <summary>
        /// Whether or not to persist the datatype metadata of the audience when snapshotting it.
        /// </summary>
        private bool _persistMetadata = false;

        /// <summary>
        /// Snapshots have no parent collection type.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return null;
        }
    
        /// <summary>
        /// DEPRECATED! The audience to take snapshots of.
        /// </summary>
        [SerializorProperty("df", IsDynamic=true, Order=3)]
        public DataflowTemplate Dataflow_Obsolete
        {
            // Always reads as null, so this key carries nothing when saving; it exists only so
            // that older saved data can still be read.
            get
            {
                // Deprecated.
                return null;
            }
            // Older data stored the whole audience; only its ID and version control ID are kept.
            // The setter raises no change notification.
            set
            {
                if (value == null)
                {
                    return;
                }
                this._audienceID = value.ID;
                this._audienceVersionControlID = value.VersionControlID;
            }
        }

        /// <summary>
        /// The audience to take snapshots of, by ID.
        /// </summary>
        [SerializorProperty("audID", Order=1)]
        public Guid? AudienceID
        {
            get
            {
                return this._audienceID;
            }
            // Setting an equal value returns early, so no change notification fires.
            set
            {
                if(this._audienceID == value)
                {
                    return;
                }
                this._audienceID = value;
                this.RaisePropertyChanged("AudienceID");
            }
        }

        [SerializorProperty("audVCID", Order = 2)]
        public Guid? AudienceVersionControlID
        {
            get
            {
                return this._audienceVersionControlID;
            }
            set
            {
                if(this._audienceVersionControlID == value)
                {
                    return;
                }
                this._audienceVersionControlID = value;
                this.RaisePropertyChanged("AudienceVersionControlID");
            }
        }

        /// <summary>
        /// The file that is associated with this object.
        /// </summary>
        public FileStorageItem AudienceFile
        {
            get
            {
                return this._audienceFile;
            }
            // Assigning a file also syncs the audience ID and version control ID from it; clearing
            // it nulls only the audience ID and keeps the version control ID.
            set
            {
                if (this._audienceFile == value)
                {
                    return;
                }
                this._audienceFile = value;
                if (this._audienceFile == null)
                {
                    this._audienceID = null;
                }
                else
                {
                    this._audienceID = this._audienceFile.ID;
                    this._audienceVersionControlID = this._audienceFile.VersionControlID;
                }
                this.RaisePropertyChanged("AudienceFile");
            }
        }

        /// <summary>
        /// Sets the file without touching the audience IDs, for attaching a loaded file to an
        /// existing reference; the false argument to RaisePropertyChanged marks it as a silent
        /// change.
        /// </summary>
        public void SilentSetAudienceFile(FileStorageItem file)
        {
            this._audienceFile = file;
            this.RaisePropertyChanged(this, "AudienceFile", false);
        }

        [SerializorProperty("exK")]
        public String ExternalKey
        {
            get
            {
                return this._externalKey;
            }
            set
            {
                if (this._externalKey == value)
                {
                    return;
                }
                this._externalKey = value;
                this.RaisePropertyChanged("ExternalKey");
            }
        }
        [SerializorProperty("sTN")]
        public String SnapshotTableName
        {
            get
            {
                return this._snapshotTableName;
            }
            set
            {
                if (this._snapshotTableName == value)
                {
                    return;
                }
                this._snapshotTableName = value;
                this.RaisePropertyChanged("SnapshotTableName");
            }
        }
        [SerializorProperty("iMT")]
        public Boolean IsManualTrigger
        {
            get
            {
                return this._isManualTrigger;
            }
            // Leaving manual mode with no trigger set creates a default recurrence with no end
            // date, so a scheduled rule always has a trigger to validate and run.
            set
            {
                if (this._isManualTrigger == value)
                {
                    return;
                }
                this._isManualTrigger = value;
                if (!this._isManualTrigger && this.Trigger == null)
                {
                    this.Trigger = new TriggerRecurrence()
                    {
                        EndOptions = eRecurrenceEndOption.NoEndDate,
                        IsInstanceMaintainedOnNewWave = false,
                    };
                }
                this.RaisePropertyChanged("IsManualTrigger");
            }
        }
        [SerializorProperty("trig")]
        public TriggerRecurrence Trigger
        {
            get
            {
                return this._trigger;
            }
            set
            {
                if (this._trigger == value)
                {
                    return;
                }
                this._trigger = value;
                this.RaisePropertyChanged("Trigger");
            }
        }
        [SerializorProperty("oFN")]
        public String OutputFieldName
        {
            get
            {
                return this._outputFieldName;
            }
            set
            {
                if (this._outputFieldName == value)
                {
                    return;
                }
                this._outputFieldName = value;
                this.RaisePropertyChanged("OutputFieldName");
            }
        }

        /// <summary>
        /// Whether to persist the datatype metadata so that people using the snapshot at a later point
        /// can ascertain what the original audience columns were.
        /// </summary>
        [SerializorProperty("pMtd")]
        public bool PersistMetadata
        {
            get
            {
                return this._persistMetadata;
            }
            set
            {
                if (this._persistMetadata == value)
                {
                    return;
                }
                this._persistMetadata = value;
                this.RaisePropertyChanged(nameof(PersistMetadata));
            }
        }

        public override string TypeName => "Audience Snapshot";

        /// <summary>
        /// This object is not dependent on anything else for its saving.
        /// </summary>
        /// <param name="depObj"></param>
        /// <returns></returns>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        /// <summary>
        /// Fills in the default output field name after loading, so older saved snapshots still
        /// pass validation.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // Very old audience snapshots do not have output field names, because
            // the audience snapshot model did not allow count checking before.
            if (string.IsNullOrWhiteSpace(this._outputFieldName))
            {
                this._outputFieldName = "OutputName";
            }
        }

        /// <summary>
        /// Rules for validating this object.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> validationIssues = base.ValidationIssues;
                if (String.IsNullOrWhiteSpace(Name))
                {
                    validationIssues.Add(ValidationIssue.PleaseProvideANameForTheAudienceSnapshot());
                }
                // Description is checked only when present; up to 1000 characters are allowed.
                if (!String.IsNullOrEmpty(this.Description) &&
                    this.Description.Length > 1000)
                {
                    validationIssues.Add(ValidationIssue.DescriptionMustBeAMaximumOf1000CharactersIssue());
                }
                if (!this._audienceID.HasValue)
                {
                    validationIssues.Add(ValidationIssue.NoAudienceHasBeenConfigured());
                }
                else if (this._audienceFile != null &&
                    this._audienceFile.IsFileTemplate)
                {
                    validationIssues.Add(ValidationIssue.AudienceIsATemplateAndCannotBeUsedForAnAudienceSnapshotWithFormat(this._audienceFile.Name));
                }
                if (!String.IsNullOrEmpty(this._externalKey) &&
                    this._externalKey.Length > 100)
                {
                    validationIssues.Add(ValidationIssue.TheExternalKeyIsMoreThan100CharactersInLength());
                }
                // Table name rules are checked in order and at most one issue is reported:
                // missing, longer than 50, then illegal characters.
                if (String.IsNullOrEmpty(this._snapshotTableName))
                {
                    validationIssues.Add(ValidationIssue.NoTableNameHasBeenConfigured());
                }
                else if (this._snapshotTableName.Length > 50)
                {
                    validationIssues.Add(ValidationIssue.TheTableNameIsMoreThan50CharactersInLength());
                }
                else if (QueryGeneratorHelper.HasIllegalCharacters(this._snapshotTableName))
                {
                    validationIssues.Add(ValidationIssue.TheTableNameContainsIllegalCharacters());
                }
                // The recurrence is validated only for scheduled rules; a manual rule ignores any
                // stored trigger.
                if (!this._isManualTrigger && this._trigger == null)
                {
                    validationIssues.Add(ValidationIssue.NoTriggerHasBeenConfigured());
                }
                else if (!this._isManualTrigger)
                {
                    validationIssues.AddRange(this._trigger.ValidationIssues);
                }
                // Output field name checks also stop at the first failure, with the numeric-start
                // check last.
                if (String.IsNullOrWhiteSpace(this._outputFieldName))
                {
                    validationIssues.Add(ValidationIssue.PleaseConfigureTheOutputFieldName());
                }
                else if (this._outputFieldName.Length > 50)
                {
                    validationIssues.Add(ValidationIssue.TheOutputFieldNameMustBeLessThan50CharactersInLength());
                }
                else if (QueryGeneratorHelper.HasIllegalCharacters(this._outputFieldName))
                {
                    validationIssues.Add(ValidationIssue.TheOutputFieldNameContainsIllegalCharacters());
                }
                else if (QueryGeneratorHelper.StartsWithNumeric(this._outputFieldName))
                {
                    validationIssues.Add(ValidationIssue.TheOutputFieldNameCannotStartWithANumericValue());
                }

                return validationIssues;
            }
        }

        /// <summary>
        /// Creates the workflow to execute for this audience snapshot indirectly.
        /// </summary>
        /// <returns></returns>
        public WorkflowAssociation CreateWorkflow(String opsConnection)
        {
            try
            {
                if (!this._audienceID.HasValue)
                {
                    throw DataflowException.NoAudienceIsConfigured();
                }

                // Load the audience.
                using (StorageDataContext storage = new StorageDataContext(
                    opsConnection))
                {
                    IAudience audience = (IAudience)storage.GetSerializationObject(this._audienceID.Value, true);

                    return this.CreateWorkflow(audience);
                }
            }
            catch (Exception exception)
            {
                exception.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// The workflow, its activity and the persisted action all reuse this snapshot's ID, so
        /// they all point back to this rule.
        /// </summary>
        public WorkflowAssociation CreateWorkflow(IAudience audience)
        {
            try
            {
                WorkflowAssociation flow = new WorkflowAssociation()
                {
                    ID = this.ID,
                    IsTest = true
                };
                // Create the trigger.
                if (this.IsManualTrigger)
                {
                    flow.Trigger = new TriggerManual();
                }
                else
                {
                    // This changes the stored trigger itself, because the same instance is handed
                    // to the workflow.
                    if (this._trigger != null)
                    {
                        this._trigger.IsInstanceMaintainedOnNewWave = false;
                    }
                    flow.Trigger = this.Trigger;
                }
                // Create the workflow.
                BatchDataflowActivity recur = new BatchDataflowActivity()
                {
                    ID = this.ID,
                    Name = "Audience Snapshot",
                    DataflowTemplate = audience,
                    IsTest = true,
                    AdditionalAction = new ActionPersistedDataflow()
                    {
                        PersistedDataflowID = this.ID,
                        Name = "Audience Snapshot"
                    }
                };
                flow.Workflow.AddActivity(recur);
                return flow;
            }
            catch (Exception exception)
            {
                exception.HandleException("Business Error");
                throw;
            }
        }
    }
}
