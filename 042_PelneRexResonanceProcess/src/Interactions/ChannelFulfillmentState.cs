using System.Collections.Generic;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A fulfillment state of a delivery channel (targeted, sent, opened ...). Channels whose
    /// events depend on the content override the content-specific members.
    /// </summary>
    public class ChannelFulfillmentState : FulfillmentStateBase, IChannelFulfillmentState
    {
        private bool _isExcludeState;

        public virtual bool IsContentSpecificEventsSupported
        {
            get { return false; }
        }

        public virtual List<string> GetContentSpecificEvents(IOfferTemplate template)
        {
            return new List<string>();
        }

        [SerializorProperty("iES")]
        public bool IsExcludeState
        {
            get { return this._isExcludeState; }
            set
            {
                if (this._isExcludeState == value)
                {
                    return;
                }
                this._isExcludeState = value;
                this.RaisePropertyChanged("IsExcludeState");
            }
        }

        /// <summary>
        /// Maps the sub-events chosen for an execution list to the event names stored for this
        /// state; the base state stores them under the same names.
        /// </summary>
        public virtual List<string> GetExecutionListContentEvents(List<string> subEvents)
        {
            return subEvents;
        }
    }
}
