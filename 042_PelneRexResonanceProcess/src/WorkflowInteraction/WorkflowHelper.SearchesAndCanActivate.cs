/*
 * Looks up interaction workflow instances for lists and searches, and decides from a workflow
 * status which user actions are allowed. GetInstancesForInteraction reads up to 1000 workflow rows
 * for one version control ID and pairs them with operational activities from the node manager
 * store. It can also read data workflow rows to total result counts. GetInteractionList runs the
 * shared file search, filters its files by workflow state or trigger name in a second query, then
 * pages the filtered list itself. SearchWorkflowInstances merges workflow rows with active trigger
 * rows, newest event first. The Can* methods read only their arguments, and most reject
 * FailedToRetrieveStatus outright.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// This class provides methods for looking up information about running and/or in-flight
    /// interaction workflows.
    /// </summary>
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Return lite info about an interaction and it's workflows.  To keep things fast we don't do complete mapping.
        /// Therefore these should only be used for things like interaction lists.
        /// </summary>
        /// <param name="getResultCounts">if true, performs a reponse count.  Warning this can be slow for web logins dependent on the query.</param>
        public static InteractionWorkflowInstances GetInstancesForInteraction(Guid clientID, string nodeManagerConnectionString, ClientOpsContext dbContext, Guid versionControlID, bool getResultCounts = false)
        {
            // Failures outside the per-workflow loop are logged and rethrown. A failure for one
            // workflow inside the loop is only logged, so the rest of the list still comes back.
            try
            {
                // limit the resultset so we don't crawl thousands of rows. 
                var workflows = dbContext.InteractionWorkflows.Where(wflow => wflow.FileObject.VersionControlID == versionControlID && (wflow.IgnoreForResults == null || wflow.IgnoreForResults == false))
                    .OrderByDescending(w => w.WorkflowAssociationInstanceID)
                    .Take(1001).ToList();

                // These instance IDs filter both the operational activity query and the data
                // workflow query. Because 1001 rows may be fetched, they can include the one extra
                // row that is never shown.
                var workflowAssociationInstanceIDs = workflows.Select(wflow => wflow.WorkflowAssociationInstanceID).ToList();
                var workflowAssocIDs = workflows.Select(wflow => wflow.WorkflowAssociationID).Distinct().ToList();

                // The empty list is only a default; the query inside the using block replaces it.
                List<PelneRex.Shared.DataModels.Cluster.nortalia_OperactionalActivity> opAct = new List<PelneRex.Shared.DataModels.Cluster.nortalia_OperactionalActivity>();
                using (var persistContext = new TriggerPersistenceDataContext(nodeManagerConnectionString, false))
                {
                    // ToList runs the query before the context is disposed. Include also loads
                    // each activity's Results. Every whiteboard below receives this whole list,
                    // not a per-workflow slice.
                    opAct = persistContext.nortalia_OperactionalActivities.AsNoTracking().Include(a => a.Results)
                        .Where(trig => trig.ClientID == clientID && workflowAssociationInstanceIDs.Contains(trig.WorkflowAssoicationInstanceID)).ToList();
                }

                // One row more than the 1000 shown is fetched only to detect truncation. With 1001
                // rows returned, IsResultSetTruncated is true and the loop still shows 1000.
                var result = new InteractionWorkflowInstances() { VersionControlID = versionControlID, WorkflowInstances = new List<WorkflowInfo>(), IsResultSetTruncated = workflows.Count > 1000 };
                List<PelneRex.Shared.DataModels.Client.op_DataWorkflow>? dataFlows = null;

                // Data workflows are read only when counts are wanted. Otherwise dataFlows stays
                // null and every instance takes the lite path.
                if (getResultCounts)
                {
                    dataFlows = dbContext.DataWorkflows.AsNoTracking().Where(d => workflowAssociationInstanceIDs.Contains(d.WorkflowAssociationInstanceID)).ToList();
                }

                // Take(1000) drops the extra row that was fetched only for the truncation flag.
                foreach (var wflow in workflows.Take(1000))
                {
                    try
                    {
                        // The whiteboard hands the instance's row and the pre-fetched activity
                        // data to the info builders, so they don't need a query per workflow.
                        var statusWhiteboard = new StatusWhiteBoard()
                        {
                            WorkflowAssociationInstanceID = wflow.WorkflowAssociationInstanceID,
                            WorkflowStatus = wflow,
                            OperationalActivities = opAct,
                        };

                        if (getResultCounts && dataFlows != null)
                        {
                            // Narrows the shared data workflow list to rows of this instance only.
                            statusWhiteboard.DataWorkflows = dataFlows.Where(df => df.WorkflowAssociationInstanceID == wflow.WorkflowAssociationInstanceID).ToList();
                            var workflowInfoItem = GetInfoForWorkflow(nodeManagerConnectionString, dbContext, clientID, wflow, statusWhiteboard, getActivityInfo: true);

                            // Totals ResultsCount over fulfilment interaction activities that have
                            // results. The first such activity sets HasResults and the count if
                            // HasResults is not yet set; later ones add to it. For example,
                            // activities with 3 and 5 results give HasResults true and
                            // ResultsCount 8.
                            foreach (var activity in workflowInfoItem.ActivitiesStatus.Where(a => a.Value is ActivityInfoInteraction r && r.IsFulfillment).Select(a => a.Value as ActivityInfoInteraction).ToList())
                            {
                                if (activity.HasResults)
                                {
                                    if (workflowInfoItem.HasResults)
                                    {
                                        workflowInfoItem.ResultsCount += activity.ResultsCount;
                                    }
                                    else if (!workflowInfoItem.HasResults)
                                    {
                                        workflowInfoItem.HasResults = true;
                                        workflowInfoItem.ResultsCount = activity.ResultsCount;
                                    }
                                }
                            }

                            // A completed or test-completed instance with no fulfilment results is
                            // still marked as having results, with a count of 0. A finished run
                            // therefore shows zero rather than no result information.
                            if (workflowInfoItem.Status is WorkflowInstanceStatus.Completed or WorkflowInstanceStatus.TestCompleted)
                            {
                                if (!workflowInfoItem.HasResults)
                                {
                                    workflowInfoItem.HasResults = true;
                                    workflowInfoItem.ResultsCount = 0;
                                }
                            }

                            result.WorkflowInstances.Add(workflowInfoItem);
                        }
                        else
                        {
                            // Without counts, only the lite info is built, skipping activity
                            // lookups.
                            result.WorkflowInstances.Add(GetInfoForWorkflowLite(wflow, statusWhiteboard));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The instance is left out of the result and the loop goes on with the
                        // next workflow.
                        LoggerHelper.HandleException(ex);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Search and returns the workflow instances where we want ALL instances for an interaction.
        /// </summary>
        /// <param name="workflowInstanceStates">should be null if all states required.</param>
        /// <param name="triggerName">should be null or empty should it be required.</param>
        public static global::PelneRex.Shared.Storage.SearchResults GetInteractionList(string opsConnection, SearchRequest request,
            List<WorkflowInstanceStatus> workflowInstanceStates,
            string triggerName,
            int maxPageSize,
            string currentUserName)
        {
            // States are held as names so they can be compared with the string DynamicStatus
            // column.
            List<string> states = new List<string>();

            if (workflowInstanceStates != null)
            {
                foreach (var state in workflowInstanceStates)
                {
                    states.Add(state.ToString());
                }
            }

            // With no state and no trigger filter, the normal paged file search answers directly,
            // using the caller's page.
            if (!states.Any() && string.IsNullOrEmpty(triggerName))
            {
                return FileSearchHelper.PerformSearch(opsConnection, request, maxPageSize, currentUserName);
            }

            //we have to search manually as this table is separate to our common file storage search
            //which uses a view searching across tables.

            var currentPage = request.CurrentPage;
            // This changes the caller's request object and does not set it back. The requested
            // page is saved above and applied when paging the filtered list.
            request.CurrentPage = 1; //only interested in the first page.

            // Up to 100000 rows come back as one page, so filtering covers the whole result before
            // this method pages it.
            var results = FileSearchHelper.PerformSearch(opsConnection, request, 100000, currentUserName);

            // Limits the workflow query to files the search actually returned.
            var versionControlIDs = results.Results.Select(res => res.VersionControlID).Distinct().ToList();

            List<Guid> filteredResults = new List<Guid>();

            using (var dbContext = new InteractionWorkflowDataContext(opsConnection, false))
            {
                // When both filters are given they are combined with AND. The case with neither
                // filter cannot reach here because of the early return above.
                if (states.Any() && !string.IsNullOrEmpty(triggerName))
                {
                    //worst case here.
                    filteredResults = dbContext.op_InteractionWorkflows.Where(wf => wf.AssociationName == triggerName && states.Contains(wf.DynamicStatus)
                     && versionControlIDs.Contains(wf.FileObject.VersionControlID)).Select(wf => wf.FileObject.VersionControlID).Distinct().ToList();
                }
                else if (states.Any())
                {
                    filteredResults = dbContext.op_InteractionWorkflows.Where(wf => states.Contains(wf.DynamicStatus)
                     && versionControlIDs.Contains(wf.FileObject.VersionControlID)).Select(wf => wf.FileObject.VersionControlID).Distinct().ToList();
                }
                else if (!string.IsNullOrEmpty(triggerName))
                {
                    filteredResults = dbContext.op_InteractionWorkflows.Where(wf => wf.AssociationName == triggerName
                     && versionControlIDs.Contains(wf.FileObject.VersionControlID)).Select(wf => wf.FileObject.VersionControlID).Distinct().ToList();
                }
            }

            // Keeps the search's own order, dropping files with no matching workflow.
            var finalResults = results.Results.Where(file =>
                filteredResults.Contains(file.VersionControlID)).ToList();

            // Everything fits on one page, so the requested page is ignored. For example, 15
            // matches with maxPageSize 20 give page 1 of 1.
            if (finalResults.Count <= maxPageSize)
            {
                results.Results = new System.Collections.ObjectModel.ObservableCollection<FileStorageItem>(finalResults);
                results.CurrentPage = 1;
                results.NumberOfPages = 1;
                results.PageSize = maxPageSize;
            }
            else
            {
                // Pages the filtered list. For example, 45 matches, size 20, page 3 give Skip 40
                // and Take 20, so 5 items and NumberOfPages = ceil(2.25) = 3. A page past the end
                // yields an empty list.
                results.Results = new System.Collections.ObjectModel.ObservableCollection<FileStorageItem>(finalResults.Skip((currentPage - 1) * maxPageSize).Take(maxPageSize));
                results.CurrentPage = currentPage;
                results.NumberOfPages = (int)Math.Ceiling((double)finalResults.Count / maxPageSize);
                results.PageSize = maxPageSize;
            }

            return results;
        }

        /// <summary>
        /// Gets all running interaction instances that meet the criteria.
        /// </summary>
        public static List<WorkflowInfo> SearchWorkflowInstances(Guid clientID, string nodeManagerConnectionString, ClientOpsContext dbContext, List<SearchCriteria> searchCriteria, int pageSize)
        {
            var items = new List<WorkflowInfo>();

            // The WorkflowType = "Interaction" criterion is appended to the caller's own list. It
            // is then also passed to SearchActiveTriggers, which ignores any field other than
            // Status, Last Event and Workflow Host.
            SearchField searchType = new SearchField() { FieldDataType = FieldDataType.String, FieldName = "WorkflowType", Name = "Type" };
            SearchCriteria criteria = new SearchCriteria() { Field = searchType, Operator = ExpressionOperator.EqualTo, Value = "Interaction" };
            searchCriteria.Add(criteria);

            int count = 0;
            // Reads only the first page of up to pageSize workflow rows, ordered by
            // LastEventTimeStamp.
            var filteredInstances = TableSearchHelper.SearchAuditItems<op_InteractionWorkflow>(dbContext.InteractionWorkflows,
              searchCriteria,
              new SearchField() { Name = "Last Event", FieldName = "LastEventTimeStamp", FieldDataType = FieldDataType.DateTime },
              false, pageSize, 1, out count);

            int row = 0;
            foreach (var wflow in filteredInstances)
            {
                row++;

                try
                {
                    // A workflow whose info cannot be built is skipped without logging.
                    items.Add(GetInfoForWorkflow(nodeManagerConnectionString, dbContext, clientID, wflow));
                }
                catch (Exception)
                {
                    //continue
                }
            }

            // Adds up to pageSize trigger-based instances from the node manager store.
            var activeTriggerWorkflows = SearchActiveTriggers(clientID, nodeManagerConnectionString, searchCriteria, pageSize);

            items.AddRange(activeTriggerWorkflows);

            // Each source gives up to pageSize items, so the merge is sorted and cut again. For
            // example, 50 workflows plus 30 triggers with pageSize 50 keep the 50 newest by
            // LastEvent.
            return items.OrderByDescending(inst => inst.LastEvent).Take(pageSize).ToList();
        }

        private static List<WorkflowInfo> SearchActiveTriggers(Guid clientID, string nodeManagerConnectionString, List<SearchCriteria> searchCriteria, int MaxNoRows)
        {
            var items = new List<WorkflowInfo>();

            // Triggers are searched when no Status criterion exists. If Status criteria exist,
            // triggers are searched only if at least one asks for a trigger state.
            var alwaysRetrieveTriggers = true;
            var useTriggers = false;
            // Statuses that a stored trigger row can report.
            var validTriggerStates = new List<string>()
            {
                WorkflowInstanceStatus.NotStarted.ToString(),
                WorkflowInstanceStatus.WaitingForTrigger.ToString(),
                WorkflowInstanceStatus.WaitingNextTrigger.ToString(),
                WorkflowInstanceStatus.DeactivationRequested.ToString(),
                WorkflowInstanceStatus.TriggerRequested.ToString()
            };
            var criteriaForTriggers = new List<SearchCriteria>();

            foreach (var criteria in searchCriteria)
            {
                // Renames workflow search fields to trigger table columns. Status
                // "WaitingForTrigger" becomes a DynamicStatus criterion. Status "Completed"
                // suppresses the trigger search. No Status criterion searches triggers with only
                // the other mapped criteria.
                if (criteria.Field.Name == "Status")
                {
                    alwaysRetrieveTriggers = false;

                    // The criterion value is cast to string, so a non-string Status value throws
                    // here.
                    if (validTriggerStates.Contains((string)criteria.Value))
                    {
                        useTriggers = true;
                        var newField = new SearchField() { Name = "DynamicStatus", FieldName = "DynamicStatus", FieldDataType = FieldDataType.String };
                        criteriaForTriggers.Add(new SearchCriteria() { Field = newField, Value = criteria.Value, Operator = criteria.Operator });
                    }
                }
                else if (criteria.Field.Name == "Last Event")
                {
                    // A trigger's activation date stands in for the workflow's last event when
                    // filtering.
                    var newField = new SearchField() { Name = "ActivationDate", FieldName = "ActivationDate", FieldDataType = FieldDataType.DateTime };
                    criteriaForTriggers.Add(new SearchCriteria() { Field = newField, Value = criteria.Value, Operator = criteria.Operator });
                }
                else if (criteria.Field.Name == "Workflow Host")
                {
                    var newField = new SearchField() { Name = "HostID", FieldName = "HostID", FieldDataType = FieldDataType.Integer };
                    criteriaForTriggers.Add(new SearchCriteria() { Field = newField, Value = criteria.Value, Operator = criteria.Operator });
                }
            }

            if (alwaysRetrieveTriggers)
            {
                useTriggers = true;
            }

            if (!useTriggers)
            {
                // An empty list means only workflow rows are returned by SearchWorkflowInstances.
                return items;
            }

            using (var persistContext = new TriggerPersistenceDataContext(nodeManagerConnectionString, true))
            {
                int count = 0;
                // Only this client's triggers count, and only those that are not listeners and
                // have an execution ID. They are ordered by ActivationDate.
                var triggers = TableSearchHelper.SearchAuditItems(persistContext.op_InteractionTriggers.AsNoTracking().Where(t => t.ClientID == clientID && (t.IsListener == null || t.IsListener == false) && t.TriggerExecutionID != null),
                    criteriaForTriggers,
                    new SearchField() { Name = "ActivationDate", FieldName = "ActivationDate", FieldDataType = FieldDataType.DateTime },
                    false, MaxNoRows, 1, out count);

                int row = 0;
                foreach (var trigger in triggers)
                {
                    row++;

                    // Enum.Parse throws if DynamicStatus is not a WorkflowInstanceStatus name, and
                    // that exception is not caught in this method. InteractionName is left empty
                    // because trigger rows give none.
                    WorkflowInfo instance = new WorkflowInfo()
                    {
                        HostID = trigger.HostID,
                        InteractionID = trigger.InteractionID,
                        Status = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), trigger.DynamicStatus),
                        WorkflowAssociationID = trigger.WorkflowAssociationID,
                        Name = trigger.TriggerName,
                        AssociationName = trigger.TriggerName,
                        TriggerExecutionID = trigger.TriggerExecutionID,
                        InteractionName = string.Empty
                    };

                    try
                    {
                        // The initiating user comes from the serialised trigger details. If they
                        // fail to deserialise, InitiatingUser is simply left unset.
                        var trig = TriggerPersistence.DeserializeTrigger(trigger.TriggerDetails);
                        instance.InitiatingUser = trig.UserName;
                    }
                    catch (Exception)
                    {
                        //continue
                    }

                    // LastEvent prefers the last firing time and falls back to the activation
                    // date. With neither, it keeps its default value.
                    if (trigger.LastFired != null)
                    {
                        instance.LastEvent = trigger.LastFired.Value;
                    }
                    else if (trigger.ActivationDate != null)
                    {
                        instance.LastEvent = trigger.ActivationDate.Value;
                    }

                    if (trigger.ActivationDate != null)
                    {
                        instance.Initialised = trigger.ActivationDate.Value;
                    }

                    // Only a NotStarted trigger counts as inactive; every other trigger status is
                    // shown as active.
                    if (instance.Status == WorkflowInstanceStatus.NotStarted)
                    {
                        instance.IsActiveWorkflow = false;
                    }
                    else
                    {
                        instance.IsActiveWorkflow = true;
                    }

                    items.Add(instance);

                    // A MaxNoRows of zero or less sets no cap in this loop. The search above
                    // already asked for at most MaxNoRows rows.
                    if (MaxNoRows > 0 && row >= MaxNoRows)
                    {
                        break;
                    }
                }
            }

            return items;
        }

        public static List<SearchField> GetWorkflowInstanceSearchFields()
        {
            // Criteria built from these fields are matched by Name in SearchActiveTriggers. Only
            // Last Event, Status and Workflow Host map to trigger columns there. Status values are
            // limited to the enum's names.
            return new List<SearchField>()
            {
                new SearchField() { Name = "Last Event", FieldName = "LastEventTimeStamp", FieldDataType = FieldDataType.DateTime },
                new SearchField() { Name = "Status", FieldName = "DynamicStatus", FieldDataType = FieldDataType.String, ConstrainedValues = Enum.GetNames(typeof(WorkflowInstanceStatus)).ToList() },
                new SearchField() { Name = "Workflow Host", FieldName = "HostID", FieldDataType = FieldDataType.Integer },
                new SearchField() { Name = "Interaction ID", FieldName = "InteractionID", FieldDataType = FieldDataType.Guid },
                new SearchField() { Name = "Interaction Name", FieldName = "InteractionName", FieldDataType = FieldDataType.String }
            };
        }

        #region Dataflow Methods

        /// <summary>
        /// Checks if a dataflow with the specified workflow status can be paused.
        /// </summary>
        /// <param name="status">The status of the workflow associated with the dataflow.</param>
        /// <returns>True if the dataflow can be paused.</returns>
        public static bool CanPauseDataflow(WorkflowInstanceStatus status)
        {
            // Only a Playing dataflow can be paused.
            if (status == WorkflowInstanceStatus.FailedToRetrieveStatus)
            {
                return false;
            }
            else if (status == WorkflowInstanceStatus.Playing)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Pausing needs a Playing workflow and a non-null activity that reports CanPause.
        /// </summary>
        public static bool CanPauseActionActivity(IActionActivity activity, WorkflowInstanceStatus status)
        {
            if (status == WorkflowInstanceStatus.FailedToRetrieveStatus)
            {
                return false;
            }
            else if (status == WorkflowInstanceStatus.Playing && activity != null && activity.CanPause)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A trigger can fire only while the workflow waits or counts down a delay. A
        /// TriggerActivityState that is not data independent blocks this, while a null trigger is
        /// allowed.
        /// </summary>
        public static bool CanFireTrigger(ITrigger trigger, WorkflowInstanceStatus status)
        {
            if (status == WorkflowInstanceStatus.FailedToRetrieveStatus)
            {
                return false;
            }
            else if (status == WorkflowInstanceStatus.WaitingNextTrigger
                || status == WorkflowInstanceStatus.WaitingForTrigger
                || status == WorkflowInstanceStatus.CountingDownDelay)
            {
                if (trigger != null && trigger is TriggerActivityState trigg && !trigg.IsDataIndependent)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// A deactivated workflow with a recurrence trigger or no trigger cannot be activated into
        /// test mode when the previous run was not a test. For example, TriggerDeactivated, null
        /// trigger, isTestMode true and prevIsTestMode false return false; with prevIsTestMode true
        /// they return true.
        /// </summary>
        public static bool CanActivateWorkflow(WorkflowInstanceStatus status, ITrigger trigger, bool isTestMode, bool prevIsTestMode)
        {
            if (status == WorkflowInstanceStatus.FailedToRetrieveStatus)
            {
                return false;
            }
            else if ((status == WorkflowInstanceStatus.TriggerDeactivated
                    && (trigger is TriggerRecurrence || trigger == null))
                && isTestMode
                && !prevIsTestMode)
            {
                return false;
            }
            if (status == WorkflowInstanceStatus.NotStarted
                || status == WorkflowInstanceStatus.TestCompleted
                || status == WorkflowInstanceStatus.TestFailed || status == WorkflowInstanceStatus.TestStopped
                || status == WorkflowInstanceStatus.RolledBack || status == WorkflowInstanceStatus.TriggerDeactivated
                || status == WorkflowInstanceStatus.Deactivated)
            {
                return true;
            }
            else if (status == WorkflowInstanceStatus.Completed)
            {
                // A completed workflow can run again only when its trigger is a
                // TriggerOperational.
                if (trigger is TriggerOperational)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Requires normal activation to be allowed, a TestCompleted status and a manual or
        /// schedule-once trigger. At least one batch dataflow activity must also support test data.
        /// workflowAssoc must be non-null because its Trigger is read first.
        /// </summary>
        public static bool CanActivateWorkflowUsingSandboxData(WorkflowInstanceStatus status, PelneRex.Resonance.Interactions.WorkflowAssociation workflowAssoc, bool isTestMode, bool prevIsTestMode)
        {
            if (!(CanActivateWorkflow(status, workflowAssoc.Trigger, isTestMode, prevIsTestMode)))
            {
                return false;
            }
            else
            {
                if (status == WorkflowInstanceStatus.TestCompleted)
                {
                    if (workflowAssoc.Trigger is TriggerManual || workflowAssoc.Trigger is TriggerScheduleOnce)
                    {
                        return workflowAssoc.Workflow.GetActivities<BatchDataflowActivity>().Any(d => d.SupportsUseTestData);
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Only a Stopped workflow can be reactivated.
        /// </summary>
        public static bool CanReactivateWorkflow(WorkflowInstanceStatus status)
        {
            if (status == WorkflowInstanceStatus.FailedToRetrieveStatus)
            {
                return false;
            }
            else if (status == WorkflowInstanceStatus.Stopped)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A manual snapshot may be triggered from idle or finished states, including Failed and
        /// Stopped. A non-manual one only while waiting for a trigger. snapshot must be non-null.
        /// </summary>
        public static bool CanTriggerDataflowSnapshot(DataflowSnapshot snapshot, WorkflowInstanceStatus status)
        {
            if (snapshot.IsManualTrigger)
            {
                if (status == WorkflowInstanceStatus.NotStarted
                || status == WorkflowInstanceStatus.Completed || status == WorkflowInstanceStatus.Failed
                || status == WorkflowInstanceStatus.Stopped
                || status == WorkflowInstanceStatus.RolledBack || status == WorkflowInstanceStatus.TriggerDeactivated)
                {
                    return true;
                }
            }
            if (!snapshot.IsManualTrigger)
            {
                if (status == WorkflowInstanceStatus.WaitingNextTrigger || status == WorkflowInstanceStatus.WaitingForTrigger)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Firing is allowed only while waiting for a trigger or once a trigger has been requested.
        /// </summary>
        public static bool CanWorkflowTriggerFire(WorkflowInstanceStatus status)
        {
            if (status == WorkflowInstanceStatus.FailedToRetrieveStatus)
            {
                return false;
            }
            else if (status == WorkflowInstanceStatus.WaitingForTrigger
                || status == WorkflowInstanceStatus.WaitingNextTrigger
                || status == WorkflowInstanceStatus.TriggerRequested)
            {
                return true;
            }

            return false;
        }
    }
}
