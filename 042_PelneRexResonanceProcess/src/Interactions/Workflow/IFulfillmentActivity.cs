using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Fulfilment step in a workflow, with its states and channel.
    /// </summary>
    public interface IFulfillmentActivity
    {
        string Name { get; set; }

        List<FulfillmentStateItem> GetAllStates();

        IChannel FulfillmentChannel { get; }

        /// <summary>
        /// WorkflowActivityID and ActualActivityID are kept as two separate IDs.
        /// </summary>
        Guid WorkflowActivityID { get; }

        Guid ActualActivityID { get; }

        /// <summary>
        /// Passes an offer context to the listed activities.
        /// </summary>
        void PassOfferContext(OfferContext context, List<IInteractionActivity> activities);

        /// <summary>
        /// Defines the tag attribute for this fulfillment activity
        /// </summary>
        string ActivityName { get; }

        /// <summary>
        /// Defines a label that describes the instance of this fulfillment activity within a workflow
        /// </summary>
        string Label { get; }
    }
}
