namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    using PelneRex.Shared.Serialization;
    using System.Collections.ObjectModel;

    /// <summary>
    /// A class that represents the source of the input data flowing into the activity.
    /// </summary>   
    public class ActivityInputSourceBinding : SerializorBase
    {
        #region DataStore
        private ActivityInputSource _Source;
        private ObservableCollection<FulfillmentInput> _FulfillmentInputs;
        private ObservableCollection<DataflowInput> _InputSamples;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityInputSourceBinding"/> class.
        /// </summary>
        public ActivityInputSourceBinding()
        {

            // All three members are non-null on a new binding. Only Source is recreated by its
            // getter if it is later set to null.
            this._Source = new ActivityInputSource();
            this._FulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            this._InputSamples = new ObservableCollection<DataflowInput>();
        }

        /// <summary>
        /// Gets or sets the owner activity.
        /// </summary>
        [ParentSerializorObject]
        public IInteractionActivity OwnerActivity
        {
            // The owner is stored on Source, not here. Replacing Source does not carry the owner
            // across.
            get { return this._Source?.OwnerActivity; }
            set
            {
                // While Source is null, assigning an owner has no effect.
                if (this._Source != null)
                {
                    this._Source.OwnerActivity = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the input source for the activity.
        /// </summary>
        [SerializorProperty("src", PropogateSaveStatus = true)]
        public ActivityInputSource Source
        {
            // The getter never returns null. A missing source is recreated with default values and
            // no owner.
            get { return this._Source ?? (this._Source = new ActivityInputSource()); }
            set
            {
                if (this._Source == value)
                {
                    return;
                }
                this._Source = value;
                this.RaisePropertyChanged(nameof(Source));
            }
        }

        /// <summary>
        /// Gets or sets the collection of fulfillment inputs used for outbound fulfillment tactics.
        /// </summary>
        [SerializorProperty("fI", PropogateSaveStatus = true)]
        public ObservableCollection<FulfillmentInput> FulfillmentInputs
        {
            get { return this._FulfillmentInputs; }
            set
            {
                if (this._FulfillmentInputs == value)
                {
                    return;
                }
                this._FulfillmentInputs = value;
                this.RaisePropertyChanged(nameof(FulfillmentInputs));
            }
        }

        /// <summary>
        /// Gets or sets the input samples.
        /// </summary>
        [SerializorProperty("iS", PropogateSaveStatus = true)]
        public ObservableCollection<DataflowInput> InputSamples
        {
            get { return this._InputSamples; }
            set
            {
                if (this._InputSamples == value)
                {
                    return;
                }
                this._InputSamples = value;
                this.RaisePropertyChanged(nameof(InputSamples));
            }
        }
    }
}
