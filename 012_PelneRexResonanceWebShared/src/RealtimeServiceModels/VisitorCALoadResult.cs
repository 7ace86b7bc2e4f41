/*
 * Counts successes and errors as two separate integer totals.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorCALoadResult
{
    public int SuccessCount { get; set; }

    public int ErrorCount { get; set; }
}
