/*
 * Publish state; NotPublished is zero, so it is the default.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum PublishedStatus
    {
        NotPublished,
        Published,
        Unpublished
    }
}
