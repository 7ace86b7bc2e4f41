using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The available aggregate comparison operators for a decision item.
    /// </summary>
    public enum DecisionAttributeAggregateOperator
    {
        /// <summary>
        /// Rule is passed if the value is most frequent.
        /// </summary>
        MostFrequent,
        /// <summary>
        /// Rule is passed if the operator value is met comparing frequency of values
        /// </summary>
        CompareFrequency,
        /// <summary>
        /// Rule is passed if there is a frequency of x number of occurrences of one particular value or another.
        /// </summary>
        CountComparison
    }
}
