namespace PelneRex.Resonance.Process.Interactions
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents IChannelFulfillmentState.
    /// </summary>
    public interface IChannelFulfillmentState : IFulfillmentState
    {
        /// <summary>
        /// True when the state can track events tied to particular content.
        /// </summary>
        bool IsContentSpecificEventsSupported { get; }

        /// <summary>
        /// Lists the content-specific events that the given offer template can produce for this
        /// state.
        /// </summary>
        List<string> GetContentSpecificEvents(Offers.IOfferTemplate template);

        /// <summary>
        /// Gets or Sets as to whether the state should be excluded from the top-level summary e.g. in an email channel
        /// the email collated summary would not include 'Targeted' but in the summary tree for the individual email it would be included.
        /// </summary>
        bool IsExcludeState { get; set; }

        /// <summary>
        /// Gets The full list of content-specific events against the given list that would be contained in the ExecutionList table for given fulfillment event state.
        /// </summary>
        List<string> GetExecutionListContentEvents(List<string> subEvents);
    }
}
