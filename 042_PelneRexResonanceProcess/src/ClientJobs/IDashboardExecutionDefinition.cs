/*
 * Describes a dashboard run: which dashboard, an optional filter, and minutes to cache results.
 */
namespace PelneRex.Resonance.Process.ClientJobs;

public interface IDashboardExecutionDefinition
{
    Guid DashboardID { get; set; }
    Guid? FilterID { get; set; }
    int CacheResultsMinutes { get; set; }
}
