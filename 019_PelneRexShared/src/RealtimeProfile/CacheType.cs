/*
 * Kinds of data held in the realtime profile cache.
 */
namespace PelneRex.Shared.RealtimeProfile
{
    public enum CacheType
    {
        VisitorProfile,
        VisitorHistory,
        NonVisitorData,
        ProductReco,
        VisitorBackup,

    }
}
