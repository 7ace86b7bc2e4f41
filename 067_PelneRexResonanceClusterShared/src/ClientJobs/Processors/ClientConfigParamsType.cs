namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    /// <summary>
    /// Defines the set of configuration paramter types for the client installer.
    /// </summary>
    public enum ClientConfigParamsType
    {
        /// <summary>
        /// Explicit numbers keep stored or serialized values stable; append new members rather than
        /// renumber.
        /// </summary>
        InstallCore = 0,

        UpgradeCore = 1,

        ValidateCore = 2,

        UninstallCoreAndNode = 3,

        InstallCoreWithoutSql = 4,

        InstallSqlDatabasesOnly = 5,

        AddClusterNodeSql = 6,

        AddLicenseFileOnly = 7,

        UpdateSystemConfiguration = 8,
    }
}
