namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A plain counted metric of a channel or web adaptor flow (sent, opened, likes ...).
    /// </summary>
    public class FulfillmentMetric : FulfillmentMetricBase
    {
    }
}
