/*
 * Builds a connectivity report for the client databases as one parent monitor holding a child
 * monitor per target: the operational database, the audit database, the data warehouse and each
 * auxiliary database listed in the operational database. Each child starts Healthy. If its probe
 * throws, that child is set to Critical and gets an issue text, so one unreachable database does
 * not stop the others from being probed. The code sets health only on children, never on the
 * parent. A failure while reading the auxiliary list is logged and the report is still returned;
 * any other escaping exception is logged and rethrown.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.DatabaseMapping
{
    public class ClientDatabaseHealthCheck : HealthCheckBase
    {
        public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details)
        {
            try
            {
                HealthMonitor clientHealthSystem = new HealthMonitor(
                    this.Name, "Tests connections to the client databases")
                {
                    Type = eMonitorType.Connectivity,
                    SystemHealth = eSystemHealth.Healthy,
                };

                // Each child is added to the parent before it is probed, so it stays in the report
                // whether or not the probe succeeds.
                var operationsSystem = new HealthMonitor("Operational database", "Tests connection to the client operational database")
                {
                    Type = eMonitorType.Connectivity,
                    SystemHealth = eSystemHealth.Healthy,
                };
                clientHealthSystem.ChildSystems.Add(operationsSystem);
                try
                {
                    // Opening and closing proves the database is reachable. The using block
                    // disposes the connection even when Open throws, before the catch below
                    // records the failure.
                    using (var conn = ContextHelper.GetContextHelper(connectionStrings.OperationDatabase).GetConnection())
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    operationsSystem.SystemHealth = eSystemHealth.Critical;
                    operationsSystem.AddIssue($"Unable to connect to the operations database, {ex.Message}");
                }

                var auditSystem = new HealthMonitor("Audit database", "Tests connection to the client audit database")
                {
                    Type = eMonitorType.Connectivity,
                    SystemHealth = eSystemHealth.Healthy,
                };
                clientHealthSystem.ChildSystems.Add(auditSystem);
                try
                {
                    using (var conn = ContextHelper.GetContextHelper(connectionStrings.AuditDatabase).GetConnection())
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    auditSystem.SystemHealth = eSystemHealth.Critical;
                    auditSystem.AddIssue($"Unable to connect to the audit database, {ex.Message}");
                }

                var datawarehouseSystem = new HealthMonitor("Data warehouse", "Tests connection to the data warehouse")
                {
                    Type = eMonitorType.Connectivity,
                    SystemHealth = eSystemHealth.Healthy,
                };
                clientHealthSystem.ChildSystems.Add(datawarehouseSystem);
                try
                {
                    // The adapter set may expose a relational accessor or a document factory; only
                    // the first non-null one is probed. If both are null, nothing is tested and
                    // the monitor stays Healthy.
                    var clientAdaptors = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings);
                    if (clientAdaptors.DatabaseAccess != null)
                    {
                        var clientDbAccess = clientAdaptors.DatabaseAccess;
                        // Retries are switched off before the probe, so the result reflects a
                        // single connection attempt.
                        clientDbAccess.IsRetryEnabled = false;
                        clientDbAccess.GetConnection().Close();
                    }
                    else if (clientAdaptors.DocumentDatabaseFactory != null)
                    {
                        clientAdaptors.DocumentDatabaseFactory.GetDatabaseConnector();
                        clientAdaptors.CleanUp();
                    }
                }
                catch (Exception ex)
                {
                    datawarehouseSystem.SystemHealth = eSystemHealth.Critical;
                    datawarehouseSystem.AddIssue($"Unable to connect to the data warehouse, {ex.Message}");
                }

                // This try guards only the auxiliary listing. If the context or the query throws,
                // the error is logged and no monitor records it. Auxiliary children added before
                // the failure remain in the report.
                try
                {
                    using (DatabaseObjectsDataContext context = new DatabaseObjectsDataContext(connectionStrings.OperationDatabase, false))
                    {
                        // AsNoTracking reads the rows without Entity Framework change tracking;
                        // the rows are only read for their names and passed to the adapter
                        // factory.
                        foreach (var auxdb in context.op_AuxiliaryDatabases.AsNoTracking())
                        {
                            var name = auxdb.Name;

                            var auxSystem = new HealthMonitor($"{name} (Auxiliary database)", $"Tests connection to the auxiliary database '{name}'")
                            {
                                Type = eMonitorType.Connectivity,
                                SystemHealth = eSystemHealth.Healthy,
                            };
                            clientHealthSystem.ChildSystems.Add(auxSystem);
                            try
                            {
                                // Each auxiliary row gets its own adapter set, built from the same
                                // connection strings plus that row.
                                var auxiliaryAdaptors = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings, 0, auxdb);
                                try
                                {
                                    if (auxiliaryAdaptors.DatabaseAccess != null)
                                    {
                                        var auxDbAccess = auxiliaryAdaptors.DatabaseAccess;
                                        auxDbAccess.IsRetryEnabled = false;

                                        // A session-capable adapter is probed by initializing a
                                        // session only when none is available yet, so an existing
                                        // session counts as healthy without a new attempt. Other
                                        // adapters are probed by getting a connection and closing
                                        // it.
                                        if (auxDbAccess.IsSessionSupported)
                                        {
                                            if (!auxDbAccess.IsSessionAvailable)
                                            {
                                                auxDbAccess.InitializeSession();
                                            }
                                        }
                                        else
                                        {
                                            auxDbAccess.GetConnection().Close();
                                        }
                                    }
                                    else if (auxiliaryAdaptors.DocumentDatabaseFactory != null)
                                    {
                                        auxiliaryAdaptors.DocumentDatabaseFactory.GetDatabaseConnector();
                                    }
                                }
                                finally
                                {
                                    // The finally block runs CleanUp whether or not the probe
                                    // succeeded. A probe exception then still reaches the catch
                                    // below and marks this auxiliary database Critical.
                                    auxiliaryAdaptors.CleanUp();
                                }
                            }
                            catch (Exception ex)
                            {
                                auxSystem.SystemHealth = eSystemHealth.Critical;
                                auxSystem.AddIssue($"Unable to connect to the auxiliary database '{name}', {ex.Message}");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                }

                // The caller always gets a one-element list whose single entry holds all child
                // results.
                return new List<HealthMonitor> { clientHealthSystem };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                // A bare throw rethrows the same exception with its stack trace intact, after it
                // has been logged.
                throw;
            }
        }

        /// <summary>
        /// This check and the cluster database check report the same category and description.
        /// </summary>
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
