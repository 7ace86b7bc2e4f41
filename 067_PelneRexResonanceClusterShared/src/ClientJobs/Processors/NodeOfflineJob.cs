/*
 * Switches cluster nodes between an upgrade-pending state and normal operation, based on an
 * optional isOfflineRequest attribute in the job configuration. For an offline request it sets the
 * upgrade pending flag through the node manager data context. It then polls the cluster node table
 * every 10 seconds until no node reports an online install status or 10 minutes pass, and logs
 * which of the two happened. For an online request it only clears the flag and does not wait.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.NodeManager;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Threading;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    /// <summary>
    /// Tells localization tooling that the string literals in this class are not to be translated.
    /// </summary>
    [Localizable(false)]
    public class NodeOfflineJob :
        ClientConfigurationJob
    {
        public NodeOfflineJob()
        {
            this.Description = "Takes the nodes and their server roles off-line";
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // The whole job counts as one step, and Execute raises CompletedStepCount once when it
            // finishes without an exception.
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                var connectionString = this.PulseConnectionStringWithPrefix;
                var nodeDataContext = new NodeManagerDataContext(connectionString, false, true);

                // Defaults to going offline when the Requests element or its attribute is absent.
                // A value that bool.Parse cannot read throws into the catch below, so the step is
                // not counted.
                bool isOfflineRequest = true;
                var requestsElem = RootConfigurationElement.Element("Requests");
                var isOfflineAttr = requestsElem?.Attribute("isOfflineRequest");
                if (isOfflineAttr != null)
                {
                    isOfflineRequest = bool.Parse(isOfflineAttr.Value);
                }

                if (isOfflineRequest)
                {
                    // go offline
                    this.LogInfoMessage("Requesting nodes go off-line");
                   
                    // Before taking nodes offline, set the upgrade pending flag
                    nodeDataContext.SetUpgradePendingFlag(true);
                    using (var ctx = ContextHelper.GetPulseContext(connectionString))
                    {
                        // Marks the start of the wait, and elapsed minutes are measured from this
                        // moment.
                        DateTime maxWaitTime = DateTime.Now;

                        // Wait till all Nodes went offline, this could be as long as 10 minutes
                        while ((DateTime.Now.Subtract(maxWaitTime).TotalMinutes < 10) &&
                            (ctx.NortaliaClusterNodes.Any(node => node.NodeManagerInstallStatus == ClusterStatus.Online.ToString())))
                        {
                            // Each pass re-queries the node table, so the 10-second sleep gives
                            // roughly 60 polls before the limit.
                            System.Threading.Thread.Sleep(10000);
                        }

                        // Checks elapsed time rather than node state, so a loop that ended on the
                        // 10-minute limit is reported as a warning.
                        if (DateTime.Now.Subtract(maxWaitTime).TotalMinutes >= 10)
                        {
                            this.LogWarningMessage("Timed out waiting for system to go off-line");
                        }
                        else
                        {
                            this.LogInfoMessage("All nodes are now off-line");
                        }
                    }
                }
                else
                {
                    // go online
                    this.LogInfoMessage("Removing node offline pending flag");
                    nodeDataContext.SetUpgradePendingFlag(false);
                }

                CompletedStepCount++;
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
