/*
 * Works out the status each interaction workflow should show and records fulfillment-state counts
 * against channel executions. GetInteractionStatus reads triggers and operational activities over
 * a separate connection, then the latest workflow records through the shared ops context, folds
 * each association's instances into one WorkflowInfo and attaches channel locks;
 * GetActiveWorkflowCount counts over its output. UpdateFulfillmentStates walks a state flow's
 * tree: for sales executions it counts filter matches per state, and for outgoing ones it writes
 * state records to a document or SQL store and reads counts back. All counts end in the core
 * UpdateStateResults, which keeps one tracked result per execution and state name, archives it
 * when the reporting day changes and leaves saving to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.DatabaseAccess;
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DataModels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using Newtonsoft.Json;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Process.DocumentAudiences;
using System.Text;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

namespace PelneRex.Resonance.Planning
{
    /// <summary>
    /// All methods are static and work only on the contexts and lists handed to them; the one field
    /// is a read-only status set, so nothing is shared between calls.
    /// </summary>
    public static class PlanFulfillmentHelper
    {
        /// <summary>
        /// Returns one WorkflowInfo per requested association ID, in input order, with more only if
        /// an ID repeats. The entry is one of: the newest instance; a merge of a finished instance
        /// with a still-waiting one; a NotStarted entry when no instance exists; or a StatusError
        /// entry when that ID's calculation throws. Per-ID errors are logged and swallowed, while
        /// errors in the bulk loads are logged and rethrown.
        /// </summary>
        public static List<WorkflowInfo> GetInteractionStatus(string clientAccessConnectionString, ClientOpsContext dbContext, Guid clientID, List<Guid> workflowAssociationIDs)
        {
            try
            {
                var result = new List<WorkflowInfo>();

                // attempt to load all workflow record to check if activities have been rolled back
                // read the latest created OpsActivities and all non active ones
                // performance reasons
                List<op_DataWorkflow>? dataWorkflows = null;
                List<op_InteractionWorkflow>? interactionWorkflows = null;
                List<op_InteractionTrigger>? interactionTriggers = null;
                List<nortalia_OperactionalActivity>? operationalActivities = null;
                // The trigger and activity tables are read through their own context, built from
                // the connection string and disposed straight after, so both lists are fully
                // loaded with ToList before the block ends.
                using (var dataContext = new TriggerPersistenceDataContext(clientAccessConnectionString))
                {
                    // A trigger matches when its ClientID is null or equals this client; later,
                    // for each association, only the first matching trigger in the list is used.
                    interactionTriggers = dataContext.op_InteractionTriggers.AsNoTracking().Where(trig => workflowAssociationIDs.Contains(trig.WorkflowAssociationID) && (trig.ClientID == null || trig.ClientID == clientID)).ToList();
                    // Activities come with their Results and exclude rolled-back rows; the same
                    // list feeds both the instance status calculation and the channel-locked
                    // activity IDs.
                    operationalActivities = dataContext.nortalia_OperactionalActivities.AsNoTracking().Include(a => a.Results).Where(trig => workflowAssociationIDs.Contains(trig.WorkflowAssociationID) && trig.ClientID == clientID && trig.IsRolledBack == false).ToList();
                }

                // Read-committed is set on the shared ops context before the workflow reads below,
                // so those reads see only committed rows.
                dbContext.SetIsolationLevelReadCommitted();
                var wfContext = new InteractionWorkflowDataContext(dbContext);

                // Supplies the record taken as each association's latest; its instance IDs also
                // scope the data workflow and channel execution queries further down.
                interactionWorkflows = wfContext.op_WorkflowAssociations_GetLatest(workflowAssociationIDs);

                // get all data workflow for the work flow association IDS
                var instanceIDS = interactionWorkflows.Select(w => w.WorkflowAssociationInstanceID).ToList();
                // Data workflows are loaded once for all instances and split per association
                // inside the loop, rather than queried once per ID.
                dataWorkflows = dbContext.DataWorkflows.Where(df => instanceIDS.Contains(df.WorkflowAssociationInstanceID)).ToList();
                // One actStates list is passed to every GetWorkflowInstancesStatus call, so
                // whatever that helper adds to it builds up across associations.
                var actStates = new List<ProcessManagerActivityStatus>();

                foreach (var waID in workflowAssociationIDs)
                {
                    // The try sits inside the loop so that one failing association costs only its
                    // own entry; the others still get their status.
                    try
                    {
                        // Each association gets at most one latest workflow record and one
                        // trigger, the first match of each. The list wrapper lets the helper take
                        // the single record as a collection, and it stays empty when there is
                        // none.
                        var wfLastRecord = interactionWorkflows.Where(wflow => wflow.WorkflowAssociationID == waID).FirstOrDefault();
                        var actDataRow = dataWorkflows.Where(df => df.WorkflowAssociationID == waID).ToList();
                        var trigger = interactionTriggers.Where(trig => trig.WorkflowAssociationID == waID).FirstOrDefault();

                        var iWF = new List<op_InteractionWorkflow>();
                        if (wfLastRecord != null)
                            iWF.Add(wfLastRecord);

                        // The helper returns all instance infos for this association; everything
                        // below only picks among them or merges them.
                        var instances = WorkflowHelper.GetWorkflowInstancesStatus(clientAccessConnectionString,
                            clientID,
                            waID, dbContext,
                            iWF, actDataRow, trigger, actStates, operationalActivities);

                        // order all the instances by last event desc
                        instances = instances.OrderByDescending(wi => wi.LastEvent).ToList();
                        // After the descending sort, instances with a null LastEvent come last,
                        // because a nullable DateTime compares null as lower than any value; so
                        // First is the instance with the latest event.
                        if (instances.Count > 0)
                        {
                            // Finished here means Completed, TestCompleted, TestStopped,
                            // RolledBack or Stopped. That list differs from
                            // FinishedInstanceStatuses, used for channel locks, which also has
                            // Terminated and Expired but not the test or rolled-back states.
                            if (instances.First().Status == WorkflowInstanceStatus.Completed ||
                                instances.First().Status == WorkflowInstanceStatus.TestCompleted ||
                                instances.First().Status == WorkflowInstanceStatus.TestStopped ||
                                instances.First().Status == WorkflowInstanceStatus.RolledBack ||
                                instances.First().Status == WorkflowInstanceStatus.Stopped)
                            {
                                // first workflow status is either completed or stopped
                                // check if there are other instances with different status
                                // if so, this instance should take the other instance triggers and status
                                var unfinishedInstance = instances.Where(wi =>
                                    wi.Status == WorkflowInstanceStatus.WaitingForTrigger ||
                                    wi.Status == WorkflowInstanceStatus.WaitingNextTrigger ||
                                    wi.Status == WorkflowInstanceStatus.TriggerDeactivated ||
                                    wi.Status == WorkflowInstanceStatus.TriggerRequested ||
                                    wi.Status == WorkflowInstanceStatus.DeactivationRequested
                                    ).FirstOrDefault();

                                // With no waiting instance, the newest finished one is reported as
                                // is. With one, either the finished record takes over the waiting
                                // instance's state on the trigger path, or the waiting instance is
                                // reported instead.
                                if (unfinishedInstance != null)
                                {
                                    // instancesToSort is the newest finished instance; it is the
                                    // record that is changed and returned on the merge path.
                                    var instancesToSort = instances.First();
                                    bool triggerProcessed = false;
                                    // Without a trigger the merge cannot happen, and control goes
                                    // straight to the fallback that reports the waiting instance.
                                    if (trigger != null)
                                    {
                                        // set the last event only if the workflow has playing status
                                        // for that instance
                                        if (unfinishedInstance.LastEvent == null)
                                            unfinishedInstance.LastEvent = trigger.LastEvent;

                                        // check if the workflow should be maintained
                                        if (trigger.MaintainInstancesOnTrigger)
                                        {
                                            // Merging requires the trigger to maintain instances
                                            // and then either an operational workflow or equal
                                            // sandbox flags on the finished instance and the
                                            // trigger. Any other case leaves triggerProcessed
                                            // false and falls to the fallback.
                                            if (WorkflowHelper.IsOperationalWorkflow(trigger) ||
                                                instancesToSort.IsSandBox == trigger.IsSandBox)
                                            {
                                                if (WorkflowHelper.IsOperationalWorkflow(trigger))
                                                {
                                                    // For operational workflows the finished record's
                                                    // status becomes a summary. A deactivated trigger
                                                    // gives Deactivated and makes the record editable, a
                                                    // waiting instance gives Activated, and anything
                                                    // else copies the waiting instance's own status; the
                                                    // last two cases also mark the record active and
                                                    // copy the waiting instance's sandbox flag.
                                                    if (unfinishedInstance.Status == WorkflowInstanceStatus.TriggerDeactivated)
                                                    {
                                                        instancesToSort.Status = WorkflowInstanceStatus.Deactivated;
                                                        instancesToSort.IsEditable = true;
                                                    }
                                                    else if (unfinishedInstance.Status == WorkflowInstanceStatus.WaitingForTrigger ||
                                                        unfinishedInstance.Status == WorkflowInstanceStatus.WaitingNextTrigger)
                                                    {
                                                        instancesToSort.IsActiveWorkflow = true;
                                                        instancesToSort.Status = WorkflowInstanceStatus.Activated;
                                                        instancesToSort.IsSandBox = unfinishedInstance.IsSandBox;
                                                    }
                                                    else
                                                    {
                                                        instancesToSort.IsActiveWorkflow = true;
                                                        instancesToSort.Status = unfinishedInstance.Status;
                                                        instancesToSort.IsSandBox = unfinishedInstance.IsSandBox;
                                                    }
                                                }
                                                else
                                                {
                                                    // Non-operational workflows copy the waiting status
                                                    // as it is and are marked active only while waiting
                                                    // for a trigger; the sandbox flag stays the finished
                                                    // record's, which equals the trigger's on this path.
                                                    instancesToSort.Status = unfinishedInstance.Status;

                                                    if (unfinishedInstance.Status == WorkflowInstanceStatus.WaitingForTrigger ||
                                                        unfinishedInstance.Status == WorkflowInstanceStatus.WaitingNextTrigger)
                                                        instancesToSort.IsActiveWorkflow = true;
                                                }
                                                // The merged record shows the waiting instance's
                                                // trigger schedule, while its own activities and
                                                // LastEvent remain those of the finished run.
                                                instancesToSort.LastTriggerFire = unfinishedInstance.LastTriggerFire;
                                                instancesToSort.NextTriggerFire = unfinishedInstance.NextTriggerFire;

                                                // synchronise status
                                                if (instancesToSort.IsEditable && !unfinishedInstance.IsEditable)
                                                {
                                                    // Editability follows the waiting instance: if the
                                                    // finished record is editable but the waiting one is
                                                    // not, the record and all its activities are locked
                                                    // against edit and delete.
                                                    instancesToSort.IsEditable = false;
                                                    instancesToSort.IsDeletable = false;
                                                    // make all activities read only
                                                    foreach (var act in instancesToSort.ActivitiesStatus)
                                                    {
                                                        act.Value.IsEditable = false;
                                                        act.Value.IsDeletable = false;
                                                    }
                                                }
                                                else if (unfinishedInstance.IsEditable && !unfinishedInstance.IsDeletable)
                                                {
                                                    // Otherwise, if the waiting instance is editable but
                                                    // not deletable, the record and its activities
                                                    // become editable but not deletable; any other
                                                    // combination keeps the finished record's flags.
                                                    instancesToSort.IsEditable = true;
                                                    instancesToSort.IsDeletable = false;
                                                    foreach (var act in instancesToSort.ActivitiesStatus)
                                                    {
                                                        act.Value.IsEditable = true;
                                                        act.Value.IsDeletable = false;
                                                    }
                                                }

                                                // Only the merged finished record is added; on this
                                                // path the waiting instance itself is left out of
                                                // the result.
                                                triggerProcessed = true;
                                                result.Add(instancesToSort);
                                            }
                                        }
                                    }
                                    // Fallback for when no merge happened: the waiting instance is
                                    // reported in place of the finished one.
                                    if (!triggerProcessed)
                                    {
                                        // The waiting instance is stamped one second after the
                                        // finished one whenever its LastEvent is missing or older,
                                        // so that it sorts as the newer. Example: with the
                                        // finished run at 10:00:00, a waiting LastEvent of
                                        // 09:58:00 becomes 10:00:01, while a waiting LastEvent
                                        // already at 10:05:00 is kept.
                                        if (instancesToSort.LastEvent != null && (unfinishedInstance.LastEvent == null ||
                                            unfinishedInstance.LastEvent < instancesToSort.LastEvent))
                                            unfinishedInstance.LastEvent = instancesToSort.LastEvent.Value.AddSeconds(1);

                                        // still show the last execution of an unfinished instance
                                        // ie a new run has not started yet
                                        // set the activities status from the waiting for trigger status if it's a sandbox
                                        // and the workflow is not published
                                        if (trigger != null &&
                                            unfinishedInstance.ActivitiesStatus != null)
                                        {
                                            // The instance's edit and delete permissions are
                                            // pushed down to each activity only when there is a
                                            // trigger and an activity map, and only for sandbox or
                                            // trigger-deactivated instances. Flags are only set to
                                            // true here and never cleared.
                                            if (unfinishedInstance.IsSandBox ||
                                                unfinishedInstance.Status == WorkflowInstanceStatus.TriggerDeactivated)
                                            {
                                                if (unfinishedInstance.IsEditable)
                                                {
                                                    foreach (var act in unfinishedInstance.ActivitiesStatus)
                                                        act.Value.IsEditable = true;
                                                }
                                                if (unfinishedInstance.IsDeletable)
                                                {
                                                    foreach (var act in unfinishedInstance.ActivitiesStatus)
                                                        act.Value.IsDeletable = true;
                                                }
                                            }
                                        }
                                        // for triggers that have the 'maintain workflow' option disabled
                                        // the latest instance is deactivated
                                        if (trigger != null && !unfinishedInstance.IsSandBox
                                            && unfinishedInstance.Status == WorkflowInstanceStatus.TriggerDeactivated)
                                            unfinishedInstance.IsActiveWorkflow = false;

                                        // The waiting instance, with its LastEvent, active flag
                                        // and activity permissions possibly adjusted above,
                                        // becomes this association's entry.
                                        result.Add(unfinishedInstance);
                                    }
                                }
                                else
                                {
                                    // Every instance has finished, so the newest finished one is
                                    // reported unchanged.
                                    result.Add(instances.First());
                                }
                            }
                            else if (instances.First().Status == WorkflowInstanceStatus.DeactivationRequested ||
                                     instances.First().Status == WorkflowInstanceStatus.TriggerDeactivated)
                            {
                                // when deactivating the last instance, the activities status
                                // from the first record is always saved as WaitingTrigger
                                if (trigger != null)
                                {
                                    // For a newest instance that is deactivating or
                                    // trigger-deactivated, the trigger's LastEvent replaces the
                                    // instance's unconditionally.
                                    var instanceToSort = instances.First();
                                    instanceToSort.LastEvent = trigger.LastEvent;
                                    result.Add(instanceToSort);
                                }
                                else
                                    result.Add(instances.First());
                            }
                            else if (instances.Count == 1 && instances.First().Status == WorkflowInstanceStatus.WaitingForTrigger)
                            {
                                // make sure the workflow lastevent is populated for sorting
                                // if the workflow is in waitingfor trigger status
                                var instanceToSort = instances.First();
                                // This case applies only when WaitingForTrigger is the sole
                                // instance; with several instances, a waiting newest one falls to
                                // the final else and is reported unchanged. A missing LastEvent is
                                // filled from the trigger, or left null when there is no trigger.
                                if (instanceToSort.LastEvent == null)
                                    instanceToSort.LastEvent = trigger == null ? null : trigger.LastEvent;

                                result.Add(instanceToSort);
                            }
                            else
                                result.Add(instances.First());
                        }
                        else
                        {
                            // No instances at all gives a NotStarted entry that is inactive, fully
                            // editable and deletable, and stamped with the current UTC time, so
                            // its LastEvent is never null.
                            result.Add(new WorkflowInfo
                            {
                                Status = WorkflowInstanceStatus.NotStarted,
                                IsActiveWorkflow = false,
                                IsEditable = true,
                                IsDeletable = true,
                                WorkflowAssociationID = waID,
                                LastEvent = DateTime.UtcNow
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged here, not the stack trace.
                        LoggerHelper.Log(ex.Message, TraceEventType.Error, "Business Error");
                        // An error entry is added unless one for this ID is already in the result.
                        // Every branch above adds its entry as its last step, so an existing entry
                        // is found only when the ID appeared earlier in the input. The error entry
                        // is active, locked against edit and delete, and has no LastEvent.
                        if (result == null || result.Where(wI => wI.WorkflowAssociationID == waID).FirstOrDefault() == null)
                        {
                            result.Add(new WorkflowInfo
                            {
                                Status = WorkflowInstanceStatus.StatusError,
                                IsActiveWorkflow = true,
                                IsEditable = false,
                                IsDeletable = false,
                                WorkflowAssociationID = waID
                            });
                        }
                    }
                }

                List<ChannelExecutionLockSource>? channelExecutions;
                // Channel executions of all latest instances are read in one untracked query and
                // projected to three columns; instanceIDS is the list built before the loop.
                channelExecutions = dbContext.ChannelExecutions.AsNoTracking()
                    .Where(c => instanceIDS.Contains(c.WorkflowAssociationInstanceID))
                    .Select(c => new ChannelExecutionLockSource(c.WorkflowAssociationInstanceID, c.OfferActivityID, c.ChannelID))
                    .ToList();
                // Locks are attached after the loop, so every entry gets them, NotStarted and
                // StatusError ones included, using the same latest record and first trigger as
                // above.
                foreach (var wInfo in result)
                {
                    var latestWorkflow = interactionWorkflows != null ? interactionWorkflows.Where(w => w.WorkflowAssociationID == wInfo.WorkflowAssociationID).FirstOrDefault() : null;
                    var trigger = interactionTriggers != null ? interactionTriggers.Where(t => t.WorkflowAssociationID == wInfo.WorkflowAssociationID).FirstOrDefault() : null;
                    // Activity locks come from the operational activities already loaded;
                    // offer-channel locks come only from the channel executions of the latest
                    // instance.
                    wInfo.ChannelLockedActivityIDs = GetChannelLockedActivityIDs(operationalActivities, wInfo.WorkflowAssociationID);
                    wInfo.ChannelLockedOfferChannels = GetChannelLockedOfferChannels(channelExecutions, latestWorkflow, trigger);
                }

                return result;
            }
            catch (Exception ex)
            {
                // Failures outside the per-ID try, such as the bulk loads, are logged and rethrown
                // with their original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the distinct activity IDs that have a production (non-sandbox), not rolled-back
        /// operational activity for this association; a null list gives an empty one. The
        /// rolled-back test is repeated here so the result holds for any list passed in.
        /// </summary>
        public static List<Guid> GetChannelLockedActivityIDs(IEnumerable<nortalia_OperactionalActivity>? opsActivities, Guid workflowAssociationID)
        {
            if (opsActivities == null)
                return new List<Guid>();

            return opsActivities
                .Where(a => a.WorkflowAssociationID == workflowAssociationID && !a.IsSandbox && !a.IsRolledBack)
                .Select(a => a.ActivityID)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Statuses after which a latest instance's channel executions stop locking offer channels,
        /// unless its trigger maintains instances.
        /// </summary>
        private static readonly HashSet<WorkflowInstanceStatus> FinishedInstanceStatuses = new HashSet<WorkflowInstanceStatus>
        {
            WorkflowInstanceStatus.Completed,
            WorkflowInstanceStatus.Stopped,
            WorkflowInstanceStatus.Terminated,
            WorkflowInstanceStatus.Expired,
        };

        /// <summary>
        /// Projection of a channel execution onto the instance it ran under, the offer activity and
        /// the channel: the three values the lock calculation needs.
        /// </summary>
        internal sealed record ChannelExecutionLockSource(int WorkflowAssociationInstanceID, Guid OfferActivityID, Guid ChannelID);

        /// <summary>
        /// Returns the distinct offer activity and channel pairs executed under the latest
        /// instance, or an empty list whenever there is nothing to lock.
        /// </summary>
        internal static List<ChannelLockedOfferChannel> GetChannelLockedOfferChannels(
            IEnumerable<ChannelExecutionLockSource>? channelExecutions,
            op_InteractionWorkflow? latestWorkflow,
            op_InteractionTrigger? trigger)
        {
            var channelLockedOfferChannels = new List<ChannelLockedOfferChannel>();

            // No executions, no latest record, or a sandbox latest record means nothing is locked.
            if (channelExecutions == null || latestWorkflow == null || latestWorkflow.IsSandBox)
                return channelLockedOfferChannels;

            // DynamicStatus is parsed by name, case-sensitively; text that names no
            // WorkflowInstanceStatus member yields no locks rather than an error.
            if (!Enum.TryParse<WorkflowInstanceStatus>(latestWorkflow.DynamicStatus, out var status))
                return channelLockedOfferChannels;

            // A rolled-back instance never locks, whatever the trigger says.
            if (status == WorkflowInstanceStatus.RolledBack)
                return channelLockedOfferChannels;
            // A finished status locks only when the trigger exists and maintains instances; a
            // missing trigger counts as not maintaining. Example: Completed with no trigger gives
            // an empty list, Completed with MaintainInstancesOnTrigger true keeps its locks, and
            // Playing locks in any case.
            if (FinishedInstanceStatuses.Contains(status))
            {
                if (trigger?.MaintainInstancesOnTrigger != true)
                    return channelLockedOfferChannels;
            }

            // Only executions of the latest instance count, and repeated runs of the same pair
            // collapse into one. Example: rows (5,A,X), (5,A,X), (5,B,Y) and (4,C,Z) with latest
            // instance 5 give (A,X) and (B,Y).
            foreach (var (offerActivityID, channelID) in channelExecutions
                .Where(c => c.WorkflowAssociationInstanceID == latestWorkflow.WorkflowAssociationInstanceID)
                .Select(c => (c.OfferActivityID, c.ChannelID))
                .Distinct())
            {
                channelLockedOfferChannels.Add(new ChannelLockedOfferChannel { ActivityID = offerActivityID, ChannelID = channelID });
            }

            return channelLockedOfferChannels;
        }

        /// <summary>
        /// Runs the full status calculation for the given IDs and counts the production entries
        /// whose status is one of those listed; its cost and any exception are those of
        /// GetInteractionStatus.
        /// </summary>
        public static int GetActiveWorkflowCount(string clientAccessConnectionString, ClientOpsContext context, Guid clientID, List<Guid> workflowAssociationIDs)
        {
            var calculatedStatuses = GetInteractionStatus(clientAccessConnectionString, context, clientID, workflowAssociationIDs);
            int count = 0;

            foreach (var calculatedStatus in calculatedStatuses)
            {
                // Sandbox entries never count; for merged entries this is the sandbox flag as the
                // merge rewrote it.
                if (calculatedStatus.IsSandBox) continue;

                // 26 statuses count, finished and failed ones included. NotStarted, StatusError,
                // Deactivated, TestCompleted and TestStopped fall to default, so placeholder
                // entries and deactivated merged records are not counted.
                switch (calculatedStatus.Status)
                {
                    case WorkflowInstanceStatus.Paused:
                    case WorkflowInstanceStatus.WaitingForTrigger:
                    case WorkflowInstanceStatus.Playing:
                    case WorkflowInstanceStatus.Completed:
                    case WorkflowInstanceStatus.Stopped:
                    case WorkflowInstanceStatus.Pausing:
                    case WorkflowInstanceStatus.Stopping:
                    case WorkflowInstanceStatus.PauseRequested:
                    case WorkflowInstanceStatus.StopRequested:
                    case WorkflowInstanceStatus.TriggerRequested:
                    case WorkflowInstanceStatus.ResumePlayRequested:
                    case WorkflowInstanceStatus.Failed:
                    case WorkflowInstanceStatus.PlayRequested:
                    case WorkflowInstanceStatus.DeactivationRequested:
                    case WorkflowInstanceStatus.WaitingNextTrigger:
                    case WorkflowInstanceStatus.Expired:
                    case WorkflowInstanceStatus.Terminated:
                    case WorkflowInstanceStatus.RollBackRequested:
                    case WorkflowInstanceStatus.RollingBack:
                    case WorkflowInstanceStatus.RolledBack:
                    case WorkflowInstanceStatus.RollBackFailed:
                    case WorkflowInstanceStatus.SkipRequested:
                    case WorkflowInstanceStatus.Skipping:
                    case WorkflowInstanceStatus.Activated:
                    case WorkflowInstanceStatus.TriggerDeactivated:
                    case WorkflowInstanceStatus.Queued:
                        count++;
                        break;
                    default:
                        break;
                }
            }

            return count;
        }

        /// <summary>
        /// Writes each metric the web analytics adaptor returns as a state result of the execution,
        /// under the metric's ID and name, with the adaptor's name as category. Values only raise
        /// stored counts, since the call uses the non-incrementing form.
        /// </summary>
        public static void UpdateWebAnalyticsMetrics(InteractionWorkflowDataContext dataContext, ChannelExecution channelEx, IWebAdaptor webAnalyticsAdaptor)
        {
            var webAnalyticsMetricResults = webAnalyticsAdaptor.GetMetricResults(channelEx);
            foreach (var fulfillmentMetricResult in webAnalyticsMetricResults)
            {
                UpdateStateResults(dataContext,
                    channelEx,
                    fulfillmentMetricResult.FulfillmentMetric.ID,
                    fulfillmentMetricResult.FulfillmentMetric.Name,
                    webAnalyticsAdaptor.Name,
                    fulfillmentMetricResult.Result);
            }
        }

        /// <summary>
        /// Entry point for a state flow: splits the executions into sales and outgoing ones and
        /// runs every initial state's tree over each group; errors are logged and rethrown.
        /// </summary>
        public static void UpdateFulfillmentStates(InteractionWorkflowDataContext dataContext,
                                                   DatabaseAdapterObjects databaseAdapterObjects,
                                                   List<ChannelExecution> channelExList,
                                                   FulfillmentStateFlow stateFlow,
                                                   string opsConnection)
        {
            try
            {
                // filter from list of ch ex where df id = 0 , these are created from sales
                var salesChannelExList = channelExList.Where(chEx => chEx.DataflowID == 0).ToList();
                // DataflowID 0 marks executions created from sales and positive IDs mark outgoing
                // ones; an execution with a negative ID lands in neither list and is skipped.
                var outGoingSaleChannelExList = channelExList.Where(chEx => chEx.DataflowID > 0).ToList();

                // Initial metrics that are not fulfillment states are skipped, and with them every
                // state below them.
                foreach (IFulfillmentMetric initialState in stateFlow.InitialStates)
                {
                    if (initialState is IFulfillmentState)
                    {
                        var objState = initialState as IFulfillmentState;
                        if (salesChannelExList.Count > 0)
                        {
                            // Sales executions get counts only, starting with no parent filter and
                            // no document context.
                            UpdateStateNoDBUpdate(dataContext, databaseAdapterObjects, salesChannelExList, objState, null, stateFlow.Name, null);
                        }
                        if (outGoingSaleChannelExList.Count > 0)
                        {
                            // Outgoing executions get state records written. The offer history
                            // definitions are loaded from the ops connection once per initial
                            // state and passed down its whole tree.
                            UpdateState(dataContext, databaseAdapterObjects, outGoingSaleChannelExList, objState, null, stateFlow.Name, opsConnection, CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(opsConnection));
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
        /// Writes this state's records for the executions, updates their counts, then recurses into
        /// the following states with this state's DBFieldName as the previous state. Only
        /// SalesFulfillmentState nodes do anything; other states, and everything below them, are
        /// ignored.
        /// </summary>
        private static void UpdateState(InteractionWorkflowDataContext dataContext,
                                        DatabaseAdapterObjects databaseAdapterObjects,
                                        List<ChannelExecution> channelExList,
                                        IFulfillmentState state,
                                        string? previousStateName,
                                        string stateFlowName,
                                        string opsConnection,
                                        DocumentOfferHistoryDefinitions docDefinitions)
        {
            try
            {
                if (state is SalesFulfillmentState)
                {
                    SalesFulfillmentState salesState = state as SalesFulfillmentState;
                    // only take executions that are younger then the set days lifespan for
                    // for creating state results
                    if (salesState.Filter != null && !string.IsNullOrEmpty(salesState.DBFieldName))
                    {
                        // Only executions within the state's lifespan take part. Example: with
                        // DaysLifespan 30, an execution run 29.5 days ago is included and one run
                        // 31 days ago is not.
                        var saleschannelExecs = channelExList.Where(chEx => System.DateTime.UtcNow.Subtract(chEx.ExecutionDate).TotalDays <= salesState.DaysLifespan).ToList();
                        // Document mode needs the filter to be a DocumentDatabaseDecision, and SQL
                        // mode needs an SQL rule. A document-mode flow with any other filter
                        // writes nothing for this state, though its following states still run.
                        if (databaseAdapterObjects.IsDocumentDatabaseMode &&
                            salesState.Filter is DocumentDatabaseDecision)
                        {
                            var docFilter = salesState.Filter as DocumentDatabaseDecision;
                            #region document database update
                            // group by offer history def id
                            var nRes = saleschannelExecs.Select(chEx => chEx.DataflowTemplateDefinitionID).GroupBy(tn => tn).Select(tn => tn.Key).ToList();
                            // Each distinct DataflowTemplateDefinitionID is handled separately,
                            // because state records are written and counted against that
                            // definition's offer history documents.
                            foreach (var ohDefID in nRes)
                            {
                                // Executions whose definition is not found get neither state
                                // records nor results.
                                var docOH = docDefinitions.GetObject(ohDefID);
                                if (docOH != null)
                                {
                                    // chExNums holds this definition's in-lifespan execution IDs
                                    // as numeric decision values, used by both the push rule and
                                    // the count rule.
                                    var chExts = saleschannelExecs.Where(ch => ch.DataflowTemplateDefinitionID == ohDefID).Select(ch => ch.ChannelExecutionID).ToList();
                                    ObservableCollection<DecisionNumericValue> chExNums = new ObservableCollection<DecisionNumericValue>();
                                    foreach (var ch in chExts)
                                    {
                                        chExNums.Add(new DecisionNumericValue() { Value = ch });
                                    }
                                    // The push rule selects offer history documents of these
                                    // executions that do not yet hold this state and, for a
                                    // following state, already hold the previous one.
                                    DocumentDatabaseDecision Decision2 = new DocumentDatabaseDecision()
                                    {
                                        DocumentDefinition = docOH
                                    };
                                    Decision2.DecisionItems.Add(new DecisionAttributeNumeric()
                                    {
                                        Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                                        ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                                        ValueList = chExNums,
                                        Operator = DecisionAttributeNumericOperator.IsInList,
                                        NumberOfDecimalPlaces = 0
                                    });

                                    // filter out any docs that have been inserted for the state already
                                    var notExistsRule = new DocumentDatabaseDecision()
                                    {
                                        DocumentDefinition = docOH,
                                        ObjectID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID
                                    };

                                    // RuleIsNotPassed turns the nested rule into an exclusion:
                                    // documents that already have a state record with this state's
                                    // name are left out, so repeating the flow pushes no second
                                    // record for them.
                                    Decision2.DecisionItems.Add(new DecisionRuleAssociation()
                                    {
                                        DecisionRule = notExistsRule,
                                        EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                                    });
                                    notExistsRule.DecisionItems.Add(
                                        new DecisionAttributeString()
                                        {
                                            Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name,
                                            ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Name_ID,
                                            Values = new ObservableCollection<DecisionStringValue>() { new DecisionStringValue() { Value = salesState.DBFieldName } },
                                            Operator = DecisionAttributeStringOperator.IsEqualTo
                                        }
                                        );

                                    // filter out if the previous measuring state must exist
                                    if (!string.IsNullOrEmpty(previousStateName))
                                    {
                                        // need to filter out all offers that the previous state does not
                                        var existsRule = new DocumentDatabaseDecision()
                                        {
                                            DocumentDefinition = docOH,
                                            ObjectID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID
                                        };
                                        // A following state is written only where the parent state
                                        // was recorded before; a first-level state has no such
                                        // test.
                                        Decision2.DecisionItems.Add(new DecisionRuleAssociation()
                                        {
                                            DecisionRule = existsRule,
                                            EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                                        });
                                        existsRule.DecisionItems.Add(
                                        new DecisionAttributeString()
                                        {
                                            Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name,
                                            ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Name_ID,
                                            Values = new ObservableCollection<DecisionStringValue>() { new DecisionStringValue() { Value = previousStateName } },
                                            Operator = DecisionAttributeStringOperator.IsEqualTo
                                        }
                                        );
                                    }

                                    // A fresh execution context for this definition gets two
                                    // filters: the push rule and the state's own filter.
                                    var pushExContext = databaseAdapterObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(docOH);
                                    pushExContext.AddFilterRule(Decision2);
                                    pushExContext.AddFilterRule(docFilter);
                                    var dLoad = new DocumentElementList()
                                    {
                                        { DocumentDatabaseCatalogHelper.Elem_State_Name_Name, state.DBFieldName},
                                        { DocumentDatabaseCatalogHelper.Elem_State_Timestamp_Name, System.DateTime.UtcNow}
                                    };
                                    // Pushes a states record carrying the state's name and the
                                    // current UTC time for the documents the context selects;
                                    // TidyUp is called once the push is done.
                                    pushExContext.PushDocument(DocumentDatabaseCatalogHelper.DocOfferHistoryStates_Name, dLoad);
                                    pushExContext.TidyUp();

                                    // push result
                                    // filter on a rule in the states
                                    // filter should be within the lifespan for the state

                                    Decision2 = new DocumentDatabaseDecision()
                                    {
                                        DocumentDefinition = docOH
                                    };
                                    // The counting rule is rebuilt over the same execution IDs.
                                    // Its nested rule is RuleIsPassed, so it counts documents that
                                    // now hold this state, records just pushed included.
                                    Decision2.DecisionItems.Add(new DecisionAttributeNumeric()
                                    {
                                        Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name,
                                        ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionID,
                                        ValueList = chExNums,
                                        Operator = DecisionAttributeNumericOperator.IsInList,
                                        NumberOfDecimalPlaces = 0
                                    });
                                    // need to filter out all offers that the previous state does not
                                    notExistsRule = new DocumentDatabaseDecision()
                                    {
                                        DocumentDefinition = docOH,
                                        ObjectID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID
                                    };

                                    Decision2.DecisionItems.Add(new DecisionRuleAssociation()
                                    {
                                        DecisionRule = notExistsRule,
                                        EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                                    });
                                    notExistsRule.DecisionItems.Add(
                                        new DecisionAttributeString()
                                        {
                                            Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name,
                                            ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Name_ID,
                                            Values = new ObservableCollection<DecisionStringValue>() { new DecisionStringValue() { Value = salesState.DBFieldName } },
                                            Operator = DecisionAttributeStringOperator.IsEqualTo
                                        }
                                        );
                                    // The same context is cleared and given only the counting
                                    // rule, so the count is not narrowed by the state's filter or
                                    // by the not-yet-recorded test.
                                    pushExContext.Clear();
                                    pushExContext.AddFilterRule(Decision2);

                                    // Counts the matching documents grouped by the channel
                                    // execution ID attribute; each group carries an ID as Value
                                    // together with its Count.
                                    var res = pushExContext.GetGroupByCount(
                                        new GroupByOptions(docOH.DocumentCatalog.GetAttributeParameter(docOH, DocumentDatabaseCatalogHelper.ElemChannelExecutionID, DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name)));
                                    foreach (var result in res)
                                    {
                                        // Groups whose key is not an int are skipped.
                                        if (result.Value is int)
                                        {
                                            // Each count goes to its own execution. Executions
                                            // with no document in this state get no call at all,
                                            // unlike the SQL path, which writes zero.
                                            var chEx = saleschannelExecs.FirstOrDefault(c => c.ChannelExecutionID == (int)result.Value);
                                            if (chEx != null)
                                            {
                                                UpdateStateResults(dataContext, chEx, salesState.ID, salesState.Name, stateFlowName, result.Count);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else if (!databaseAdapterObjects.IsDocumentDatabaseMode)
                        {
                            #region SQL Database mode
                            // SQL mode acts only when the filter is an SQL rule.
                            if (salesState.Filter?.IsSQLRule ?? false)
                            {
                                // The filter's selection rule supplies both the schema for the
                                // offer history tables and the criteria merged into the insert.
                                var selectRule = salesState.Filter.GetSelectionRule();

                                var queryBuilder = databaseAdapterObjects.QueryGenerator;
                                var resDB = databaseAdapterObjects.DatabaseAccess;

                                List<string> insertQueryList = new List<string>();

                                // group by offer history table name
                                if (saleschannelExecs.Count > 0)
                                {
                                    // Executions are grouped by ResultsTableName; each offer
                                    // history table has its own states table, named with a _States
                                    // suffix.
                                    var lstOfferHistoryTables = saleschannelExecs.Select(chEx => chEx.ResultsTableName).GroupBy(tn => tn).Select(tn => tn.Key).ToList();
                                    foreach (var ohTableName in lstOfferHistoryTables)
                                    {
                                        // A failure for one table is logged and the loop moves on
                                        // to the next; counts already written for earlier tables
                                        // stay.
                                        try
                                        {
                                            var lstChannelExecutions = saleschannelExecs.Where(ch => ch.ResultsTableName == ohTableName).ToList();

                                            // Example: executions 12 and 15 in this table give the
                                            // list "12,15", used in both the insert and the count
                                            // query.
                                            string delimitedCHExIDs = string.Join(",", lstChannelExecutions.Select(ch => ch.ChannelExecutionID.ToString()).ToArray());
                                            // The table sits on the main database ID, with the
                                            // schema of the filter's default table, so that a rule
                                            // built at its resolution can render the filter's
                                            // criteria against it.
                                            DatabaseTable Table = new DatabaseTable { DatabaseID = DatabaseAdapterFactory.MainDatabaseID, Schema = selectRule.ResolutionLevel.DefaultTable.Schema, TableName = ohTableName };
                                            ResolutionLevel resolution = new ResolutionLevel(Table);

                                            // create new selection rule with criteria from the filter
                                            var newFilterRule = new SelectionRule("Filter", resolution);
                                            // The wrapped rule carries the filter's criteria; it
                                            // is used only to render the WHERE text for alias r1
                                            // further down.
                                            newFilterRule.AddCriteria(selectRule);

                                            string statesTableName = $"{ohTableName}_States";
                                            // Single quotes are doubled before the name goes into
                                            // SQL literals. Example: Won't becomes Won''t.
                                            string escapedStateName = salesState.DBFieldName.Replace("'", "''");

                                            // only add states that have not been recorded before
                                            string nExistsCriteria = "NOT EXISTS (SELECT 1 FROM {4}.{0} r2 WHERE r1.{2} = r2.{2} AND r2.{3} = '{1}')";
                                            // The NOT EXISTS test is keyed on RPContactID: a
                                            // contact that already has a row for this state in the
                                            // states table gets no new one, whichever execution
                                            // wrote that row.
                                            nExistsCriteria = string.Format(nExistsCriteria,
                                                                            queryBuilder.GetDatabaseObjectIndentifier(statesTableName),
                                                                            escapedStateName,
                                                                            queryBuilder.GetDatabaseObjectIndentifier("RPContactID"),
                                                                            queryBuilder.GetDatabaseObjectIndentifier("FulfillmentState"),
                                                                            queryBuilder.GetDatabaseObjectIndentifier(queryBuilder.WriteSchema));
                                            // Example: IDs 12 and 15 give r1.ChannelExecutionID IN
                                            // (12,15) AND NOT EXISTS (...), with identifiers as
                                            // the query generator renders them.
                                            string criteria = string.Format("r1.{2} IN ({0}) AND {1}", delimitedCHExIDs,
                                                                                                       nExistsCriteria,
                                                                                                       queryBuilder.GetDatabaseObjectIndentifier("ChannelExecutionID"));

                                            // add additional exist criteria if the state is a child of a previous state
                                            if (!string.IsNullOrEmpty(previousStateName))
                                            {
                                                // For a following state, the same contact must
                                                // already have a row for the previous state.
                                                string existsCriteria = "EXISTS (SELECT 1 FROM {4}.{0} r3 WHERE r1.{2} = r3.{2} AND r3.{3} = '{1}')";
                                                existsCriteria = string.Format(existsCriteria,
                                                                                queryBuilder.GetDatabaseObjectIndentifier(statesTableName),
                                                                                previousStateName.Replace("'", "''"),
                                                                                queryBuilder.GetDatabaseObjectIndentifier("RPContactID"),
                                                                                queryBuilder.GetDatabaseObjectIndentifier("FulfillmentState"),
                                                                                queryBuilder.GetDatabaseObjectIndentifier(queryBuilder.WriteSchema));
                                                criteria = string.Format("{0} AND {1}", criteria, existsCriteria);
                                            }


                                            // use the parentHistoryTable as a Derived Table
                                            // where the criteria is the selection criteria from the filter

                                            // get the where string from the criteria
                                            var workingCriteria = queryBuilder.GetWhereQuery(newFilterRule, "r1");
                                            // The filter's own WHERE text for alias r1 is appended
                                            // when non-empty, so only matching offer history rows
                                            // become state rows.
                                            if (!string.IsNullOrEmpty(workingCriteria))
                                                criteria = string.Format("{0} AND {1}", criteria, workingCriteria);

                                            var identityField = "";
                                            var identityFunction = "";
                                            // IF identity not supported
                                            // initialize the identity values before inserting new records
                                            // add a finalize queries to drop databaseobjects
                                            if (!queryBuilder.IsIdentityFieldSupported)
                                            {
                                                // When the database lacks identity columns, set-up
                                                // queries go into the list before the insert and
                                                // tear-down queries after it, and EventID is written
                                                // explicitly from the generated identity function.
                                                queryBuilder.AddIdentityInitializationQueries(insertQueryList, queryBuilder.WriteSchema, $"{ohTableName}_States", "EventID");
                                                identityField = $"{queryBuilder.GetDatabaseObjectIndentifier("EventID")}, ";
                                                identityFunction = $"{queryBuilder.GetIdentityFunction(queryBuilder.WriteSchema, $"{ohTableName}_States", "EventID")},";
                                            }

                                            // Builds INSERT INTO the states table (optional
                                            // EventID, RPContactID, ChannelExecutionID,
                                            // FulfillmentState, Timestamp) SELECT from the offer
                                            // history rows r1 that match the criteria. The state
                                            // name goes in as a literal and the timestamp is the
                                            // database's current time; the EventID part is present
                                            // only without identity support.
                                            StringBuilder insertQueryText = new StringBuilder(128);

                                            // no need to widen the selection rule to contact ID level
                                            insertQueryText.Append(string.Format("INSERT INTO {6}.{0} ({1}{2}, {3}, {4}, {5})", queryBuilder.GetDatabaseObjectIndentifier(statesTableName),
                                                                                           identityField,
                                                                                           queryBuilder.GetDatabaseObjectIndentifier("RPContactID"),
                                                                                           queryBuilder.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                                                                           queryBuilder.GetDatabaseObjectIndentifier("FulfillmentState"),
                                                                                           queryBuilder.GetDatabaseObjectIndentifier("Timestamp"),
                                                                                           queryBuilder.GetDatabaseObjectIndentifier(queryBuilder.WriteSchema)));
                                            insertQueryText.Append((string.Format(" SELECT {1}r1.{2}, r1.{3}, {0}, {4}",
                                                                                  queryBuilder.RenameSelectReturnValue(string.Format("'{0}'", escapedStateName), "FulfillmentState"),
                                                                                  identityFunction,
                                                                                  queryBuilder.GetDatabaseObjectIndentifier("RPContactID"),
                                                                                  queryBuilder.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                                                                  queryBuilder.RenameSelectReturnValue(queryBuilder.GetQueryString_CurrentTimeStamp(), "Timestamp"))));

                                            insertQueryText.Append((string.Format(" FROM {2}.{0} r1 WHERE {1}",
                                                                                  queryBuilder.GetDatabaseObjectIndentifier(ohTableName),
                                                                                  criteria,
                                                                                  queryBuilder.GetDatabaseObjectIndentifier(queryBuilder.WriteSchema))));

                                            insertQueryList.Add(insertQueryText.ToString());

                                            // IF identity not supported
                                            // add a finalize queries to drop databaseobjects
                                            if (!queryBuilder.IsIdentityFieldSupported)
                                                queryBuilder.AddIdentityFinalizationQueries(insertQueryList, queryBuilder.WriteSchema, $"{ohTableName}_States", "EventID");

                                            // use a one off instance to execute the list of queries.
                                            StateQueueInsertInstance queueInstance = new StateQueueInsertInstance(opsConnection, resDB, queryBuilder, statesTableName);
                                            // All queries collected for this table run in list
                                            // order through a one-off StateQueueInsertInstance
                                            // tied to the ops connection and the states table.
                                            queueInstance.ExecuteQueries(insertQueryList);

                                            // create another select that loads the results of channel executions
                                            // based on state
                                            insertQueryList = new List<string>();
                                            string channelExStatePerState = "Select {2}, {3}, {4} From {5}.{0} Where {2} IN ({1}) GROUP BY {2}, {3}";
                                            // The follow-up query counts state rows per execution
                                            // and per state for this table's execution IDs, across
                                            // all states, not only this one.
                                            var downLoadQueryString = string.Format(channelExStatePerState,
                                                                    queryBuilder.GetDatabaseObjectIndentifier($"{ohTableName}_States"),
                                                                    delimitedCHExIDs,
                                                                    queryBuilder.GetDatabaseObjectIndentifier("ChannelExecutionID"),
                                                                    queryBuilder.GetDatabaseObjectIndentifier("FulfillmentState"),
                                                                    queryBuilder.RenameSelectReturnValue($"{queryBuilder.StandardCountSyntax}(*)", "StateCount"),
                                                                    queryBuilder.GetDatabaseObjectIndentifier(queryBuilder.WriteSchema));
                                            // The count rows come back as a DataTable, which is
                                            // filtered in memory below for each execution.
                                            DataTable stateResults = resDB.GetDatatable(downLoadQueryString);

                                            foreach (var c in lstChannelExecutions)
                                            {

                                                // DataTable.Select picks this execution's row for
                                                // this state. No row means 0, which leaves a higher
                                                // stored count untouched, since this update does not
                                                // allow decreases.
                                                decimal stateCount = 0;
                                                // get the state results for the offer instance
                                                var rows = stateResults.Select($"ChannelExecutionID = {c.ChannelExecutionID.ToString()} AND FulfillmentState = '{escapedStateName}'");
                                                if (rows.Length > 0)
                                                    stateCount = Convert.ToDecimal(rows[0]["StateCount"]);
                                                UpdateStateResults(dataContext, c, salesState.ID, salesState.Name, stateFlowName, stateCount);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The state and table names are logged at Information
                                            // level before the exception itself is handled.
                                            LoggerHelper.Log($"Error update custom state '{state.Name}' for offer history table '{ohTableName}'", TraceEventType.Information, "Business Error");
                                            LoggerHelper.HandleException(ex, "Business Error");
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    // Following states always run, even when this state had no filter or
                    // DBFieldName. They get the full execution list, apply their own lifespan, and
                    // receive this state's DBFieldName as the previous state.
                    foreach (IFulfillmentMetric s in salesState.FollowingStates)
                    {
                        IFulfillmentState fs = s as IFulfillmentState;
                        if (fs != null)
                        {
                            //save results for the lifespan
                            UpdateState(dataContext, databaseAdapterObjects, channelExList, fs, salesState.DBFieldName, stateFlowName, opsConnection, docDefinitions);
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
        /// Counts-only variant for sales executions. It writes no state records; instead it counts
        /// the rows matching the state's filter, together with filters inherited from above, and
        /// writes that one total to every in-lifespan execution. Unlike UpdateState, it recurses
        /// only when this state has a filter.
        /// </summary>
        private static void UpdateStateNoDBUpdate(InteractionWorkflowDataContext dataContext,
                                                 DatabaseAdapterObjects databaseAdapterObjects,
                                                 List<ChannelExecution> channelExList,
                                                 IFulfillmentState state,
                                                 IDatabaseRule? parentFilter,
                                                 string stateFlowName,
                                                 IExecutionContext? docDBExecutionContext)
        {
            try
            {
                if (state is SalesFulfillmentState)
                {
                    SalesFulfillmentState salesState = state as SalesFulfillmentState;
                    if (salesState.Filter != null)
                    {
                        // Same lifespan rule as in UpdateState: executions older than DaysLifespan
                        // days are left out.
                        var saleschannelExecs = channelExList.Where(chEx => System.DateTime.UtcNow.Subtract(chEx.ExecutionDate).TotalDays <= salesState.DaysLifespan).ToList();
                        SelectionRule? filterAndParentRule = null;
                        if (databaseAdapterObjects.IsDocumentDatabaseMode &&
                            salesState.Filter is DocumentDatabaseDecision)
                        {
                            #region document database mode
                            var docFilter = salesState.Filter as DocumentDatabaseDecision;
                            // The document context is created once, from the filter's document
                            // definition, at the first document-mode state, and is then passed
                            // down so that each descendant adds its filter to the same context.
                            if (docDBExecutionContext == null)
                                docDBExecutionContext = databaseAdapterObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(docFilter.DocumentDefinition);

                            // Filters build up in the shared context, so a following state is
                            // counted with every filter added to it so far.
                            docDBExecutionContext.AddFilterRule(docFilter);

                            if (saleschannelExecs.Count > 0)
                            {
                                // One count for the whole filter, not per execution, is written as
                                // it is to every in-lifespan execution; when there is no such
                                // execution, the count is not taken.
                                var salesStateCount = docDBExecutionContext.GetCount();
                                foreach (var chEx in saleschannelExecs)
                                {
                                    UpdateStateResults(dataContext, chEx, salesState.ID, salesState.Name, stateFlowName, salesStateCount);
                                }
                            }
                            #endregion
                        }
                        else if (!databaseAdapterObjects.IsDocumentDatabaseMode)
                        {
                            #region SQL Database mode
                            if (salesState.Filter?.IsSQLRule ?? false)
                            {
                                var selectRule = salesState.Filter.GetSelectionRule();


                                // The combined rule starts from Copy of the parent's combined
                                // rule, with this filter's criteria added, or else from Copy of
                                // this filter's rule. Example: a parent filter "visited" and a
                                // child filter "bought" give the child a count of rows matching
                                // both.
                                if (parentFilter != null && parentFilter is SelectionRule)
                                {
                                    filterAndParentRule = (parentFilter as SelectionRule).Copy() as SelectionRule;
                                    filterAndParentRule.AddCriteria(selectRule);
                                }
                                else
                                    filterAndParentRule = selectRule.Copy() as SelectionRule;

                                if (saleschannelExecs.Count > 0)
                                {
                                    // get the state count within the offer history instance
                                    // associate by sales channel execution id
                                    var salesStateCount = databaseAdapterObjects.DatabaseAccess.GetCount(databaseAdapterObjects.QueryGenerator.GetCountQueryString(filterAndParentRule));
                                    foreach (var chEx in saleschannelExecs)
                                    {
                                        UpdateStateResults(dataContext, chEx, salesState.ID, salesState.Name, stateFlowName, salesStateCount);
                                    }

                                }
                            }
                            #endregion
                        }

                        // The combined rule is passed down. In document mode, or when the filter
                        // is not an SQL rule, it stays null and a following state starts from its
                        // own filter only, while the document context still carries earlier
                        // filters.
                        foreach (IFulfillmentMetric s in salesState.FollowingStates)
                        {
                            IFulfillmentState fs = s as IFulfillmentState;
                            if (fs != null)
                            {
                                UpdateStateNoDBUpdate(dataContext, databaseAdapterObjects, channelExList, fs, filterAndParentRule, stateFlowName, docDBExecutionContext);
                            }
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
        /// Writes a state result for a channelEx, state and stateflow combination
        /// Stores the historic result first if needed
        /// </summary>
        public static void UpdateStateResults(InteractionWorkflowDataContext dataContext, ChannelExecution channelEx, Guid stateID, string stateName, string stateCategory, decimal value)
        {
            // Short form: the timestamp is the current UTC time, no breakdown is written, and the
            // value replaces the stored count only when it is larger.
            UpdateStateResults(dataContext, channelEx, stateID, stateName, stateCategory, value, DateTime.UtcNow, false, false);
        }
        /// <summary>
        /// Wraps a ClientOpsContext in a new InteractionWorkflowDataContext for the call; the other
        /// defaults are as in the short form.
        /// </summary>
        public static void UpdateStateResults(ClientOpsContext dataContext, ChannelExecution channelEx, Guid stateID, string stateName, string stateCategory, decimal value)
        {
            UpdateStateResults(new InteractionWorkflowDataContext(dataContext), channelEx, stateID, stateName, stateCategory, value, DateTime.UtcNow, false, false);
        }
        /// <summary>
        /// Takes the caller's timestamp, which decides the reporting day; the value still only
        /// raises the stored count.
        /// </summary>
        public static void UpdateStateResults(InteractionWorkflowDataContext dataContext, ChannelExecution channelEx, Guid stateID, string stateName, string stateCategory, decimal value, DateTime currentTimestamp)
        {
            UpdateStateResults(dataContext, channelEx, stateID, stateName, stateCategory, value, currentTimestamp, false, false);
        }
        /// <summary>
        /// With addAsIncrement true the value is added to the stored count instead of replacing it.
        /// </summary>
        public static void UpdateStateResults(InteractionWorkflowDataContext dataContext, ChannelExecution channelEx, Guid stateID, string stateName, string stateCategory, decimal value, DateTime currentTimestamp, bool addAsIncrement)
        {
            UpdateStateResults(dataContext, channelEx, stateID, stateName, stateCategory, value, currentTimestamp, addAsIncrement, false);
        }

        /// <summary>
        /// The form the channel stores call by name: <paramref name="detailsOverride"/> is the
        /// breakdown that replaces the stored one, <paramref name="dispatchedOverride"/> adds the value
        /// to the stored count (false: the value stands for the count), and
        /// <paramref name="atRiskOverride"/> lets a lower value override the stored count. The
        /// parameters stand in another order than the positional form's only so both can stand.
        /// </summary>
        public static void UpdateStateResults(
            InteractionWorkflowDataContext dataContext,
            ChannelExecution channelEx,
            Guid stateID,
            string stateName,
            string stateCategory,
            decimal value,
            DateTime currentTimestamp,
            XElement detailsOverride,
            bool dispatchedOverride,
            bool atRiskOverride)
        {
            UpdateStateResults(dataContext, channelEx, stateID, stateName, stateCategory, value, currentTimestamp,
                dispatchedOverride, atRiskOverride, detailsOverride);
        }

        /// <summary>
        /// The form the Facebook custom audience calls by name, per uploaded file: the metric's value
        /// (messageValue) under its name and ID, in the channel's category (deliveryMessage). With
        /// notApplicable the rule that a value only raises the stored count does not apply: the value
        /// is added to it. With create a result not stored yet is added; without, only a stored one is
        /// updated. Returns the metric's result (null when none was stored and create is false). The
        /// result is stamped with updateDateTime.
        /// </summary>
        public static ChannelExecutionResult UpdateStateResults(
            InteractionWorkflowDataContext connection,
            ChannelExecution channelExecution,
            Guid deliveryMessageId,
            string metricName,
            string deliveryMessage,
            decimal messageValue,
            bool notApplicable,
            bool create,
            DateTime updateDateTime)
        {
            // Stored looks first in the context's Local set, which holds results added but not yet
            // saved, then queries the database, matching on execution ID and state name.
            ChannelExecutionResult Stored() => connection.ChannelExecutionResults.Local
                .FirstOrDefault(r => r.ChannelExecutionID == channelExecution.ChannelExecutionID && r.StateName == metricName)
                ?? connection.ChannelExecutionResults.FirstOrDefault(r => r.ChannelExecutionID == channelExecution.ChannelExecutionID && r.StateName == metricName);

            // Without create, a missing result ends the call with null and nothing is written.
            if (!create && Stored() == null)
            {
                return null;
            }
            // notApplicable is passed on as addAsIncrement, and decreases stay disallowed.
            UpdateStateResults(connection, channelExecution, deliveryMessageId, metricName, deliveryMessage, messageValue, updateDateTime, notApplicable, false);
            // The result is looked up again so that one just added, which sits only in Local until
            // saved, is also returned.
            return Stored();
        }

        /// <summary>
        /// Core update. Results are matched on StateName alone, so stateID and stateCategory are
        /// written only when a result is created. Nothing is saved here: new rows are added to the
        /// context and existing ones are changed in place, for the caller to persist.
        /// </summary>
        public static void UpdateStateResults(
            InteractionWorkflowDataContext dataContext,
            ChannelExecution channelEx,
            Guid stateID,
            string stateName,
            string stateCategory,
            decimal value,
            DateTime currentTimestamp,
            bool addAsIncrement,
            bool allowCountDecrease,
            XElement elemBreakdown = null)
        {
            try
            {
                // The reporting date of the given timestamp is taken before the timestamp check
                // below; it is compared with the stored result's reporting date to detect a new
                // day.
                var thisUpdate = dataContext.ConvertToReportingDate(currentTimestamp);

                // The results collection is loaded explicitly when it has not been loaded yet, so
                // the lookup below sees stored results.
                if (channelEx.ChannelExecutionResults == null)
                    dataContext.Context.Entry(channelEx).Collection(c => c.ChannelExecutionResults).Load();

                // Timestamps at or below the smallest SQL datetime value, such as
                // default(DateTime), are replaced with the current UTC time; a clock still below
                // that value is only logged.
                if (currentTimestamp <= System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    currentTimestamp = DateTime.UtcNow;
                    if (currentTimestamp <= System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    {
                        LoggerHelper.Log("Fulfillment State Update Error - DateTime UTCNow = " + currentTimestamp.ToString("s"), TraceEventType.Error, "Business Error");
                    }
                }

                // The breakdown XML is kept as text and written on every update, replacing the
                // stored breakdown.
                string doc = ContextHelper.ConvertXMLtoString(elemBreakdown);
                var channelResult = channelEx.ChannelExecutionResults.Where(res => res.StateName == stateName).FirstOrDefault();
                // A new result starts at 0, with the given ID, name and category, and is added to
                // the context's set.
                if (channelResult == null)
                {
                    channelResult = new ChannelExecutionResult
                    {
                        ChannelExecutionID = channelEx.ChannelExecutionID,
                        StateName = stateName,
                        StateID = stateID,
                        StateCategory = stateCategory,
                        CurrentValue = 0,
                        DateLastUpdated = currentTimestamp,
                        BreakdownResults = doc
                    };
                    dataContext.ChannelExecutionResults.Add(channelResult);
                }
                else
                {
                    var prevResultDate = dataContext.ConvertToReportingDate(channelResult.DateLastUpdated);
                    // When the stored and current reporting dates differ in day of year, the old
                    // value is first archived as a historic result. Its DateID is the previous
                    // reporting date as the number yyyyMMdd, and CurrentValue then moves to
                    // PreviousValue.
                    if (prevResultDate.DayOfYear != thisUpdate.DayOfYear)
                    {
                        //save the historic result first
                        var histResult = new ChannelExecutionHistoricResult
                        {
                            ChannelExecutionID = channelEx.ChannelExecutionID,
                            StateName = stateName,
                            StateID = stateID,
                            DateID = int.Parse(prevResultDate.ToString("yyyyMMdd")),
                            CurrentValue = channelResult.CurrentValue,
                            DateLastUpdated = channelResult.DateLastUpdated,
                            StateCategory = channelResult.StateCategory,
                            PreviousValue = channelResult.PreviousValue
                        };
                        dataContext.ChannelExecutionHistoricResults.Add(histResult);
                        channelResult.PreviousValue = channelResult.CurrentValue;
                    }
                    // The breakdown and update time are overwritten on every call, even when the
                    // value below stays the same.
                    channelResult.BreakdownResults = doc;
                    channelResult.DateLastUpdated = currentTimestamp;
                }
                // Example with a stored 40: a value of 35 as an increment gives 75; without
                // increment it replaces to 35 only when decreases are allowed, and otherwise 40
                // stays; a value of 50 replaces to 50. A new result starts at 0, so a negative
                // value with neither increment nor decrease permission leaves it at 0.
                if (addAsIncrement)
                {
                    channelResult.CurrentValue += value;
                }
                else if (value > channelResult.CurrentValue || allowCountDecrease)
                {
                    channelResult.CurrentValue = value;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
