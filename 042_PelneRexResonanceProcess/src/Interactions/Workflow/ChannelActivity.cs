/*
 * Configures a workflow activity that sends its work to a single channel of type T. The channel
 * can be picked from a channel collection at construction or assigned later, including from a
 * session through the serialized "ch" property. Each change of channel raises a change
 * notification and revalidation. BuildActions turns the activity into one channel execution
 * action, and validation flags an activity that has no channel.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class ChannelActivity<T> : FulfillmentActionActivityBase where T : IChannelDataflow
    {
        private T _channel;

        public ChannelActivity() : base()
        {
            this._channel = default(T);
        }

        public ChannelActivity(Channels.Channels channels) : base()
        {
            this._channel = default(T);

            // Of the channels of type T, the first one flagged IsDefault is chosen; if none is
            // flagged, the first in the list is used; if the list is empty, Channel stays
            // default(T) and the validation below reports it.
            var tcontrols = channels.GetChannels<T>(false);
            if (tcontrols.Count > 0)
            {
                var defaults = tcontrols.Where(control => control.IsDefault);
                if (defaults.Any() == false)
                {
                    // Assigning through the property rather than the field means construction also
                    // raises the change notification and revalidation.
                    Channel = tcontrols[0];
                }
                else
                {
                    Channel = defaults.First();
                }
            }
        }

        [PelneRex.Shared.Serialization.SerializorProperty("ch", IsUpdatableFromSession = true)]
        public T Channel
        {
            get
            {
                return _channel;
            }
            set
            {
                // An assignment that leaves the channel unchanged (both null, or Equals reports a
                // match) returns early, so nothing fires; any real change, including to null,
                // raises both events.
                if (this._channel == null && value == null)
                {
                    return;
                }
                if (this._channel != null && value != null && this._channel.Equals(value))
                {
                    return;
                }
                this._channel = value;
                this.RaisePropertyChanged("Channel");
                this.ValidationStateChanged();
            }
        }

        public override IChannel FulfillmentChannel
        {
            get
            {
                return Channel;
            }
        }

        public override bool IsFulfillmentActivity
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
            // Exactly one action is built, with OfferName fixed to "NA" and the activity name used
            // as both Name and ActivityName.
            var newAction = new ActionChannelExecution
            {
                Channel = Channel,
                Name = Name,
                ActivityName = Name,
                OfferName = "NA",
                ActivityID = base.ID,
            };

            var groups = this.DataflowSeedGroups;
            // Seed groups are copied only when present; otherwise the action keeps its own value.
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

                // A fallback name keeps the validation message readable for an activity with an
                // empty or null name.
                if (string.IsNullOrEmpty(this.Name))
                {
                    activityName = "Unnamed activity";
                }
                if (this.Channel == null)
                {
                    issues.Add(PelneRex.Shared.Validation.ValidationIssue.ActivityHasNoConfiguredChannelMayBeDeprecatedWithFormat(activityName));
                }

                return issues;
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
