using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    public abstract class ActionDataflowsBase
        : ActionBase, IActionDataflow
    {
        private ActivityInputSource _inputSource;
        private ObservableCollection<DataflowInput> _inputSamples;
        private ObservableCollection<MetadataInput> _inputMeta;
        private String _activityName;
        private Guid _activityID;
        private string _originalActivityName;

        /// <summary>
        /// The collections are created here so LoadXML can clear and refill them without null
        /// checks.
        /// </summary>
        protected ActionDataflowsBase()
        {
            this.InputSamples = new ObservableCollection<DataflowInput>();
            this.InputMeta = new ObservableCollection<MetadataInput>();
            this.InputSource = new ActivityInputSource();
        }

        /// <summary>
        /// The source of input for the activity procssing.
        /// </summary>
        public ActivityInputSource InputSource
        {
            get
            {
                return _inputSource;
            }
            set
            {
                if (_inputSource == value)
                {
                    return;
                }

                _inputSource = value;
                RaisePropertyChanged("InputSource");
            }
        }

        public ObservableCollection<DataflowInput> InputSamples
        {
            get
            {
                return _inputSamples;
            }
            set
            {
                if (_inputSamples == value)
                {
                    return;
                }

                _inputSamples = value;
                RaisePropertyChanged("InputSamples");
            }
        }

        public ObservableCollection<MetadataInput> InputMeta
        {
            get
            {
                return _inputMeta;
            }
            set
            {
                if (_inputMeta == value)
                {
                    return;
                }

                // Deregister change detection from previous collection.
                if (_inputMeta != null)
                {
                    _inputMeta.CollectionChanged -= _InputMeta_CollectionChanged;
                }

                _inputMeta = value;

                // Register change detection.
                if (_inputMeta != null)
                {
                    _inputMeta.CollectionChanged += _InputMeta_CollectionChanged;
                }

                RaisePropertyChanged("InputMeta");
            }
        }

        /// <summary>
        /// The activity name of the preceeding workflow stage that produced the connector. The dataflow will be output at the location defined by this activity
        /// </summary>
        [SerializorProperty("an")]
        public String ActivityName
        {
            get
            {
                return _activityName;
            }
            set
            {
                if (ActivityName == value)
                {
                    return;
                }

                _activityName = value;
                RaisePropertyChanged("ActivityName");
            }
        }

        /// <summary>
        /// The ID of the activity to inherit the dataflow, if one is specified.
        /// </summary>
        [SerializorProperty("aID")]
        public Guid ActivityID
        {
            get
            {
                return _activityID;
            }
            set
            {
                if (_activityID == value)
                {
                    return;
                }

                _activityID = value;
                RaisePropertyChanged("ActivityID");
            }
        }

        /// <summary>
        /// The original activity name of the profile or dimension that the analysis
        /// was rooted to. This is useful for the "Original Result Display" in selection
        /// rules, as the original activity may have been renamed since it was used to
        /// create this dataflow.
        /// </summary>
        [SerializorProperty("oan")]
        public string OriginalActivityName
        {
            get
            {
                // To preserve backwards compatibility, when we don't have this
                // property, we'll fall back to the current activity name.
                if (String.IsNullOrEmpty(_originalActivityName))
                {
                    return _activityName;
                }
                return _originalActivityName;
            }
            set
            {
                _originalActivityName = value;
            }
        }

        /// <summary>
        /// Represent the parameters of the action, rolled-up together.
        /// </summary>
        public virtual ParameterList<IParameter> Parameters
        {
            get
            {
                return ParameterList<IParameter>.CreateDetached();
            }
        }

        /// <summary>
        /// Triggers a validate state changed when the InputMeta collection changes.
        /// </summary>
        void _InputMeta_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ValidationStateChanged();
        }

        public override String Comments
        {
            get
            {
                return "Dataflow action";
            }
        }

        /// <summary>
        /// The copy gets collections of its own holding the same input samples and metadata, so
        /// adding, removing or reloading inputs on one action leaves the other's unchanged.
        /// </summary>
        protected override void CopyBase(IAction action)
        {
            base.CopyBase(action);
            var a = (IActionDataflow)action;
            a.ActivityName = this.ActivityName;
            a.InputSamples = new ObservableCollection<DataflowInput>(this.InputSamples);
            a.InputMeta = new ObservableCollection<MetadataInput>(this.InputMeta);
        }

        public override XElement GetXML(Dictionary<String, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                XElement rVal = this.GetBaseXML(param, SharedObjects, out bool properties);

                // When the base serialization reports no properties section, the dataflow
                // parameters are not written at all.
                if (!properties)
                {
                    return rVal;
                }

                var parameters = new DataflowParameters
                {
                    InputType = DataflowInputType.Dataflow,
                    InputSamples = this.InputSamples,
                    InputMeta = this.InputMeta,
                    InputSource = this.InputSource
                };

                parameters.SerializeParameters(rVal);

                return rVal;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        public override void LoadXML(XElement elemRoot, Dictionary<String, object> param, SharedSerializedObjectList sharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, sharedObjects);

                var parameters = new DataflowParameters(elemRoot);

                // The existing collections are cleared and refilled instead of replaced, so change
                // handlers registered on them stay attached; each added metadata item triggers a
                // validation state change.
                this.InputSamples.Clear();
                this.InputMeta.Clear();

                foreach (var input in parameters.InputSamples)
                {
                    this.InputSamples.Add(input);
                }

                foreach (var input in parameters.InputMeta)
                {
                    this.InputMeta.Add(input);
                }

                this.InputSource = parameters.InputSource;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var parent = base.ValidationIssues;

                var myName = this.Name;
                if (String.IsNullOrEmpty(this.Name))
                {
                    myName = PelneRex.Shared.Globalization.Shared.UnnamedAction;
                }

                // A channel execution without a channel is reported here, matching the exception
                // GetInstance throws when it runs with no channel.
                if (this is ActionChannelExecution channelExec &&
                    channelExec.Channel == null)
                {
                    parent.Add((string)PelneRex.Shared.Validation.ValidationIssue.ActivityHasNoConfiguredChannelMayBeDeprecatedWithFormat(myName));
                }

                return parent;
            }
        }
    }
}
