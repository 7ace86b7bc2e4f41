namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    using PelneRex.Resonance.Execution;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Interactions.Commands;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A dataflow activity that processes its audience as a batch.
    /// </summary>
    public class BatchDataflowActivity : DataFlowActivityBase
    {
        #region DataStore

        private bool _pauseBeforeCompletion;
        private IActionDataflow _additionalAction;
        private Nullable<double> _minBatchLimit;
        private Nullable<double> _maxBatchLimit;
        private Nullable<double> _maxRecurringLimit;
        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether we need to pause before the completion activity runs.
        /// </summary>
        [SerializorProperty("pbc")]
        public bool PauseBeforeCompletion
        {
            get
            {
                return this._pauseBeforeCompletion;
            }
            set
            {
                if (this._pauseBeforeCompletion == value)
                {
                    return;
                }

                // The old value is captured before the field changes. The undo lambda goes back
                // through this setter, so undo also raises notifications.
                this.AddUndoRedoAction("pause behavior", x => PauseBeforeCompletion = x, this._pauseBeforeCompletion, value);
                this._pauseBeforeCompletion = value;
                this.RaisePropertyChanged(nameof(PauseBeforeCompletion));
            }
        }

        /// <summary>
        /// Determines if the activity has asset outputs. This is overriden in batch and container activities to always return true.
        /// </summary>
        public override bool HasAssetOutputs
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this audience is a test.
        /// </summary> 
        [SerializorProperty("iT")]
        public bool IsTest { get; set; }

        /// <summary>
        /// Gets the command object for the activity.
        /// </summary>
        public override ICommandObject GetCommandObject()
        {
            try
            {
                // This assumes the base returns an AudienceCommandObject. Any other type throws
                // InvalidCastException, which is logged and rethrown below.
                var returnValue = (AudienceCommandObject)base.GetCommandObject();
                returnValue.PauseBeforeComplete = this.PauseBeforeCompletion;
                // Limits are stored as double but sent as long. Convert.ToInt64 rounds half to
                // even, so 2.5 becomes 2 and 3.5 becomes 4. NaN or values outside the long range
                // throw OverflowException.
                returnValue.MinBatchLimit = this._minBatchLimit.HasValue ? Convert.ToInt64(this._minBatchLimit.Value) : null;
                returnValue.MaxBatchLimit = this._maxBatchLimit.HasValue ? Convert.ToInt64(this._maxBatchLimit.Value) : null;
                returnValue.SupportsUseTestData = this.SupportsUseTestData;
                // The recurring limit is sent only for single-instance recurring workflows.
                // Otherwise the base object's value is left untouched.
                if (this.IsSingleInstanceRecurringWorkflow)
                {
                    returnValue.MaxRecurringLimit = this._maxRecurringLimit.HasValue ? Convert.ToInt64(this._maxRecurringLimit.Value) : null;
                }
                // A null action leaves any AdditionalAction set by the base unchanged.
                if (this._additionalAction != null)
                {
                    returnValue.AdditionalAction = this._additionalAction;
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Determines if data for this instance has been loaded before to know if we should use test data.
        /// </summary>
        public bool SupportsUseTestData
        {
            get
            {
                // This is true only when the activity has no input type and the template keeps
                // test audiences for at least one day. A missing template, or a definition of
                // another type, gives false.
                if (this.InputType == DataflowInputType.None && (this.DataflowTemplate?.AudienceDefinition as Dataflow.DataflowTemplateDefinition)?.NumberOfDaysPersistTestAudience > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The time that a record must be in an input queue before it is ready to be processed. Batch activities have no record level wait.
        /// </summary>
        /// <returns></returns>
        protected override TimeSpan? GetRecordLevelWait()
        {
            // Null means no record-level wait. Records are taken as a whole batch instead.
            return null;
        }

        /// <summary>
        /// Determine if we are a batch activity.
        /// </summary>
        public override bool IsBatchActivity
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the additional action.
        /// </summary> 
        [SerializorProperty("aAct")]
        public IActionDataflow AdditionalAction
        {
            get
            {
                return this._additionalAction;
            }
            set
            {
                if (this._additionalAction == value)
                {
                    return;
                }
                this._additionalAction = value;
                this.RaisePropertyChanged("AdditionalAction");
            }
        }

        /// <summary>
        /// Gets or sets the minimum batch limit.
        /// </summary>
        [SerializorProperty("mnBL")]
        public Nullable<double> MinBatchLimit
        {
            get
            {
                return this._minBatchLimit;
            }
            set
            {
                if (this._minBatchLimit == value)
                {
                    return;
                }
                // Both batch limits share the "batch limits" undo label.
                this.AddUndoRedoAction("batch limits", x => MinBatchLimit = x, this._minBatchLimit, value);
                this._minBatchLimit = value;
                this.RaisePropertyChanged(nameof(MinBatchLimit));
                // Validation depends on how the two limits compare, so it is re-run on every
                // change.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the maximum batch limit.
        /// </summary>
        [SerializorProperty("mxBL")]
        public Nullable<double> MaxBatchLimit
        {
            get
            {
                return this._maxBatchLimit;
            }
            set
            {
                if (this._maxBatchLimit == value)
                {
                    return;
                }
                this.AddUndoRedoAction("batch limits", x => MaxBatchLimit = x, this._maxBatchLimit, value);
                this._maxBatchLimit = value;
                this.RaisePropertyChanged(nameof(MaxBatchLimit));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the maximum recurring records.
        /// </summary> 
        [SerializorProperty("mxRL")]
        public Nullable<double> MaxRecurringLimit
        {
            get
            {
                return this._maxRecurringLimit;
            }
            set
            {
                if (this._maxRecurringLimit == value)
                {
                    return;
                }
                // Undo stores rounded long values. Undoing a change away from 2.6 therefore
                // restores 3, not 2.6.
                this.AddUndoRedoAction<long?>("target limit", x => MaxRecurringLimit = x,
                    this._maxRecurringLimit.HasValue ? Convert.ToInt64(this._maxRecurringLimit.Value) : null,
                    value.HasValue ? Convert.ToInt64(value.Value) : null);
                this._maxRecurringLimit = value;
                this.RaisePropertyChanged(nameof(MaxRecurringLimit));
                this.ValidationStateChanged();
            }
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;
                // The check applies only when both limits are set. Equal limits are allowed.
                if (this._minBatchLimit != null && this._maxBatchLimit != null && this._minBatchLimit > this._maxBatchLimit)
                {
                    issues.Add("The minimum batch limit cannot be greater than the maximum batch limit");
                }
                // Values below 1, such as 0.5, are reported. A value of 1.4 passes and is sent as
                // 1.
                if (this._maxRecurringLimit != null && this._maxRecurringLimit < 1)
                {
                    issues.Add("If supplied, the maximum target limit must be a value greater than zero");
                }

                return issues;
            }
        }

        /// <summary>
        /// Gets the type name to display in the treeviews and other UI components. This is designed to be overriden where necessary.
        /// </summary>
        public override string SubTypeName
        {
            get
            {

                return "Batch audience";

            }
        }
    }
}
