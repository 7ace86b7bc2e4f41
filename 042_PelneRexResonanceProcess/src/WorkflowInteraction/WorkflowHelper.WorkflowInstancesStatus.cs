/*
 * Builds lists of workflow instance summaries for display. It reads interaction workflow rows and
 * their data workflows, works out a status for each and wraps them in DataflowTestInstance or
 * WorkflowInfo objects. The status-screen overload can put a synthetic entry for the workflow's
 * trigger first, with instance ID 0, and then add one entry per workflow row. Each of those
 * entries comes from GetInfoForWorkflow, given a StatusWhiteBoard that holds the matching data
 * workflows and activity statuses. The testing overload loads those rows and the trigger itself
 * before calling the status-screen overload. Every public method logs exceptions through
 * LoggerHelper and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared;
using System.Data;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        #region DATAFLOW TEST WORKFLOW RESULTS

        /// <summary>
        /// Returns at most 100 entries, newest triggered first, for one association. A workflow
        /// with no data workflow stays NotStarted.
        /// </summary>
        public static List<DataflowTestInstance> GetDataflowTestInstances(string opsConnectionString, Guid workflowAssociationID)
        {
            try
            {
                var resultList = new List<DataflowTestInstance>();

                using (InteractionWorkflowDataContext context = new InteractionWorkflowDataContext(opsConnectionString, false))
                {
                    // Include eager-loads op_DataWorkflows so the loop below can read them without
                    // further queries. Take(100) runs after the descending sort, so it keeps the
                    // 100 most recent runs.
                    var workflowInstances = (context.op_InteractionWorkflows
                        .Include(w => w.op_DataWorkflows)
                        .Where(wflow => wflow.WorkflowAssociationID == workflowAssociationID)
                        .OrderByDescending(wflow => wflow.TriggeredTimestamp)
                        .Take(100))
                        .ToList();

                    foreach (var instance in workflowInstances)
                    {
                        var dataflowInstance = new DataflowTestInstance
                        {
                            WorkflowAssociationID = workflowAssociationID,
                            WorkflowAssociationInstanceID = instance.WorkflowAssociationInstanceID,
                            InitializedDate = instance.TriggeredTimestamp,
                            Status = WorkflowInstanceStatus.NotStarted
                        };
                        if (instance.op_DataWorkflows.Any())
                        {
                            // Only the first data workflow is used. The query sets no order on
                            // this collection, so which one is "first" is not fixed by this code.
                            var dflow = instance.op_DataWorkflows.First();
                            WorkflowInstanceStatus status = WorkflowInstanceStatus.NotStarted;
                            // The TryParse result is ignored. If the stored text does not match an
                            // enum name, status takes the enum's default value, which replaces the
                            // NotStarted set just above.
                            Enum.TryParse(dflow.Status, out status);

                            // A run that stopped as Paused or Completed but whose process instance
                            // reports "Failed" is shown as Failed. Example: Status "Completed"
                            // with ProcessInstanceStatus "Failed" gives Failed, while Status
                            // "Running" keeps its parsed value.
                            if (status == WorkflowInstanceStatus.Paused || status == WorkflowInstanceStatus.Completed)
                            {
                                if (dflow.ProcessInstanceStatus == "Failed")
                                {
                                    status = WorkflowInstanceStatus.Failed;
                                }
                            }

                            dataflowInstance.Status = status;
                            dataflowInstance.DataflowReferenceNo = dflow.ProcessInstanceRefNo;
                        }
                        resultList.Add(dataflowInstance);
                    }
                }
                return resultList;
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw rethrows the same exception after logging, so the caller still sees
                // the original stack trace.
                throw;
            }
        }

        #endregion

        #region WORKFLOW GUI DETAILS FOR RESULTS

        /// <summary>
        /// Produces results-screen entries for several associations in one query, newest first
        /// across all of them. Each row is expanded by GetInfoForWorkflow_ResultsOnly.
        /// </summary>
        public static List<WorkflowInfo> GetWorkflowInstancesResults(ClientOpsContext dbContext, List<Guid> workflowAssociationIDs)
        {
            try
            {
                var wflowInfoList = new List<WorkflowInfo>();


                // Rows whose IgnoreForResults is null count as not ignored. An empty
                // workflowAssociationIDs list matches nothing, so the result is an empty list.
                var qryOpWorkflows = dbContext.InteractionWorkflows
                    .Include(w => w.op_DataWorkflows)
                    .Where(wflow => workflowAssociationIDs.Contains(wflow.WorkflowAssociationID) && (wflow.IgnoreForResults == null || wflow.IgnoreForResults.Value == false))
                    .OrderByDescending(wflow => wflow.TriggeredTimestamp)
                    .ToList();

                foreach (var wflow in qryOpWorkflows)
                {
                    var workflowInfo = GetInfoForWorkflow_ResultsOnly(dbContext, wflow);
                    wflowInfoList.Add(workflowInfo);
                }

                return wflowInfoList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region WORKFLOW GUI DETAILS FOR STATUS SCREEN

        /// <summary>
        /// Builds the status-screen list. The caller supplies already-loaded workflows (qryWflows),
        /// data workflows and activity statuses. trigger may be null, and then no trigger entry is
        /// added.
        /// </summary>
        public static List<WorkflowInfo> GetWorkflowInstancesStatus(string nodeManagerConnectionString, Guid clientID, Guid workflowAssociationID, ClientOpsContext dbContext,
            List<op_InteractionWorkflow> qryWflows, List<op_DataWorkflow> opDflows, op_InteractionTrigger trigger,
            List<ProcessManagerActivityStatus> workflowActivityStatusList, List<nortalia_OperactionalActivity> opsActivityStatus)
        {
            try
            {
                var wflowInfoList = new List<WorkflowInfo>();

                //Workflow Trigger is also an active workflow status, so it needs to be added to this list:
                if (trigger != null)
                {
                    // Status precedence runs as follows: a pending trigger request comes first,
                    // then a pending deactivation request, then state derived from existing runs,
                    // then deactivation with no runs. If none of these apply, the status stays
                    // WaitingForTrigger.
                    WorkflowInstanceStatus status = WorkflowInstanceStatus.WaitingForTrigger;
                    Dictionary<Guid, IActivityInfo>? triggerActivityInformation = null;

                    InteractionWorkflow lastWorkflowFromDisk = null;
                    if ((trigger.RequestTrigger != null) && (trigger.RequestTrigger.Value))
                    {
                        status = WorkflowInstanceStatus.TriggerRequested;
                    }
                    else if ((trigger.RequestDeactivation != null) && (trigger.RequestDeactivation.Value))
                    {
                        status = WorkflowInstanceStatus.DeactivationRequested;
                    }
                    else if (qryWflows.Any())
                    {
                        // An inactive trigger shows TriggerDeactivated. An active sandbox trigger,
                        // or an active live trigger whose first run is also live, shows
                        // WaitingNextTrigger. An active live trigger whose first run is sandbox
                        // keeps WaitingForTrigger.
                        if (!trigger.IsActive)
                        {
                            status = WorkflowInstanceStatus.TriggerDeactivated;
                        }
                        else if (trigger.IsSandBox)
                        {
                            status = WorkflowInstanceStatus.WaitingNextTrigger;
                        }
                        else if (!trigger.IsSandBox && !qryWflows.First().IsSandBox)
                        {
                            status = WorkflowInstanceStatus.WaitingNextTrigger;
                        }

                        // The first element of qryWflows is taken as the latest run. The testing
                        // overload supplies the list sorted newest first.
                        var firstWflow = qryWflows.First();

                        // The parsed workflow is cached per client and instance ID along with the
                        // run's LastEventTimestamp. The factory converts the stored
                        // WorkflowDetails XML and returns null when no XML is produced.
                        lastWorkflowFromDisk = WorkflowDetailsCache.GetOrAddWorkflow(
                            new WorkflowDetailsCache.WorkflowKey(clientID, firstWflow.WorkflowAssociationInstanceID),
                            firstWflow.LastEventTimestamp,
                            () =>
                            {
                                var xml = ContextHelper.ConvertStringtoXML(firstWflow.WorkflowDetails);
                                if (xml != null)
                                {
                                    return (InteractionWorkflow)Deserializor.Deserialize(xml)!;
                                }
                                return null;
                            });

                        if (lastWorkflowFromDisk != null)
                        {
                            // Activity details come from the latest run's workflow definition,
                            // using NotStarted as the starting status for each activity.
                            triggerActivityInformation = lastWorkflowFromDisk.GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, firstWflow.WorkflowAssociationInstanceID, trigger.IsSandBox);
                        }
                    }
                    else if (!trigger.IsActive)
                    {
                        status = WorkflowInstanceStatus.TriggerDeactivated;
                    }

                    // This branch is reached whenever no run-based activity info was found. That
                    // covers the request and deactivation branches, an empty qryWflows, or a run
                    // whose details could not be loaded.
                    if (triggerActivityInformation == null)
                    {
                        // This must be a brand new trigger without any executions (or any available for this node)
                        // Therefore get the workflow information from the Trigger

                        lastWorkflowFromDisk = WorkflowDetailsCache.GetOrAddTriggerWorkflow(
                            new WorkflowDetailsCache.TriggerKey(clientID, trigger.TriggerID),
                            trigger.LastEvent,
                            trigger.LastFired,
                            trigger.IsActive,
                            () =>
                            {
                                // The trigger's own stored WorkflowAssociation supplies the
                                // workflow. Instance ID 0 marks that no run exists.
                                return ((WorkflowAssociation)Deserializor.Deserialize(
                                    ContextHelper.ConvertStringtoXML(trigger.WorkflowDetails)))
                                            .Workflow;
                            });
                        triggerActivityInformation = lastWorkflowFromDisk.GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, 0, trigger.IsSandBox);
                    }

                    // The trigger entry's whiteboard carries instance ID 0 and no WorkflowStatus
                    // row, matching the synthetic trigger entry.
                    StatusWhiteBoard workflowAccessor = new StatusWhiteBoard
                    {
                        Workflow = lastWorkflowFromDisk,
                        WorkflowAssociationInstanceID = 0,
                        OperationalActivities = opsActivityStatus
                    };
                    WorkflowInfo triggerWorkflowInfo = new WorkflowInfo
                    {
                        workflowAssociationInstanceID = 0,
                        Status = status,
                        IsActiveWorkflow = true,
                        WorkflowAssociationID = workflowAssociationID,
                        ActivitiesStatus = triggerActivityInformation,
                        IsSandBox = trigger.IsSandBox,
                        TriggerExecutionID = trigger.TriggerExecutionID,
                        Name = trigger.TriggerName,
                        SystemWhiteBoard = workflowAccessor,
                        LastTriggerFire = trigger.LastFired,
                        NextTriggerFire = trigger.NextTriggerTime,
                    };

                    // Only a deactivated trigger can be edited, and it can be deleted only when it
                    // is a sandbox trigger. Every other state locks both actions.
                    if (status == WorkflowInstanceStatus.TriggerDeactivated)
                    {
                        triggerWorkflowInfo.IsEditable = true;
                        triggerWorkflowInfo.IsDeletable = trigger.IsSandBox;
                    }
                    else
                    {
                        triggerWorkflowInfo.IsEditable = false;
                        triggerWorkflowInfo.IsDeletable = false;
                    }
                    // The trigger entry is added before any run, so it is always first in the
                    // returned list.
                    wflowInfoList.Add(triggerWorkflowInfo);
                }

                // A null activity list is replaced with an empty one so the Where in the loop does
                // not throw. opsActivityStatus is passed along as given, even when null.
                if (workflowActivityStatusList == null)
                {
                    workflowActivityStatusList = new List<ProcessManagerActivityStatus>();
                }

                foreach (var wflow in qryWflows)
                {
                    // Each run gets its own whiteboard. opDflows is filtered by instance ID, so it
                    // must not be null.
                    var workflowAccessor = new StatusWhiteBoard
                    {
                        WorkflowAssociationInstanceID = wflow.WorkflowAssociationInstanceID,
                        WorkflowStatus = wflow,
                        OperationalActivities = opsActivityStatus,
                        DataWorkflows = opDflows.Where(df => df.WorkflowAssociationInstanceID == wflow.WorkflowAssociationInstanceID).ToList(),
                        WorkflowActivityStatusList = workflowActivityStatusList.Where(status =>
                        {
                            // Runs without a WorkflowInstanceID get no activity statuses, because
                            // the null check rejects every status. Matching statuses are ordered
                            // by StartTime.
                            return wflow.WorkflowInstanceID != null && status.WorkflowInstanceID == wflow.WorkflowInstanceID;
                        }).OrderBy(status => status.StartTime).ToList(),
                    };

                    // getActivityInfo: true asks GetInfoForWorkflow to fill in per-activity
                    // details from the whiteboard.
                    var workflowInfo = GetInfoForWorkflow(nodeManagerConnectionString, dbContext, clientID, wflow, workflowAccessor, getActivityInfo: true);

                    wflowInfoList.Add(workflowInfo);
                }
                return wflowInfoList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region WORKFLOW GUI DETAILS FOR TESTING

        /// <summary>
        /// Testing entry point. It loads the runs, data workflows and trigger for one association
        /// and builds the status list without process-manager or operational activity statuses.
        /// </summary>
        public static List<WorkflowInfo> GetWorkflowInstancesStatus(string nodeManagerConnectionString, ClientOpsContext dbContext, Guid clientID, Guid workflowAssociationID)
        {
            try
            {
                // No Include is used here, because data workflows are loaded separately below and
                // matched per run by instance ID.
                var qryWflows = dbContext.InteractionWorkflows
                    .Where(wflow => wflow.WorkflowAssociationID == workflowAssociationID)
                    .OrderByDescending(wflow => wflow.TriggeredTimestamp)
                    .ToList();

                var opDflows = dbContext.DataWorkflows
                    .Where(df => df.WorkflowAssociationID == workflowAssociationID)
                    .ToList();

                using (var triggerPersistenceDataContext = new TriggerPersistenceDataContext(nodeManagerConnectionString, false))
                {
                    // Only the first matching trigger is used. When none is found, trigger is null
                    // and the list contains only run entries.
                    var trigger = GetInteractionTrigger(triggerPersistenceDataContext.Context, clientID, workflowAssociationID).FirstOrDefault();

                    // Both activity lists are passed as null. The callee replaces the
                    // process-manager list with an empty one, and the operational list stays null
                    // on every whiteboard.
                    return WorkflowHelper.GetWorkflowInstancesStatus(nodeManagerConnectionString, clientID, workflowAssociationID, dbContext, qryWflows, opDflows, trigger, null, null);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds info for a single run from a whiteboard that holds only the run row, with no data
        /// workflows or activity statuses.
        /// </summary>
        static WorkflowInfo GetInfoForWorkflow(string nodeManagerConnectionString, ClientOpsContext dbContext, Guid clientID, op_InteractionWorkflow wflow)
        {
            var workflowAccessor = new StatusWhiteBoard { WorkflowAssociationInstanceID = wflow.WorkflowAssociationInstanceID, WorkflowStatus = wflow };
            var workflowInfo = GetInfoForWorkflow(nodeManagerConnectionString, dbContext, clientID, wflow, workflowAccessor, getActivityInfo: true);
            return workflowInfo;
        }
        #endregion

    }
}
