/*
 * Wraps a PulseContext to decide which node instance holds the cluster's lead role and to store
 * scheduler rules, both on the row whose ServiceController is "LeadNode". IsLeadNodeManager claims
 * or renews the lead inside a repeatable-read transaction and retries on SQL Server deadlocks.
 * IsLeadNodeManagerNoUpdates only reads that row, and DeactivateLeadNodeManager clears ownership.
 * Scheduler rules are JSON on the same row: each Set*Rules method reads them through
 * GetSchedulerRules, changes one part and writes the whole document back through
 * SetSchedulerRules. The wrapper disposes the context only when it created it.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Configuration.NodeManager;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;

namespace PelneRex.Shared.NodeManager
{
    public sealed class NodeManagerDataContext : IDisposable
    {
        /// <summary>
        /// This wrapper opens its own context here and so owns it; CanDispose is true, so Dispose
        /// releases the context.
        /// </summary>
        public NodeManagerDataContext(string connectionString, bool isUncommittedReadContext = false, bool disableRetryOnFailure = false)
        {
            Context = ContextHelper.GetPulseContext(connectionString, disableRetryOnFailure);
            if (isUncommittedReadContext)
            {
                Context.SetIsolationLevelReadCommitted();
            }

            CanDispose = true;
        }

        /// <summary>
        /// Borrows the caller's context; CanDispose is false, so Dispose leaves it open for its
        /// owner.
        /// </summary>
        public NodeManagerDataContext(PulseContext context, bool isUncommittedReadContext = false)
        {
            Context = context;
            if (isUncommittedReadContext)
            {
                Context.SetIsolationLevelReadCommitted();
            }

            CanDispose = false;
        }

        /// <summary>
        /// Public and settable, so ownership can be changed after construction; Dispose reads it
        /// only at disposal time.
        /// </summary>
        public bool CanDispose { get; set; }

        public PulseContext Context { get; set; }

        public void PerformSubmitChanges()
        {
            Context.SaveChangesWithConcurrencyHandling();
        }

        public void Dispose()
        {
            // Exceptions from disposing are swallowed so Dispose never throws; a borrowed or null
            // context is left alone.
            try
            {
                if (CanDispose)
                {
                    if (Context != null)
                    {
                        Context.Dispose();
                    }
                }
            }
            catch { }
        }

        public DbSet<NortaliaActiveNodeManager> nortalia_ActiveNodeManagers
        {
            get
            {
                return Context.NortaliaActiveNodeManager;
            }
        }

        /// <summary>
        /// The database clock is used when the source is Database, with a fallback to the helper's
        /// clock for that source if the query throws; any other source goes straight to the helper.
        /// </summary>
        private DateTime GetSystemTime(ClientAccess.ServerDateTimeSource serverTimeSource)
        {
            DateTime systemTime;
            if (serverTimeSource == ClientAccess.ServerDateTimeSource.Database)
            {
                try
                {
                    systemTime = ContextHelper.GetDatabaseTime(this.Context);
                }
                catch
                {
                    systemTime = ClientAccess.ClientAccessHelper.GetSystemTime(serverTimeSource);
                }
            }
            else
            {
                systemTime = ClientAccess.ClientAccessHelper.GetSystemTime(serverTimeSource);
            }

            return systemTime;
        }

        /// <summary>
        /// Reports whether this instance holds the lead without renewing its claim. It returns
        /// false when the master role is off, during maintenance, while an upgrade is pending, when
        /// the row is missing or has no owner, or when another instance owns it. Any error is
        /// logged and also gives false.
        /// </summary>
        public bool IsLeadNodeManagerNoUpdates(Guid instanceID, bool isMasterRoleEnabled)
        {
            try
            {
                if (!isMasterRoleEnabled)
                {
                    return false;
                }
                if (Context.IsInMaintenanceMode(out _))
                {
                    return false;
                }

                // Do not track found entities which may submit changes. Changes will not be submitted via this call.
                var activeNodeRecord = this.Context.NortaliaActiveNodeManager.AsNoTracking().SingleOrDefault(aN => aN.ServiceController == "LeadNode");
                if (activeNodeRecord != null && activeNodeRecord.IsUpgradePending == false && activeNodeRecord.InstanceID != null && activeNodeRecord.InstanceID == instanceID)
                {
                    // This instance still is the lead cluster resource locking service.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when this instance ends up owning the row. It takes ownership when it
        /// already owns the row, when nobody owns it, or when the owner's last check-in is at least
        /// 30 seconds old. A successful claim records the instance, the machine name and the time
        /// from serverTimeSource. The out values describe what the last attempt found.
        /// </summary>
        public bool IsLeadNodeManager(Guid instanceID, ClientAccess.ServerDateTimeSource serverTimeSource, bool isMasterRoleEnabled, out bool isUpgradePending, out bool isInMaintenanceMode)
        {
            isInMaintenanceMode = false;
            // The loop makes 29 attempts at most (retryCount 1 to 29), and only deadlocks loop
            // back; if every attempt deadlocks, it falls through to return false.
            for (var retryCount = 1; retryCount < 30; retryCount++)
            {
                isInMaintenanceMode = this.Context.IsInMaintenanceMode(out _);

                // The system time for checking if resource locks have expired is the time according to the selected time source on a repeatable read.
                var systemTime = ClientAccess.ClientAccessHelper.GetSystemTime(serverTimeSource);

                // Repeatable read keeps the row read below from changing under this node until
                // commit, so a competing claim blocks or ends in a deadlock, which the catch below
                // retries.
                using (var transaction = this.Context.Database.BeginTransaction(System.Data.IsolationLevel.RepeatableRead))
                {
                    try
                    {
                        var activeNodeRecord = this.Context.NortaliaActiveNodeManager.SingleOrDefault(aN => aN.ServiceController == "LeadNode");

                        // Create the active node record if it does not already exist in the database.
                        if (activeNodeRecord == null)
                        {
                            isUpgradePending = false;
                            // With no row yet, nothing is created during maintenance or when this
                            // node may not lead; the empty transaction is committed and any commit
                            // error is ignored.
                            if (isInMaintenanceMode == true || isMasterRoleEnabled == false)
                            {
                                try { transaction.Commit(); } catch { }
                                return false;
                            }

                            activeNodeRecord = new NortaliaActiveNodeManager
                            {
                                ServiceController = "LeadNode",
                                IsUpgradePending = false
                            };
                            this.Context.NortaliaActiveNodeManager.Add(activeNodeRecord);
                            this.Context.SaveChanges();
                        }
                        else
                        {
                            isUpgradePending = activeNodeRecord.IsUpgradePending;

                            // A pending upgrade blocks every claim, and maintenance is then
                            // reported as false whatever was read.
                            if (isUpgradePending)
                            {
                                isInMaintenanceMode = false;
                                transaction.Commit();
                                return false;
                            }

                            if (isInMaintenanceMode == true || isMasterRoleEnabled == false)
                            {
                                transaction.Commit();
                                return false;
                            }

                            // The age is measured by this node's clock. A check-in at 12:00:00
                            // seen at 12:00:25 is 25 s old, so the other owner keeps the lead;
                            // seen at 12:00:31 it is 31 s old, so this node takes over.
                            if (activeNodeRecord.InstanceID != null && activeNodeRecord.LastPackageCheck != null && activeNodeRecord.InstanceID != instanceID)
                            {
                                // Someone else owns resource locking, unless the current resource locking manager is more than a generous amount of time overdue to put out a status update check.
                                if ((systemTime.Subtract(activeNodeRecord.LastPackageCheck.Value)).TotalSeconds < 30)
                                {
                                    transaction.Commit();
                                    return false;
                                }
                            }
                        }

                        // Reached for a new row, for a row this instance already owns, or for a
                        // stale or unowned row. Each success refreshes LastPackageCheck, which is
                        // what holds other nodes off.
                        activeNodeRecord.InstanceID = instanceID;
                        activeNodeRecord.ServerName = System.Environment.MachineName;
                        activeNodeRecord.LastPackageCheck = systemTime;

                        this.Context.SaveChanges();
                        transaction.Commit();
                        return true;
                    }
                    catch (SqlException ex)
                    {
                        // Deadlock.
                        if (ex.Number == 1205 && retryCount < 30)
                        {
                            // The wait grows with the attempt: 200 ms for attempts 1–9, 1 s for
                            // 10–19 and 3 s from 20 on. Continue leaves the using block, which
                            // disposes this transaction, and the next attempt starts with a fresh
                            // read.
                            if (retryCount < 10)
                            {
                                Thread.Sleep(200);
                            }
                            else if (retryCount < 20)
                            {
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                Thread.Sleep(3000);
                            }
                            continue;
                        }
                        else
                        {
                            LoggerHelper.HandleException(ex);
                            throw;
                        }
                    }
                    catch (Exception ex)
                    {
                        try { transaction.Rollback(); } catch { }
                        LoggerHelper.HandleException(ex);
                        throw;
                    }
                }
            }

            isUpgradePending = false;
            return false;
        }

        /// <summary>
        /// Releases the lead only while the row is still owned by instanceID, so a node that has
        /// already lost the lead cannot clear its successor; errors are logged and swallowed.
        /// </summary>
        [Localizable(false)]
        public void DeactivateLeadNodeManager(Guid instanceID)
        {
            try
            {
                var opsDbHelper = Context.OpsDatabaseContextHelper;
                // Every table and column name goes through WrapDatabaseObject, and the Guid is
                // written in its default hyphenated text form.
                var sql = $"UPDATE {opsDbHelper.WrapDatabaseObject("nortalia_ActiveNodeManager")} SET {opsDbHelper.WrapDatabaseObject("InstanceID")} = NULL, {opsDbHelper.WrapDatabaseObject("ServerName")} = NULL, {opsDbHelper.WrapDatabaseObject("LastPackageCheck")} = NULL WHERE {opsDbHelper.WrapDatabaseObject("ServiceController")} = 'LeadNode' AND {opsDbHelper.WrapDatabaseObject("InstanceID")} = '{instanceID}'";
                Context.Database.ExecuteSqlRaw(sql);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Sets the upgrade-pending flag on the LeadNode row (created when missing), which
        /// IsLeadNodeManager reports so that no node takes the lead while it is set.
        /// </summary>
        public void SetUpgradePendingFlag(bool isUpgradePending)
        {
            var activeNodeRecord = this.Context.NortaliaActiveNodeManager.SingleOrDefault(aN => aN.ServiceController == "LeadNode");
            if (activeNodeRecord == null)
            {
                activeNodeRecord = new NortaliaActiveNodeManager { ServiceController = "LeadNode" };
                this.Context.NortaliaActiveNodeManager.Add(activeNodeRecord);
            }

            activeNodeRecord.IsUpgradePending = isUpgradePending;
            // Unlike IsLeadNodeManager, this runs outside an explicit transaction and lets every
            // exception reach the caller, including SingleOrDefault finding more than one LeadNode
            // row.
            this.Context.SaveChanges();
        }

        /// <summary>
        /// Falls back to a new default rules object in three cases: when the row or its text is
        /// missing or blank, when the JSON fails to parse (logged), and when the query fails
        /// (logged). The Set methods below build on whatever this returns.
        /// </summary>
        public NodeManagerSchedulerRules GetSchedulerRules()
        {
            try
            {
                // Do not track found node entities which may submit changes. Changes will not be submitted via this call.
                var data = this.nortalia_ActiveNodeManagers.AsNoTracking().Where(n => n.ServiceController == "LeadNode").Select(n => n.SchedulerRules).FirstOrDefault();
                if (string.IsNullOrWhiteSpace(data))
                {
                    return new NodeManagerSchedulerRules();
                }
                try
                {
                    return JsonConvert.DeserializeObject<NodeManagerSchedulerRules>(data);
                }
                catch (Exception ex)
                {
                    LoggerHelper.LogException("Error deserializing node manager scheduling rules, invalid JSON", ex);
                }
                return new NodeManagerSchedulerRules();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return new NodeManagerSchedulerRules();
            }
        }

        /// <summary>
        /// Turns each service's JSON into ExecutionHostRules tagged with that service's ServerName.
        /// Services with null or blank rules are skipped, and unparsable entries are logged and
        /// skipped. Any other failure, including a null list, is logged and returns what was
        /// collected so far.
        /// </summary>
        public List<ExecutionHostRules> GetExecutionHostSchedulerRules(List<NortaliaExecutionServices> executionServices)
        {
            var results = new List<ExecutionHostRules>();
            try
            {
                foreach (var executionService in executionServices.Where(n => n.SchedulerRules != null).Select(n => new
                {
                    n.ServerName,
                    n.SchedulerRules
                }))
                {
                    if (!string.IsNullOrWhiteSpace(executionService.SchedulerRules))
                    {
                        try
                        {
                            var de = JsonConvert.DeserializeObject<ExecutionHostRules>(executionService.SchedulerRules);
                            de.NodeName = executionService.ServerName;
                            results.Add(de);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.LogException("Error deserializing execution service scheduling rules, invalid JSON", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            return results;
        }

        /// <summary>
        /// A client rule is kept only while something is disabled: with all three enabled, an
        /// existing rule is removed and no new one is written. Otherwise each Suspend flag is the
        /// inverse of its argument; for example, only workflowsEnabled false stores
        /// SuspendWorkflows true and the other two flags false. Errors are logged and rethrown.
        /// </summary>
        public void SetClientSchedulerRules(Guid clientID, bool workflowsEnabled, bool clientJobsEnabled, bool systemTasksEnabled)
        {
            try
            {
                NodeManagerSchedulerRules rules = GetSchedulerRules();
                // Rules read from JSON or made by default may lack the list, so one is created
                // before searching.
                rules.ClientRules ??= [];
                var tenantRule = rules.ClientRules.FirstOrDefault(c => c.ClientID == clientID);
                if (tenantRule == null)
                {
                    if (workflowsEnabled && clientJobsEnabled && systemTasksEnabled)
                    {
                        return;
                    }
                    rules.ClientRules.Add(new NodeManagerClientRules
                    {
                        ClientID = clientID,
                        SuspendClientJobs = !clientJobsEnabled,
                        SuspendTasks = !systemTasksEnabled,
                        SuspendWorkflows = !workflowsEnabled
                    });
                }
                else
                {
                    if (workflowsEnabled && clientJobsEnabled && systemTasksEnabled)
                    {
                        rules.ClientRules.Remove(tenantRule);
                    }
                    else
                    {
                        tenantRule.SuspendClientJobs = !clientJobsEnabled;
                        tenantRule.SuspendTasks = !systemTasksEnabled;
                        tenantRule.SuspendWorkflows = !workflowsEnabled;
                    }
                }
                SetSchedulerRules(rules);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Overwrites all three cluster-wide suspend flags with the inverse of the arguments and
        /// leaves client rules and suspended services as they were.
        /// </summary>
        public void SetClusterSchedulerRules(bool workflowsEnabled, bool clientJobsEnabled, bool systemTasksEnabled)
        {
            try
            {
                NodeManagerSchedulerRules rules = GetSchedulerRules();
                rules.SuspendAllClientJobs = !clientJobsEnabled;
                rules.SuspendAllTasks = !systemTasksEnabled;
                rules.SuspendAllWorkflows = !workflowsEnabled;
                SetSchedulerRules(rules);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Merges the input into the suspended list, comparing names case-insensitively; services
        /// not mentioned keep their state. For example, ["NodeA"] with (nodea, suspended) and
        /// (NodeB, suspended) becomes ["NodeA", "NodeB"], and an unsuspended name loses its first
        /// match.
        /// </summary>
        public void SetClusterSchedulerSuspendedServicesRules(List<NodeManagerServiceRule> suspendedServices)
        {
            try
            {
                NodeManagerSchedulerRules rules = GetSchedulerRules();

                var suspendedServicesNames = rules.SuspendedServices ?? [];
                foreach (var service in suspendedServices)
                {
                    if (service.IsSuspended && !suspendedServicesNames.Any(s => s != null && s.Equals(service.ServerName, System.StringComparison.InvariantCultureIgnoreCase)))
                    {
                        suspendedServicesNames.Add(service.ServerName);
                    }
                    else if (!service.IsSuspended && suspendedServicesNames.Any(s => s != null && s.Equals(service.ServerName, System.StringComparison.InvariantCultureIgnoreCase)))
                    {
                        var toRemove = suspendedServicesNames.FirstOrDefault(s => s != null && s.Equals(service.ServerName, System.StringComparison.InvariantCultureIgnoreCase));
                        suspendedServicesNames.Remove(toRemove);
                    }
                }
                rules.SuspendedServices = suspendedServicesNames;

                SetSchedulerRules(rules);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Stores indented JSON through a set-based update that runs in the database at once,
        /// bypassing tracked entities, so nothing is written if the LeadNode row is absent. A null
        /// rules object stores an empty string, which GetSchedulerRules reads back as defaults. The
        /// SaveChanges that follows only flushes other tracked changes.
        /// </summary>
        public void SetSchedulerRules(NodeManagerSchedulerRules rules)
        {
            try
            {
                string serializedRules = string.Empty;
                if (rules != null)
                {
                    serializedRules = JsonConvert.SerializeObject(rules, Formatting.Indented);
                }

                this.nortalia_ActiveNodeManagers
                    .Where(n => n.ServiceController == "LeadNode")
                    .ExecuteUpdate(setters => setters
                        .SetProperty(b => b.SchedulerRules, serializedRules)
                    );
                this.Context.SaveChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
