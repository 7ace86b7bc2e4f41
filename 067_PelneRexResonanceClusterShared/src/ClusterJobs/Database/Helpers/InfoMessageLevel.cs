/*
 * Three severity levels with implicit values zero, one and two.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

public enum InfoMessageLevel
{
    Information,
    Warning,
    Error
}
