/*
 * Whether none, an older version, or the current version is published.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public enum RealtimeContextStatus
    {
        NotPublished,
        PreviousVersionPublished,
        CurrentVersionPublished,
    }
}
