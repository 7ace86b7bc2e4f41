/*
 * Answers which operator actions a workflow or dataflow allows from its status, and reads or
 * writes the stored dataflow, execution and audience records those actions and their screens rely
 * on. The Can* methods are pure switch checks that read no database state, so callers can run them
 * on any status they hold. The data methods each open their own context from a connection string,
 * or take a caller's context, and dispose only what they open. Apart from UpdatePlanState, which
 * logs and swallows errors, the data methods log any exception through LoggerHelper and rethrow
 * it. GetDataflow retries only on XmlException and fails at once on any other error.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Security;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Workflow;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Allows deactivation only while a workflow waits for a trigger or is Activated; every
        /// other status falls through to false.
        /// </summary>
        public static bool CanDeactivateWorkflow(WorkflowInstanceStatus status)
        {
            switch (status)
            {
                // FailedToRetrieveStatus is listed on its own so that an unknown status never
                // enables the action, even though the fall-through would also return false.
                case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    return false;

                case WorkflowInstanceStatus.WaitingForTrigger:
                case WorkflowInstanceStatus.WaitingNextTrigger:
                case WorkflowInstanceStatus.Activated:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Pausing is offered only for Playing; every other status, including Paused itself,
        /// returns false.
        /// </summary>
        public static bool CanPauseWorkflow(WorkflowInstanceStatus status)
        {
            switch (status)
            {
                case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    return false;
                case WorkflowInstanceStatus.Playing:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Skipping forward past an interactive activity is allowed only once the run has halted,
        /// that is Paused or Failed.
        /// </summary>
        public static bool CanSkipForwardInteractiveActivity(WorkflowInstanceStatus status)
        {
            switch (status)
            {
                case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    return false;
                case WorkflowInstanceStatus.Paused:
                case WorkflowInstanceStatus.Failed:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The interactive flag is checked before the status, so an interactive run returns false
        /// even when Playing.
        /// </summary>
        public static bool CanStopDataflow(WorkflowInstanceStatus status, bool isInteractive)
        {
            if (isInteractive)
            {
                return false;
            }

            // Stopping is allowed from Playing, Failed and Paused; any other status returns false.
            switch (status)
            {
                case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    return false;
                case WorkflowInstanceStatus.Playing:
                case WorkflowInstanceStatus.Failed:
                case WorkflowInstanceStatus.Paused:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same status rules as CanStopDataflow, with the activity's own CanStop flag checked
        /// first.
        /// </summary>
        public static bool CanStopActionActivity(IActionActivity activity, WorkflowInstanceStatus status, bool isInteractive)
        {
            // A null activity returns false here instead of throwing, so callers may pass whatever
            // lookup result they have.
            if (activity == null
                || activity.CanStop == false)
            {
                return false;
            }

            if (isInteractive)
            {
                return false;
            }

            switch (status)
            {
                case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    return false;
                case WorkflowInstanceStatus.Playing:
                case WorkflowInstanceStatus.Failed:
                case WorkflowInstanceStatus.Paused:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Works the other way round from the stop checks: any status not listed returns true,
        /// including Playing, Paused, Failed and Stopped.
        /// </summary>
        public static bool CanTerminateDataflow(WorkflowInstanceStatus status)
        {
            switch (status)
            {
                // Terminal or never-run states (Terminated, Completed, NotStarted, Expired) and an
                // unreadable status are the only ones that block termination.
                case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    return false;
                case WorkflowInstanceStatus.Terminated:
                case WorkflowInstanceStatus.Completed:
                case WorkflowInstanceStatus.NotStarted:
                case WorkflowInstanceStatus.Expired:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns false for every status, so no interactive dataflow is offered a stop action.
        /// </summary>
        public static bool CanStopInteractiveDataflow(WorkflowInstanceStatus status)
        {
            return false;
        }

        /// <summary>
        /// Only Playing and Paused can be stopped. Unlike CanStopDataflow this excludes Failed and
        /// takes no interactive flag.
        /// </summary>
        public static bool CanStopWorkflow(WorkflowInstanceStatus status)
        {
            switch (status)
            {
                case WorkflowInstanceStatus.Playing:
                case WorkflowInstanceStatus.Paused:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Rollback needs a saved association instance (ID above zero), a non-test run and a status
        /// in which the run has finished or halted, checked in that order.
        /// </summary>
        public static bool CanRollbackWorkflow(WorkflowInstanceStatus status, bool isTest, int workflowAssociationInstanceID)
        {
            // An ID of zero or below, which suggests the association instance has not been saved,
            // returns false before the status is looked at.
            if (workflowAssociationInstanceID <= 0)
            {
                return false;
            }

            if (isTest)
            {
                return false;
            }

            // RollBackFailed is included so a failed rollback can be tried again.
            switch (status)
            {
                case WorkflowInstanceStatus.Completed:
                case WorkflowInstanceStatus.Failed:
                case WorkflowInstanceStatus.Stopped:
                case WorkflowInstanceStatus.Deactivated:
                case WorkflowInstanceStatus.TriggerDeactivated:
                case WorkflowInstanceStatus.RollBackFailed:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same checks as the overload without a user, then the user must also hold the
        /// "Interaction - Rollback" permission; the permission is only looked up once the status
        /// qualifies.
        /// </summary>
        public static bool CanRollbackWorkflow(WorkflowInstanceStatus status, bool isTest, User currentUser, int workflowAssociationInstanceID)
        {
            if (workflowAssociationInstanceID <= 0)
            {
                return false;
            }

            if (isTest)
            {
                return false;
            }

            switch (status)
            {
                case WorkflowInstanceStatus.Completed:
                case WorkflowInstanceStatus.Failed:
                case WorkflowInstanceStatus.Stopped:
                case WorkflowInstanceStatus.Deactivated:
                case WorkflowInstanceStatus.TriggerDeactivated:
                case WorkflowInstanceStatus.RollBackFailed:
                    // currentUser is dereferenced only here, so a null user is reached only for
                    // qualifying statuses.
                    if (currentUser.HasPermission("Interaction - Rollback") == true)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
            }

            return false;
        }

        /// <summary>
        /// Saves the plan state as XML text in the ExecutionState column of the workflow row for
        /// the given association instance.
        /// </summary>
        public static void UpdatePlanState(ClientOpsContext context, int workflowAssociationInstanceID, PlanState planState)
        {
            try
            {
                // GetDataflow passes its useDirtyReads argument in this second position; here it
                // is false, so the read before the write uses the context's non-dirty mode.
                using (var db = new InteractionWorkflowDataContext(context, false))
                {
                    var wrkflow = (from w in db.op_InteractionWorkflows
                                   where w.WorkflowAssociationInstanceID == workflowAssociationInstanceID
                                   select w).FirstOrDefault();

                    // When no row matches, nothing is changed, but SubmitChanges still runs.
                    if (wrkflow != null)
                    {
                        // SaveOptions.None keeps the XML indented as the element formats it,
                        // rather than stripping whitespace.
                        wrkflow.ExecutionState = planState.GetXML().ToString(System.Xml.Linq.SaveOptions.None);
                    }

                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds the reply for one dataflow activity, filling only the parts the request flags ask
        /// for: template XML, status summary, activity results and inherited-output template.
        /// </summary>
        public static DataflowResultRequest GetDataflowResultRequest(string clusterConnectionString, ClientOpsContext dataContext, DataflowResultRequestParameters parameters)
        {
            try
            {
                var result = new DataflowResultRequest();

                // Set to false up front so every return path, including the early one below,
                // reports no inheritance unless it is proven later.
                result.IsInheritingOutputs = false;

                // InteractionWorkflow is included so the related workflow row is loaded together
                // with the dataflow row in one query.
                var dbprocess = dataContext.DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(dflow => dflow.WorkflowAssociationInstanceID == parameters.WorkflowAssociationInstanceID
                    && dflow.ProcessAssociationID == parameters.ActivityID);

                if (dbprocess == null)
                {
                    // With no matching dataflow row the reply holds only IsInheritingOutputs =
                    // false and no template, status or results.
                    return result;
                }

                Base.ProcessInstance.IProcessInstance instance = null;

                // The process instance is deserialised only when the template or activity results
                // are requested. Because the inheritance check below needs it too, inherited
                // outputs are found only when one of those two flags is set.
                if (parameters.IsDataflowTemplateRequired || parameters.AreActivityResultsRequired)
                {
                    instance = GetProcessInstance(dbprocess);
                }

                if (parameters.IsDataflowTemplateRequired)
                {
                    if (instance != null && instance.Process != null)
                    {
                        result.DataflowTemplateXML = instance.Process.GetXML();
                    }
                }

                if (parameters.IsDataflowStatusSummaryRequired)
                {
                    var status = GetDataFlowStatusSummary(dbprocess, true);

                    // A missing summary is reported as NotStarted for the requested activity
                    // instead of null, so callers always get a status when they ask for one.
                    if (status == null)
                    {
                        status = new DataflowStatusSummary
                        {
                            ActivityID = parameters.ActivityID,
                            WorkflowAssociationInstanceID = parameters.WorkflowAssociationInstanceID,
                            DataflowStatus = WorkflowInstanceStatus.NotStarted
                        };
                    }

                    result.DataflowStatusSummary = status;
                }

                if (parameters.AreActivityResultsRequired)
                {
                    if (instance != null)
                    {
                        // The final null argument is passed straight through to
                        // GetActivityResults.
                        result.ActivityResults = GetActivityResults(
                            clusterConnectionString,
                            dataContext,
                            instance,
                            parameters.WorkflowAssociationInstanceID,
                            parameters.ActivityID,
                            null);
                    }
                }

                /* For the dataflow inheriting output feature:
                 * - Check if instance is Dataflow Instance
                 * - Check that hte InheritDataFlowOutput flag is true and ActivityID Guid exists
                 * - If so , query DataWorkflows to find Dataflow Instance of the Inheritted Dataflow activity to get the Dataflow Templatefor the activity's ActivityIDs
                 * - Pass in dataflow template into result object.  
                 */
                var dbProcessFlowInstance = (instance != null && instance is Dataflow.ProcessInstance.DataflowInstance) ? instance as Dataflow.ProcessInstance.DataflowInstance : null;

                if (dbProcessFlowInstance != null)
                {
                    if (dbProcessFlowInstance.InheritDataflowOutputs == true)
                    {
                        if (dbProcessFlowInstance.InheritedDataflowOutputActivityID != null)
                        {
                            // The inherited activity is looked up within the same association
                            // instance, keyed by the activity ID stored on the current instance.
                            var dbInheriteeProcess = dataContext.DataWorkflows.Where(dflow => dflow.WorkflowAssociationInstanceID == parameters.WorkflowAssociationInstanceID
                                && dflow.ProcessAssociationID == dbProcessFlowInstance.InheritedDataflowOutputActivityID.Value).FirstOrDefault();

                            if (dbInheriteeProcess != null)
                            {
                                var dataflowTemplateData = GetProcessInstance(dbInheriteeProcess);

                                // IsInheritingOutputs becomes true only when the inherited
                                // activity's row exists and its process instance holds a template;
                                // otherwise it stays false.
                                if (dataflowTemplateData.Process != null)
                                {
                                    result.IsInheritingOutputs = true;
                                    result.InheritedDataflowTemplateXML = dataflowTemplateData.Process.GetXML();
                                }
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a dataflow row by its workflow instance ID alone, through a context opened with
        /// the true flag the other reads here use for dirty reads.
        /// </summary>
        public static op_DataWorkflow GetDataflowUncommittedRead(string opsConnection, Guid workflowInstanceID)
        {
            try
            {
                using (var db = new InteractionWorkflowDataContext(opsConnection, true))
                {
                    return (from data in db.op_DataWorkflows
                            where data.WorkflowInstanceID == workflowInstanceID
                            select data).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Same lookup as GetDataflowUncommittedRead, but includes InteractionWorkflow so that
        /// relation is loaded before the context is disposed on return.
        /// </summary>
        private static op_DataWorkflow GetDataflowUncommittedReadWithWorkflow(string opsConnection, Guid workflowInstanceID)
        {
            try
            {
                using (var db = new InteractionWorkflowDataContext(opsConnection, true))
                {
                    return db.op_DataWorkflows.Include(dflow => dflow.InteractionWorkflow).Where(dflow => dflow.WorkflowInstanceID == workflowInstanceID)
                             .FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches one dataflow row with its workflow by association instance and activity. The
        /// first successful query returns at once, and only XmlException triggers a retry.
        /// </summary>
        public static op_DataWorkflow GetDataflow(string opsConnection, int workflowAssociationInstanceID, Guid processAssociationID, bool useDirtyReads = true)
        {
            op_DataWorkflow dataflow = null;

            // count is the attempt number. Attempts 1 to 3 sleep one second and retry after an
            // XmlException, and attempt 4 rethrows, so there are at most four tries and about
            // three seconds of waiting.
            int count = 1;

            while (count < 5)
            {
                try
                {
                    using (var db = new InteractionWorkflowDataContext(opsConnection, useDirtyReads))
                    {
                        return (from data in db.op_DataWorkflows.Include(dflow => dflow.InteractionWorkflow)
                                where data.WorkflowAssociationInstanceID == workflowAssociationInstanceID
                                && data.ProcessAssociationID == processAssociationID
                                select data).FirstOrDefault();
                    }
                }
                catch (System.Xml.XmlException ex)
                {
                    LoggerHelper.HandleException(ex);

                    // An XmlException on the last attempt is rethrown instead of retried.
                    if (count < 4)
                    {
                        LoggerHelper.Log(string.Format("Error reading audience instance details. Attempt {0}. Retrying...", count), System.Diagnostics.TraceEventType.Information);
                        System.Threading.Thread.Sleep(1000);
                        count++;
                    }
                    else
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }

            return dataflow;
        }

        /// <summary>
        /// Opens its own context with the true flag and delegates to the context overload, which
        /// may insert a lookup row; the context is disposed once the ID is read.
        /// </summary>
        public static int GetExecutionID(string opsConnectionString, Guid objectID, string IDType)
        {
            try
            {
                int executionID = 0;

                using (var db = new InteractionWorkflowDataContext(opsConnectionString, true))
                {
                    executionID = GetExecutionID(db, objectID, IDType);
                }

                return executionID;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets or creates the lookup row for an object and returns its ExecutionID, so repeated
        /// calls for the same ObjectID give back the same number.
        /// </summary>
        public static int GetExecutionID(InteractionWorkflowDataContext db, Guid objectID, string IDType)
        {
            try
            {
                // The match is on ObjectID only. An existing row is returned whatever its IDType
                // or ParentObjectID, and IDType is used only when a new row is created.
                var result = (from id in db.op_InteractionIDLookups
                              where id.ObjectID == objectID
                              select id).FirstOrDefault();

                if (result == null)
                {
                    result = new op_InteractionIDLookup
                    {
                        ObjectID = objectID,
                        IDType = IDType
                    };

                    db.op_InteractionIDLookups.Add(result);
                    // ExecutionID is read only after the new row has been saved through
                    // SubmitChanges, so the caller gets the value the row holds once stored.
                    SubmitChanges(db.Context);
                }

                return result.ExecutionID;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Like the overload above, but a row matches only when both ObjectID and ParentObjectID
        /// agree, so one object can have a separate ExecutionID under each parent.
        /// </summary>
        public static int GetExecutionID(InteractionWorkflowDataContext db, Guid objectID, Guid parentObjectID, string IDType)
        {
            try
            {
                var result = (from id in db.op_InteractionIDLookups
                              where id.ObjectID == objectID
                              && id.ParentObjectID == parentObjectID
                              select id).FirstOrDefault();

                if (result == null)
                {
                    result = new op_InteractionIDLookup
                    {
                        ObjectID = objectID,
                        ParentObjectID = parentObjectID,
                        IDType = IDType
                    };
                    db.op_InteractionIDLookups.Add(result);
                    SubmitChanges(db.Context);
                }

                return result.ExecutionID;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns up to 1000 SQL trace entries for an activity, newest first by EntryId. If the
        /// activity has none, the entries of its parent are returned, which covers action
        /// activities embedded in another activity.
        /// </summary>
        public static List<SQLTraceItem> GetActivitySQLTrace(string opsConnectionString, string auditConnectionString, int workflowAssociationInstanceID, Guid activityID)
        {
            try
            {
                using (var db = ContextHelper.GetClientAuditContext(auditConnectionString))
                {
                    var auditQuery = (from entry in db.SqlTraceLog.AsNoTracking()
                                      where entry.WorkflowAssociationInstanceId == workflowAssociationInstanceID
                                      && entry.ActivtyId == activityID
                                      orderby entry.EntryId descending
                                      select entry).Take(1000).ToList();

                    // The ops context is opened only when this fallback is needed, and it is
                    // disposed before the results are mapped.
                    if (auditQuery.Any() == false)
                    {
                        using (var opsContext = ContextHelper.GetClientOpsContext(opsConnectionString))
                        {
                            var parentActivity = GetParentActivityForEmbeddedActionActivty(opsContext, workflowAssociationInstanceID, activityID);

                            // With no parent found the empty list stays, and an empty result is
                            // returned.
                            if (parentActivity != null)
                            {
                                auditQuery = (from entry in db.SqlTraceLog.AsNoTracking()
                                              where entry.WorkflowAssociationInstanceId == workflowAssociationInstanceID
                                              && entry.ActivtyId == parentActivity.ID
                                              orderby entry.EntryId descending
                                              select entry).Take(1000).ToList();
                            }
                        }
                    }

                    var result = new List<SQLTraceItem>();

                    foreach (var item in auditQuery)
                    {
                        result.Add(new SQLTraceItem()
                        {
                            ActivityID = item.ActivtyId,
                            ActivityName = item.Name,
                            Duration = item.Duration,
                            EndDate = item.EndDate.ToLocalTime(),
                            EntryID = item.EntryId,
                            ErrorMessage = item.ErrorMessage,
                            ExecutionType = item.ExecutionType,
                            FileID = item.FileId,
                            FileName = item.FileName,
                            QueryString = item.QueryString,
                            Result = item.Result,
                            StartDate = item.StartDate.ToLocalTime(),
                            Status = item.Status,
                            WorkflowAssociationInstanceID = item.WorkflowAssociationInstanceId,
                            Context = item.Context
                        });
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Keeps a search date only if it fits SQL Server's datetime range (1753-01-01 to
        /// 9999-12-31), since a date outside it cannot be sent as a parameter. A DateTime left at
        /// its default of 0001-01-01, for example, is replaced by the fallback.
        /// </summary>
        private static DateTime CoerceSearchDate(DateTime value, DateTime fallback)
        {
            if (value >= SqlDateTime.MinValue.Value && value <= SqlDateTime.MaxValue.Value)
            {
                return value;
            }
            return fallback;
        }

        /// <summary>
        /// Lists executions of an audience within a UTC date window, filters them by association
        /// instance and execution type, and adds counts read from each result's stored XML.
        /// </summary>
        public static List<AudienceResults> GetAudienceExecutionResults(string opsConnection, Guid audienceID, AudienceResultsSearchArgs args)
        {
            try
            {
                var results = new List<AudienceResults>();

                // A null args is replaced by a new default instance, so the rest of the method
                // never has to check for null.
                if (args == null)
                {
                    args = new AudienceResultsSearchArgs();
                }

                // Out-of-range bounds fall back to a window of the last 28 days ending now. For
                // example, a default MinDateUTC becomes UtcNow minus 28 days.
                var minDate = CoerceSearchDate(args.MinDateUTC, DateTime.UtcNow.AddDays(-28));
                var maxDate = CoerceSearchDate(args.MaxDateUTC, DateTime.UtcNow);

                using (var db = new InteractionWorkflowDataContext(opsConnection, true))
                {
                    List<DbAudienceResults> dbResults;

                    // When all three execution types are wanted, only the optional association
                    // instance filter is applied before the results are cut to MaxNumberOfResults.
                    if (args.IncludeAudienceTests == true
                        && args.IncludeProductionInteractions == true
                        && args.IncludeTestInteractions == true)
                    {
                        dbResults = db.GetAudienceResults(audienceID, minDate, maxDate)
                                    .Where(a => args.WorkflowAssociationInstanceID.HasValue == false
                                               || a.WorkflowAssociationInstanceID == args.WorkflowAssociationInstanceID.Value).ToList()
                                               .Take(args.MaxNumberOfResults).ToList();
                    }
                    else
                    {
                        // Otherwise the rows are filtered in memory by their ExecutionType text,
                        // and the limit is applied after that filter. A row whose type matches
                        // none of the three strings is dropped.
                        dbResults = db.GetAudienceResults(audienceID, minDate, maxDate).ToList().Where(a => (args.WorkflowAssociationInstanceID.HasValue == false
                                               || a.WorkflowAssociationInstanceID == args.WorkflowAssociationInstanceID.Value)
                                               && ((a.ExecutionType == "AudienceTest" && args.IncludeAudienceTests)
                                               || (a.ExecutionType == "ProductionInteraction" && args.IncludeProductionInteractions)
                                               || (a.ExecutionType == "TestInteraction" && args.IncludeTestInteractions)))
                                               .Take(args.MaxNumberOfResults).ToList();
                    }

                    foreach (var dbResult in dbResults)
                    {
                        var result = new AudienceResults()
                        {
                            LastEventTimestampUTC = dbResult.LastEventTimestamp,
                            AudienceFileID = dbResult.ProcessID,
                            TriggeredTimestampUTC = dbResult.TriggeredTimestamp,
                            WorkflowAssociationInstanceID = dbResult.WorkflowAssociationInstanceID
                        };

                        var executionType = AudienceExecutionType.AudienceTest;
                        // TryParse overwrites executionType even when parsing fails, setting it to
                        // the enum's default value, so the AudienceTest assignment above does not
                        // survive a failed parse.
                        Enum.TryParse(dbResult.ExecutionType, out executionType);
                        result.ExecutionType = executionType;

                        // Interaction and activity details are copied only for non-test
                        // executions; audience test rows keep just the timestamps, file ID and
                        // association instance.
                        if (executionType != AudienceExecutionType.AudienceTest)
                        {
                            result.ActivityName = dbResult.ActivityName;
                            result.InteractionID = dbResult.InteractionID;
                            result.InteractionName = dbResult.InteractionName;
                            result.AudienceFileID = dbResult.ProcessID;
                            result.ActivityID = dbResult.ProcessAssociationID;
                        }

                        try
                        {
                            // Results holds serialized InstanceResults XML. When it cannot be
                            // converted, no counts are set and the row is still added.
                            var element = ContextHelper.ConvertStringtoXML(dbResult.Results);
                            if (element != null)
                            {
                                var resultDocument = PelneRex.Resonance.Process.Base.ProcessInstance.InstanceResults.Deserialize(element);

                                var contactUniverse = resultDocument.GetResultSet("Contact Universe");

                                if (contactUniverse != null && contactUniverse.Rows.Any())
                                {
                                    // UniverseCount is taken from the first row of the "Contact
                                    // Universe" result set, and only when that set has rows.
                                    result.UniverseCount = contactUniverse.Rows.First().Value;
                                }

                                result.OutputCounts = resultDocument.GetResultSet("Output counts");

                                if (result.OutputCounts != null)
                                {
                                    // AudienceOutputCount is added to, not assigned, so it starts
                                    // from the value the new AudienceResults object already holds.
                                    result.AudienceOutputCount += result.OutputCounts.TotalValue;
                                }
                            }
                        }
                        catch (Exception) //must be an old audience
                        { }

                        // Each row is added whether or not its XML could be read, so a malformed
                        // result still appears with zero or default counts.
                        results.Add(result);
                    }//end foreach
                }

                return results;//return results
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
