using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes the possible aggregate count operators
    /// </summary>
    public enum DecisionAttributeContactCountOperator
    {
        /// <summary>
        /// Comparison applied to a contact count.
        /// </summary>
        AnyNumberOfOccasions,
        Never,
        EqualTo,
        MoreThan,
        LessThan,
        LessThanOrEqualTo
    }
}
