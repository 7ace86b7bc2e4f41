/*
 * Builds reporting results for workflow activities and reads channel execution records through
 * Entity Framework Core. GetActivityResults tries three sources in turn: the process instance it
 * is given, then one combined instance built from an activity's embedded action instances, then
 * operational activity rows read from the cluster trigger database, which it turns into an "Offer
 * counts" result set. A StatusWhiteBoard passed between the helpers holds operational activities,
 * channel executions, the deserialized workflow and data workflows. Once a collection is loaded
 * onto a shared whiteboard, later calls reuse it instead of querying again. The public methods are
 * mostly short queries that eagerly load ChannelExecutionResults, plus one that deletes a channel
 * execution's results.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Returns an activity's results
        /// </summary>
        /// <remarks>Although it is preferable to use the processInstance if it is already instantiated,
        /// this method can retrieve results from the database on its own, provided it has a valid
        /// cluster connection and the following values:
        ///     workflowAssociationInstanceID
        ///     activityID</remarks>
        private static InstanceResults GetActivityResults(string clusterConnection, ClientOpsContext dataContext, IInstance processInstance, int workflowAssociationInstanceID, Guid activityID, StatusWhiteBoard whiteBoard = null)
        {
            // With no whiteboard supplied, a fresh one is used, so anything cached here lasts only
            // for this call.
            whiteBoard = whiteBoard ?? new StatusWhiteBoard();

            InstanceResults toReturn = null;
            if (processInstance == null)
            {
                // When no instance is given, the embedded action instances of the activity are
                // merged into one; null here means the activity has none.
                processInstance = GetProcessInstanceForEmbeddedActions(workflowAssociationInstanceID, activityID, dataContext, whiteBoard);
            }

            if (processInstance == null)
            {
                List<nortalia_OperactionalActivity> trigs = null;
                // The cache is filled for the whole association instance rather than just this
                // activity, so later calls for sibling activities on the same whiteboard only
                // filter it in memory.
                if (whiteBoard.OperationalActivities == null)
                {
                    // Include loads Results eagerly so they can still be summed after this context
                    // is disposed at the end of the using block.
                    using (var context = new TriggerPersistenceDataContext(clusterConnection, false))
                    {
                        whiteBoard.OperationalActivities = context.nortalia_OperactionalActivities
                            .Include(a => a.Results)
                            .Where(trig => trig.WorkflowAssoicationInstanceID == workflowAssociationInstanceID)
                            .ToList();
                    }
                }
                trigs = whiteBoard.OperationalActivities.Where(trig => trig.ActivityID == activityID).ToList();

                // No operational rows for the activity means there is nothing to report, and the
                // caller gets null.
                if (trigs.Any())
                {
                    InstanceResults results = new InstanceResults();
                    // The column layout matches the one built in
                    // GetProcessInstanceForEmbeddedActions, so both paths yield the same shape of
                    // "Offer counts" set.
                    ResultSet resultSet = results.AddResultSet("Offer counts", "Offer/Channel", "Count");
                    resultSet.AdditionalColumns.Add("Channel Execution ID");
                    resultSet.AdditionalColumns.Add("Supports Dynamic Content");
                    resultSet.AdditionalColumns.Add("Offer Execution ID");
                    // Inactive rows are labelled only when at least one row is active. With three
                    // rows where one is active, the other two get " (Not Active)"; if all three
                    // are inactive, none is labelled.
                    var isActiveCheckEnabled = trigs.Any(a => a.IsActive);

                    foreach (var trig in trigs)
                    {
                        var chExName = trig.ActivityName;
                        if (String.IsNullOrWhiteSpace(chExName))
                        {
                            chExName = "Channel";
                        }
                        if (isActiveCheckEnabled && !trig.IsActive)
                        {
                            chExName += " (Not Active)";
                        }
                        // The row count is the sum of ProcessedCount over the activity's results,
                        // so results of 40 and 60 give 100, and an activity with no results gives
                        // 0.
                        ResultRow row = resultSet.AddRow(chExName, trig.Results.Select(r => r.ProcessedCount).Sum());
                        // After the leading empty string, the three values follow the order of the
                        // additional columns added above; dynamic content is always reported as
                        // "false" on this path.
                        row.AdditionalRowValues = new List<string>() { "", trig.ChannelExecutionID.ToString(), "false", trig.OfferExecutionID.ToString() };
                        row.AddRowInformation("Errors", trig.Results.Select(r => r.ErrorCount).Sum(), "Processing Errors");

                        // The whiteboard is searched first, and the database is queried only if
                        // the execution is not cached there.
                        ChannelExecution chEx = GetChannelExecutionFromWhiteboard(whiteBoard, dataContext, trig.ChannelExecutionID);
                        // Rows whose channel execution cannot be found keep only their counts and
                        // error totals.
                        if (chEx != null)
                        {
                            GetChannelExecutionResults(chEx, row);
                        }
                    }
                    return results;
                }
                else
                {
                    // no activities found, return null
                    return null;
                }
            }
            else
            {

                // The instance's own Results object is returned, not a copy, so whatever the calls
                // below do to its "Offer counts" set is visible through the instance too.
                toReturn = processInstance.Results;
                ResultSet offers = toReturn.GetResultSet("Offer counts");
                // Without an "Offer counts" set, the results are returned untouched.
                if (offers != null)
                {
                    // A combined instance is checked first and each of its channel-execution
                    // actions is processed. A standalone channel-execution instance is handled
                    // directly, and any other instance type passes through unchanged.
                    if (processInstance is ProcessInteractionActionInstance)
                    {
                        foreach (var actionInstance in (processInstance as ProcessInteractionActionInstance).ActionInstances)
                        {
                            var chEx = actionInstance as IActionInstanceChannelExecution;

                            if (chEx != null)
                            {
                                GetChannelExecutionResults(dataContext, chEx, offers, whiteBoard);
                            }
                        }
                    }
                    else if (processInstance is IActionInstanceChannelExecution)
                    {
                        IActionInstanceChannelExecution chEx = processInstance as IActionInstanceChannelExecution;
                        GetChannelExecutionResults(dataContext, chEx, offers, whiteBoard);
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Whiteboard and its ChannelExecutions may be null; either falls through to the database
        /// lookup. Exceptions are logged and rethrown with their original stack trace.
        /// </summary>
        private static ChannelExecution GetChannelExecutionFromWhiteboard(StatusWhiteBoard whiteboard, ClientOpsContext dataContext, int channelExecutionID)
        {
            try
            {
                ChannelExecution chEx = whiteboard?.ChannelExecutions?.FirstOrDefault(ch => ch.ChannelExecutionID == channelExecutionID);
                // Yields null when neither source has the ID.
                return chEx ?? GetChannelExecution(dataContext, channelExecutionID); // as a backup
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Merges every action instance of an embedded-action activity into one
        /// ProcessInteractionActionInstance. It copies offer rows, decision results, iteration
        /// counts, logs and assets, and returns null when there are no actions.
        /// </summary>
        private static ProcessInteractionActionInstance GetProcessInstanceForEmbeddedActions(int workflowAssociationInstanceID, Guid activityID, ClientOpsContext dataContext, StatusWhiteBoard whiteboard = null)
        {
            try
            {
                whiteboard = whiteboard ?? new StatusWhiteBoard();
                IList<IActionInstance> actionInstances = GetActionsForEmbeddedActionActivty(dataContext, workflowAssociationInstanceID, activityID, whiteboard);
                if (actionInstances != null && actionInstances.Count > 0)
                {
                    var combinedInstance = new ProcessInteractionActionInstance();
                    ResultSet combinedIterationCounts = null;
                    ResultSet offers = combinedInstance.Results.AddResultSet("Offer counts", "Offer/Channel", "Count");
                    offers.AdditionalColumns.Add("Channel Execution ID");
                    offers.AdditionalColumns.Add("Supports Dynamic Content");
                    offers.AdditionalColumns.Add("Offer Execution ID");

                    foreach (IActionInstance instance in actionInstances)
                    {
                        combinedInstance.ActionInstances.Add(instance);
                        ResultSet actionOfferCounts = instance.Results.GetResultSet("Offer counts");
                        if (actionOfferCounts != null)
                        {
                            foreach (ResultRow row in actionOfferCounts.Rows)
                            {
                                // RowInformation is assigned, not copied, so the combined row and
                                // the source row refer to the same list.
                                ResultRow combinedRow = offers.AddRow(row.Label, row.Value, row.AdditionalRowValues);
                                combinedRow.RowInformation = row.RowInformation;
                            }
                        }

                        ResultSet decisionResult = instance.Results.GetResultSet("Decision results");
                        if (decisionResult != null)
                        {
                            // Each instance's decision set is added as is, so several "Decision
                            // results" sets can appear in the combined results.
                            combinedInstance.Results.Results.Add(decisionResult);
                        }

                        ResultSet iterationCount = instance.Results?.GetResultSet("Iteration counts");
                        if (iterationCount != null)
                        {
                            // The iteration set is created only when some instance has one, so
                            // instances without iterations leave no empty set behind.
                            if (combinedIterationCounts == null)
                            {
                                combinedIterationCounts = combinedInstance.Results.AddResultSet("Iteration counts", "Iteration", "Count");
                            }
                            foreach (var row in iterationCount.Rows)
                            {
                                var combinedRow = combinedIterationCounts.AddRow(row.Label, row.Value);
                                combinedRow.Total = row.Total;
                                // The list is copied here because an "action" entry is added next,
                                // and adding it to a shared list would change the source
                                // instance's row.
                                combinedRow.RowInformation = new List<RowInfo>(row.RowInformation);
                                // Tags each iteration row with the name of the action it came
                                // from; the name is null when the instance has no ProcessAction.
                                combinedRow.AddRowInformation("action", instance.ProcessAction?.Name, string.Empty);
                            }
                        }

                        // Logs are concatenated and assets appended in the order the action
                        // instances were returned.
                        combinedInstance.Log.Append(instance.Log.ToString());
                        combinedInstance.Assets.AddRange(instance.Assets);
                    }
                    if (combinedIterationCounts != null)
                    {
                        // Rows are sorted newest first by the DateTimeValue of their first
                        // RowInfo. Rows whose value is null sort last, because LINQ ranks null
                        // below any date.
                        combinedIterationCounts.Rows = combinedIterationCounts.Rows
                            .OrderByDescending(r => r.RowInformation.FirstOrDefault()?.DateTimeValue).ToList();
                    }
                    return combinedInstance;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reports the DynamicStatus of the data workflow behind an embedded action's parent
        /// dataflow activity. Any lookup that finds nothing yields NotStarted. The whiteboard must
        /// not be null, and its Workflow is replaced on every call that finds valid workflow XML.
        /// </summary>
        private static WorkflowInstanceStatus GetParentWorkflowStatusForEmbeddedActions(int workflowAssociationInstanceID, Guid activityID, ClientOpsContext dataContext, StatusWhiteBoard whiteboard)
        {
            try
            {
                // Only the first workflow row for the association instance is read.
                var workflowInstance = dataContext.InteractionWorkflows.
                                    Where(wi => wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID).FirstOrDefault();
                if (workflowInstance != null)
                {
                    var workflowXml = ContextHelper.ConvertStringtoXML(workflowInstance.WorkflowDetails);
                    if (workflowXml != null)
                    {
                        // The deserialized workflow overwrites any workflow already on the
                        // whiteboard, so sharing callers see the most recent one.
                        whiteboard.Workflow = (InteractionWorkflow)Deserializor.Deserialize(workflowXml);
                        IInteractionActivity activity = whiteboard.Workflow.GetActivity(activityID);
                        // Only action activities nested directly in an InteractiveDataflowActivity
                        // have a parent data workflow to report.
                        if (activity != null && activity is IActionActivity)
                        {
                            if (activity.ParentActivity != null && activity.ParentActivity is InteractiveDataflowActivity)
                            {
                                op_DataWorkflow process = null;
                                if (whiteboard.DataWorkflows != null)
                                {
                                    process = whiteboard.DataWorkflows.Where(inst => (inst.WorkflowAssociationInstanceID == workflowAssociationInstanceID &&
                                                                             inst.ProcessAssociationID == activity.ParentActivity.ID)).FirstOrDefault();
                                }
                                else
                                {
                                    // Only reached when the whiteboard holds no data workflows;
                                    // every data workflow of the association instance is cached,
                                    // so later calls sharing this whiteboard can find any parent
                                    // activity.
                                    whiteboard.DataWorkflows = dataContext.DataWorkflows
                                        .Include(d => d.InteractionWorkflow).
                                    Where(inst => inst.WorkflowAssociationInstanceID == workflowAssociationInstanceID).ToList();
                                    // The cached list holds only stored rows, and may be empty.
                                    process = whiteboard.DataWorkflows.Where(inst => inst.ProcessAssociationID == activity.ParentActivity.ID).FirstOrDefault();
                                }
                                if (process != null)
                                {
                                    WorkflowInstanceStatus status = WorkflowInstanceStatus.NotStarted;
                                    // A null or unrecognised DynamicStatus fails to parse and
                                    // falls through to NotStarted.
                                    if (Enum.TryParse(process.DynamicStatus, out status))
                                    {
                                        return status;
                                    }
                                }
                            }
                        }
                    }
                }
                return WorkflowInstanceStatus.NotStarted;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Searches by activity ID first. The name lookup runs only when a name is given and the ID
        /// lookup found nothing, so a populated ID match is never widened by name.
        /// </summary>
        public static InstanceResults GetBroadcastActivityResultsSet(ClientOpsContext dataContext, int workflowAssociationInstanceID, Guid activityID, string activityName = null)
        {
            var chExs = GetChannelExecutions(dataContext, workflowAssociationInstanceID, activityID);
            if (!String.IsNullOrEmpty(activityName) && !chExs.Any())
            {
                // the activity could be converted from embedded to broadcast
                chExs = GetChannelExecutions(dataContext, workflowAssociationInstanceID, activityName);
            }
            return GetActivityResultsSet(chExs);
        }

        /// <summary>
        /// Returns null when no row matches; SingleOrDefault throws if more than one row shares the
        /// ID.
        /// </summary>
        public static ChannelExecution GetChannelExecution(ClientOpsContext context, int channelExecutionID)
        {
            return context.ChannelExecutions
                .Include(c => c.ChannelExecutionResults)
                .Where(chEx => chEx.ChannelExecutionID == channelExecutionID)
                .SingleOrDefault();
        }

        /// <summary>
        /// All channel executions of the association instance, each with its results loaded.
        /// </summary>
        public static List<ChannelExecution> GetChannelExecutions(ClientOpsContext context, int workflowAssociationInstanceID)
        {
            return context.ChannelExecutions
                .Include(c => c.ChannelExecutionResults)
                .Where(chEx => chEx.WorkflowAssociationInstanceID == workflowAssociationInstanceID)
                .ToList();
        }

        public static List<ChannelExecution> GetChannelExecutions(ClientOpsContext context, int workflowAssociationInstanceID, Guid activityID)
        {
            return context.ChannelExecutions
                .Include(c => c.ChannelExecutionResults)
                .Where(chEx => chEx.WorkflowAssociationInstanceID == workflowAssociationInstanceID && chEx.OfferActivityID == activityID)
                .ToList();
        }

        public static List<ChannelExecution> GetChannelExecutions(ClientOpsContext context, int workflowAssociationInstanceID, string activityName)
        {
            return context.ChannelExecutions
                .Include(c => c.ChannelExecutionResults)
                .Where(chEx => chEx.WorkflowAssociationInstanceID == workflowAssociationInstanceID && chEx.OfferActivityName == activityName)
                .ToList();
        }

        public static List<ChannelExecution> GetChannelExecutionsOnChannel(ClientOpsContext context, Guid channelID)
        {
            return context.ChannelExecutions
                .Include(c => c.ChannelExecutionResults)
                .Where(chEx => chEx.ChannelID == channelID)
                .ToList();
        }

        public static List<ChannelExecution> GetChannelExecutionsOnChannels(ClientOpsContext context, List<Guid> channelIDs)
        {
            // Unlike the other queries, this one keeps only active executions whose status is not
            // "FailedToSend"; an empty ID list matches nothing.
            return context.ChannelExecutions
                .Include(c => c.ChannelExecutionResults)
                .Where(c => channelIDs.Contains(c.ChannelID) && c.IsActive && c.ExecutionStatus != "FailedToSend")
                .ToList();
        }

        /// <summary>
        /// Deletes all result rows of one channel execution and saves at once. SaveChanges also
        /// commits any other pending changes tracked by the same context, and it is still called
        /// when no rows matched.
        /// </summary>
        public static void RemoveChannelExecutionsResults(ClientOpsContext context, int channelExecutionID)
        {
            try
            {
                context.ChannelExecutionResults.RemoveRange(context.ChannelExecutionResults.Where(r => r.ChannelExecutionID == channelExecutionID));
                context.SaveChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
