/*
 * Presents an outbound channel placed within a message list activity as a fulfillment activity.
 * The constructor copies the channel's StaticID into the activity ID and records the parent
 * message's ID, so the activity can be matched back to its channel and message. States and the
 * channel come straight from the outbound channel, while IDs and labels come from the parent
 * activity chain. Missing parents give an empty list, a null channel, Guid.Empty or an empty name
 * instead of an error.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Messages
{
    public class OutboundChannelFullfilmentActivity : SerializorBase, IFulfillmentActivity
    {
        public OutboundChannelFullfilmentActivity() { }
        /// <summary>
        /// Either argument may be null; _MessageID is written directly, so no change notification
        /// fires during construction.
        /// </summary>
        public OutboundChannelFullfilmentActivity(OutboundChannel outbound, MessageListActivity parentActivity)
        {
            this.ParentOutboundChannel = outbound;
            this.ParentActivity = parentActivity;
            if (outbound != null)
            {
                this.ID = outbound.StaticID;
                if (outbound.ParentMessage != null)
                {
                    this._MessageID = outbound.ParentMessage.ID;
                }
            }
        }

        /// <summary>
        /// These links are not marked for serialization, so an instance built with the
        /// parameterless constructor has both null until they are set.
        /// </summary>
        public OutboundChannel ParentOutboundChannel { get; set; }
        public MessageListActivity ParentActivity { get; set; }

        #region Save-Data Properties

        /// <summary>
        /// The ID of the parent message that links this fulfilment activity to the outbound.
        /// </summary>
        [SerializorProperty("msgID")]
        public Guid? MessageID
        {
            get
            {
                return _MessageID;
            }
            set
            {
                if (_MessageID == value)
                {
                    return;
                }

                _MessageID = value;
                this.RaisePropertyChanged("MessageID");
            }
        }
        private Guid? _MessageID;

        [SerializorProperty("pFI", IsPrimaryReference=false)]
        public PlanFulfillmentItem FulfillmentItem
        {
            get
            {
                return _FulfillmentItem;
            }
            set
            {
                if (_FulfillmentItem == value)
                {
                    return;
                }

                _FulfillmentItem = value;
                this.RaisePropertyChanged("FulfillmentItem");

                this.ValidationStateChanged();
            }
        }
        private PlanFulfillmentItem _FulfillmentItem;

        #endregion

        #region IFulfillmentActivity

        /// <summary>
        /// A new empty list is returned when no outbound channel is attached, so callers can
        /// enumerate the result without a null check.
        /// </summary>
        public List<Interactions.Workflow.FulfillmentStateItem> GetAllStates()
        {
            if (ParentOutboundChannel != null)
            {
                return ParentOutboundChannel.GetAllStates();
            }
            return new List<Interactions.Workflow.FulfillmentStateItem>();
        }

        public IChannel FulfillmentChannel
        {
            get
            {
                if (ParentOutboundChannel != null)
                {
                    return ParentOutboundChannel.Channel;
                }

                return null;
            }
        }

        public Guid WorkflowActivityID
        {
            get
            {
                // Example: for parent activity P inside an InteractiveDataflowActivity D, this
                // returns D's ID while ActualActivityID stays P's ID. With no grandparent, or any
                // other grandparent type, both return P's ID, and with no parent both are
                // Guid.Empty.
                if (this.ParentActivity == null)
                {
                    return Guid.Empty; 
                }
                
                if (this.ParentActivity.ParentActivity == null)
                {
                    // this is a yield or aggregate operation.
                    return this.ParentActivity.ID;
                }

                if (this.ParentActivity.ParentActivity is InteractiveDataflowActivity)
                {
                    // this is an interactive dataflow, the activity ID the parent of this is the workflow activity ID, not its actual ID.
                    return this.ParentActivity.ParentActivity.ID;
                }

                // this is something else, so use activity ID.
                return this.ParentActivity.ID;
            }
        }

        public Guid ActualActivityID
        {
            get
            {
                if (this.ParentActivity == null)
                {
                    return Guid.Empty;
                }

                return this.ParentActivity.ID;
            }
        }

        public string ActivityName
        {
            get
            {
                if (this.ParentActivity == null)
                {
                    return String.Empty;
                }

                return this.ParentActivity.Name;
            }
        }

        public string Label
        {
            get
            {
                // Example: an activity named "Send" and this activity's Name "Email 1" give "Send
                // - Email 1"; a null, empty or whitespace activity name gives just "Email 1".
                if (String.IsNullOrWhiteSpace(this.ActivityName))
                {
                    return this.Name;
                }

                return String.Format("{0} - {1}", this.ActivityName, this.Name);
            }
        }

        public void PassOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
            // The offer context and activity list are forwarded to the parent activity; without a
            // parent, the call does nothing.
            if (this.ParentActivity != null)
            {
                this.ParentActivity.SetOfferContext(context, activities);
            }
        }

        #endregion
    }
}
