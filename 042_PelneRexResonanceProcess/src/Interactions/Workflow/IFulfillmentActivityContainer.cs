/*
 * Exposes fulfillment activities and fills a caller's list of containers, optionally limited to
 * input workflows.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public interface IFulfillmentActivityContainer : IInteractionActivity
    {
        List<IFulfillmentActivity> FulfillmentActvities { get; }

        void BuildParentChainedFulfilmentActivities(List<IFulfillmentActivityContainer> activities, bool inputWorkflowsOnly);
    }
}
