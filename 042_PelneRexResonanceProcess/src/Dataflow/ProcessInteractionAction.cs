/*
 * Describes a fulfillment action process: an activity type, an input source, three input
 * collections (samples, metadata and fulfillment inputs) and a flag for actions that take no
 * inputs. The PropertiesXML getter packs these into a DataflowParameters object and writes it into
 * the XML produced by the base class; the setter reads them back and refills the existing
 * collections in place. GetInstance creates a ProcessInteractionActionInstance bound to this
 * process to run it. AreParametersDeserialized travels inside the parameters so a round trip keeps
 * that state.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow
{
    using PelneRex.Resonance.Process.Base;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.Shared;
    using System.Collections.ObjectModel;
    using System.Xml.Linq;

    public class ProcessInteractionAction : ProcessBase
    {
        private ActivityInputSource _inputSource;

        private string _activityType;

        private DataflowInputType _inputType;

        private ObservableCollection<FulfillmentInput> _fulfillmentInputs;

        private ObservableCollection<DataflowInput> _inputSamples;

        private ObservableCollection<MetadataInput> _inputMeta;

        /// <summary>
        /// When true, ProcessInteractionActionInstance.GenerateOfferCounts returns before building
        /// any report.
        /// </summary>
        private bool _hasNoInputs;

        /// <summary>
        /// Empty collections are created up front so the PropertiesXML setter can Clear and Add
        /// without null checks; AreParametersDeserialized starts true.
        /// </summary>
        public ProcessInteractionAction()
        {
            this._hasNoInputs = false;
            this.InputMeta = new ObservableCollection<MetadataInput>();
            this.InputSamples = new ObservableCollection<DataflowInput>();
            this.FulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            this.InputSource = new ActivityInputSource();
            this.AreParametersDeserialized = true;
        }

        /// <summary>
        /// Unlike ActivityType and HasNoInputs, this and the input collections carry no
        /// SerializorProperty; they are persisted through PropertiesXML instead.
        /// </summary>
        public ActivityInputSource InputSource
        {
            get => this._inputSource;

            set
            {
                if (this._inputSource == value)
                {
                    return;
                }

                this._inputSource = value;
                this.RaisePropertyChanged("InputSource");
            }
        }

        [SerializorProperty("aT")]
        public string ActivityType
        {
            get => this._activityType;

            set
            {
                if (this._activityType == value)
                {
                    return;
                }

                this._activityType = value;
                this.RaisePropertyChanged("ActivityType");
            }
        }

        /// <summary>
        /// Each call returns a new instance that refers back to this process.
        /// </summary>
        public override IProcessInstance GetInstance() => new ProcessInteractionActionInstance(this);

        protected override bool AllowedNoBlocks => true;

        /// <summary>
        /// ProcessType and ProcessTemplateType both report the same "Fulfillment Action" string.
        /// </summary>
        public override string ProcessType => "Fulfillment Action";

        protected override string ProcessTemplateType => "Fulfillment Action";

        public DataflowInputType InputType
        {
            get => this._inputType;

            set
            {
                if (this._inputType == value)
                {
                    return;
                }

                this._inputType = value;
                this.RaisePropertyChanged("InputType");
            }
        }

        /// <summary>
        /// Assigning a different collection raises a notification here; adding items to the same
        /// collection does not, and is seen only through the collection's own CollectionChanged
        /// event.
        /// </summary>
        public ObservableCollection<FulfillmentInput> FulfillmentInputs
        {
            get => this._fulfillmentInputs;

            set
            {
                if (this._fulfillmentInputs == value)
                {
                    return;
                }

                this._fulfillmentInputs = value;
                this.RaisePropertyChanged("FulfillmentInputs");
            }
        }

        public ObservableCollection<DataflowInput> InputSamples
        {
            get => this._inputSamples;

            set
            {
                if (this._inputSamples == value)
                {
                    return;
                }

                this._inputSamples = value;
                this.RaisePropertyChanged("InputSamples");
            }
        }

        public ObservableCollection<MetadataInput> InputMeta
        {
            get => this._inputMeta;

            set
            {
                if (this._inputMeta == value)
                {
                    return;
                }

                this._inputMeta = value;
                this.RaisePropertyChanged("InputMeta");
            }
        }

        /// <summary>
        /// This fulfillment action does not consume any intputs.
        /// </summary>
        [SerializorProperty("hNI")]
        public bool HasNoInputs
        {
            get => this._hasNoInputs;
            set
            {
                if (this._hasNoInputs == value)
                {
                    return;
                }
                this._hasNoInputs = value;
                this.RaisePropertyChanged("HasNoInputs");
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                // The base class's XML is built first and the dataflow parameters are written into
                // that same container.
                var container = base.PropertiesXML;
                var parameters = new DataflowParameters
                {
                    InputType = this.InputType,
                    InputSamples = this.InputSamples,
                    InputMeta = this.InputMeta,
                    FulfillmentInputs = this.FulfillmentInputs,
                    IsDeserialized = this.AreParametersDeserialized,
                    InputSource = this.InputSource,
                };
                parameters.SerializeParameters(container);
                return container;
            }

            set
            {
                // The base setter runs even for null; in that case the parameter parse is skipped
                // and the current collections and input source are left unchanged.
                base.PropertiesXML = value;

                if (value != null)
                {
                    var parameters = new DataflowParameters(value);
                    this.InputType = parameters.InputType;
                    // Clearing and refilling keeps the same collection objects, so anything
                    // holding a reference sees the new contents through CollectionChanged instead
                    // of keeping a stale collection.
                    this.InputSamples.Clear();
                    this.InputMeta.Clear();
                    this.FulfillmentInputs.Clear();

                    foreach (var input in parameters.InputSamples)
                    {
                        this.InputSamples.Add(input);
                    }

                    foreach (var input in parameters.InputMeta)
                    {
                        this.InputMeta.Add(input);
                    }

                    foreach (var fut in parameters.FulfillmentInputs)
                    {
                        this.FulfillmentInputs.Add(fut);
                    }

                    // The input source is replaced outright rather than refilled like the
                    // collections.
                    this.InputSource = parameters.InputSource;
                    // Copies the flag back from the XML so a process loaded from its serialized
                    // form records that its parameters were already read.
                    this.AreParametersDeserialized = parameters.IsDeserialized;
                }
            }
        }
        /// <summary>
        /// Parameters can come from the serialized process (as is the case when running on the server)
        /// or from the designer UI. This is to avoid double-deserialization of parameters.
        /// </summary>
        public bool AreParametersDeserialized { get; set; }
    }
}
