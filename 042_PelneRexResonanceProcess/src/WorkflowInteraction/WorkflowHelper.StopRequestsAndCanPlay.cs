/*
 * Handles operator control of running workflows: recording stop and termination requests on data
 * workflow rows, queuing or scheduling local triggers, deciding which statuses allow a play
 * action, writing dataflow status changes and paging dataflow search results. The request methods
 * load an op_DataWorkflow through the caller's ClientOpsContext, set one request flag while
 * clearing the others, and persist it through WorkflowHelper.SubmitChanges. Stop requests for
 * flows on host 111 are also forwarded to ExecutionHelper as a terminate action. Trigger requests
 * are rows that IsLocalTriggerRequested reads and ClearLocalTriggerRequests deletes.
 * UpdateDataflowStatus opens its own InteractionWorkflowDataContext and writes with set-based
 * updates, and the database methods log failures before rethrowing them.
 */
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using TimeZoneConverter;
using System.Net.Mime;
using Microsoft.EntityFrameworkCore;
using DocumentFormat.OpenXml.EMMA;
using System.Transactions;
using PelneRex.Resonance.Execution;
using DocumentFormat.OpenXml.Vml;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Records a stop request for the data workflow matching both IDs and, for host 111, asks
        /// the execution layer to terminate the running instance. When no row matches, the method
        /// returns without changing anything or throwing.
        /// </summary>
        public static void RequestStop_Dataflow(
            string nodeManagerConnectionString, 
            ClientOpsContext dbContext,
            int workflowAssociationInstanceID,
            Guid processAssociationID,
            ServerDateTimeSource serverTimeSource)
        {
            try
            {
                // InteractionWorkflow is loaded with the flow so its LastEventTimestamp can be
                // changed and saved in the same SubmitChanges call.
                op_DataWorkflow dflow = dbContext.DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(wi => wi.ProcessAssociationID == processAssociationID && wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID);
                if (dflow != null)
                {
                    // A pending resume, pause, termination or skip request blocks the stop; the
                    // test runs before any field is changed, so nothing is saved when it is
                    // refused.
                    if (dflow.RequestResume.Value || dflow.RequestPause.Value || dflow.RequestTermination.Value || dflow.RequestSkip.Value)
                    {
                        throw WorkflowInteractionUserException.AnotherRequestAlreadyBeenMade();
                    }

                    // Every other request flag is cleared so that stop is the only request
                    // recorded on the row.
                    dflow.RequestResume = false;
                    dflow.RequestPause = false;
                    dflow.RequestStop = true;
                    dflow.RequestTermination = false;
                    dflow.RequestSkip = false;

                    if (dflow.InteractionWorkflow != null)
                    {
                        dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
                    }

                    // The stop flag is saved before the host is contacted, so the row shows the
                    // request while the terminate action runs; the branches below withdraw it when
                    // the request cannot go ahead.
                    WorkflowHelper.SubmitChanges(dbContext);

                    // 111 is the Kubernetes host pool.
                    if (dflow.HostID.HasValue && dflow.HostID.Value == 111)
                    {
                        // This activity is running on Kubernetes, so we can send in commands to kill the job using the Job Manager.
                        if (ExecutionHelper.RequestActionOnCommandInstance(
                            nodeManagerConnectionString,
                            dflow.WorkflowInstanceID,
                            ExecutionAction.Terminate,
                            out string errorMessage,
                            out bool actionCompleted))
                        {
                            // Only set to stopped if the action completed.
                            if (actionCompleted)
                            {
                                // When the action is accepted but not reported as completed, the
                                // stop flag stays set and the status is not changed here.
                                SetDataflowStoppedStatus(dbContext, dflow);
                            }
                        }
                        else
                        {
                            // Remove request flags.
                            try
                            {
                                // The stop flag is withdrawn and saved; a failure while doing so
                                // is only logged, so the host's error message thrown below is
                                // still what the caller receives.
                                dflow.RequestStop = false;
                                if (dflow.InteractionWorkflow != null)
                                {
                                    dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
                                }
                                WorkflowHelper.SubmitChanges(dbContext);
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                            }

                            throw WorkflowInteractionUserException.WithMessage(errorMessage);
                        }
                    }
                    else
                    {
                        // Flows on any other host, or with no host, are refused. The stop flag
                        // saved above is withdrawn in that case.
                        try
                        {
                            dflow.RequestStop = false;
                            WorkflowHelper.SubmitChanges(dbContext);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                        // The LastEventTimestamp saved earlier is not reverted on this path, only
                        // the stop flag.
                        throw new UserException("This is a legacy workflow and can no longer be accessed");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from every step, including the user exceptions thrown above, are logged
                // and then rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Records a termination request for the data workflow matching both IDs and saves it; a
        /// missing row is silently ignored. No host call is made here, unlike a stop request.
        /// </summary>
        public static void RequestTermination_Dataflow(
            string nodeManagerConnectionString,
            ClientOpsContext dbContext,
            int workflowAssociationInstanceID,
            Guid processAssociationID,
            ServerDateTimeSource serverTimeSource)
        {
            try
            {
                op_DataWorkflow dflow = dbContext.DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(wi => wi.ProcessAssociationID == processAssociationID && wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID);
                if (dflow != null)
                {
                    // Termination and skip flags are not tested, so repeating a termination
                    // request passes this check and sets the same flag again.
                    if (dflow.RequestResume.Value || dflow.RequestPause.Value || dflow.RequestStop.Value)
                    {
                        throw WorkflowInteractionUserException.AnotherRequestAlreadyBeenMade();
                    }

                    // The overload only changes the tracked entity; the SubmitChanges right after
                    // is what persists the flags and timestamp.
                    RequestTermination_Dataflow(dflow, true);

                    WorkflowHelper.SubmitChanges(dbContext);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the termination flag on an already loaded flow without saving, so the caller must
        /// submit the context. A null flow, or one with a pending resume, pause or stop, is left
        /// untouched without an error, whereas the public overload throws for the latter.
        /// </summary>
        private static void RequestTermination_Dataflow(op_DataWorkflow? dflow, bool updateLastEventTimestamp)
        {
            try
            {
                if (dflow != null)
                {
                    if (dflow.RequestResume.Value || dflow.RequestPause.Value || dflow.RequestStop.Value)
                    {
                        // This request is already underway.
                        return;
                    }

                    dflow.RequestResume = false;
                    dflow.RequestPause = false;
                    dflow.RequestStop = false;
                    dflow.RequestTermination = true;
                    dflow.RequestSkip = false;

                    // When true but the flow has no InteractionWorkflow loaded, no timestamp is
                    // set.
                    if (updateLastEventTimestamp)
                    {
                        if (dflow.InteractionWorkflow != null)
                        {
                            dflow.InteractionWorkflow.LastEventTimestamp = DateTime.UtcNow;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Queues a local trigger for one activity of a workflow, or schedules it on the execution
        /// layer, and returns the matching InteractionWorkflow or null when none exists.
        /// </summary>
        public static op_InteractionWorkflow? RequestLocalTrigger(
            string nodeManagerConnectionString, 
            ClientOpsContext dbContext, 
            Guid clientID,
            int workflowAssociationInstanceID, 
            Guid activityID,
            ServerDateTimeSource serverTimeSource)
        {
            try
            {
                var wflow = dbContext.InteractionWorkflows.Where(wflow => wflow.WorkflowAssociationInstanceID == workflowAssociationInstanceID).FirstOrDefault();
                // Workflows not on host 111 get a trigger request row, later found by
                // IsLocalTriggerRequested and removed by ClearLocalTriggerRequests.
                if (wflow != null && wflow.HostID != 111)
                {
                    op_InteractionWorkflowsTriggerRequest trigger = new op_InteractionWorkflowsTriggerRequest
                    {
                        ActivityID = activityID,
                        WorkflowAssociationInstanceID = workflowAssociationInstanceID
                    };
                    dbContext.InteractionWorkflowsTriggerRequests.Add(trigger);
                    WorkflowHelper.SubmitChanges(dbContext);
                }

                // A workflow with no WorkflowInstanceID stops here, keeping only the queued row if
                // one was added.
                if (wflow != null && wflow.WorkflowInstanceID.HasValue)
                {
                    if (wflow.HostID == 111)
                    {
                        // Host 111 workflows are scheduled to run the activity at the current UTC
                        // time, flagged as coming from a local trigger.
                        ExecutionHelper.SetSchedule(nodeManagerConnectionString, clientID, workflowAssociationInstanceID, activityID, DateTime.UtcNow, hasLocalTrigger: true);
                    }
                    else
                    {
                        // This is thrown after the trigger row above has already been submitted,
                        // so that row remains in the table.
                        throw new UserException("This is a legacy workflow and can no longer be accessed");
                    }
                }

                return wflow;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static void ClearLocalTriggerRequests(ClientOpsContext dbContext, List<int> requestIDs)
        {
            try
            {
                // Contains is translated into an IN query; an empty list matches no rows, and IDs
                // with no row are simply skipped.
                var requests = dbContext.InteractionWorkflowsTriggerRequests.Where(tr => requestIDs.Contains(tr.RequestID));
                dbContext.InteractionWorkflowsTriggerRequests.RemoveRange(requests);
                WorkflowHelper.SubmitChanges(dbContext);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static bool IsLocalTriggerRequested(ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID)
        {
            try
            {
                // AsNoTracking keeps this existence check read-only; it stays true until
                // ClearLocalTriggerRequests deletes every matching row.
                return dbContext.InteractionWorkflowsTriggerRequests.AsNoTracking().Any(tr => tr.WorkflowAssociationInstanceID == workflowAssociationInstanceID && tr.ActivityID == activityID);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Interactive dataflows can be played only from Paused or Failed; non-interactive ones
        /// also from Stopped. For example, Stopped gives false when interactive and true otherwise.
        /// </summary>
        public static bool CanPlayDataflow(WorkflowInstanceStatus status, bool isInteractive)
        {
            if (isInteractive)
            {
                return (status == WorkflowInstanceStatus.Paused || status == WorkflowInstanceStatus.Failed);
            }
            else
            {
                switch (status)
                {
                    case WorkflowInstanceStatus.Paused:
                    case WorkflowInstanceStatus.Stopped:
                    case WorkflowInstanceStatus.Failed:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Applies the same status rules as CanPlayDataflow, with the branches tested in the
        /// opposite order.
        /// </summary>
        public static bool CanPlayActionActivity(
            WorkflowInstanceStatus status, 
            bool isInteractive)
        {
            if (isInteractive == false)
            {
                switch (status)
                {
                    case WorkflowInstanceStatus.Paused:
                    case WorkflowInstanceStatus.Stopped:
                    case WorkflowInstanceStatus.Failed:
                        return true;
                    default:
                        return false;
                }
            }
            else
            {
                if (status == WorkflowInstanceStatus.Paused || status == WorkflowInstanceStatus.Failed)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only a Failed status allows a broadcast activity to be played.
        /// </summary>
        public static bool CanPlayBroadcastActivity(
            PelneRex.Resonance.Process.Interactions.Workflow.BroadcastActivity activity,
            WorkflowInstanceStatus status)
        {
            if (status == WorkflowInstanceStatus.Failed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches the interactive branch of CanPlayDataflow: Paused or Failed.
        /// </summary>
        public static bool CanPlayInteractiveDataflow(WorkflowInstanceStatus status)
        {
            if (status == WorkflowInstanceStatus.Paused || status == WorkflowInstanceStatus.Failed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only Paused allows a workflow to be played; Failed and Stopped return false here.
        /// </summary>
        public static bool CanPlayWorkflow(WorkflowInstanceStatus status)
        {
            if (status == WorkflowInstanceStatus.Paused)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A paused workflow is always playable; otherwise the dataflow activity's status is
        /// checked, then the fulfillment activity's. For example, a Running workflow whose
        /// fulfillment activity is Failed returns true.
        /// </summary>
        public static bool CanPlayEngagementActivity(
            OutboundEngagementActivity activity,
            WorkflowInfo statusInfo)
        {
            if (statusInfo.Status == WorkflowInstanceStatus.Paused)
            {
                return true;
            }

            // ContainsKey guards the indexer, which would throw for a missing key; an activity ID
            // absent from the map simply falls through to the next check.
            if (statusInfo.ActivitiesStatus.ContainsKey(activity.DataflowActivityID))
            {
                switch (statusInfo.ActivitiesStatus[activity.DataflowActivityID].Status)
                {
                    case WorkflowInstanceStatus.Paused:
                    case WorkflowInstanceStatus.Stopped:
                    case WorkflowInstanceStatus.Failed:
                        return true;
                }
            }

            if (statusInfo.ActivitiesStatus.ContainsKey(activity.FulfillmentActivityID))
            {
                switch (statusInfo.ActivitiesStatus[activity.FulfillmentActivityID].Status)
                {
                    case WorkflowInstanceStatus.Paused:
                    case WorkflowInstanceStatus.Stopped:
                    case WorkflowInstanceStatus.Failed:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes a new status to every data workflow with this instance ID and, unless the status
        /// is Expired, refreshes the LastEventTimestamp of the linked interaction workflows. It
        /// needs only a connection string because it opens and disposes its own context.
        /// </summary>
        public static void UpdateDataflowStatus(string connectionString, Guid workflowInstanceID, WorkflowInstanceStatus status, bool resetFlags = false)
        {
            try
            {
                using (InteractionWorkflowDataContext dbContext = new InteractionWorkflowDataContext(connectionString, true))
                {
                    // ExecuteUpdate issues one UPDATE directly in the database without
                    // SaveChanges; the status is stored as the enum member's name, so Paused is
                    // written as "Paused".
                    if (resetFlags)
                    {
                        // Set status and reset workflow flags
                        dbContext.op_DataWorkflows.Where(d => d.WorkflowInstanceID == workflowInstanceID).ExecuteUpdate(d => d
                            .SetProperty(r => r.Status, status.ToString())
                            .SetProperty(r => r.RequestPause, false)
                            .SetProperty(r => r.RequestStop, false)
                            .SetProperty(r => r.RequestTermination, false)
                            .SetProperty(r => r.RequestResume, false));
                    }
                    else
                    {
                        // set status only
                        dbContext.op_DataWorkflows.Where(d => d.WorkflowInstanceID == workflowInstanceID).ExecuteUpdate(d => d
                            .SetProperty(r => r.Status, status.ToString()));
                    }

                    // Update Last Event Timestamp only if the status is not Expired.
                    if (status != WorkflowInstanceStatus.Expired)
                    {
                        try
                        {
                            // Defaults to updating; only a Terminated or Paused status can turn
                            // this off.
                            bool updateTimestamp = true;
                            // When a dataflow is terminated or paused, we want to see if there is a successor dataflow already running.
                            // If yes, then we will not update the timestamp. This is so the older dataflow does not show more-recent than the successor.
                            if (status == WorkflowInstanceStatus.Terminated || status == WorkflowInstanceStatus.Paused)
                            {
                                // For example, pausing instance 3 of an association that already
                                // has instance 4 leaves the timestamp alone, so the older flow
                                // does not sort above its successor.
                                var workflowIDs = dbContext.op_DataWorkflows.Where(d => d.WorkflowInstanceID == workflowInstanceID).Select(d => new { WorkflowAssociationID = d.WorkflowAssociationID, WorkflowAssociationInstanceID = d.WorkflowAssociationInstanceID }).FirstOrDefault();
                                // When no data workflow row is found, updateTimestamp stays true
                                // and the update below still runs.
                                if (workflowIDs != null)
                                {
                                    updateTimestamp = !dbContext.op_InteractionWorkflows.Any(w => w.WorkflowAssociationID == workflowIDs.WorkflowAssociationID && w.WorkflowAssociationInstanceID > workflowIDs.WorkflowAssociationInstanceID);
                                }
                            }

                            if (updateTimestamp)
                            {
                                // One time value is captured so every linked workflow gets the
                                // same timestamp.
                                var now = DateTime.UtcNow;
                                // We need to update timestamp of all workflows that are part of this dataflow.
                                // Otherwise if a new event occurs and we filter the workflows by last event timestamp, the worlflow 
                                // that are associated to this dataflow won't appear in the list, causing unexpected/confusing behaviours.
                                dbContext.op_InteractionWorkflows
                                         .Where(w => w.op_DataWorkflows.Any(d => d.WorkflowInstanceID == workflowInstanceID))
                                         .ExecuteUpdate(w => w
                                             .SetProperty(r => r.LastEventTimestamp, now));
                            }
                        }
                        catch (Exception ex)
                        {
                            // A timestamp failure is logged but not rethrown, since the status
                            // update above has already been written.
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns one page of data workflows filtered by the given criteria, each turned into a
        /// status summary, together with the total page count.
        /// </summary>
        public static DataflowInstanceSearchResults SearchDataflowInstances(
            ClientOpsContext dbContext,
            List<SearchCriteria> searchCriteria,
            int pageSize,
            int pageNumber)
        {
            try
            {
                var searchResults = new DataflowInstanceSearchResults();
                int numPages;
                var dflows = dbContext.DataWorkflows;

                // Last Event is passed as the date field for the search, and numPages is filled in
                // from the same query.
                var results = TableSearchHelper.SearchAuditItems<op_DataWorkflow>(
                    dflows,
                    searchCriteria,
                    new SearchField { Name = "Last Event", FieldName = "LastEventTimeStamp", FieldDataType = FieldDataType.DateTime },
                    false,
                    pageSize,
                    pageNumber,
                    out numPages
                );

                foreach (var dflow in results)
                {
                    // Each result is mapped one by one, so the list keeps the order returned by
                    // the search.
                    searchResults.Results.Add(GetDataFlowStatusSummary(dflow, false));
                }
                // The page count comes from the search call, not from the size of this page's
                // results.
                searchResults.NumberOfPages = numPages;
                return searchResults;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
