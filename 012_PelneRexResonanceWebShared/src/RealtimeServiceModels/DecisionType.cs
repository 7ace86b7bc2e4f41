namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels
{
    /// <summary>
    /// How a decision result was reached, written to DecisionResult.DecisionType as its name:
    /// Goal for a goal-driven decision, None when no decision was made.
    /// </summary>
    public enum DecisionType
    {
        None,
        Goal
    }
}
