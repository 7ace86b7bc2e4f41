/*
 * Two orders in which a list of posts can be sorted: top-most or most recent.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts;

public enum PostSortType
{
    TopMost,
    MostRecent
}
