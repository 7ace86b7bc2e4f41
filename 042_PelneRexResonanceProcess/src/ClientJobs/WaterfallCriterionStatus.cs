/*
 * Progress of a waterfall criterion; the default value 0 is Pending.
 */
namespace PelneRex.Resonance.Process.ClientJobs;

public enum WaterfallCriterionStatus
{
    Pending = 0,
    Running = 1,
    Completed = 2
}
