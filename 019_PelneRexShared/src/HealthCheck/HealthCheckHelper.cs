/*
 * Builds HealthMonitor trees from the health-check rows stored in the client operations database
 * or the pulse database, and adds or updates stored client checks. Each enabled row becomes a
 * HealthCheckInfo. Its class is then loaded by reflection and run, and the results are grouped
 * under one parent monitor per Category beneath a Client or Cluster root. GetSystemHealthFromTasks
 * prefers results persisted by tasks when the task manager is healthy, falls back to live checks,
 * and joins both roots under a summary monitor. Command requests raised by loaded checks are
 * forwarded through this class's own OnCommandRequest event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.TaskManager;

namespace PelneRex.Shared.HealthCheck;
using Shared = PelneRex.Shared.Globalization.Shared;

public class HealthCheckHelper
{
    /// <summary>
    /// Subscribers handle work requested by individual checks. If nobody is subscribed, the request
    /// gets an error set on its arguments instead.
    /// </summary>
    public event WorkflowCommandHandler OnCommandRequest;

    public HealthMonitor GetClientSystemHealth(ConnectionStrings connectionStrings)
    {
        try
        {
            var hmSystem = new HealthMonitor(Shared.Client, Shared.ClientSystemHealthMonitor) { Type = eMonitorType.SystemHealth };
            // This dictionary is shared across the loop so that checks with the same Category land
            // under one parent monitor.
            var parentMonitors = new Dictionary<string, HealthMonitor>();

            List<SystemHealthCheck> healthChecks;
            using (var clientContext = ContextHelper.GetClientOpsContext( connectionStrings.OperationDatabase))
            {
                // ToList materializes the enabled rows, so the context is disposed before any
                // check runs.
                healthChecks = clientContext.HealthChecks.Where(hC => hC.IsEnabled).ToList();
            }
            // A failing check is logged inside StartHealthCheck and does not stop the loop.
            foreach (var healthCheck in healthChecks)
            {
                var hChk = GetHealthCheckInfo(healthCheck);
                StartHealthCheck(connectionStrings, hmSystem, hChk, parentMonitors);
            }

            return hmSystem;
        }
        catch (Exception ex)
        {
            // Errors from reading rows, or from XElement.Parse on a malformed Details string,
            // reach this catch, so one bad Details value fails the whole call. Errors raised
            // inside a check are caught by StartHealthCheck and do not.
            throw PelneRexMiscellaneousException.FailedToRetrieveTheSystemHealth(ex);
        }
    }

    /// <summary>
    /// The cluster variant reads checks from the pulse database that clientAccess points to. It
    /// runs them with a ConnectionStrings that holds only ClientAccess and SystemLoggingDatabase,
    /// so every other entry is unset for these checks.
    /// </summary>
    public HealthMonitor GetClusterSystemHealth(string clientAccess, string loggingDatabase)
    {
        try
        {
            var hmSystem = new HealthMonitor(Shared.Cluster, Shared.ClusterHealthMonitor) { Type = eMonitorType.SystemHealth };
            var parentMonitors = new Dictionary<string, HealthMonitor>();

            List<SystemHealthCheck> healthChecks;
            using (var pulseContext = ContextHelper.GetPulseContext(clientAccess))
            {
                healthChecks = pulseContext.HealthChecks.Where(hC => hC.IsEnabled).ToList();
            }
            foreach (var healthCheck in healthChecks)
            {
                var hChk = GetHealthCheckInfo(healthCheck);
                StartHealthCheck(new ConnectionStrings { ClientAccess = clientAccess, SystemLoggingDatabase = loggingDatabase }, hmSystem, hChk, parentMonitors);
            }

            return hmSystem;
        }
        catch (Exception ex)
        {
            throw PelneRexMiscellaneousException.FailedToRetrieveTheSystemHealth(ex);
        }
    }

    private HealthCheckInfo GetHealthCheckInfo(SystemHealthCheck healthCheck)
    {
        XElement details = null;
        // Null, empty or whitespace-only Details gives null details. Any other text must be
        // well-formed XML, or Parse throws.
        if (!string.IsNullOrWhiteSpace(healthCheck.Details))
        {
            details = XElement.Parse(healthCheck.Details);
        }

        return new HealthCheckInfo
        {
            AssemblyName = healthCheck.AssemblyName,
            ClassName = healthCheck.ClassName,
            Details = details,
            IsEnabled = healthCheck.IsEnabled,
            Name = healthCheck.Name,
            Type = healthCheck.Type
        };
    }

    /// <summary>
    /// Returns without adding anything when the assembly or class name is empty, when the created
    /// object is not an IHealthCheck, or when ServerPerformanceHealthCheck is requested on a
    /// non-Windows platform.
    /// </summary>
    private void StartHealthCheck(ConnectionStrings connectionStrings, HealthMonitor hmSystem, HealthCheckInfo hChk, Dictionary<string, HealthMonitor> parentMonitors)
    {
        try
        {
            if (string.IsNullOrEmpty(hChk.AssemblyName)
                || string.IsNullOrEmpty(hChk.ClassName))
            {
                return;
            }

            // When the assembly cannot be found, Assembly.Load throws, and the catch below logs
            // the failure.
            var assy = Assembly.Load(hChk.AssemblyName);
            if (assy == null)
            {
                return;
            }
            if ((hChk.ClassName?.Equals("PelneRex.Shared.HealthCheck.ServerPerformanceHealthCheck", StringComparison.InvariantCultureIgnoreCase) ?? false)
                && !RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // This health check only works on Windows.
                return;
            }

            // Assembly.CreateInstance returns null when the type is not found, and the is-check
            // below treats null as not a health check.
            var healthCheckObject = assy.CreateInstance(hChk.ClassName);
            if (!(healthCheckObject is IHealthCheck))
            {
                return;
            }
            var healthCheck = healthCheckObject as IHealthCheck;
            // The stored row's name replaces whatever name the check's constructor set.
            healthCheck.Name = hChk.Name;
            // Routes this check's command requests through healthCheck_OnCommandRequest to this
            // helper's subscribers.
            healthCheck.OnCommandRequest += healthCheck_OnCommandRequest;

            HealthMonitor parentMonitor = null;
            var isNewMonitor = false;
            // A parent monitor is created per Category on first use but is attached and cached
            // only once a check returns at least one monitor. For example, if the first "Server
            // Performance" check returns nothing, no empty category node is added, and the next
            // check in that category creates the parent again.
            if (parentMonitors.ContainsKey(healthCheck.Category))
            {
                parentMonitor = parentMonitors[healthCheck.Category];
            }
            else
            {
                parentMonitor = new HealthMonitor(healthCheck.Category, healthCheck.CategoryDescription);
                isNewMonitor = true;
            }

            //perform the health check
            var monitors = healthCheck.PerformHealthCheck(connectionStrings, hChk.Details);
            if (monitors?.Count > 0)
            {
                if (isNewMonitor)
                {
                    hmSystem.ChildSystems.Add(parentMonitor);
                    parentMonitors[healthCheck.Category] = parentMonitor;
                }
                foreach (var monitor in monitors)
                {
                    parentMonitor.ChildSystems.Add(monitor);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while loading or running the check is logged with the check's name and
            // swallowed, so the remaining checks still run.
            LoggerHelper.Log($"{Shared.UnableToPerformHealthCheck} {hChk.Name}, {ex.Message}", TraceEventType.Error, "Business Error");
        }
    }

    private void healthCheck_OnCommandRequest(object source, WorkflowCommandArgs args)
    {
        if (OnCommandRequest != null)
        {
            OnCommandRequest.Invoke(source, args);
        }
        else
        {
            args.Error = HealthCheckException.NoWorkflowCommandHandlerHasBeenRegistered();
        }
    }

    #region Helper methods

    /// <summary>
    /// Adds or updates a client check named after configName. Its Type is FileAccess, its details
    /// are a Details element carrying configValue, and it has no assembly or class name.
    /// </summary>
    public static void AddFileAccessClientHealthCheck(string connectionString, string configName)
    {
        var healthCheck = new HealthCheckInfo();

        healthCheck.Type = eMonitorType.FileAccess.ToString();
        XElement el = new XElement("Details");
        el.SetAttributeValue("configValue", configName);
        healthCheck.Name = configName;
        healthCheck.Details = el;

        HealthCheckHelper.AddClientHealthCheck(connectionString, healthCheck);
    }

    /// <summary>
    /// Upserts by Name, and SingleOrDefault throws if more than one row shares that name. A new row
    /// is always enabled. An existing row keeps its IsEnabled, while Type, Details, AssemblyName
    /// and ClassName are overwritten, including with null.
    /// </summary>
    public static void AddClientHealthCheck(string operationalConnectionString, HealthCheckInfo healthCheck)
    {
        using (var clientContext = ContextHelper.GetClientOpsContext( operationalConnectionString))
        {
            var existingCheck = clientContext.HealthChecks.SingleOrDefault(h => h.Name == healthCheck.Name);
            string details = null;
            if (healthCheck.Details != null)
            {
                // The details are stored as indented XML text, which GetHealthCheckInfo parses
                // back with XElement.Parse.
                details = healthCheck.Details.ToString(SaveOptions.None);
            }

            if (existingCheck == null)
            {
                healthCheck.IsEnabled = true;
                clientContext.HealthChecks.Add(new SystemHealthCheck
                {
                    AssemblyName = healthCheck.AssemblyName,
                    ClassName = healthCheck.ClassName,
                    Details = details,
                    IsEnabled = healthCheck.IsEnabled,
                    Name = healthCheck.Name,
                    Type = healthCheck.Type
                });
            }
            else
            {
                existingCheck.Type = healthCheck.Type;
                existingCheck.Details = details;
                existingCheck.AssemblyName = healthCheck.AssemblyName;
                existingCheck.ClassName = healthCheck.ClassName;
            }

            clientContext.SaveChanges();
        }
    }
    #endregion

    /// <summary>
    /// This method is called to read the persisted system health and update client/cluster health checks if necessary. The persisted health result is 
    /// updated by the SystemHealthCheck task periodically and is a Healthmonitor object in xml format
    /// </summary>
    /// <param name="runCheckNow">If true, the health check is always performed and persisted results are ignored</param>
    /// <param name="skipIfNotAvailable">If true then health check should not be done when there are no persisted results and the health monitor returned will only contain persisted
    /// system health as its child system</param>
    public HealthMonitor GetSystemHealthFromTasks(ConnectionStrings connectionStrings, bool runCheckNow, bool skipIfNotAvailable)
    {
        try
        {
            //Check if the tasks manager is running
            var healthStatus = TaskManagerHelper.GetTaskManagerHealth(connectionStrings.ClientAccess);

            //If it is running and update runCheckNow is false, look at persisted health check
            HealthMonitor hmClient = null;
            HealthMonitor hmCluster = null;

            // MinValue is a sentinel meaning no persisted time has been taken. With a client time
            // t1 and an earlier cluster time t2, the result is t2. If no client result was taken,
            // the value stays MinValue, because no cluster time compares below it.
            DateTime? lastExecutionDate = DateTime.MinValue; //use for calculating value to set in LastRefresh

            // Persisted results are read only when the task manager reports Healthy and the caller
            // did not ask for a fresh run.
            if (healthStatus == eSystemHealth.Healthy && !runCheckNow)
            {              
                //Look if client system health task was done
                var clientHealthTask = TaskManagerHelper.GetTask(connectionStrings.ClientAccess,
                                        clientID: connectionStrings.ClientID, taskName: "Client health monitor");

                // The client task is looked up by name for this client. It counts only if it is
                // enabled, has run, and has details.
                if (clientHealthTask?.IsEnabled == true)
                {
                    if (clientHealthTask.LastExecutionDate != null && clientHealthTask.TaskDetails != null)
                    {
                        // Any deserialization failure is swallowed, leaving hmClient null so that
                        // a live check can replace it.
                        try
                        {
                            //Deserialize the HealthMonitor
                            var dcslzr = new DataContractSerializer(typeof(HealthMonitor));

                            var sr = new StringReader(clientHealthTask.TaskDetails);
                            HealthMonitor hm = (HealthMonitor)dcslzr.ReadObject(XmlReader.Create(sr));

                            // The persisted XML is a whole summary tree, and only its child named
                            // "Client" is taken. If there is no such child, the client result is
                            // treated as missing and lastExecutionDate is left alone.
                            hmClient = hm.ChildSystems.Where(child => child.Name == "Client").FirstOrDefault();
                            if (hmClient != null)
                            {
                                lastExecutionDate = clientHealthTask.LastExecutionDate;
                            }
                        }
                        catch { }
                    }
                }
   
                //Look if cluster system health task was done
                var clusterHealthTask = TaskManagerHelper.GetTask(connectionStrings.ClientAccess, new Guid("5A6D42A6-BB96-46C8-8899-AD980B3BCD8F"));
                // The cluster task's details are used as the cluster monitor itself, not searched
                // for a child.
                if (clusterHealthTask?.IsEnabled == true)
                {
                    if (clusterHealthTask.LastExecutionDate != null && clusterHealthTask.TaskDetails != null)
                    {
                        try
                        {
                            //Deserialize the HealthMonitor
                            var dcslzr = new DataContractSerializer(typeof(HealthMonitor));

                            var sr = new StringReader(clusterHealthTask.TaskDetails);
                            hmCluster = (HealthMonitor)dcslzr.ReadObject(XmlReader.Create(sr));

                            if (hmCluster != null)
                            {
                                // A null LastExecutionDate makes this comparison false, so it
                                // never replaces the current value.
                                if (clusterHealthTask.LastExecutionDate < lastExecutionDate)
                                {
                                    //Take the least value
                                    lastExecutionDate = clusterHealthTask.LastExecutionDate;
                                }
                            }
                        }
                        catch { }
                    }
                }
            }

            // When skipIfNotAvailable is set, missing halves are left out rather than checked
            // live, so the summary may have one child or none.
            if (!skipIfNotAvailable)
            {
                // Only the missing half is recomputed, and a persisted half is kept. LastRefresh
                // then keeps the persisted time and becomes now only when no time was taken.
                if (hmClient == null || hmCluster == null)
                {
                    if (lastExecutionDate == DateTime.MinValue)
                    {
                        //This means no persisted results at all are found. Set the time to current since checks are being done now
                        lastExecutionDate = DateTime.Now;
                    }

                    //If client persisted health not found or run check now is true, then run client health check
                    if (hmClient == null)
                    {
                        hmClient = GetClientSystemHealth(connectionStrings);
                    }

                    //If cluster health not found or run check now is true, then run cluster health check
                    if (hmCluster == null)
                    {
                        hmCluster = GetClusterSystemHealth(connectionStrings.ClientAccess, connectionStrings.SystemLoggingDatabase);
                    }
                }
            }

            //Create a health monitor with the two health monitors (cluster and client) as child systems and return
            HealthMonitor hm2 = new HealthMonitor("System health", "System health summary");

            // Cluster is added before client, so when both exist the children are ordered cluster,
            // then client.
            if (hmCluster != null)
            {
                hm2.ChildSystems.Add(hmCluster);
            }
            if (hmClient != null)
            {
                hm2.ChildSystems.Add(hmClient);
            }
            // This cast cannot fail, because the value starts non-null and each persisted date is
            // assigned only after its null check. If nothing was persisted and the live checks
            // were skipped, LastRefresh is MinValue.
            hm2.LastRefresh = (DateTime)lastExecutionDate;

            return hm2;
        }
        catch (Exception ex)
        {
            // The exception is logged and rethrown unchanged, including the wrapped exceptions
            // from the two Get*SystemHealth methods.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
