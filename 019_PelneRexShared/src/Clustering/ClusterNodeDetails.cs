using System.Collections.Generic;

namespace PelneRex.Shared.Clustering
{
    /// <summary>
    /// One cluster node: its server name, the node manager's state and the state of each role.
    /// </summary>
    public class ClusterNodeDetails
    {
        public string InternalServerName { get; set; }

        public ClusterStatus Status { get; set; }

        public List<ServerRole> Roles { get; set; } = new List<ServerRole>();
    }
}
