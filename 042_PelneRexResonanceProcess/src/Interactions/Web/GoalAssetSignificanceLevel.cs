/*
 * Thresholds of 75 to 99 percent; the underlying values are 0 to 5, not the percentages.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum GoalAssetSignificanceLevel
    {
        Percent75,
        Percent80,
        Percent85,
        Percent90,
        Percent95,
        Percent99
    }
}
