/*
 * Three states of a Venn count: pending, running and completed.
 */
namespace PelneRex.Resonance.Analyze
{
    public enum VennCountStatus
    {
        Pending,
        Running,
        Completed
    }
}
