/*
 * Tells whether an activity is a channel or an export activity.
 */
namespace PelneRex.Resonance.Process.Interactions.Lists
{
    public enum ActivityType
    {
        Channel = 0,
        ExportActivity = 1
    }
}
