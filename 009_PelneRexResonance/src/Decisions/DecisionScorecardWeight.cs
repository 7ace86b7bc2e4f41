using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// One line of a scorecard: the weight that a visitor scores when the rule is passed (or, with
    /// RuleIsNotPassed, when it is not).
    /// </summary>
    [Serializable]
    public class DecisionScorecardWeight : SerializorBase
    {
        [SerializorProperty("rule")]
        public IDecisionRule Rule { get; set; } = null!;

        [SerializorProperty("op")]
        public DecisionRuleEvaluation EvaluationMode { get; set; } = DecisionRuleEvaluation.RuleIsPassed;

        [SerializorProperty("val")]
        public double Weight { get; set; }
    }
}
