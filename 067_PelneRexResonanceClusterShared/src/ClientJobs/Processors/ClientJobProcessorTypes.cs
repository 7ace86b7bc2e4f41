/*
 * Kinds of client job processor, each pinned to a fixed integer value.
 */
namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    public enum ClientJobProcessorTypes
    {
        PreInstallCore = 0,        
        InstallCore = 1,        
        PostInstallCore = 2,
        PreUpgradeCore = 3,       
        UpgradeCore = 4,
        PostUpgradeCore = 5,
        /// <summary>
        /// Only the core install and upgrade have pre and post kinds; the rest have one entry each.
        /// </summary>
        UninstallCoreAndNodeManager = 6,
        InstallCoreWithoutSql = 7,
        InstallSqlDatabasesOnly = 8,
        AddClusterNodeSqlOnly = 9,
        AddLicenseFileOnly = 10,
        UpdateSystemConfiguration = 11,
    }
}
