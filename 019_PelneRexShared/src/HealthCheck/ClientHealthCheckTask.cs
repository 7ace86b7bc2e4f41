/*
 * Runs a periodic client health check and raises event notifications only when the reported issues
 * change between runs. PerformTask reads the previous result stored as XML in the task's details
 * and gets a fresh client health tree from HealthCheckHelper. It wraps that tree, together with
 * the cluster health tree stored in another task, under a summary root. For each severity it
 * compares issue lists through CanReportIssues and GetHealthMonitorIssues, and
 * AddEventNotification builds any notification. The new tree is then serialized back into the same
 * task details, so each run's output becomes the next run's baseline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System.Xml;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Events;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.ClientAccess;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Shared.HealthCheck
{
  /// <summary>
  /// Determines the health check of the system (client processes), within the current server
  /// </summary>
  public class ClientHealthCheckTask : TaskProcessorBase
  {
    #region TaskProcessorBase Implementation

    /// <summary>
    /// Performs a task with the given ID (used by the task manager)
    /// </summary>
    /// <param name="clientID">The ID of the client, or Guid.Empty for shared tasks</param>
    /// <param name="task">Task to perform</param>
    /// <param name="connectionStrings">Connection strings for databases that should be used for this task</param>
    public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings)
    {
      // A new helper is created on every call, and its command requests are forwarded to this
      // task's RequestCommand; the finally block removes the handler again even when the check
      // fails.
      HealthCheckHelper healthCheckHelper = new HealthCheckHelper();
      healthCheckHelper.OnCommandRequest += new WorkflowCommandHandler(HealthCheckHelper_OnCommandRequest);
            
      try
      {
        HealthMonitor previousHealthMonitor = GetPersistedHealthMonitor(task);

        // A null result skips all reporting and clears the stored details, so the next successful
        // run has no baseline and reports unconditionally.
        HealthMonitor healthMonitor = healthCheckHelper.GetClientSystemHealth(connectionStrings);

        if (healthMonitor != null)
        {
          // Add the cluster health monitoring.
          Task clusterHealthCheckTask = TaskManagerHelper.GetTask(connectionStrings.ClientAccess, new System.Guid("5A6D42A6-BB96-46C8-8899-AD980B3BCD8F"));
          // This default cluster monitor is used when the task with the fixed ID is not found or
          // holds no readable details.
          HealthMonitor clusterHealthMonitor = new HealthMonitor(PelneRex.Shared.Globalization.Shared.Cluster, PelneRex.Shared.Globalization.Shared.ClusterHealthMonitor){Type=eMonitorType.SystemHealth};
            
          if (clusterHealthCheckTask != null)
          {
            // GetPersistedHealthMonitor returns null both for empty details and for unreadable
            // XML, so the ?? keeps the default in either case.
            clusterHealthMonitor = GetPersistedHealthMonitor(clusterHealthCheckTask) ?? clusterHealthMonitor;
          }

          // Add the health summary.
          HealthMonitor systemHealthSummary = new HealthMonitor(PelneRex.Shared.Globalization.Shared.SystemHealth, PelneRex.Shared.Globalization.Shared.SystemHealthSummary);
          // Cluster goes first and client second under the summary root, which gives the stored
          // tree the same shape as the new one, so the comparison is like for like.
          systemHealthSummary.ChildSystems.Add(clusterHealthMonitor);
          systemHealthSummary.ChildSystems.Add(healthMonitor);
          healthMonitor = systemHealthSummary;

          // The two severities are checked independently, so one run can send both an
          // attention-required and a warning notification.
          if (CanReportIssues(previousHealthMonitor, healthMonitor, eSystemHealth.AttentionRequired))
          {
            AddEventNotification(healthMonitor, eSystemHealth.AttentionRequired, connectionStrings);
          }

          if (CanReportIssues(previousHealthMonitor, healthMonitor, eSystemHealth.Warning))
          {
            AddEventNotification(healthMonitor, eSystemHealth.Warning, connectionStrings);
          }

          // Persisting comes after the notifications. If AddEventNotification throws, the old
          // baseline stays stored and the next run compares against it again.
          PersistHealthMonitor(task, healthMonitor);
        }
        else
        { 
          task.TaskDetails = null; 
        }
      }
      catch (Exception exception)
      {
        // The exception is logged and rethrown, so the task manager still sees the failure.
        LoggerHelper.HandleException(exception, "Business Error");
        throw;
      }
      finally
      {
        // Removing with a fresh delegate works because delegates are equal when they share the
        // same target and method.
        healthCheckHelper.OnCommandRequest -= new WorkflowCommandHandler(HealthCheckHelper_OnCommandRequest);
      }
    }

    private void HealthCheckHelper_OnCommandRequest(object source, WorkflowCommandArgs args)
    {
      this.RequestCommand(args);
    }

    /// <summary>
    /// Builds one notification per severity; any value other than Warning or AttentionRequired
    /// returns without sending anything.
    /// </summary>
    private void AddEventNotification(HealthMonitor healthMonitor, eSystemHealth healthFilter, ConnectionStrings connectionStrings)
    {
      try
      {
        EventNotification eventNotification = new EventNotification();

        if (healthFilter == eSystemHealth.Warning)
        {
          eventNotification.Description = String.Format(PelneRex.Shared.Globalization.Shared.WarningsArePresentOnPelneRexInteractionServer, System.Environment.MachineName);
          eventNotification.EventName = PelneRex.Shared.Globalization.Shared.SystemHealthWarningWithHypthen;
          eventNotification.Subject = PelneRex.Shared.Globalization.Shared.SystemHealthWarning;

        }
        else if (healthFilter == eSystemHealth.AttentionRequired)
        {
          eventNotification.Description = String.Format(PelneRex.Shared.Globalization.Shared.IssuesRequireAttentionOnPelneRexInteractionServer, System.Environment.MachineName);
          eventNotification.EventName = PelneRex.Shared.Globalization.Shared.SystemHealthAttentionRequiredWithHypthen;
          eventNotification.Subject = PelneRex.Shared.Globalization.Shared.SystemHealthAttentionRequired;
        }
        else
        {
          return;
        }

        // Details are keyed by a running number as a string ("1", "2", ...), so each issue gets a
        // unique key.
        int eventNumber = 1;
        List<string> issues = healthMonitor.AllIssues;

        foreach (string issue in issues)
        {
          // Line breaks are flattened, so "Disk low\r\nC:" becomes "Disk low - C:" and fits on one
          // detail line.
          string formattedIssue = issue.Replace("\r", "");
          formattedIssue = formattedIssue.Replace("\n", " - ");
          eventNotification.Details.Add(eventNumber.ToString(), formattedIssue);
          eventNumber++;
        }

        EventHelper.AddNewEventNotification(connectionStrings, eventNotification);
      }
      catch (Exception ex)
      {
        // Any failure while building or adding the notification is wrapped in a single domain
        // exception, which PerformTask then logs and rethrows.
        throw PelneRexMiscellaneousException.ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification(ex);
      }
    }

    /// <summary>
    /// Walks the tree depth first. Only a node whose own SystemHealth equals the filter adds its
    /// issues, but children are always visited, so a healthy parent can still have matching
    /// children.
    /// </summary>
    private void GetHealthMonitorIssues(HealthMonitor healthMonitor, eSystemHealth healthFilter, ref List<string> issues)
    {
      if (healthMonitor.SystemHealth == healthFilter)
      {
        if (healthMonitor.Issues != null)
        {
          issues.AddRange(healthMonitor.Issues);
        }
      }

      foreach (HealthMonitor childHealthMonitor in healthMonitor.ChildSystems)
      {
        GetHealthMonitorIssues(childHealthMonitor, healthFilter, ref issues);
      }
    }

    /// <summary>
    /// Decides whether issues of one severity are new. With no baseline it returns true even if
    /// nothing matches. With no current issues it returns false. Otherwise it returns true if the
    /// counts differ or any issue text differs after sorting.
    /// </summary>
    private bool CanReportIssues(HealthMonitor previousHealthMonitor, HealthMonitor currentHealthMonitor, eSystemHealth healthFilter)
    {
      if (previousHealthMonitor == null)
      {
        // If there is not a previous system health monitor, then just report the warnings.
        return true;
      }

      // Check that there are some issues to report.
      List<string> currentIssues = new List<string>();
      GetHealthMonitorIssues(currentHealthMonitor, healthFilter, ref currentIssues);

      if (currentIssues.Count == 0)
      {
        return false;
      }

      List<string> previousIssues = new List<string>();
      GetHealthMonitorIssues(previousHealthMonitor, healthFilter, ref previousIssues);

      // Check the number of issues of the current system health is different from the previous system health.
      if (currentIssues.Count != previousIssues.Count)
      {
        return true;
      }

      // Sort the issues to be in the same order.
      previousIssues.Sort();
      currentIssues.Sort();

      // Check the issues are different from the previous system health.
      for (int i = 0; i < currentIssues.Count; i++)
      {
        if (!currentIssues[i].Equals(previousIssues[i]))
        {
          // There are new issues, so report them.
          return true;
        }
      }

      // The new system health is same as the previous system health, so do not need to report them.
      return false;
    }

    /// <summary>
    /// Serializes the tree with DataContractSerializer into a UTF-8 string stored in TaskDetails;
    /// GetPersistedHealthMonitor reads that same format back.
    /// </summary>
    private void PersistHealthMonitor(Task task, HealthMonitor healthMonitor)
    {
      try
      {
        if (healthMonitor != null)
        {
          DataContractSerializer dcSerializer = new DataContractSerializer(typeof(HealthMonitor));

          using (MemoryStream ms = new MemoryStream())
          {
            dcSerializer.WriteObject(ms, healthMonitor);
            String healthCheckXml = Encoding.UTF8.GetString(ms.ToArray());
            task.TaskDetails = healthCheckXml;
          }
        }
        else
        {
          task.TaskDetails = null;
        }
      }
      catch(Exception ex)
      {
        throw PelneRexMiscellaneousException.ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML(ex);
      }
    }

    /// <summary>
    /// Returns null when there are no details or when deserialization fails; the failure is logged
    /// rather than thrown, so a corrupt baseline only causes a full report.
    /// </summary>
    private HealthMonitor GetPersistedHealthMonitor(Task task)
    {
      try
      {
        if (task.TaskDetails != null)
        {
          DataContractSerializer dcSerializer = new DataContractSerializer(typeof(HealthMonitor));
          StringReader stringReader = new StringReader(task.TaskDetails);
          return (HealthMonitor)dcSerializer.ReadObject(XmlReader.Create(stringReader));
        }

        return null;
      }
      catch (Exception ex)
      {
        LoggerHelper.Log(String.Format("{0}. {1}: {2}", PelneRex.Shared.Globalization.Shared.ErrorOccurredWhileReadingPreviousSystemHealthMonitorXML, PelneRex.Shared.Globalization.Shared.Error, ex.Message), System.Diagnostics.TraceEventType.Error, "Business Error");
        return null;
      }
    }

    #endregion
  }
}
