/*
 * Builds WorkflowInfo status snapshots for interaction workflow runs from stored
 * op_InteractionWorkflow rows, at two levels of detail. The lite path copies the row's fields and
 * uses the operational activity records already held on a StatusWhiteBoard to adjust timings and
 * to show finished runs as Activated or Deactivated. The results path deserializes the stored
 * workflow definition into per-activity infos. It fills those infos from dataflow summaries, from
 * channel execution records for broadcast activities (mapped by GetBroadcastActivityStatus) and
 * from offer count result sets of embedded action instances. A StatusWhiteBoard works as a
 * per-request cache: dataflow summaries stored on it are returned by later calls that share the
 * board instead of being queried again. Errors in the broadcast and summary helpers are logged and
 * rethrown, while errors in the operational timing lookup are discarded.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Builds a WorkflowInfo without loading activity detail, using only the stored row and the
        /// whiteboard's operational activity list; it makes no database query of its own.
        /// </summary>
        private static WorkflowInfo GetInfoForWorkflowLite(op_InteractionWorkflow wflow, StatusWhiteBoard whiteBoard)
        {
            // Enum.Parse throws when DynamicStatus is not a WorkflowInstanceStatus name, so an
            // unrecognised status string aborts the whole call.
            WorkflowInstanceStatus status = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), wflow.DynamicStatus);
            Dictionary<Guid, IActivityInfo> activitiesStatus = null;
            bool isActiveWorkFlow = true;
            // Completed and TestCompleted runs are reported inactive from the start; RolledBack is
            // also made inactive in the switch below.
            if (status == WorkflowInstanceStatus.Completed
                || status == WorkflowInstanceStatus.TestCompleted)   //  there will be no activities.
            {
                isActiveWorkFlow = false;
            }
   
            // Initialised and LastEvent start as the row's trigger and last event timestamps, and
            // the operational activity block below may replace both.
            WorkflowInfo workflowInfo = new WorkflowInfo()
            {
                workflowAssociationInstanceID = wflow.WorkflowAssociationInstanceID,
                Status = status,
                Initialised = wflow.TriggeredTimestamp,
                LastEvent = wflow.LastEventTimestamp,
                ActivitiesStatus = activitiesStatus,
                IsActiveWorkflow = isActiveWorkFlow,
                HostID = wflow.HostID,
                InteractionID = wflow.InteractionID,
                InteractionName = wflow.InteractionName,
                WorkflowAssociationID = wflow.WorkflowAssociationID,
                IsSandBox = wflow.IsSandBox,
                Name = wflow.AssociationName,
                InitiatingUser = wflow.UserName,
                AssociationName = wflow.AssociationName,
                TriggerExecutionID = wflow.TriggerExecutionID
            };

            // Only the four rollback states make the workflow editable and deletable; every other
            // status leaves those flags at their defaults. Of the four, only RolledBack also
            // clears IsActiveWorkflow.
            switch (status)
            {
                case WorkflowInstanceStatus.RollBackRequested:
                case WorkflowInstanceStatus.RollingBack:
                case WorkflowInstanceStatus.RollBackFailed:
                    workflowInfo.IsEditable = true;
                    workflowInfo.IsDeletable = true;
                    if (workflowInfo.ActivitiesStatus != null)
                    {
                        foreach (var activityKeyPair in workflowInfo.ActivitiesStatus)
                        {
                            activityKeyPair.Value.IsEditable = true;
                            activityKeyPair.Value.IsDeletable = true;
                        }
                    }

                    break;
                case WorkflowInstanceStatus.RolledBack:
                    workflowInfo.IsEditable = true;
                    workflowInfo.IsDeletable = true;
                    workflowInfo.IsActiveWorkflow = false;
                    if (workflowInfo.ActivitiesStatus != null)
                    {
                        foreach (var activityKeyPair in workflowInfo.ActivitiesStatus)
                        {
                            activityKeyPair.Value.IsEditable = true;
                            activityKeyPair.Value.IsDeletable = true;
                        }
                    }

                    break;
            }

            if ((wflow != null) && (wflow.WorkflowType == "Engagement Group") &&
                (activitiesStatus != null))
            {
                //for Engagement Group, we will get the amount of data from fulfillment activity.
                var fulfillmentActivityInfos = activitiesStatus.Where(aInfo =>
                {
                    if (aInfo.Value is ActivityInfoInteraction)
                    {
                        return ((ActivityInfoInteraction)aInfo.Value).IsFulfillment;
                    }

                    return false;
                }).Select(aInfo => (ActivityInfoInteraction)aInfo.Value).ToList();

                foreach (var fulfillmentActivityInfo in fulfillmentActivityInfos)
                {
                    if (fulfillmentActivityInfo.HasResults)
                    {
                        if ((workflowInfo.HasResults) && (workflowInfo.ResultsCount < fulfillmentActivityInfo.ResultsCount))
                        {
                            workflowInfo.ResultsCount = fulfillmentActivityInfo.ResultsCount;
                        }
                        else if (!workflowInfo.HasResults)
                        {
                            workflowInfo.HasResults = true;
                            workflowInfo.ResultsCount = fulfillmentActivityInfo.ResultsCount;
                        }
                    }
                }

                if ((status == WorkflowInstanceStatus.Completed) || (status == WorkflowInstanceStatus.TestCompleted))
                {
                    if (!workflowInfo.HasResults)
                    {
                        workflowInfo.HasResults = true;
                        workflowInfo.ResultsCount = 0;
                    }
                }
            }

            #region op_OperactionalActivity stuff
            // The caller must have loaded OperationalActivities onto the whiteboard; when it is
            // null, the row's own timestamps are kept unchanged.
            if (whiteBoard.OperationalActivities != null)
            {
                // Any exception here is caught and dropped, so changes already made to Initialised
                // or LastEvent stay in place and the method carries on with them.
                try
                {

                    // Matches on both the instance ID and the association ID, and when several
                    // records match it takes the one activated most recently.
                    nortalia_OperactionalActivity operationalActivity = whiteBoard.OperationalActivities.Where(avty => avty.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID
                        && avty.WorkflowAssociationID == wflow.WorkflowAssociationID).OrderByDescending(avty => avty.DateLastActivated).FirstOrDefault();

                    if (operationalActivity != null)
                    {
                        // The activation time, converted to local time, replaces the trigger
                        // timestamp as the start of the run.
                        workflowInfo.Initialised = operationalActivity.DateLastActivated.ToLocalTime();
                        if ((operationalActivity.Results != null) && (operationalActivity.Results.Any()))
                        {
                            // LastEvent becomes the latest result update time; with no results it
                            // keeps the value copied from the row.
                            workflowInfo.LastEvent = operationalActivity.Results.Max(r => r.DateUpdated);
                        }

                        // A deactivation earlier than the last activation belongs to an earlier
                        // cycle and is ignored; a later one replaces LastEvent only when it is
                        // newer than the current value.
                        if (operationalActivity.DateLastDeactivated.HasValue && operationalActivity.DateLastDeactivated.Value > operationalActivity.DateLastActivated)
                        {
                            if (!workflowInfo.LastEvent.HasValue || operationalActivity.DateLastDeactivated.Value.ToLocalTime() > workflowInfo.LastEvent.Value)
                            {
                                workflowInfo.LastEvent = operationalActivity.DateLastDeactivated.Value.ToLocalTime();
                            }
                        }

                        // LastEvent is never reported earlier than Initialised. For example, if
                        // the activity was activated at 10:00 and its latest result is from 09:30
                        // with no later deactivation, then 09:30 <= 10:00, so LastEvent becomes
                        // 10:00. A missing LastEvent is also set to Initialised.
                        if (workflowInfo.Initialised.HasValue)
                        {
                            if (!workflowInfo.LastEvent.HasValue || workflowInfo.LastEvent.Value <= workflowInfo.Initialised.Value)
                            {
                                workflowInfo.LastEvent = workflowInfo.Initialised;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            #endregion

            if (wflow != null)
            {
                // For finished runs the displayed status is replaced by the activation state of
                // the operational activity, Activated or Deactivated. Like the timing lookup
                // above, this takes the latest record by activation date, but it is outside
                // the try, so a failure here propagates.
                if ((status == WorkflowInstanceStatus.Completed)
                    || (status == WorkflowInstanceStatus.TestCompleted))
                {
                    //read from op_OperactionalActivity!
                    if (whiteBoard.OperationalActivities != null)
                    {
                        nortalia_OperactionalActivity actActivity = whiteBoard.OperationalActivities.Where(avty => avty.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID
                            && avty.WorkflowAssociationID == wflow.WorkflowAssociationID)
                            .OrderByDescending(avty => avty.DateLastActivated).FirstOrDefault();

                        if (actActivity != null)
                        {
                            // Only the IsActive flag decides between Activated and Deactivated,
                            // not the dates. If no record matches, the run keeps its Completed or
                            // TestCompleted status.
                            if (actActivity.IsActive)
                            {
                                workflowInfo.Status = WorkflowInstanceStatus.Activated;
                            }
                            else
                            {
                                workflowInfo.Status = WorkflowInstanceStatus.Deactivated;
                            }
                        }
                    }
                }
            }

            return workflowInfo;
        }

        /// <summary>
        /// Updates one broadcast info in place. HasResults comes from the caller, Status comes from
        /// GetBroadcastActivityStatus and the subscriber count fields come from its out value. The
        /// info's current Status is passed in as the workflow status, so the result depends on what
        /// status the info already carries.
        /// </summary>
        private static void SetBroadcastActivityStatus(ClientOpsContext dbContext, int workflowAssociationInstanceID, ActivityInfoBroadcast aiBroadcast, bool hasResults, bool isExecutionService)
        {
            try
            {
                aiBroadcast.HasResults = hasResults;
                // A subscription group is recognised only by an exact, case-sensitive match of
                // Type against "Subscription Group".
                aiBroadcast.Status = GetBroadcastActivityStatus(dbContext, workflowAssociationInstanceID, aiBroadcast.ActivityID, aiBroadcast.Name,
                    aiBroadcast.Status, aiBroadcast.Type == "Subscription Group", aiBroadcast.SubscriberMetricName, isExecutionService,
                    out var subscriberCount);
                // No count means either that no result row matched the metric name or that the
                // status was not Completed or Paused; in that case SubscriberCount keeps whatever
                // value it had.
                if (!subscriberCount.HasValue)
                {
                    aiBroadcast.HasSubscriberCount = false;
                }
                else
                {
                    aiBroadcast.HasSubscriberCount = true;
                    aiBroadcast.SubscriberCount = subscriberCount.Value;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged, so one failing broadcast aborts
                // the caller's loop over all activities.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Maps a broadcast activity's workflow status to the status to display, using the channel
        /// execution rows for this activity within this instance. A Playing status becomes Failed
        /// if any channel execution has BroadcastFailed. Completed and Paused become Failed,
        /// Activated for subscription groups, or Completed. Any other status is returned unchanged.
        /// </summary>
        public static WorkflowInstanceStatus GetBroadcastActivityStatus(ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID,
            string name, WorkflowInstanceStatus workflowStatus, bool isSubscriptionGroup, string subscriberMetricName, bool isExecutionService,
            out int? subscriberCount)
        {
            try
            {
                // Assigned first so that every return leaves subscriberCount defined; it stays
                // null unless the Completed/Paused branch finds matching metric rows.
                subscriberCount = null;
                // All channel executions for the activity and instance are loaded into memory in
                // one query, and both failure checks below reuse that list.
                List<ChannelExecution> childWrapperActivities =
                    dbContext.ChannelExecutions.Where(chEx => chEx.OfferActivityID == activityID && chEx.WorkflowAssociationInstanceID == workflowAssociationInstanceID).ToList();
                if (workflowStatus == WorkflowInstanceStatus.Playing)
                {
                    if (childWrapperActivities.Where(chEx => chEx.ExecutionStatus == "BroadcastFailed").Any())
                    {
                        return WorkflowInstanceStatus.Failed;
                    }
                }
                // Paused is handled exactly like Completed, so a paused broadcast with no failures
                // is reported as Completed or Activated rather than Paused.
                if (workflowStatus == WorkflowInstanceStatus.Completed || workflowStatus == WorkflowInstanceStatus.Paused)
                {
                    // Result rows are filtered through their ChannelDetails to this activity and
                    // instance, and then by the exact metric name.
                    var countValues = dbContext.ChannelExecutionResults
                        .Where(res => res.ChannelDetails.OfferActivityID == activityID
                            && res.ChannelDetails.WorkflowAssociationInstanceID == workflowAssociationInstanceID
                            && res.StateName == subscriberMetricName)
                        .Select(res => res.CurrentValue).ToList();
                    if (countValues.Count > 0)
                    {
                        // The count is the sum of CurrentValue over all matching channels, cast to
                        // int. For example, two channels reporting 120 and 30 give 150. The count
                        // is set even when the status below turns out to be Failed.
                        subscriberCount = (int)countValues.Sum();
                    }
                    // A failed channel takes priority over the subscription-group and completed
                    // outcomes.
                    if (childWrapperActivities.Where(chEx => chEx.ExecutionStatus == "BroadcastFailed").Any())
                    {
                        return WorkflowInstanceStatus.Failed;
                    }
                    if (isSubscriptionGroup)
                    {
                        return WorkflowInstanceStatus.Activated;
                    }
                    return WorkflowInstanceStatus.Completed;
                }
                return workflowStatus;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, as in SetBroadcastActivityStatus.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a WorkflowInfo with full activity detail by deserializing the stored definition
        /// and filling each activity's info from dataflow summaries, broadcast channel data and
        /// embedded action results. The returned Status is the parsed DynamicStatus, without the
        /// Activated/Deactivated remapping that the lite path applies.
        /// </summary>
        private static WorkflowInfo GetInfoForWorkflow_ResultsOnly(ClientOpsContext dbContext, op_InteractionWorkflow wflow)
        {
            XElement parsedPresentedWorkflowDetails = ContextHelper.ConvertStringtoXML(wflow.WorkflowDetails);
            // When the definition XML cannot be parsed, an empty WorkflowInfo is returned, with no
            // IDs and no status.
            if (parsedPresentedWorkflowDetails == null)
            {
                return new WorkflowInfo();
            }
            // The cast throws InvalidCastException if the XML deserializes to some type other than
            // InteractionWorkflow.
            InteractionWorkflow presentedInteractionWorkflow = (InteractionWorkflow)Deserializor.Deserialize(parsedPresentedWorkflowDetails);
            // This whiteboard belongs to this call only and holds just the instance ID. It is
            // passed to every GetActionsForEmbeddedActionActivty call, so those calls share its
            // state.
            StatusWhiteBoard sbw = new StatusWhiteBoard()
            {
                WorkflowAssociationInstanceID = wflow.WorkflowAssociationInstanceID
            };

            WorkflowInstanceStatus status = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), wflow.DynamicStatus);
            Dictionary<Guid, IActivityInfo> activitiesStatus = new Dictionary<Guid, IActivityInfo>();
            bool isActiveWorkFlow = true;
            
            // Finished runs get full results. PlayRequested runs, and runs without a
            // WorkflowInstanceID, get only not-started infos. Other runs that have an instance get
            // live broadcast and dataflow data.
            switch (status)
            {
                case WorkflowInstanceStatus.Completed:
                case WorkflowInstanceStatus.TestCompleted:
                    // The infos are seeded with Completed even for TestCompleted runs, and the run
                    // is marked inactive.
                    activitiesStatus = presentedInteractionWorkflow.GetAllActivityInfos(WorkflowInstanceStatus.Completed, wflow.WorkflowAssociationInstanceID, wflow.IsSandBox);
                    isActiveWorkFlow = false;

                    // Delays in a finished run have nothing left to wait for, so their remaining
                    // time is set to zero.
                    foreach (var delayInfo in activitiesStatus.Where(ai => ai.Value is ActivityInfoDelay).Select(ai => ai.Value))
                    {
                        ((ActivityInfoDelay)delayInfo).TimeRemaining = new TimeSpan(0);
                    }

                    foreach (var broadcastInfo in activitiesStatus.Where(ai => ai.Value is ActivityInfoBroadcast).Select(ai => ai.Value))
                    {
                        // Every broadcast in a finished run is given hasResults true; the HostID
                        // comparison only sets the isExecutionService argument.
                        SetBroadcastActivityStatus(dbContext, wflow.WorkflowAssociationInstanceID, (ActivityInfoBroadcast)broadcastInfo, true, wflow.HostID == 111);
                    }

                    Dictionary<Guid, DataflowStatusSummary> completedSummaries = new Dictionary<Guid, DataflowStatusSummary>();
                    // Summaries are keyed by ProcessAssociationID, so if two data workflows share
                    // an ID, the later one overwrites the earlier.
                    foreach (op_DataWorkflow dataWorkflow in wflow.op_DataWorkflows)
                    {
                        completedSummaries[dataWorkflow.ProcessAssociationID] = GetDataFlowStatusSummary(dataWorkflow, true);
                    }

                    // Storing the summaries on the whiteboard means that a later
                    // GetDataflowStatusSummariesForWorkflow call given this board returns them
                    // without querying.
                    sbw.DataflowSummaries = completedSummaries;

                    foreach (KeyValuePair<Guid, DataflowStatusSummary> summary in completedSummaries)
                    {
                        // Summaries whose process association is not an activity in the definition
                        // are skipped.
                        if (!activitiesStatus.ContainsKey(summary.Key))
                        {
                            continue;
                        }

                        // The dataflow status is copied for every activity type, but counts,
                        // messages and results are copied only for interaction activities.
                        activitiesStatus[summary.Key].Status = summary.Value.DataflowStatus;

                        ActivityInfoInteraction interactionInfo = activitiesStatus[summary.Key] as ActivityInfoInteraction;
                        if (interactionInfo == null)
                        {
                            continue;
                        }

                        interactionInfo.HasResults = summary.Value.HasResults;
                        interactionInfo.HasLog = true;
                        interactionInfo.ResultsCount = summary.Value.ResultsCount;
                        interactionInfo.ControlCount = summary.Value.ControlCount;
                        interactionInfo.Message = summary.Value.CurrentActivity;
                        interactionInfo.HasAssets = summary.Value.HasAssets;
                        interactionInfo.Results = summary.Value.Results;
                        interactionInfo.OfferExecutionID = summary.Value.OfferExecutionID;

                        // Each child ID is read with the dictionary indexer, which throws
                        // KeyNotFoundException if the child is not in activitiesStatus. Children
                        // that are not interaction infos are skipped.
                        foreach (Guid childID in interactionInfo.ChildActions)
                        {
                            ActivityInfoInteraction childInfo = activitiesStatus[childID] as ActivityInfoInteraction;
                            if (childInfo == null)
                            {
                                continue;
                            }

                            // The child's counts and message are reset before being rebuilt from
                            // its embedded action instances. OfferExecutionID is not reset, so an
                            // existing value is kept.
                            childInfo.HasResults = false;
                            childInfo.HasLog = true;
                            childInfo.ResultsCount = 0;
                            childInfo.Message = "";

                            List<IActionInstance> childInstances = GetActionsForEmbeddedActionActivty(presentedInteractionWorkflow, dbContext,
                                wflow.WorkflowAssociationInstanceID, childID, sbw);

                            long childTotal = 0;
                            long childControlTotal = 0;

                            // When there are no action instances, the child stays at HasResults
                            // false and ResultsCount 0.
                            if (childInstances.Count > 0)
                            {
                                // The -1 lasts only while the loop runs; it is replaced by the
                                // computed total afterwards.
                                childInfo.ResultsCount = -1;

                                foreach (var childInstance in childInstances)
                                {
                                    // Each instance overwrites the message, so it ends as the
                                    // CurrentActivity of the last instance.
                                    childInfo.Message = childInstance.CurrentActivity;

                                    var childOfferCounts = childInstance.Results?.GetResultSet("Offer counts");
                                    if (childOfferCounts != null)
                                    {
                                        foreach (var countRow in childOfferCounts.Rows)
                                        {
                                            // The first row whose "Offer Execution ID" parses as
                                            // an int sets the ID; later rows and later instances
                                            // do not change it.
                                            if (childInfo.OfferExecutionID == null && childOfferCounts.AdditionalColumns.Contains("Offer Execution ID"))
                                            {
                                                string executionIDText = childOfferCounts.GetAdditionalRowValue(countRow, "Offer Execution ID");
                                                if (executionIDText != null && int.TryParse(executionIDText, out int executionID))
                                                {
                                                    childInfo.OfferExecutionID = executionID;
                                                }
                                            }
                                            // Every row adds to the total, and global control
                                            // group rows also add to the control count, so control
                                            // rows are counted in ResultsCount too. For example, a
                                            // 500 row plus a 50 control row give ResultsCount 550
                                            // and ControlCount 50.
                                            childTotal += countRow.Value;
                                            if (ActionActivityBase.IsGlobalControlGroupRow(countRow.Label))
                                            {
                                                childControlTotal += countRow.Value;
                                            }
                                        }
                                    }
                                    if (childInstance.Assets != null && childInstance.Assets.Count > 0)
                                    {
                                        childInfo.HasAssets = true;
                                    }
                                }

                                childInfo.ResultsCount = childTotal;
                                childInfo.ControlCount = childControlTotal;

                                // Any non-negative total, including 0, marks the child as having
                                // results once at least one instance exists.
                                if (childTotal >= 0)
                                {
                                    childInfo.HasResults = true;
                                }
                            }
                        }
                    }
                    break;
                case WorkflowInstanceStatus.PlayRequested:
                    // A run that has only been requested gets not-started infos for every activity
                    // and no database lookups.
                    activitiesStatus = presentedInteractionWorkflow.GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, wflow.WorkflowAssociationInstanceID, wflow.IsSandBox);
                    break;
                default:
                    // Without a WorkflowInstanceID there is no running instance to query, so only
                    // the not-started infos are built.
                    if (!wflow.WorkflowInstanceID.HasValue)
                    {
                        activitiesStatus = presentedInteractionWorkflow.GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, wflow.WorkflowAssociationInstanceID, wflow.IsSandBox);
                    }
                    else
                    {
                        //  each activity could have its own status, so activities are queried individually.
                        activitiesStatus = presentedInteractionWorkflow.GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, wflow.WorkflowAssociationInstanceID, wflow.IsSandBox);

                        // Broadcasts of a running workflow get hasResults false, and their
                        // displayed status is derived from the status the info was created with.
                        foreach (var ai in activitiesStatus.Select(ai => ai.Value).Where(ai => ai is ActivityInfoBroadcast))
                        {
                            SetBroadcastActivityStatus(dbContext, wflow.WorkflowAssociationInstanceID, (ActivityInfoBroadcast)ai, false, wflow.HostID == 111);
                        }

                        // Unlike the finished branch, these summaries are not stored on the
                        // whiteboard, and delay infos keep the remaining time they were built
                        // with.
                        Dictionary<Guid, DataflowStatusSummary> dataflowSummaries = new Dictionary<Guid, DataflowStatusSummary>();
                        foreach (op_DataWorkflow dataWorkflow in wflow.op_DataWorkflows)
                        {
                            dataflowSummaries[dataWorkflow.ProcessAssociationID] = GetDataFlowStatusSummary(dataWorkflow, true);
                        }

                        foreach (KeyValuePair<Guid, DataflowStatusSummary> dataflowLabel in dataflowSummaries)
                        {
                            if (activitiesStatus.ContainsKey(dataflowLabel.Key))
                            {
                                activitiesStatus[dataflowLabel.Key].Status = dataflowLabel.Value.DataflowStatus;

                                if (activitiesStatus[dataflowLabel.Key] is ActivityInfoInteraction)
                                {
                                    ActivityInfoInteraction ai = (ActivityInfoInteraction)activitiesStatus[dataflowLabel.Key];            
                                    ai.HasResults = dataflowLabel.Value.HasResults;
                                    ai.HasLog = true;
                                    ai.ResultsCount = dataflowLabel.Value.ResultsCount;
                                    ai.ControlCount = dataflowLabel.Value.ControlCount;
                                    ai.Message = dataflowLabel.Value.CurrentActivity;
                                    ai.HasAssets = dataflowLabel.Value.HasAssets;
                                    ai.Results = dataflowLabel.Value.Results;
                                    ai.OfferExecutionID = dataflowLabel.Value.OfferExecutionID;

                                    foreach (Guid childActionID in ai.ChildActions)
                                    {
                                        // As in the finished branch, the indexer throws if a child
                                        // ID is missing. Here the child also inherits its parent's
                                        // dataflow status.
                                        if (activitiesStatus[childActionID] is ActivityInfoInteraction)
                                        {
                                            ActivityInfoInteraction childAi = (ActivityInfoInteraction)activitiesStatus[childActionID];
                                            if (childAi != null)
                                            {
                                                childAi.HasResults = false;
                                                childAi.HasLog = true;
                                                childAi.Status = ai.Status;
                                                childAi.ResultsCount = 0;
                                                childAi.Message = "";

                                                if (!childAi.HasResults)
                                                {
                                                    List<IActionInstance> actionInstances = GetActionsForEmbeddedActionActivty(presentedInteractionWorkflow, dbContext, 
                                                        wflow.WorkflowAssociationInstanceID, childActionID, sbw);

                                                    long total = 0;
                                                    long totalControl = 0;

                                                    // Same aggregation as in the finished branch: the
                                                    // child's message comes from the last instance, the
                                                    // first parseable offer execution ID is kept, and
                                                    // control rows count toward both totals.
                                                    if (actionInstances.Count > 0)
                                                    {
                                                        childAi.ResultsCount = -1;
                                                        
                                                        foreach (var actionInstance in actionInstances)
                                                        {
                                                            childAi.Message = actionInstance.CurrentActivity;

                                                            if (actionInstance.Results != null)
                                                            {
                                                                var offerCounts = actionInstance.Results.GetResultSet("Offer counts");
                                                                if (offerCounts != null)
                                                                {
                                                                    foreach (var row in offerCounts.Rows)
                                                                    {
                                                                        if (childAi.OfferExecutionID == null && offerCounts.AdditionalColumns.Contains("Offer Execution ID"))
                                                                        {
                                                                            string offerExecutionIDString = offerCounts.GetAdditionalRowValue(row, "Offer Execution ID");
                                                                            if (offerExecutionIDString != null && int.TryParse(offerExecutionIDString, out int offerExecutionID))
                                                                            {
                                                                                childAi.OfferExecutionID = offerExecutionID;
                                                                            }
                                                                        }
                                                                        // Each row adds to the total, and control group rows
                                                                        // add to the control count as well.
                                                                        total += row.Value;
                                                                        if (ActionActivityBase.IsGlobalControlGroupRow(row.Label))
                                                                        {
                                                                            totalControl += row.Value;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            if (actionInstance.Assets != null && actionInstance.Assets.Count > 0)
                                                            {
                                                                childAi.HasAssets = true;
                                                            }
                                                        }

                                                        childAi.ResultsCount = total;
                                                        childAi.ControlCount = totalControl;

                                                        // A zero total still counts as having results once
                                                        // at least one instance has run.
                                                        if (total >= 0)
                                                        {
                                                            childAi.HasResults = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    break;
            }

            // The activity detail built above is attached, but the timings come straight from the
            // row with no operational activity adjustment.
            return new WorkflowInfo()
            {
                workflowAssociationInstanceID = wflow.WorkflowAssociationInstanceID,
                Status = status,
                Initialised = wflow.TriggeredTimestamp,
                LastEvent = wflow.LastEventTimestamp,
                ActivitiesStatus = activitiesStatus,
                IsActiveWorkflow = isActiveWorkFlow,
                HostID = wflow.HostID,
                InteractionID = wflow.InteractionID,
                WorkflowAssociationID = wflow.WorkflowAssociationID,
                IsSandBox = wflow.IsSandBox,
                Name = wflow.AssociationName,
                InitiatingUser = wflow.UserName,
                AssociationName = wflow.AssociationName,
                TriggerExecutionID = wflow.TriggerExecutionID
            };
        }
        /// <summary>
        /// Returns per-process dataflow summaries for an instance, cached on the whiteboard. If the
        /// board already holds DataflowSummaries, they are returned as they are and the instance ID
        /// is not checked against them. Data workflows already on the board are reused, so repeated
        /// calls with one board query the database at most once.
        /// </summary>
        private static Dictionary<Guid, DataflowStatusSummary> GetDataflowStatusSummariesForWorkflow(ClientOpsContext dbContext, int workflowAssociationInstanceID, StatusWhiteBoard whiteBoard)
        {
            try
            {
                if (whiteBoard.DataflowSummaries != null)
                {
                    return whiteBoard.DataflowSummaries;
                }
                Dictionary<Guid, DataflowStatusSummary> dataflowSummaries = new Dictionary<Guid, DataflowStatusSummary>();

                // An empty DataWorkflows list is treated as not loaded and triggers the query.
                if (whiteBoard.DataWorkflows == null || whiteBoard.DataWorkflows.Count == 0)
                {
                    // Each data workflow is loaded together with its InteractionWorkflow in the
                    // same query, filtered to this instance.
                    whiteBoard.DataWorkflows = dbContext.DataWorkflows.Include(d => d.InteractionWorkflow).Where(d => d.WorkflowAssociationInstanceID == workflowAssociationInstanceID).ToList();
                }

                foreach (op_DataWorkflow dataWorkflow in whiteBoard.DataWorkflows)
                {
                    // The summaries are keyed by ProcessAssociationID, so when IDs repeat, the
                    // last data workflow wins.
                    dataflowSummaries[dataWorkflow.ProcessAssociationID] = GetDataFlowStatusSummary(dataWorkflow, true);
                }

                // Even an empty dictionary is cached here, so the next call with the same board
                // returns it without querying again.
                whiteBoard.DataflowSummaries = dataflowSummaries;
                return dataflowSummaries;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Uses a new empty whiteboard, so every call queries the database and nothing is cached
        /// between calls.
        /// </summary>
        public static Dictionary<Guid, DataflowStatusSummary> GetDataflowStatusSummariesForWorkflow(ClientOpsContext context, int workflowAssociationInstanceID)
        {
            return GetDataflowStatusSummariesForWorkflow(context, workflowAssociationInstanceID, new StatusWhiteBoard());
        }
    }
}
