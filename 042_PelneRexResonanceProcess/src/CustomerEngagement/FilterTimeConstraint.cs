/*
 * Time window kind for a filter: none, a date range, or last N days.
 */
namespace PelneRex.Resonance.Process.CustomerEngagement;

public enum FilterTimeConstraint
{
    None,
    DateRange,
    LastNDays
}
