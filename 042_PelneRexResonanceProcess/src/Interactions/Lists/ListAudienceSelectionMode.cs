
/*
 * Chooses whether a list's audience comes from a rule or an audience.
 */
namespace PelneRex.Resonance.Process.Interactions.Lists
{
    public enum ListAudienceSelectionMode
    {
        Rule = 0,
        Audience = 1
    }
}
