/*
 * Builds a WorkflowInfo snapshot for one stored workflow instance row, starting from the row's
 * text status and, when getActivityInfo is set and a definition can be obtained, a per-activity
 * dictionary of IActivityInfo. That dictionary is seeded from the cached deserialized definition,
 * then filled in from broadcast status, operational activity rows, dataflow status summaries and
 * the result sets of embedded child actions. Finished workflows (Completed, TestCompleted) and
 * live ones follow separate branches; the live branch also reads PM execution state and refines
 * the overall status from the dataflow summaries. After that come the Engagement Group rollup,
 * edit and delete flags by status, timestamps from the latest operational row, and an Activated or
 * Deactivated override for completed workflows read without activity detail. The whiteBoard is
 * shared state: it receives the definition and caches OperationalActivities, which every block
 * below queries only while that list is still null.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System.Linq.Expressions;

namespace PelneRex.Resonance.Process.WorkflowInteraction;

public static partial class WorkflowHelper
{
    /// <summary>
    /// When getActivityInfo is false the definition is never loaded, so ActivitiesStatus stays null
    /// and only header fields, flags, timestamps and the completed operational status are filled.
    /// whiteBoard is both read and written: an OperationalActivities list already on it is reused
    /// as is.
    /// </summary>
    private static WorkflowInfo GetInfoForWorkflow(string nodeManagerConnectionString, ClientOpsContext dbContext, Guid clientID, op_InteractionWorkflow wflow, StatusWhiteBoard whiteBoard, bool getActivityInfo)
    {
        // Enum.Parse throws ArgumentException when DynamicStatus names no member. The live branch
        // may refine this value to Pausing, Stopping or ResumePlayRequested, and the refined value
        // drives ret.Status and the flag switch.
        var currentStatus = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), wflow.DynamicStatus);
        // Stays null unless a definition is obtained, which is why the switch and the Engagement
        // Group block both test it for null.
        Dictionary<Guid, IActivityInfo>? activitiesStatus = null;
        // Starts true and is only ever cleared: for finished workflows, for Stopped or Failed ones
        // while summaries are walked, and for RolledBack in the switch.
        var isActiveWorkflow = true;

        // Remains null when getActivityInfo is false, when WorkflowDetails does not convert to
        // XML, or when the factory returns null.
        Interactions.Workflow.InteractionWorkflow? receipe = null;

        if (getActivityInfo)
        {
            // The key pairs clientID with the instance ID, and LastEventTimestamp is handed to the
            // cache with it; the lambda builds the definition from the row's stored
            // WorkflowDetails.
            receipe = WorkflowDetailsCache.GetOrAddWorkflow(
                new WorkflowDetailsCache.WorkflowKey(clientID, wflow.WorkflowAssociationInstanceID),
                wflow.LastEventTimestamp,
                () =>
                {
                    var xml = ContextHelper.ConvertStringtoXML(wflow.WorkflowDetails);
                    if (xml != null)
                    {
                        // A direct cast, so a deserialized object of another type throws
                        // InvalidCastException instead of yielding null.
                        return (Interactions.Workflow.InteractionWorkflow?)Deserializor.Deserialize(xml);
                    }
                    // A null here leaves receipe null and sends control to the final else, which
                    // only checks for completion.
                    return null;
                });
        }

        if (receipe != null)
        {
            // Set before any helper below is called with whiteBoard, so each of them receives the
            // object with the definition already on it.
            whiteBoard.Workflow = receipe;
            activitiesStatus = new Dictionary<Guid, IActivityInfo>();

            // Only Completed and TestCompleted take the finished path; Failed, Stopped, Paused and
            // every other status take the live path.
            if (currentStatus == WorkflowInstanceStatus.Completed
                || currentStatus == WorkflowInstanceStatus.TestCompleted)
            {
                // Infos are seeded as Completed here, against NotStarted in the live path; the
                // dictionary is keyed by Guid, the same keys the dataflow summaries and
                // ChildActions are looked up by.
                activitiesStatus = receipe.GetAllActivityInfos(WorkflowInstanceStatus.Completed, wflow.WorkflowAssociationInstanceID, wflow.IsSandBox);
                // A finished workflow is reported inactive, and nothing later sets the flag back
                // to true.
                isActiveWorkflow = false;

                // Every delay activity of a finished workflow shows zero time remaining.
                foreach (var wait in activitiesStatus.Where(ai => ai.Value is ActivityInfoDelay).Select(ai => ai.Value))
                {
                    ((ActivityInfoDelay)wait).TimeRemaining = new TimeSpan(0);
                }

                foreach (var br in activitiesStatus.Where(ai => ai.Value is ActivityInfoBroadcast).Select(ai => ai.Value))
                {
                    // The true argument is passed only in this finished branch (the live branch
                    // passes false); the last argument is whether the row's HostID equals
                    // WorkflowHost.PM.
                    SetBroadcastActivityStatus(dbContext, wflow.WorkflowAssociationInstanceID, (ActivityInfoBroadcast)br, true, wflow.HostID == (int?)WorkflowHost.PM);
                }

                // Only infos whose Type is exactly "Operational" are taken, and each is cast to
                // ActivityInfoInteraction, so an operational info of another class throws
                // InvalidCastException; ToList snapshots the selection before the loop body runs.
                foreach (var opsInfo in activitiesStatus
                    .Where(ai => ai.Value.Type == "Operational")
                    .Select(ai => (ActivityInfoInteraction)ai.Value)
                    .ToList())
                {
                    // Lazy load: the first operational info that needs the rows reads them, with
                    // their Results, for this association and instance, and stores them on the
                    // whiteBoard, so later infos, the timestamp block and the completed check
                    // reuse one list.
                    if (whiteBoard.OperationalActivities == null)
                    {
                        // The context is disposed right after ToList, so rows and their included
                        // Results are fully materialized before it closes.
                        using (var context = new TriggerPersistenceDataContext(nodeManagerConnectionString, false))
                        {
                            whiteBoard.OperationalActivities = context.nortalia_OperactionalActivities
                                .Include(a => a.Results)
                                .Where(trig => trig.WorkflowAssociationID == wflow.WorkflowAssociationID &&
                                trig.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID).ToList();
                        }
                    }
                    // Narrows the shared list to rows of this instance and this activity's ID.
                    var activities = whiteBoard.OperationalActivities.Where(avty =>
                                avty.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID
                                && avty.ActivityID == opsInfo.ActivityID)
                                .ToList();
                    // With no matching rows the info keeps what GetAllActivityInfos seeded.
                    if (activities.Any())
                    {
                        // One active row is enough for Activated; Deactivated only when every
                        // matching row is inactive.
                        if (activities.Any(a => a.IsActive))
                        {
                            opsInfo.Status = WorkflowInstanceStatus.Activated;
                        }
                        else
                        {
                            opsInfo.Status = WorkflowInstanceStatus.Deactivated;
                        }
                        // Reset before accumulating so the sum and flags reflect only the matching
                        // rows.
                        opsInfo.HasResults = false;
                        opsInfo.HasLog = false;
                        opsInfo.ResultsCount = 0;
                        opsInfo.HasAssets = false;

                        foreach (var a in activities)
                        {
                            // A row whose Results collection is non-null marks results and log as
                            // present even when the collection is empty.
                            if (a.Results != null)
                            {
                                opsInfo.HasResults = true;
                                opsInfo.HasLog = true;
                                // Sums ProcessedCount over results of this instance and activity
                                // across all matching rows; e.g. one row with matching counts 40
                                // and 10 and another with 5 give ResultsCount 55.
                                opsInfo.ResultsCount += a.Results
                                    .Where(r => r.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID
                                            && r.ActivityID == opsInfo.ActivityID)
                                    .Sum(r => r.ProcessedCount);
                                // Once a row has a result with a LastLog, HasAssets stays true for
                                // the remaining rows.
                                if (!opsInfo.HasAssets)
                                {
                                    opsInfo.HasAssets = a.Results.Any(r => r.LastLog != null);
                                }
                            }
                        }
                    }
                }
                // Summaries are keyed by activity ID; keys absent from activitiesStatus are
                // skipped, and matching ones overwrite the status set by the steps above.
                foreach (var dftmStatus in GetDataflowStatusSummariesForWorkflow(dbContext, wflow.WorkflowAssociationInstanceID, whiteBoard))
                {
                    if (activitiesStatus.ContainsKey(dftmStatus.Key))
                    {
                        activitiesStatus[dftmStatus.Key].Status = dftmStatus.Value.DataflowStatus;

                        // Only interaction infos take counts, message and child actions; other
                        // info types get just the status.
                        if (activitiesStatus[dftmStatus.Key] is ActivityInfoInteraction aii1)
                        {
                            aii1.HasResults = dftmStatus.Value.HasResults;
                            aii1.HasLog = true;
                            aii1.ResultsCount = dftmStatus.Value.ResultsCount;
                            aii1.ControlCount = dftmStatus.Value.ControlCount;
                            aii1.Message = dftmStatus.Value.CurrentActivity;
                            aii1.HasAssets = dftmStatus.Value.HasAssets;
                            // DataflowReferenceNo is copied only in this finished branch; the live
                            // branch copies the other fields but not this one.
                            aii1.DataflowReferenceNo = dftmStatus.Value.DataflowReferenceNo;
                            aii1.OfferExecutionID = dftmStatus.Value.OfferExecutionID;

                            // Every ID in ChildActions must be a key of activitiesStatus, or the
                            // dictionary indexer throws KeyNotFoundException.
                            foreach (var childActionID in aii1.ChildActions)
                            {
                                if (activitiesStatus[childActionID] is ActivityInfoInteraction childActionInfo)
                                {
                                    // The child is reset and rebuilt from its own action
                                    // instances; in this branch its status stays as seeded, while
                                    // the live branch copies the parent's status.
                                    childActionInfo.HasResults = false;
                                    childActionInfo.HasLog = true;
                                    childActionInfo.ResultsCount = 0;
                                    childActionInfo.Message = "";

                                    //update individual child action info
                                    var actionInstances = GetActionsForEmbeddedActionActivty(receipe, dbContext, wflow.WorkflowAssociationInstanceID, childActionID, whiteBoard);

                                    // Totals run across all action instances of this child, not
                                    // per instance.
                                    long recordCount = 0;
                                    long controlCount = 0;

                                    // With no instances the child keeps ResultsCount 0, HasResults
                                    // false and an empty Message.
                                    if (actionInstances.Count > 0)
                                    {
                                        childActionInfo.ResultsCount = -1; // -1 is blank activity, 0 results is a good thing

                                        foreach (var action in actionInstances)
                                        {
                                            // Message ends up as the CurrentActivity of the last
                                            // instance iterated.
                                            childActionInfo.Message = action.CurrentActivity;
                                            if (action.Results != null)
                                            {
                                                // Only the result set named "Offer counts" is read;
                                                // instances without it add nothing to the totals.
                                                var results = action.Results.GetResultSet("Offer counts");
                                                if (results != null)
                                                {
                                                    foreach (var row in results.Rows)
                                                    {
                                                        // The first row that yields an integer from the
                                                        // "Offer Execution ID" column sets the child's
                                                        // OfferExecutionID; after that the null check skips
                                                        // the column for all later rows and instances, and a
                                                        // value failing int.TryParse just leaves it to the
                                                        // next row.
                                                        if (childActionInfo.OfferExecutionID == null &&
                                                            results.AdditionalColumns.Contains("Offer Execution ID"))
                                                        {
                                                            var idValue = results.GetAdditionalRowValue(row, "Offer Execution ID");
                                                            if (idValue != null
                                                                && int.TryParse(idValue, out var idint))
                                                            {
                                                                childActionInfo.OfferExecutionID = idint;
                                                            }
                                                        }
                                                        // Every row's Value goes into recordCount, and rows
                                                        // whose label IsGlobalControlGroupRow accepts also
                                                        // go into controlCount, so control rows are part of
                                                        // the total; e.g. rows of 100 and a control row of
                                                        // 20 give recordCount 120 and controlCount 20.
                                                        recordCount += row.Value;
                                                        if (Interactions.Workflow.ActionActivityBase.IsGlobalControlGroupRow(row.Label))
                                                        {
                                                            controlCount += row.Value;
                                                        }
                                                    }
                                                }
                                            }

                                            // HasAssets is not reset for the child before this
                                            // loop, so this can only turn it on, never off.
                                            if (action.Assets != null && action.Assets.Count > 0)
                                            {
                                                childActionInfo.HasAssets = true;
                                            }
                                        }

                                        // if process steps have been set, total results should be sum of those/last activities
                                        //if we our running the actions in parallel, then the total will be the last one finished, the shortest time taken
                                        //if running in series, will be sum of those that have been run
                                        childActionInfo.ResultsCount = recordCount;
                                        // These totals replace the -1 set when instances were
                                        // found.
                                        childActionInfo.ControlCount = controlCount;
                                        if (recordCount >= 0)
                                        {
                                            childActionInfo.HasResults = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The live path seeds every info as NotStarted and then raises statuses from
                // tracking, broadcasts, operational rows and dataflow summaries.
                activitiesStatus = receipe.GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, wflow.WorkflowAssociationInstanceID, wflow.IsSandBox);

                // Execution state is considered only when the row has a WorkflowInstanceID and is
                // not still just PlayRequested.
                if (wflow.WorkflowInstanceID != null && currentStatus != WorkflowInstanceStatus.PlayRequested)
                {
                    // Take a copy of the current workflow state
                    var pdsks = new List<ProcessManagerActivityStatus>();
                    // Only rows whose HostID equals WorkflowHost.PM read execution state and apply
                    // tracking; for PM rows pdsks stays empty if the state is missing or fails to
                    // deserialize, and GetActivityTrackingStatus still runs with it.
                    if (wflow.HostID == (int?)WorkflowHost.PM)
                    {
                        // ExecutionState is expected to hold a serialized PlanState; a null
                        // conversion skips straight to the tracking call.
                        var state = ContextHelper.ConvertStringtoXML(wflow.ExecutionState);
                        if (state != null)
                        {
                            try
                            {
                                // Any failure while deserializing or mapping steps is logged as a
                                // business error and swallowed, keeping the steps already added to
                                // pdsks.
                                var planExecution = Deserializor.Deserialize<PlanState>(state);
                                foreach (var step in planExecution.ScheduleStates)
                                {
                                    // Each schedule step becomes one status carrying its start
                                    // time in UTC, its name and its ID as the workflow instance
                                    // ID.
                                    var status = new ProcessManagerActivityStatus
                                    {
                                        StartTime = step.StartDate.ToUniversalTime(),
                                        ActivityName = step.Name,
                                        WorkflowInstanceID = step.ID,
                                        Status = WorkflowInstanceStatus.NotStarted
                                    };
                                    // Only ExecutionStatus.Completed maps to a different status;
                                    // every other step state stays NotStarted.
                                    if (step.CurrentStatus == ExecutionStatus.Completed)
                                    {
                                        status.Status = WorkflowInstanceStatus.Completed;
                                        status.EndTime = DateTime.UtcNow;
                                    }
                                    // EndTime is the step's EndDate in UTC when present, otherwise
                                    // its start time, so a step without an end shows zero
                                    // duration.
                                    if (step.EndDate.HasValue)
                                    {
                                        status.EndTime = step.EndDate.Value.ToUniversalTime();
                                    }
                                    else
                                    {
                                        status.EndTime = step.StartDate.ToUniversalTime();
                                    }
                                    pdsks.Add(status);
                                }
                            }
                            catch (Exception e)
                            {
                                LoggerHelper.HandleException(e, "Business Error");
                            }
                        }
                        // Called after pdsks is complete, with activitiesStatus and the current
                        // overall status, so it sees every mapped step.
                        GetActivityTrackingStatus(dbContext, pdsks, wflow.WorkflowAssociationInstanceID, activitiesStatus, currentStatus);
                    }
                }

                foreach (var br in activitiesStatus.Where(ai => ai.Value is ActivityInfoBroadcast).Select(ai => ai.Value))
                {
                    // Same broadcast update as the finished branch, with the flag set to false.
                    SetBroadcastActivityStatus(dbContext, wflow.WorkflowAssociationInstanceID, (ActivityInfoBroadcast)br, false, wflow.HostID == (int?)WorkflowHost.PM);
                }

                // Same operational rollup as the finished branch: lazy whiteBoard load, Activated
                // or Deactivated by IsActive, and ProcessedCount sums per activity.
                foreach (var opsInfo in activitiesStatus
                    .Where(ai => ai.Value.Type == "Operational")
                    .Select(ai => (ActivityInfoInteraction)ai.Value)
                    .ToList())
                {
                    if (whiteBoard.OperationalActivities == null)
                    {
                        using (var context = new TriggerPersistenceDataContext(nodeManagerConnectionString, false))
                        {
                            whiteBoard.OperationalActivities = context.nortalia_OperactionalActivities
                                .Include(a => a.Results)
                                .Where(trig => trig.WorkflowAssociationID == wflow.WorkflowAssociationID &&
                                trig.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID).ToList();
                        }
                    }

                    var activities = whiteBoard.OperationalActivities.Where(avty =>
                                avty.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID
                                && avty.ActivityID == opsInfo.ActivityID)
                                .ToList();
                    if (activities.Any())
                    {
                        if (activities.Any(a => a.IsActive))
                        {
                            opsInfo.Status = WorkflowInstanceStatus.Activated;
                        }
                        else
                        {
                            opsInfo.Status = WorkflowInstanceStatus.Deactivated;
                        }
                        opsInfo.HasResults = false;
                        opsInfo.HasLog = false;
                        opsInfo.ResultsCount = 0;
                        opsInfo.HasAssets = false;

                        foreach (var a in activities)
                        {
                            if (a.Results != null)
                            {
                                opsInfo.HasResults = true;
                                opsInfo.HasLog = true;
                                opsInfo.ResultsCount += a.Results
                                    .Where(r => r.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID
                                            && r.ActivityID == opsInfo.ActivityID)
                                    .Sum(r => r.ProcessedCount);
                                if (!opsInfo.HasAssets)
                                {
                                    opsInfo.HasAssets = a.Results.Any(r => r.LastLog != null);
                                }
                            }
                        }
                    }
                }

                // Kept in a variable because it is used twice: to apply statuses and refine the
                // overall status, and again in the final loop to tell which activities have a
                // summary at all.
                var dataflowStatuses = GetDataflowStatusSummariesForWorkflow(dbContext, wflow.WorkflowAssociationInstanceID, whiteBoard);

                foreach (var dftmStatus in dataflowStatuses)
                {
                    if (activitiesStatus.ContainsKey(dftmStatus.Key))
                    {
                        // The summary status replaces whatever tracking, broadcast or operational
                        // steps set before.
                        activitiesStatus[dftmStatus.Key].Status = dftmStatus.Value.DataflowStatus;
                        if (activitiesStatus[dftmStatus.Key] is ActivityInfoInteraction aii1)
                        {
                            aii1.HasResults = dftmStatus.Value.HasResults;
                            aii1.HasLog = true;
                            aii1.ResultsCount = dftmStatus.Value.ResultsCount;
                            aii1.ControlCount = dftmStatus.Value.ControlCount;
                            aii1.Message = dftmStatus.Value.CurrentActivity;
                            aii1.HasAssets = dftmStatus.Value.HasAssets;
                            // Same copy as the finished branch except that DataflowReferenceNo is
                            // not taken.
                            aii1.OfferExecutionID = dftmStatus.Value.OfferExecutionID;

                            foreach (var childActionID in aii1.ChildActions)
                            {
                                if (activitiesStatus[childActionID] is ActivityInfoInteraction childActionInfo)
                                {
                                    childActionInfo.HasResults = false;
                                    childActionInfo.HasLog = true;
                                    // In the live branch each child takes the parent's status just
                                    // copied from its summary.
                                    childActionInfo.Status = aii1.Status;
                                    childActionInfo.ResultsCount = 0;
                                    childActionInfo.Message = "";

                                    //update individual child action info
                                    var actionInstances = GetActionsForEmbeddedActionActivty(receipe, dbContext, wflow.WorkflowAssociationInstanceID, childActionID, whiteBoard);

                                    long recordCount = 0;
                                    long controlCount = 0;

                                    if (actionInstances.Count > 0)
                                    {
                                        childActionInfo.ResultsCount = -1; // -1 is blank activity, 0 results is a good thing

                                        foreach (var action in actionInstances)
                                        {
                                            childActionInfo.Message = action.CurrentActivity;
                                            if (action.Results != null)
                                            {
                                                var results = action.Results.GetResultSet("Offer counts");
                                                if (results != null)
                                                {
                                                    foreach (var row in results.Rows)
                                                    {
                                                        if (childActionInfo.OfferExecutionID == null &&
                                                            results.AdditionalColumns.Contains("Offer Execution ID"))
                                                        {
                                                            var idValue = results.GetAdditionalRowValue(row, "Offer Execution ID");
                                                            if (idValue != null
                                                                && int.TryParse(idValue, out var idint))
                                                            {
                                                                childActionInfo.OfferExecutionID = idint;
                                                            }
                                                        }
                                                        recordCount += row.Value;
                                                        if (Interactions.Workflow.ActionActivityBase.IsGlobalControlGroupRow(row.Label))
                                                        {
                                                            controlCount += row.Value;
                                                        }
                                                    }
                                                }
                                            }

                                            if (action.Assets != null && action.Assets.Count > 0)
                                            {
                                                childActionInfo.HasAssets = true;
                                            }
                                        }

                                        // if process steps have been set, total results should be sum of those/last activities
                                        //if we our running the actions in parallel, then the total will be the last one finished, the shortest time taken
                                        //if running in series, will be sum of those that have been run
                                        childActionInfo.ResultsCount = recordCount;
                                        childActionInfo.ControlCount = controlCount;
                                        if (recordCount >= 0)
                                        {
                                            childActionInfo.HasResults = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Refinement runs for every summary, including those whose key is not in
                    // activitiesStatus. Once currentStatus changes, later summaries stop matching
                    // its old case, so order matters: a Stopped workflow with summaries [Stopped,
                    // StopRequested] ends Stopping and inactive, while [StopRequested, Stopped]
                    // ends Stopping and still active.
                    if (currentStatus == WorkflowInstanceStatus.Paused)
                    {
                        if (dftmStatus.Value.DataflowStatus == WorkflowInstanceStatus.Pausing
                            || dftmStatus.Value.DataflowStatus == WorkflowInstanceStatus.PauseRequested)
                        {
                            // Any summary still pausing or pause-requested makes a Paused workflow
                            // report Pausing.
                            currentStatus = WorkflowInstanceStatus.Pausing;
                        }
                    }
                    else if (currentStatus == WorkflowInstanceStatus.Stopped)
                    {
                        if (dftmStatus.Value.DataflowStatus == WorkflowInstanceStatus.Stopping
                            || dftmStatus.Value.DataflowStatus == WorkflowInstanceStatus.StopRequested)
                        {
                            // Any summary still stopping or stop-requested makes a Stopped
                            // workflow report Stopping.
                            currentStatus = WorkflowInstanceStatus.Stopping;
                        }
                        else
                        {
                            isActiveWorkflow = false;
                        }
                    }
                    else if (currentStatus == WorkflowInstanceStatus.Playing)
                    {
                        // Only a ResumePlayRequested summary changes a Playing workflow.
                        if (dftmStatus.Value.DataflowStatus == WorkflowInstanceStatus.ResumePlayRequested)
                        {
                            currentStatus = WorkflowInstanceStatus.ResumePlayRequested;
                        }
                    }
                    else if (currentStatus == WorkflowInstanceStatus.Failed)
                    {
                        // A Failed workflow is marked inactive here only when at least one summary
                        // exists; with none, isActiveWorkflow stays true.
                        isActiveWorkflow = false;
                    }
                }

                // check the guys not started/updated in workflow status to see
                // if they are done already and marked as completed in the tracking table...
                // this may happen for faster actions which run 
                // and just get marked as complete in tracking use pause etc be in the 
                // snapshot we get from individual node managers
                foreach (var aii in activitiesStatus.Where(aiv => aiv.Value.Status == WorkflowInstanceStatus.Playing && aiv.Value is ActivityInfoInteraction)
                                .Select(aiv => aiv.Value).Cast<ActivityInfoInteraction>())
                {
                    // no need to update status when activity is child action
                    if (!aii.IsChildAction
                        && dataflowStatuses.ContainsKey(aii.ActivityID) == false
                        )
                    {
                        // The test is by ActivityID against the summaries' keys, the same Guids
                        // used as keys in activitiesStatus; e.g. a non-child activity left Playing
                        // with no summary is shown as NotStarted.
                        aii.Status = WorkflowInstanceStatus.NotStarted;
                    }
                }
            }
        }
        else
        {
            // Without a definition no activity detail exists, but a completed workflow is still
            // marked inactive.
            if (currentStatus == WorkflowInstanceStatus.Completed
                || currentStatus == WorkflowInstanceStatus.TestCompleted)
            {
                isActiveWorkflow = false;
            }
        }

        // Header fields come straight from the row; Initialised and LastEvent may later be
        // replaced from operational rows, and Status by the Engagement Group or completed
        // operational rules. Name and AssociationName both take AssociationName.
        var ret = new WorkflowInfo
        {
            workflowAssociationInstanceID = wflow.WorkflowAssociationInstanceID,
            Status = currentStatus,
            Initialised = wflow.TriggeredTimestamp,
            LastEvent = wflow.LastEventTimestamp,
            ActivitiesStatus = activitiesStatus,
            IsActiveWorkflow = isActiveWorkflow,
            HostID = wflow.HostID,
            InteractionID = wflow.InteractionID,
            InteractionName = wflow.InteractionName,
            WorkflowAssociationID = wflow.WorkflowAssociationID,
            IsSandBox = wflow.IsSandBox,
            Name = wflow.AssociationName,
            InitiatingUser = wflow.UserName,
            AssociationName = wflow.AssociationName,
            TriggerExecutionID = wflow.TriggerExecutionID,
            SystemWhiteBoard = whiteBoard
        };
        // The rollup needs activity infos, so it applies only when a definition was loaded.
        if (wflow != null
            && wflow.WorkflowType == "Engagement Group"
            && activitiesStatus != null)
        {
            // Uses currentStatus after refinement, so a Playing row refined to ResumePlayRequested
            // skips this.
            if (currentStatus == WorkflowInstanceStatus.Playing)
            {
                // Only the first two interaction infos, in the dictionary's enumeration order, are
                // examined.
                var activityinfos = activitiesStatus.Where(aInfo => aInfo.Value is ActivityInfoInteraction)
                                    .Select(aInfo => (ActivityInfoInteraction)aInfo.Value).ToList();
                if (activityinfos.Count >= 2)
                {
                    var tempStatus = WorkflowInstanceStatus.Playing;
                    // The first of the two whose status is not NotStarted, Playing or Completed
                    // supplies the overall status; e.g. [Playing, Failed] gives Failed and
                    // [Paused, Failed] gives Paused.
                    if (((activityinfos[0].Status != WorkflowInstanceStatus.NotStarted) && (activityinfos[0].Status != WorkflowInstanceStatus.Playing) && (activityinfos[0].Status != WorkflowInstanceStatus.Completed)))
                    {
                        tempStatus = activityinfos[0].Status;
                    }
                    else if (((activityinfos[1].Status != WorkflowInstanceStatus.NotStarted) && (activityinfos[1].Status != WorkflowInstanceStatus.Playing) && (activityinfos[1].Status != WorkflowInstanceStatus.Completed)))
                    {
                        tempStatus = activityinfos[1].Status;
                    }
                    // Sandbox rows report Failed and Stopped as TestFailed and TestStopped; other
                    // statuses pass through unchanged.
                    if (tempStatus != WorkflowInstanceStatus.Playing && ret.IsSandBox)
                    {
                        // Run and Mock run share the workfow but we do
                        // not want to con the user thating a mock run has successfully run a customer file
                        if (tempStatus == WorkflowInstanceStatus.Failed)
                        {
                            tempStatus = WorkflowInstanceStatus.TestFailed;
                        }
                        else if (tempStatus == WorkflowInstanceStatus.Stopped)
                        {
                            tempStatus = WorkflowInstanceStatus.TestStopped;
                        }
                    }
                    if (tempStatus != WorkflowInstanceStatus.Playing)
                    {
                        // Only ret.Status changes; currentStatus stays Playing, so the switch
                        // below sets no flags for this case.
                        ret.Status = tempStatus;
                    }
                }
            }
        }
        // concat status of whole workflow
        switch (currentStatus)
        {
            // Test end states make the workflow and every activity editable and deletable.
            case WorkflowInstanceStatus.TestFailed:
            case WorkflowInstanceStatus.TestStopped:
            case WorkflowInstanceStatus.TestCompleted:
                ret.IsEditable = true;
                ret.IsDeletable = true;
                if (ret.ActivitiesStatus != null)
                {
                    foreach (var a in ret.ActivitiesStatus)
                    {
                        a.Value.IsEditable = true;
                        a.Value.IsDeletable = true;
                    }
                }
                break;
            // A completed workflow is editable and deletable only for the "Data Synch" type, and
            // its activities' flags are left as built.
            case WorkflowInstanceStatus.Completed:
                if (wflow != null)
                {
                    if (wflow?.WorkflowType == "Data Synch")
                    {
                        ret.IsEditable = true;
                        ret.IsDeletable = true;
                    }
                }
                break;
            // A rolled-back workflow is editable, deletable and inactive, and so is every
            // activity.
            case WorkflowInstanceStatus.RolledBack:
                ret.IsEditable = true;
                ret.IsDeletable = true;
                ret.IsActiveWorkflow = false;
                if (ret.ActivitiesStatus != null)
                {
                    foreach (var a in ret.ActivitiesStatus)
                    {
                        a.Value.IsEditable = true;
                        a.Value.IsDeletable = true;
                    }
                }
                break;
            // While paused, activities not yet started, and paused ones that are interactive,
            // become editable; nothing becomes deletable.
            case WorkflowInstanceStatus.Paused:
                if (ret.ActivitiesStatus != null)
                {
                    foreach (var a in ret.ActivitiesStatus)
                    {
                        if (a.Value.Status == WorkflowInstanceStatus.NotStarted)
                        {
                            a.Value.IsEditable = true;
                        }
                        else if (a.Value.Status == WorkflowInstanceStatus.Paused &&
                                a.Value.IsInteractive)
                        {
                            a.Value.IsEditable = true;
                        }
                    }
                }
                break;
        }

        // if we have any operational activities
        if (whiteBoard.OperationalActivities != null)
        {
            // Any exception in the timestamp adjustment is swallowed, leaving ret's timestamps as
            // they were set before it.
            try
            {
                // The most recently activated operational row for this association and instance
                // drives the shown timing.
                var latest = whiteBoard.OperationalActivities.Where(avty =>
                            avty.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID &&
                            avty.WorkflowAssociationID == wflow.WorkflowAssociationID)
                                        .OrderByDescending(avty => avty.DateLastActivated)
                                        .FirstOrDefault();
                if (latest != null)
                {
                    // Replaces the row's TriggeredTimestamp with the activation time in local
                    // time.
                    ret.Initialised = latest.DateLastActivated.ToLocalTime();
                    if (latest.Results != null && latest.Results.Any())
                    {
                        // LastEvent becomes the newest result DateUpdated, taken with no time zone
                        // conversion.
                        ret.LastEvent = latest.Results.Max(r => r.DateUpdated);
                    }
                    // A deactivation after the last activation moves LastEvent forward when it is
                    // later than the current value.
                    if (latest.DateLastDeactivated != null && latest.DateLastDeactivated > latest.DateLastActivated)
                    {
                        if (ret.LastEvent == null || latest.DateLastDeactivated.Value.ToLocalTime() > ret.LastEvent.Value)
                        {
                            ret.LastEvent = latest.DateLastDeactivated.Value.ToLocalTime();
                        }
                    }
                    // e.g. activated at 10:00 with no results and no later deactivation gives
                    // LastEvent 10:00; a result updated at 10:05 keeps 10:05.
                    if (ret.Initialised != null &&
                    (ret.LastEvent == null || (ret.LastEvent != null && ret.LastEvent <= ret.Initialised)))
                    {
                        // If we have no last event pass initialised as we are still running
                        // Or if do not have any results published yet. - eg just started
                        ret.LastEvent = ret.Initialised;
                    }
                }
            }
            catch (Exception)
            { }
        }

        // check the definitive status - don't need individual results at this point!
        if (wflow != null && !getActivityInfo && (currentStatus == WorkflowInstanceStatus.Completed || currentStatus == WorkflowInstanceStatus.TestCompleted))
        {
            // Runs only when activity detail was skipped and the workflow is finished; the list is
            // loaded here if no earlier step did so.
            if (whiteBoard.OperationalActivities == null)
            {
                using (var context = new TriggerPersistenceDataContext(nodeManagerConnectionString, false))
                {
                    whiteBoard.OperationalActivities = context.nortalia_OperactionalActivities
                        .Include(a => a.Results)
                        .Where(trig => trig.WorkflowAssociationID == wflow.WorkflowAssociationID &&
                        trig.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID).ToList();
                }
            }

            // The latest activated row decides: IsActive gives Activated, otherwise Deactivated;
            // with no rows ret.Status stays Completed or TestCompleted.
            var main = whiteBoard.OperationalActivities.Where(avty =>
            avty.WorkflowAssoicationInstanceID == wflow.WorkflowAssociationInstanceID &&
            avty.WorkflowAssociationID == wflow.WorkflowAssociationID)
            .OrderByDescending(avty => avty.DateLastActivated)
            .FirstOrDefault();
            if (main != null)
            {
                if (main.IsActive)
                {
                    ret.Status = WorkflowInstanceStatus.Activated;
                }
                else
                {
                    ret.Status = WorkflowInstanceStatus.Deactivated;
                }
            }
        }
        // SystemWhiteBoard is the same whiteBoard instance, now holding any definition and
        // operational rows loaded along the way.
        return ret;
    }
}
