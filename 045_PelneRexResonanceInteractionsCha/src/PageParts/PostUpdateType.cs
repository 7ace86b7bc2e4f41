/*
 * Reasons a post list update can happen: a timer tick, loading more, or a forced refresh.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts;

internal enum PostUpdateType
{
    FromTimer,

    LoadMore,

    ForceRefresh
}
