using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes the operator to use in the right hand-side of the attribute aggregate comparison in a decision.
    /// </summary>
    public enum DecisionAttributeAggregateCountOperator
    {
        /// <summary>
        /// Rule Is Passed if value is exactly equal to the given count operator value.
        /// </summary>
        IsEqualTo,
        /// <summary>
        /// Rule is passed if value is not equal to the given count operator value.
        /// </summary>
        IsNotEqualTo,
        /// <summary>
        /// Rule is passed if value is greater than the given count operator value.
        /// </summary>
        IsGreaterThan,
        /// <summary>
        /// Rule is passed if value is greater than, or equal to the given count operator value.
        /// </summary>
        IsGreaterThanOrEqualTo,
        /// <summary>
        /// Rule is passed if value is less than the given count operator value.
        /// </summary>
        IsLessThan,
        /// <summary>
        /// Rule is passed if value is less than, or equal to the given count operator value.
        /// </summary>
        IsLessThanOrEqualTo
    }
}
