/*
 * Sort direction; Ascending is 0 and therefore the default value.
 */
namespace PelneRex.Resonance.Process.CustomerEngagement;

public enum OrderByDirection
{
    Ascending = 0,
    Descending = 1
}
