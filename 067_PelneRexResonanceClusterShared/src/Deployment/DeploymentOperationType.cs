/*
 * Shares names with ClusterProcessorJobTypes, but the install and upgrade members have different
 * values, so convert by name.
 */
namespace PelneRex.Resonance.ClusterShared.Deployment;

public enum DeploymentOperationType
{
    // Node Manager
    InstallServerRoles,
    UpgradeNodeManager,

    // Client
    InstallClient,
    UninstallServerRoles
}
