/*
 * Publish state summary: none, all, some published, or undetermined.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum SmartAssetPublishedStatus
    {
        NonePublished,
        AllPublished,
        SomePublished,
        Undetermined
    }
}
