/*
 * Cluster processor job kinds; the leading commas put the two uninstall members last, valued three
 * and four.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;

public enum ClusterProcessorJobTypes
{
    // Client
    InstallClient,

    // Node Manager
    InstallServerRoles,
    UpgradeNodeManager

    // Uninstall options  
    ,UninstallServerRoles
    ,UninstallCoreAndNodeManager
}
