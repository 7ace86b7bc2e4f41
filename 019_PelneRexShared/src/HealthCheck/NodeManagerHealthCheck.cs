/*
 * Builds a health report tree for the cluster: a root monitor with one child for the master node
 * manager and one child per cluster node. The master is the LeadNode row that has an instance id.
 * It is flagged when it is missing, has never checked a package, or has been silent for more than
 * 60 seconds. Each node's health depends on the status of its Windows services role. For an online
 * role, the node's checked-in execution service is found by server name and checked for freshness
 * and load. If no node yields a responsive execution service, the master child is flagged as well.
 * Exceptions go to the exception policy and are then rethrown.
 */
using System.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.NodeManager;

namespace PelneRex.Shared.HealthCheck
{
    using Shared = PelneRex.Shared.Globalization.Shared;

    public class NodeManagerHealthCheck : HealthCheckBase
    {
        public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, System.Xml.Linq.XElement details)
        {
            try
            {
                // Read once, so every age check in this run is measured from the same instant,
                // taken from the configured server date-time source.
                var dateTime = ClientAccessHelper.GetSystemTime(ClientAccessHelper.GetServerDateTimeSource());
                NortaliaActiveNodeManager master = null;
                using (var clientAccessDc = new NodeManagerDataContext(connectionStrings.ClientAccess, true, false))
                {
                    // Only a LeadNode row with a non-null InstanceID counts. The first match is
                    // taken if several exist, and null means there is no master.
                    master = clientAccessDc.nortalia_ActiveNodeManagers.Where(aNM => aNM.ServiceController == "LeadNode" && aNM.InstanceID != null).FirstOrDefault();
                }

                // The root starts Healthy and this method never lowers it; problems are recorded
                // only on its children.
                var analysisNode = new HealthMonitor(Shared.ClusterNodes, Shared.MonitorsHealthOfClusterNodes);
                analysisNode.SystemHealth = eSystemHealth.Healthy;

                var masterDetailsNode = new HealthMonitor(Shared.MasterNodeManager, Shared.MonitorsAvailabilityOfMasterNodeManager);
                masterDetailsNode.SystemHealth = eSystemHealth.Healthy;
                analysisNode.ChildSystems.Add(masterDetailsNode);

                // A master that has never recorded a package check is reported the same way as
                // having no master.
                if (master == null || master.LastPackageCheck == null)
                {
                    masterDetailsNode.Issues.Add(Shared.NoMasterNodeManagerIsRegistered);
                    masterDetailsNode.SystemHealth = eSystemHealth.AttentionRequired;
                }
                else if (dateTime.Subtract(master.LastPackageCheck.Value).TotalSeconds > 60)
                {
                    // Example: a last package check at 10:00:00 with a current time of 10:01:30
                    // gives 90 seconds, which is over the 60-second limit.
                    masterDetailsNode.Issues.Add(string.Format(Shared.MasterNodeManagerOnHasStoppedResponding, master.ServerName));
                    masterDetailsNode.SystemHealth = eSystemHealth.AttentionRequired;
                }

                // Counts nodes whose online Windows services role has a checked-in execution
                // service that reported within three minutes; a busy service still counts.
                var aliveExecutionServiceCount = 0;

                using (var clusterDc = ContextHelper.GetPulseContext(connectionStrings.ClientAccess, false))
                {
                    // The isolation level is set on the context before the cluster and
                    // execution-service reads below.
                    clusterDc.SetIsolationLevelReadCommitted();
                    var cluster = ClientAccessHelper.GetClusterDetails(clusterDc, connectionStrings.ClientAccess);

                    foreach (var node in cluster.Nodes)
                    {
                        var nodeDetailsNode = new HealthMonitor(string.Format(Shared.NodeOn, node.InternalServerName), Shared.MonitorsHealthOfNodeServiceRoles);
                        nodeDetailsNode.SystemHealth = eSystemHealth.Healthy;
                        analysisNode.ChildSystems.Add(nodeDetailsNode);

                        // The role is matched by its exact name. A node without this role keeps a
                        // Healthy child with no issues and adds nothing to the count.
                        var windowRole = node.Roles.Where(role => role.Name == "Windows services").FirstOrDefault();

                        if (windowRole != null)
                        {
                            // A status other than InError, Offline or Online leaves the node
                            // Healthy and uncounted. Offline only raises a Warning, while InError
                            // needs attention.
                            switch (windowRole.Status)
                            {
                                case Clustering.ClusterStatus.InError:
                                    nodeDetailsNode.AddIssue(Shared.WindowsServicesRoleIsCurrentlyInAnErrorState);
                                    nodeDetailsNode.SystemHealth = eSystemHealth.AttentionRequired;
                                    break;

                                case Clustering.ClusterStatus.Offline:
                                    nodeDetailsNode.AddIssue("The Windows services role is currently offline");
                                    nodeDetailsNode.SystemHealth = eSystemHealth.Warning;
                                    break;

                                case Clustering.ClusterStatus.Online:

                                    // This query runs again for every online node: it loads all
                                    // checked-in services, and the match below is done in memory.
                                    var aliveExecutionServices = clusterDc.NortaliaExecutionServices.Where(tM => tM.IsCheckedIn == true).ToList();
                                    // Names are compared through ToLower, so case does not matter;
                                    // a service with a null ServerName never matches.
                                    var exService = aliveExecutionServices.Where(tM => tM.ServerName != null && tM.ServerName.ToLower() == node.InternalServerName.ToLower()).FirstOrDefault();
                                    if (exService == null)
                                    {
                                        nodeDetailsNode.AddIssue(Shared.ExecutionServiceIsNotAvailable);
                                        nodeDetailsNode.SystemHealth = eSystemHealth.AttentionRequired;
                                    }
                                    else if (dateTime.Subtract(exService.LastCheckIn).TotalMinutes > 3)
                                    {
                                        // Example: a last check-in at 12:00 with a current time of
                                        // 12:04 gives 4 minutes, which is over the 3-minute limit,
                                        // so the service is not counted.
                                        nodeDetailsNode.AddIssue(Shared.ExecutionServiceIsNotResponding);
                                        nodeDetailsNode.SystemHealth = eSystemHealth.AttentionRequired;
                                    }
                                    else
                                    {
                                        // Because the test is >=, reaching the maximum exactly
                                        // (for example 10 of 10 jobs) already gives the warning.
                                        if (exService.TotalWorkCount >= exService.MaxWorkCount)
                                        {
                                            nodeDetailsNode.AddIssue("The execution service is running close to it's maximum job threshold. Consider raising the 'MaxThreadsPerExecutionService' limit or adding a new node");
                                            nodeDetailsNode.SystemHealth = eSystemHealth.Warning;
                                        }
                                        aliveExecutionServiceCount++;
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Also reached when the cluster has no nodes. The issue is placed on the master
                // child even if the master itself is responding.
                if (aliveExecutionServiceCount == 0)
                {
                    masterDetailsNode.AddIssue(Shared.ThereAreNoExecutionServicesActiveOnOnlineWindowsServiceNodes);
                    masterDetailsNode.SystemHealth = eSystemHealth.AttentionRequired;
                }

                return new List<HealthMonitor> { analysisNode };
            }
            catch (System.Exception e)
            {
                LoggerHelper.HandleException(e, "Business Exception Policy");
                // Rethrows the original exception with its stack trace after the policy handler
                // has run.
                throw;
            }
        }

        public override string Category
        {
            get
            {
                return Shared.NodeHealth;
            }
        }

        public override string CategoryDescription
        {
            get
            {
                return Shared.ChecksHealthOfServicesOnEachClusterNode;
            }
        }
    }
}
