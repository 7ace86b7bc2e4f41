using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes an And/Or mode for a decision rule
    /// </summary>
    public enum DecisionRuleAndOr
    {
        /// <summary>
        /// Rule passes if all constituent items pass
        /// </summary>
        And,
        /// <summary>
        /// Rule passes if any of the constituent items pass
        /// </summary>
        Or
    }
}
