/*
 * Two dependant file summaries count as equal when their FullPath strings match exactly and
 * case-sensitively, with a matching hash.
 */
using static PelneRex.Shared.Exceptions.DependantFileUserException;

namespace PelneRex.Resonance.ClientFramework.Storage;

public class DependantFileSummaryComparer : IEqualityComparer<DependantFileSummary>
{
    public bool Equals(DependantFileSummary? x, DependantFileSummary? y)
    {
        // Both arguments are dereferenced directly, so callers must pass non-null summaries.
        return x!.FullPath == y!.FullPath;
    }

    public int GetHashCode(DependantFileSummary obj)
    {
        return obj.FullPath.GetHashCode();
    }
}
