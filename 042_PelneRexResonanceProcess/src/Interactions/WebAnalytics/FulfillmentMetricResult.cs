/*
 * Holds a fulfillment metric together with the decimal result measured for it.
 */
namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    public class FulfillmentMetricResult
    {
        public IFulfillmentMetric FulfillmentMetric { get; set; }

        public decimal Result { get; set; }
    }
}
