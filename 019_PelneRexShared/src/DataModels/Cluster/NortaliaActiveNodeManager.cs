/*
 * Records a node manager's controller, instance, server, last package check, pending upgrade flag
 * and scheduler rules.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaActiveNodeManager
    {
        public string ServiceController { get; set; }
        public Guid? InstanceID { get; set; }
        public string ServerName { get; set; }
        public DateTime? LastPackageCheck { get; set; }
        public bool IsUpgradePending { get; set; }
        public string SchedulerRules { get; set; }
    }
}
