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
        /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
        LessThanOrEqualTo
    }
}
