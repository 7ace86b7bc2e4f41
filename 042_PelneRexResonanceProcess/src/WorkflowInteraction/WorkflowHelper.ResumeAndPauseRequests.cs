/*
 * Turns resume, pause, stop and skip requests into flag and status changes on stored interaction
 * workflows and their dataflows, and passes each request to the execution node through
 * ExecutionHelper. The single-dataflow methods set a request flag, save it, check the host ID and
 * call RequestActionOnCommandInstance. If that call fails they withdraw the flag; if the node
 * reports the action as requested they clear it and set the new status. The whole-workflow methods
 * update the workflow row, pass the request on to each dataflow whose status summary allows it,
 * and call RequestActionOnPlanInstance. A private method maps tracked activity execution states
 * onto the display status of matching activity infos, and every method logs exceptions as
 * "Business Error" and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Execution;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
  public static partial class WorkflowHelper
  {

    /// <summary>
    /// Updates the IActivityInfo objects in activityInfos in place, matching each tracked entry to
    /// an info by ActivityName. Entries with no matching name are skipped, and if several infos
    /// share a name only the first one found is updated. currentWFStatus is the workflow's own
    /// status, which still-running activities take on.
    /// </summary>
    private static void GetActivityTrackingStatus(ClientOpsContext dbContext, List<ProcessManagerActivityStatus> workflowActivityStatusList, int workflowAssociationInstanceID, Dictionary<Guid, IActivityInfo> activityInfos, WorkflowInstanceStatus currentWFStatus)
    {
      try
      {
        // The queue rows for this instance are loaded once, so the Executing branch checks them in
        // memory instead of querying once per activity.
        var queuedActivities = dbContext.InteractionActivityQueues
            .Where(q => q.WorkflowAssociationInstanceID == workflowAssociationInstanceID).ToList();
        foreach (var res in workflowActivityStatusList)
        {
          // The stored number is cast straight to the enum, so a value the switch does not name
          // falls to the default branch and shows as NotStarted.
          WorkflowActivityExecutionStatus status = (WorkflowActivityExecutionStatus)res.Status;

          var ai = activityInfos.Where(a => a.Value.Name == res.ActivityName).Select(a => a.Value).FirstOrDefault();
          if (ai != null)
          {
            switch (status)
            {
              case WorkflowActivityExecutionStatus.Closed:
                ai.Status = WorkflowInstanceStatus.Completed;

                // A closed interactive audience activity shows WaitingForTrigger instead of
                // Completed. Any other closed activity that is a broadcast is marked as having
                // results.
                if (ai.Type == "Interactive audience")
                  ai.Status = WorkflowInstanceStatus.WaitingForTrigger;
                else
                {
                  var brc = ai as ActivityInfoBroadcast;
                  if (brc != null)
                  {
                    brc.HasResults = true;
                  }
                }

                break;

              case WorkflowActivityExecutionStatus.Executing:
              case WorkflowActivityExecutionStatus.Canceling:
              case WorkflowActivityExecutionStatus.Compensating:
                // At this point ai.Status still holds the status the info came in with. For
                // example, with the workflow Playing, a NotStarted activity that is in the queue
                // shows Queued, while the same activity not in the queue shows Playing. A
                // TestStopped workflow always passes its own status through.
                bool isQueued = queuedActivities.Any(e => e.ActivityID == ai.ActivityID);
                if ((ai.Status == WorkflowInstanceStatus.NotStarted) && isQueued && currentWFStatus != WorkflowInstanceStatus.TestStopped)
                {
                  ai.Status = WorkflowInstanceStatus.Queued;
                }
                else
                {
                  ai.Status = currentWFStatus;
                }

                // Only an inherited Playing status is refined further. A wait-for-event activity
                // becomes TriggerRequested if a local trigger has been requested for it and
                // WaitingForTrigger otherwise, and an interactive audience always becomes
                // WaitingForTrigger.
                if (ai.Status == WorkflowInstanceStatus.Playing)
                {
                  if (ai.Type == "Wait for event")
                  {
                    if (IsLocalTriggerRequested(dbContext, workflowAssociationInstanceID, ai.ActivityID))
                    {
                      ai.Status = WorkflowInstanceStatus.TriggerRequested;
                    }
                    else
                    {
                      ai.Status = WorkflowInstanceStatus.WaitingForTrigger;
                    }
                  }
                  else if (ai.Type == "Interactive audience")
                  {
                    ai.Status = WorkflowInstanceStatus.WaitingForTrigger;
                  }
                }

                break;

              case WorkflowActivityExecutionStatus.Faulting:
                ai.Status = WorkflowInstanceStatus.Failed;
                break;

              case WorkflowActivityExecutionStatus.Initialized:
                ai.Status = WorkflowInstanceStatus.NotStarted;
                break;

              case WorkflowActivityExecutionStatus.Queued:
                ai.Status = WorkflowInstanceStatus.Queued;
                break;

              default:
                ai.Status = WorkflowInstanceStatus.NotStarted;
                break;
            }

            // Delay activities get a remaining time after the status mapping. A delay can only be
            // Playing here by inheriting the workflow status in the Executing branch, and it is
            // then shown as CountingDownDelay.
            var delay = ai as ActivityInfoDelay;
            if (delay != null)
            {
              if (delay.Status == WorkflowInstanceStatus.Completed)
              {
                delay.TimeRemaining = new TimeSpan(0);
              }
              else if (delay.Status == WorkflowInstanceStatus.Playing)
              {
                ai.Status = WorkflowInstanceStatus.CountingDownDelay;
                // StartTime is compared with the current UTC time, so it is treated as UTC.
                // Example: start 10:00, duration 15 minutes, now 10:05 gives 10 minutes remaining,
                // while now 10:20 gives zero instead of a negative span.
                var st = res.StartTime;
                var endTime = st.Add(delay.DelayDuration);
                if (endTime < DateTime.Now.ToUniversalTime())
                {
                  delay.TimeRemaining = new TimeSpan(0);
                }
                else
                {
                  delay.TimeRemaining = endTime.Subtract(DateTime.Now.ToUniversalTime());
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        // A bare throw keeps the original stack trace after logging.
        throw;
      }
    }

    /// <summary>
    /// Resumes one dataflow, found by process association ID together with workflow association
    /// instance ID. If no row matches, the method returns without doing anything.
    /// </summary>
    public static void RequestResume_Dataflow(string nodeManagerConnectionString, ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid processAssociationID, ServerDateTimeSource serverTimeSource)
    {
      try
      {
        var dflow = dbContext.DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(wi => wi.ProcessAssociationID == processAssociationID && wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID);
        if (dflow != null)
        {
          // The resume flag is stored before the node is contacted. If a stop, termination or skip
          // is already pending, the helper leaves the flags unchanged, but the node call below
          // still goes ahead.
          RequestResume_Dataflow(dflow, true);
          WorkflowHelper.SubmitChanges(dbContext);

          // Dataflows with any other HostID, or none, are rejected, and the resume flag saved
          // above is withdrawn.
          if (dflow.HostID.HasValue && dflow.HostID.Value == 111)
          {
            // If the node refuses, the saved flag is withdrawn. A failure while saving that change
            // is only logged, so the user sees the node's error message rather than the save
            // error.
            if (!ExecutionHelper.RequestActionOnCommandInstance(nodeManagerConnectionString, dflow.WorkflowInstanceID, ExecutionAction.Resume, out var err, out var requested))
            {
              try
              {
                dflow.RequestResume = false;
                if (dflow.InteractionWorkflow != null)
                {
                  dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
                }

                WorkflowHelper.SubmitChanges(dbContext);
              }
              catch (Exception e)
              {
                LoggerHelper.HandleException(e, "Business Error");
              }

              throw WorkflowInteractionUserException.WithMessage(err);
            }

            // When the node reports the action as requested, every request flag is cleared and the
            // dataflow shows Playing. When it is not requested, RequestResume stays set as saved
            // above.
            if (requested)
            {
              dflow.RequestPause = false;
              dflow.RequestStop = false;
              dflow.RequestResume = false;
              dflow.RequestTermination = false;
              dflow.RequestSkip = false;
              dflow.Status = WorkflowInstanceStatus.Playing.ToString();
              if (dflow.InteractionWorkflow != null)
              {
                dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
              }

              WorkflowHelper.SubmitChanges(dbContext);
            }
          }
          else
          {
            try
            {
              dflow.RequestResume = false;
              WorkflowHelper.SubmitChanges(dbContext);
            }
            catch (Exception e)
            {
              LoggerHelper.HandleException(e, "Business Error");
            }

            // This UserException passes through the outer catch, which logs it again before
            // rethrowing.
            throw new UserException("This is a legacy workflow and can no longer be accessed");
          }
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }

    /// <summary>
    /// Resume is ignored while a stop, termination or skip is pending, so those requests win. The
    /// three checked flags are nullable and read through Value, so a null in any of them throws.
    /// Callers must save the changes themselves, and they pass false for updateLastEventTimestamp
    /// when they stamp the workflow themselves.
    /// </summary>
    private static void RequestResume_Dataflow(op_DataWorkflow dflow, bool updateLastEventTimestamp)
    {
      try
      {
        if (dflow != null)
        {
          if (dflow.RequestStop.Value || dflow.RequestTermination.Value || dflow.RequestSkip.Value)
            return;
          dflow.RequestSkip = false;
          dflow.RequestResume = true;
          dflow.RequestPause = false;
          dflow.RequestStop = false;
          dflow.RequestTermination = false;
          if (updateLastEventTimestamp && dflow.InteractionWorkflow != null)
            dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }

    /// <summary>
    /// Resumes a whole workflow. A row without a WorkflowInstanceID is ignored, and SingleOrDefault
    /// throws if more than one row has this association instance ID.
    /// </summary>
    public static void RequestResume_Workflow(string nodeManagerConnectionString, ClientOpsContext dbContext, int workflowAssociationInstanceID, ServerDateTimeSource serverTimeSource)
    {
      try
      {
        var wi = dbContext.InteractionWorkflows.Include(w => w.op_DataWorkflows).Where(wi => wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID).SingleOrDefault();
        if (wi != null)
        {
          if (wi.WorkflowInstanceID != null)
          {
            ExecutionPlan executionPlan = null;
            string err;

            // Loading the execution plan is best effort: a failure is logged and the resume goes
            // ahead with a null plan. On success, WorkflowDetails is also refreshed from the
            // current workflow XML.
            try
            {
              var node = new StorageDataContext(dbContext);
              IWorkflowContainer workflowContainer = node.GetSerializationObject(wi.InteractionID, true, null, false, null) as IWorkflowContainer;
              if (workflowContainer != null)
              {
                var workflowAssociation = workflowContainer.GetWorkflowAssociation(wi.WorkflowAssociationID);

                if (workflowAssociation?.Workflow != null)
                {
                  executionPlan = workflowAssociation.Workflow.GetExecutionPlan(workflowAssociation.Trigger.ID, workflowAssociation.PrioritizationSettings);
                  wi.WorkflowDetails = workflowAssociation.Workflow.GetXML().ToString(SaveOptions.None);
                }
              }
            }
            catch (Exception e)
            {
              LoggerHelper.LogException("Unable to loaded workflow prior to resume", e);
              LoggerHelper.HandleException(e, "Business Error");
            }

            // The node is asked before any flag changes and before anything is saved here, so a
            // refusal throws with nothing written.
            if (!ExecutionHelper.RequestActionOnPlanInstance(nodeManagerConnectionString, wi.WorkflowInstanceID.Value, ExecutionAction.Resume, out err, executionPlan))
            {
              throw WorkflowInteractionUserException.WithMessage(err);
            }

            wi.RequestPause = false;
            wi.RequestResume = false;
            wi.RequestStop = false;
            wi.Status = WorkflowInstanceStatus.Playing.ToString();
            wi.LastEventTimestamp = DateTime.UtcNow;
            // Dataflows that CanPlayDataflow allows are given a resume request. false is passed
            // because the workflow's LastEventTimestamp was set just above.
            foreach (var dflow in wi.op_DataWorkflows)
            {
              DataflowStatusSummary summary = GetDataFlowStatusSummary(dflow, true);

              if (CanPlayDataflow(summary.DataflowStatus, summary.IsInteractive))
              {
                RequestResume_Dataflow(dflow, false);
              }
            }

            WorkflowHelper.SubmitChanges(dbContext);
          }
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }
    /// <summary>
    /// Stops a whole workflow. The local state is written and saved first, then the node is asked
    /// to Terminate, which is a different order from resume.
    /// </summary>
    public static void RequestStop_Workflow(string nodeManagerConnectionString, ClientOpsContext dbContext, int workflowAssociationInstanceID, ServerDateTimeSource serverTimeSource)
    {
      try
      {
        var wi = dbContext.InteractionWorkflows.Include(w => w.op_DataWorkflows).Where(wi => wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID).SingleOrDefault();
        if (wi != null)
        {
          if (wi.WorkflowInstanceID != null)
          {
            if (wi.HostID == 111)
            {
              // Failures in this local update are only logged, so the terminate request still
              // reaches the node.
              try
              {
                wi.RequestPause = false;
                wi.RequestResume = false;
                wi.RequestStop = false;
                wi.Status = WorkflowInstanceStatus.Stopped.ToString();
                wi.LastEventTimestamp = DateTime.UtcNow;

                foreach (var dflow in wi.op_DataWorkflows)
                {
                  DataflowStatusSummary summary = GetDataFlowStatusSummary(dflow, true);

                  // Each dataflow whose summary status CanTerminateDataflow accepts gets a
                  // termination request, without its own timestamp update.
                  if (CanTerminateDataflow(summary.DataflowStatus))
                  {
                    RequestTermination_Dataflow(dflow, false);
                  }
                }

                WorkflowHelper.SubmitChanges(dbContext);
              }
              catch (Exception e)
              {
                LoggerHelper.HandleException(e, "Business Error");
              }

              if (!ExecutionHelper.RequestActionOnPlanInstance(nodeManagerConnectionString, wi.WorkflowInstanceID.Value, ExecutionAction.Terminate, out var err))
              {
                throw WorkflowInteractionUserException.WithMessage(err);
              }
            }
            else
            {
              throw new UserException("This is a legacy workflow and can no longer be accessed");
            }
          }
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }

    /// <summary>
    /// Pauses a whole workflow. The ClientAccess connection string is used for the node call, and
    /// the whole ConnectionStrings set is used for the notification.
    /// </summary>
    public static void RequestPause_Workflow(ConnectionStrings connectionStrings, ClientOpsContext dbContext, int workflowAssociationInstanceID, ServerDateTimeSource serverTimeSource)
    {
      try
      {
        var wi = dbContext.InteractionWorkflows.Include(w => w.op_DataWorkflows).Where(wi => wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID).SingleOrDefault();
        if (wi != null)
        {
          if (wi.WorkflowInstanceID != null)
          {
            if (wi.HostID == 111)
            {
              // As with stop, the Paused status and the dataflow pause requests are saved before
              // the node is asked, and a save failure here is only logged.
              try
              {
                wi.RequestPause = false;
                wi.RequestResume = false;
                wi.RequestStop = false;
                wi.Status = WorkflowInstanceStatus.Paused.ToString();
                wi.LastEventTimestamp = DateTime.UtcNow;
                foreach (var dflow in wi.op_DataWorkflows)
                {
                  DataflowStatusSummary summary = GetDataFlowStatusSummary(dflow, true);

                  if (CanPauseDataflow(summary.DataflowStatus))
                  {
                    RequestPause_Dataflow(dflow, false);
                  }
                }

                WorkflowHelper.SubmitChanges(dbContext);
              }
              catch (Exception e)
              {
                LoggerHelper.HandleException(e, "Business Error");
              }

              if (!ExecutionHelper.RequestActionOnPlanInstance(connectionStrings.ClientAccess, wi.WorkflowInstanceID.Value, ExecutionAction.Pause, out var err))
              {
                throw WorkflowInteractionUserException.WithMessage(err);
              }

              // The pause event notification is raised only after the node accepts the pause,
              // because a refusal throws before this point.
              InteractionExecutionHelper.NewEventNotifications(connectionStrings, new Dictionary<string, object>()
              {
                {"instanceID", wi.WorkflowInstanceID.Value },
                {"eventName", "Interaction Workflow Pause" }
              });
            }
            else
            {
              throw new UserException("This is a legacy workflow and can no longer be accessed");
            }
          }
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }

    /// <summary>
    /// Pauses one dataflow, found and handled the same way as the single-dataflow resume.
    /// </summary>
    public static void RequestPause_Dataflow(string nodeManagerConnectionString, ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid processAssociationID,ServerDateTimeSource serverTimeSource)
    {
      try
      {
        var dflow = dbContext.DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(wi => wi.ProcessAssociationID == processAssociationID && wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID);
        if (dflow != null)
        {
          RequestPause_Dataflow(dflow, true);
          WorkflowHelper.SubmitChanges(dbContext);

          // The pause flag was saved above before this host check, and a rejected dataflow has it
          // withdrawn.
          if (dflow.HostID.HasValue && dflow.HostID.Value == 111)
          {
            if (!ExecutionHelper.RequestActionOnCommandInstance(nodeManagerConnectionString, dflow.WorkflowInstanceID, ExecutionAction.Pause, out var err, out var requested))
            {
              try
              {
                dflow.RequestPause = false;
                if (dflow.InteractionWorkflow != null)
                {
                  dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
                }

                WorkflowHelper.SubmitChanges(dbContext);
              }
              catch (Exception e)
              {
                LoggerHelper.HandleException(e, "Business Error");
              }

              throw WorkflowInteractionUserException.WithMessage(err);
            }

            // An accepted pause clears only RequestPause and sets Paused. The other request flags
            // are left as they are.
            if (requested)
            {
              dflow.RequestPause = false;
              dflow.Status = WorkflowInstanceStatus.Paused.ToString();
              if (dflow.InteractionWorkflow != null)
              {
                dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
              }

              WorkflowHelper.SubmitChanges(dbContext);
            }
          }
          else
          {
            try
            {
              dflow.RequestPause = false;
              WorkflowHelper.SubmitChanges(dbContext);
            }
            catch (Exception e)
            {
              LoggerHelper.HandleException(e, "Business Error");
            }

            throw new UserException("This is a legacy workflow and can no longer be accessed");
          }
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }

    /// <summary>
    /// Pause gives way to a pending resume, stop or termination, but a pending skip is overwritten
    /// and cleared. In the resume helper, by contrast, a pending skip blocks the resume.
    /// </summary>
    private static void RequestPause_Dataflow(op_DataWorkflow dflow, bool updateLastEventTimestamp)
    {
      try
      {
        if (dflow != null)
        {
          if (dflow.RequestResume.Value || dflow.RequestStop.Value || dflow.RequestTermination.Value)
            return;
          dflow.RequestResume = false;
          dflow.RequestPause = true;
          dflow.RequestStop = false;
          dflow.RequestTermination = false;
          dflow.RequestSkip = false;
          if (updateLastEventTimestamp && dflow.InteractionWorkflow != null)
            dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }

    public static void RequestSkip_Dataflow(string nodeManagerConnectionString, ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid processAssociationID, ServerDateTimeSource serverTimeSource)
    {
      try
      {
        var dflow = dbContext.DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(wi => wi.ProcessAssociationID == processAssociationID && wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID);
        if (dflow != null)
        {
          // The skip flags are set inline here. A pending resume, stop or termination makes the
          // method return before anything is saved or sent, with no error shown to the user.
          if (dflow.RequestResume.Value || dflow.RequestStop.Value || dflow.RequestTermination.Value)
            return;
          dflow.RequestResume = false;
          dflow.RequestPause = false;
          dflow.RequestStop = false;
          dflow.RequestTermination = false;
          dflow.RequestSkip = true;
          if (dflow.InteractionWorkflow != null)
            dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
          WorkflowHelper.SubmitChanges(dbContext);

          // Only host ID 111 is accepted here. For any other host the saved skip flag is withdrawn
          // and a legacy-workflow error is thrown.
          if (dflow.HostID.HasValue && dflow.HostID.Value == 111)
          {
            // If the node refuses the skip, RequestSkip is withdrawn and saved as well as
            // possible, and then the node's error is thrown.
            if (!ExecutionHelper.RequestActionOnCommandInstance(nodeManagerConnectionString, dflow.WorkflowInstanceID, ExecutionAction.Skip, out var err, out var requested))
            {
              try
              {
                dflow.RequestSkip = false;
                if (dflow.InteractionWorkflow != null)
                {
                  dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
                }

                WorkflowHelper.SubmitChanges(dbContext);
              }
              catch (Exception e)
              {
                LoggerHelper.HandleException(e, "Business Error");
              }

              throw WorkflowInteractionUserException.WithMessage(err);
            }

            // An accepted skip clears RequestSkip and puts the dataflow back to Playing.
            if (requested)
            {
              dflow.RequestSkip = false;
              dflow.Status = WorkflowInstanceStatus.Playing.ToString();
              if (dflow.InteractionWorkflow != null)
              {
                dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
              }

              WorkflowHelper.SubmitChanges(dbContext);
            }
          }
          else
          {
            try
            {
              dflow.RequestSkip = false;
              WorkflowHelper.SubmitChanges(dbContext);
            }
            catch (Exception e)
            {
              LoggerHelper.HandleException(e, "Business Error");
            }

            throw new UserException("This is a legacy workflow and can no longer be accessed");
          }
        }
      }
      catch (Exception e)
      {
        LoggerHelper.HandleException(e, "Business Error");
        throw;
      }
    }
  }
}
