/*
 * Whether a decision activity selects the highest or the lowest value; SelectHighest is the
 * default.
 */
namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public enum DecisionActivityGoal
    {
        SelectHighest,
        SelectLowest
    }
}
