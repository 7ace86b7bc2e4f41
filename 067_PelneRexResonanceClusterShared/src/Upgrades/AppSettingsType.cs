/*
 * Service kinds with app settings, valued zero through three in declared order.
 */
namespace PelneRex.Resonance.ClusterShared.Upgrades;

public enum AppSettingsType
{
    ExecutionService,
    NodeManager,
    InteractionAPI,
    QueueReader
}
