/*
 * Describes a node manager host: its server name, internal address and version, last check-in and
 * status, whether it is enabled, and whether its master node role is disabled.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaNodeManager
    {
        public Guid NodeManagerID { get; set; }
        public string ServerName { get; set; }
        public DateTime LastCheckIn { get; set; }
        public bool IsCheckedIn { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsMasterNodeRoleDisabled { get; set; }
        public string Version { get; set; }
        public string InternalAddress { get; set; }
    }
}
