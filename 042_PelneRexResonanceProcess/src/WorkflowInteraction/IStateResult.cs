namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Defines a fulfillment record metric result for a specific metric.
    /// </summary>
    public interface IStateResult
    {
        /// <summary>
        /// The name of the state.
        /// </summary>
        String StateName { get; set; }

        /// <summary>
        /// The value of the metric result.
        /// </summary>
        Decimal Value { get; set; }

        /// <summary>
        /// Cumulative value.
        /// </summary>
        Decimal CumulativeValue { get; set; }
        
        /// <summary>
        /// value at result time.
        /// </summary>
        DateTime ResultTimestamp { get; set; }
        
        /// <summary>
        /// The system time of the result.
        /// </summary>
        DateTime SystemTimestamp { get; set; }
    }
}
