namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// A node manager of the cluster as reported to callers (from NortaliaNodeManager).
    /// </summary>
    public class ClusterNode
    {
        public string InternalServerName { get; set; }
        public bool IsDisabled { get; set; }
        public bool? IsMasterNodeRoleDisabled { get; set; }
        public bool IsUpgradeRequired { get; set; }
        public string Version { get; set; }
    }
}
