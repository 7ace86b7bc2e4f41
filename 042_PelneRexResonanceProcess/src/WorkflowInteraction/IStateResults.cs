using PelneRex.Resonance.Process.Interactions;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Interface for returning state fulfillment record information - used for both plan-time and execution-time status info.  i.e. WorkflowActivity[Instance]StateFulfillment tables.
    /// </summary>
    public interface IStateResults
    {
        /// <summary>
        /// Nullable; the metric these results belong to, when one is set.
        /// </summary>
        IFulfillmentMetric? FulfillmentMetric { get; set; }
        /// <summary>
        /// Returns a collection of results for one or more state field results.  i.e. a result as to the fullfillment of a specific fulfillment metric.
        /// </summary>
        List<IStateResult> StateResults { get; }
    }
}
