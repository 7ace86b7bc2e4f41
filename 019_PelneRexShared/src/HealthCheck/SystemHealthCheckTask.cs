/*
 * A task processor that runs the cluster health checks and stores the resulting HealthMonitor tree
 * as XML in the task's TaskDetails, in the form that GetSystemHealthFromTasks deserializes.
 * Command requests raised by individual checks pass from the check to HealthCheckHelper and then
 * to this task's inherited RequestCommand. The handler is attached only while PerformTask runs and
 * is removed in finally, so the helper keeps no reference to this task afterward.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.TaskManager;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Shared.HealthCheck;

public class SystemHealthCheckTask : TaskProcessorBase
{
  #region-Public methods-

  public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings)
  {
    var helper = new HealthCheckHelper();
    helper.OnCommandRequest += HealthCheckHelper_OnCommandRequest;
    try
    {
      HealthMonitor hmPersisted = GetPersistedHealthMonitor(task);
      // GetClusterSystemHealth wraps any failure to load rows and throws, which leaves TaskDetails
      // unchanged before this method logs and rethrows.
      HealthMonitor latestClusterHealth = helper.GetClusterSystemHealth(connectionStrings.ClientAccess, connectionStrings.SystemLoggingDatabase);
      if (latestClusterHealth != null)
      {
        PersistHealthMonitor(task, latestClusterHealth);
      }
      else
      {
        task.TaskDetails = null;
      }
    }
    catch (Exception exception)
    {
      LoggerHelper.HandleException(exception, "Business Error");
      throw;
    }
    finally
    {
      // Runs on success and on failure alike, so the subscription never outlives the call.
      helper.OnCommandRequest -= HealthCheckHelper_OnCommandRequest;
    }
  }
  #endregion

  #region-Private methods-

  private void HealthCheckHelper_OnCommandRequest(object source, WorkflowCommandArgs args)
  {
    RequestCommand(args);
  }

  /// <summary>
  /// Serializes the health monitor into the details of the task
  /// </summary>
  private void PersistHealthMonitor(Task task, HealthMonitor healthMonitor)
  {
    try
    {
      if (healthMonitor != null)
      {
        // DataContractSerializer includes the private DataMember fields, such as the stored health
        // and issues. The bytes are decoded as UTF-8, matching the encoding the serializer uses by
        // default when writing to a stream.
        var hmSerializer = new DataContractSerializer(typeof(HealthMonitor));
        using (var memoryStream = new MemoryStream())
        {
          hmSerializer.WriteObject(memoryStream, healthMonitor);
          var healthmonitorXml = Encoding.UTF8.GetString(memoryStream.ToArray());
          task.TaskDetails = healthmonitorXml;
        }
      }
      else
      {
        task.TaskDetails = null;
      }
    }
    catch (Exception ex)
    {
      // Serialization failures are wrapped in a dedicated exception, which PerformTask logs and
      // rethrows.
      throw PelneRexMiscellaneousException.ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML(ex);
    }
  }

  /// <summary>
  /// Any read or parse failure is logged and treated as meaning there is no previous monitor.
  /// </summary>
  private HealthMonitor GetPersistedHealthMonitor(PelneRex.Shared.DataModels.Cluster.Task task)
  {
    try
    {
      if (task.TaskDetails != null)
      {
        var hmDeserializer = new DataContractSerializer(typeof(HealthMonitor));
        var stringReader = new StringReader(task.TaskDetails.ToString());
        HealthMonitor savedHealthMonitor = (HealthMonitor)hmDeserializer.ReadObject(XmlReader.Create(stringReader));
        return savedHealthMonitor;
      }

      return null;
    }
    catch (Exception ex)
    {
      LoggerHelper.Log($"An error occurred while reading the previous system health monitor XML. Assuming there are no previous health monitor details. Error: {ex.Message}", TraceEventType.Error, "Business Error");
      return null;
    }
  }
  #endregion
}
