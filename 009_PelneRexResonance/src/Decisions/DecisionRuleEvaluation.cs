using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Decision rule evaluation setting, describing the pass criteria for the entire rule.
    /// </summary>
    public enum DecisionRuleEvaluation
    {
        /// <summary>
        /// The rule is passed
        /// </summary>
        RuleIsPassed,
        /// <summary>
        /// The rule is not passed
        /// </summary>
        RuleIsNotPassed,
        ReferenceRule,
        EvaluateAsMain,
        PerRow,
        WhenBranchTaken
    }
}
