namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    using PelneRex.Shared.Serialization;
    using System;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Defines the source of an input into an activity. Sources can be internal (ie: from a previous activity
    /// in the interaction), or external (from an activity elsewhere in the same or another interaction workflow).
    /// </summary>
    public class ActivityInputSource : SerializorBase
    {
        #region DataStore
        private InputSourceType _ActivityInputSourceType;
        private Guid? _InputActivityID;       
        private Guid? _InputWorkflowAssociationID;
        private DataflowInputType _SourceInputType = DataflowInputType.None;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityInputSource"/> class.
        /// </summary>
        public ActivityInputSource()
        {

            // A new source starts as UpstreamActivity with SourceInputType None, which is the same
            // state SetUpstream produces.
            this._ActivityInputSourceType = InputSourceType.UpstreamActivity;
        }

        /// <summary>
        /// A reference to the owning activity instance.
        /// </summary>
        [ParentSerializorObject]
        public IInteractionActivity OwnerActivity { get; set; }

        /// <summary>
        /// Raised when the source is changed.
        /// </summary>
        public event EventHandler SourceChanged;

        /// <summary>
        /// SourceChanged is raised only from ApplySource, so setting one property directly raises
        /// PropertyChanged but not SourceChanged.
        /// </summary>
        private void RaiseSourceChanged()
        {
            SourceChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets or sets the source type for the input to this downstream activity.
        /// </summary>
        [SerializorProperty("aIST")]
        public InputSourceType ActivityInputSourceType
        {
            get { return this._ActivityInputSourceType; }
            set
            {
                // Assigning the current value returns early, so no change notification is raised.
                if (this._ActivityInputSourceType == value)
                {
                    return;
                }
                this._ActivityInputSourceType = value;
                this.RaisePropertyChanged(nameof(ActivityInputSourceType));
            }
        }

        /// <summary>
        /// Gets or sets the input activity if, if set to 'UpstreamActivity' it will point directly to a child 'upstream activity' in the interaction. However, if it is from
        /// some other part of the parent workflow or interaction, the ID will point to another activity outside the current interaction.
        /// </summary>
        [SerializorProperty("iAID")]
        public Guid? InputActivityID
        {
            get { return this._InputActivityID; }
            set
            {
                if (this._InputActivityID == value)
                {
                    return;
                }
                this._InputActivityID = value;
                this.RaisePropertyChanged(nameof(InputActivityID));
            }
        }

        /// <summary>
        /// Gets or sets the ID of the workflow where the originating activity for the input source resides if it is from another interaction. If null, the current interaction is used as the source.
        /// </summary>
        [SerializorProperty("iWAID")]
        public Guid? InputWorkflowAssociationID
        {
            get { return this._InputWorkflowAssociationID; }
            set
            {
                if (this._InputWorkflowAssociationID == value)
                {
                    return;
                }
                this._InputWorkflowAssociationID = value;
                this.RaisePropertyChanged(nameof(InputWorkflowAssociationID));
            }
        }

        /// <summary>
        /// Gets or sets the type of the data flowing into the target activity.
        /// </summary>
        [SerializorProperty("sIT")]
        public DataflowInputType SourceInputType
        {
            get
            {
                return this._SourceInputType;
            }
            set
            {
                if (this._SourceInputType == value)
                {
                    return;
                }
                this._SourceInputType = value;
                this.RaisePropertyChanged(nameof(SourceInputType));
            }
        }

        /// <summary>
        /// Serializes the input source.
        /// </summary>
        /// <returns></returns>
        public XElement SerializeInputSource()
        {
            var elem = this.PropertiesXML;
            // The element is renamed for storage. DeserializeInputSource renames it back to "p"
            // before loading, so the two names must stay paired.
            elem.Name = "inpSrc";
            return elem;
        }

        /// <summary>
        /// Deserializes the input source.
        /// </summary>
        /// <param name="xml">The xml.</param>
        public void DeserializeInputSource(XElement xml)
        {
            // A null element is ignored and the current values are kept.
            if (xml != null)
            {
                // This renames the caller's element in place, not a copy.
                xml.Name = "p";
                this.PropertiesXML = xml;
            }
        }

        /// <summary>
        /// Changes the downstream input binding from an upstream activity in the interaction to an external activity. External activities can be 
        /// from the same interaction (tactic or test audience) or another interaction (other tactic or audience).
        /// </summary>
        /// <param name="interactionActivity">The interaction activity.</param>
        public void SetExternalActivity(IInteractionActivity interactionActivity)
        {
            // When the activity sits inside a pass-through parent, the parent's ID and workflow
            // association are recorded instead. The argument must not be null.
            var i = interactionActivity.ParentPassThroughActivity;
            if (i != null)
            {
                interactionActivity = i;
            }
            InputSourceType sourceType;
            Guid? workflowAssociationId;
            // If OwnerActivity is null, any source with a non-null association ID counts as
            // different. Differing IDs record the source's association ID. Matching IDs store
            // null, which means the current interaction.
            if (interactionActivity.InteractionWorkflowAssociationID != this.OwnerActivity?.InteractionWorkflowAssociationID)
            {
                sourceType = InputSourceType.SameInteraction;
                workflowAssociationId = interactionActivity.InteractionWorkflowAssociationID;
            }
            else
            {
                sourceType = InputSourceType.SameWorkflow;
                workflowAssociationId = null;
            }
            DataflowInputType fulfillmentSourceType;
            // Fulfillment activities and fulfillment containers feed Fulfillment data. Every other
            // activity feeds Audience data.
            fulfillmentSourceType = (interactionActivity is IFulfillmentActivity || interactionActivity is IFulfillmentActivityContainer)
                ? DataflowInputType.Fulfillment
                : DataflowInputType.Dataflow;

            this.ApplySource(sourceType, interactionActivity.ID, workflowAssociationId, fulfillmentSourceType);
        }

        /// <summary>
        /// Changes the downstream source back to an 'upstream activity' in the interaction itself.
        /// </summary>
        public void SetUpstream()
        {
            this.ApplySource(InputSourceType.UpstreamActivity, null, null, DataflowInputType.None);
        }

        /// <summary>
        /// Applies the type of the source.
        /// </summary>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="inputActivityId">The input activity identifier.</param>
        /// <param name="workflowAssociationId">The workflow association identifier.</param>
        private void ApplySource(InputSourceType sourceType, Guid? inputActivityId, Guid? workflowAssociationId, DataflowInputType inputType)
        {
            // The change is detected before the setters run, because afterwards the fields already
            // equal the new values. SourceChanged then fires once, after all four fields are
            // consistent, and not once per field.
            var dirty = false;
            if (this._ActivityInputSourceType != sourceType
                || this._InputActivityID != inputActivityId
                || this._InputWorkflowAssociationID != workflowAssociationId
                || this._SourceInputType != inputType)
            {
                dirty = true;
            }
            this.ActivityInputSourceType = sourceType;
            this.InputWorkflowAssociationID = workflowAssociationId;
            this.InputActivityID = inputActivityId;
            this.SourceInputType = inputType;
            if (dirty)
            {
                this.RaiseSourceChanged();
            }
        }
    }
}
