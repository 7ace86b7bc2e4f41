using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Date type used in the right hand side of a date operator field.
    /// </summary>
    public enum DecisionAttributeDateType
    {
        /// <summary>
        /// Right hand side is a specific date
        /// </summary>
        SpecificDate,
        /// <summary>
        /// Right hand side is a relative date to the left hand side
        /// </summary>
        RelativeDate
    }
}
