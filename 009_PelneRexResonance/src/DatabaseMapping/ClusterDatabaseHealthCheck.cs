/*
 * Builds a connectivity report for the cluster-level databases: a parent monitor with two
 * children. "Pulse database" is probed through the ClientAccess connection string and "Logging
 * database" through SystemLoggingDatabase. Each probe opens and closes a connection. A probe that
 * throws sets only its own child to Critical and adds the exception message as an issue, so the
 * second probe still runs. Any exception outside the probes is logged and rethrown. The category
 * strings are the same as those of the client database check.
 */
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.DatabaseMapping
{
    public class ClusterDatabaseHealthCheck : HealthCheckBase
    {
        public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details)
        {
            try
            {
                HealthMonitor clusterHealthSystem = new HealthMonitor(
                    "Cluster databases", "Tests connections to the cluster databases")
                {
                    Type = eMonitorType.Connectivity,
                    SystemHealth = eSystemHealth.Healthy,
                };

                // The variable names follow the client check, but this child reports the
                // ClientAccess connection string under the label "Pulse database".
                var operationsSystem = new HealthMonitor("Pulse database", "Tests connection to cluster operational database")
                {
                    Type = eMonitorType.Connectivity,
                    SystemHealth = eSystemHealth.Healthy,
                };
                clusterHealthSystem.ChildSystems.Add(operationsSystem);
                try
                {
                    // The using block disposes the connection even if Open throws; the catch then
                    // records the failure on this child only.
                    using (var conn = ContextHelper.GetContextHelper(connectionStrings.ClientAccess).GetConnection())
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    operationsSystem.SystemHealth = eSystemHealth.Critical;
                    operationsSystem.AddIssue($"Unable to connect to the cluster database, {ex.Message}");
                }

                // This child is probed through SystemLoggingDatabase, and its issue text names the
                // cluster logging database.
                var auditSystem = new HealthMonitor("Logging database", "Tests connection to cluster operational database")
                {
                    Type = eMonitorType.Connectivity,
                    SystemHealth = eSystemHealth.Healthy,
                };
                clusterHealthSystem.ChildSystems.Add(auditSystem);
                try
                {
                    using (var conn = ContextHelper.GetContextHelper(connectionStrings.SystemLoggingDatabase).GetConnection())
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    auditSystem.SystemHealth = eSystemHealth.Critical;
                    auditSystem.AddIssue($"Unable to connect to the cluster logging database, {ex.Message}");
                }

                // The list always has one entry: the parent monitor holding both children.
                return new List<HealthMonitor> { clusterHealthSystem };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override string Category
        {
            get
            {
                return "Database Access";
            }
        }

        public override string CategoryDescription
        {
            get
            {
                return "Monitors database connectivity";
            }
        }
    }
}
