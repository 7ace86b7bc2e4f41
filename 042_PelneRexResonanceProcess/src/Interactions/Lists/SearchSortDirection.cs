/*
 * Sort order for searches, ascending (0) or descending (1).
 */
namespace PelneRex.Resonance.Process.Interactions.Lists
{
    public enum SearchSortDirection
    {
        Ascending = 0,
        Descending = 1
    }
}
