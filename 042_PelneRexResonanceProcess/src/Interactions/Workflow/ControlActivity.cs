/*
 * Configures a workflow "Control" activity whose fulfillment channel is a ChannelControl. The
 * channel is either built locally with the system channel ID or taken from a supplied channel
 * collection, and IsUsingSystemChannel records which of the two happened. The channel setter
 * records an undo/redo step, raises a change notification and triggers revalidation. BuildActions
 * emits one channel execution action that ignores the execution window. Validation reports an
 * activity whose channel is null.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class ControlActivity : FulfillmentActionActivityBase
    {
        /// <summary>
        /// Serialized as "sc"; it is true when the channel was built locally with SystemChannelID
        /// and false when it was taken from the supplied collection.
        /// </summary>
        private bool _isUsingSystemChannel;
        private Channels.ChannelControl _controlChannel;

        public ControlActivity() : base()
        {
            var channel = new PelneRex.Resonance.Process.Interactions.Channels.ChannelControl
            {
                Name = "Control",
                CallExternalService = false,
                ID = PelneRex.Resonance.Process.Interactions.Channels.ChannelControl.SystemChannelID,
            };

            this.ControlChannel = channel;
            // States are initialized after assignment, on the instance the property now holds.
            this.ControlChannel.InitializeFulfillmentStates();
            this.IsUsingSystemChannel = true;
        }

        public ControlActivity(Channels.Channels channels) : base()
        {
            _controlChannel = null;

            // Example: with no ChannelControl entries, a system channel is built and the flag is
            // set to true; with three entries where only the second is IsDefault, the second is
            // chosen and the flag is false; with none flagged, the first is chosen.
            var tcontrols = channels.GetChannels<Channels.ChannelControl>(false);
            if (tcontrols.Count == 0)
            {
                var channel = new PelneRex.Resonance.Process.Interactions.Channels.ChannelControl
                {
                    Name = "Control",
                    CallExternalService = false,
                    ID = PelneRex.Resonance.Process.Interactions.Channels.ChannelControl.SystemChannelID,
                };

                this.ControlChannel = channel;
                this.ControlChannel.InitializeFulfillmentStates();
                this.IsUsingSystemChannel = true;
            }
            else
            {
                this.IsUsingSystemChannel = false;
                var defaults = tcontrols.Where(control => control.IsDefault);
                if (defaults.Any() == false)
                {
                    ControlChannel = tcontrols[0];
                }
                else
                {
                    ControlChannel = defaults.First();
                }
            }
        }

        [SerializorProperty("sc")]
        public bool IsUsingSystemChannel
        {
            get
            {
                return _isUsingSystemChannel;
            }
            set
            {
                // The early return keeps PropertyChanged from firing when the value does not
                // change; unlike the channel, this flag records no undo step and triggers no
                // revalidation.
                if (value == _isUsingSystemChannel)
                {
                    return;
                }
                _isUsingSystemChannel = value;
                this.RaisePropertyChanged("IsUsingSystemChannel");
            }
        }

        [SerializorProperty("ch", IsUpdatableFromSession = true)]
        public Channels.ChannelControl ControlChannel
        {
            get
            {
                return _controlChannel;
            }
            set
            {
                // The == check skips no-op assignments, so they add no undo entry and raise no
                // events.
                if (_controlChannel == value)
                {
                    return;
                }
                // The undo step is registered before the field changes, with the old and new
                // values and a lambda that reassigns through this same setter, so an undo or redo
                // also raises the notification and revalidation.
                this.AddUndoRedoAction<Channels.ChannelControl>("channel", (x) => this.ControlChannel = x, _controlChannel, value);
                _controlChannel = value;
                this.RaisePropertyChanged("ControlChannel");
                this.ValidationStateChanged();
            }
        }

        public override IChannel FulfillmentChannel
        {
            get
            {
                return ControlChannel;
            }
        }

        /// <summary>
        /// Always reports asset outputs, regardless of the channel.
        /// </summary>
        public override bool HasAssetOutputs
        {
            get
            {
                return true;
            }
        }

        public override List<IFulfillmentActivity> FulfillmentActvities
        {
            get
            {
                return new List<IFulfillmentActivity>
                {
                    this
                };
            }
        }

        public override List<IActionDataflow> BuildActions()
        {
            // Unlike the generic channel activity, this action also carries the Description and
            // sets IgnoreExecutionWindow to true.
            var newAction = new ActionChannelExecution
            {
                Name = Name,
                Description = Description,
                Channel = ControlChannel,
                ActivityName = Name,
                OfferName = "NA",
                ActivityID = base.ID,
                IgnoreExecutionWindow = true,
            };

            var groups = this.DataflowSeedGroups;
            // Seed groups are copied only when present.
            if (groups != null)
            {
                newAction.SeedGroups = groups;
            }

            return new List<IActionDataflow> { newAction };
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;
                var activityName = this.Name;

                // A fallback name keeps the validation message readable when the activity is
                // unnamed.
                if (string.IsNullOrEmpty(this.Name))
                {
                    activityName = "Unnamed activity";
                }
                // A null channel is reported with the deleted-channel message; this state is
                // reachable when the channel is assigned null after construction.
                if (this.ControlChannel == null)
                {
                    issues.Add(PelneRex.Shared.Validation.ValidationIssue.ControlActivitysChannelHasBeenDeletedWithFormat(activityName));
                }

                return issues;
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Control";
            }
        }

        protected override string ReportObjectName
        {
            get
            {
                return "";
            }
        }

        protected override string ReportObjectDescription
        {
            get
            {
                return "";
            }
        }
    }
}
