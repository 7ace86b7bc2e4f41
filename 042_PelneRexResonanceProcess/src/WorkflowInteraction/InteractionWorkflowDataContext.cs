/*
 * Wraps a ClientOpsContext for workflow and channel execution data. It exposes the context's sets,
 * calls stored procedures for housekeeping, timestamp updates and result queries, builds summary
 * projections, and converts UTC dates into a configured reporting time zone. Ownership decides
 * disposal: the connection-string constructor creates the context and disposes it, while the other
 * constructor wraps a caller's context and leaves it open. Procedures that only change data log
 * and swallow failures, while those that return data log and rethrow. The reporting time zone is
 * read from configuration on first use and cached per instance.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Disposal follows CanDispose, which each constructor sets; changing it later changes whether
    /// Dispose releases the context.
    /// </summary>
    public sealed class InteractionWorkflowDataContext : IDisposable
    {
        /// <summary>
        /// pooled: the program keeps no pool of contexts, so every context opens its own connection
        /// (what pooled: false asks for). optionalInformationOnly: the caller reads only what it can
        /// do without, so a failed connection is not retried. trackEfEntities: false reads without
        /// change tracking.
        /// </summary>
        public InteractionWorkflowDataContext(string connectionString, bool isUncommittedReadContext = false, bool pooled = false, bool optionalInformationOnly = false, bool trackEfEntities = true)
        {
            this.Context = ContextHelper.GetClientOpsContext(connectionString, disableRetryOnFailure: optionalInformationOnly);
            if (!trackEfEntities)
            {
                // With NoTracking, entities read through this context are not tracked, so changes
                // made to them are not picked up by SubmitChanges.
                this.Context.ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
            }
            if (isUncommittedReadContext)
            {
                this.Context.SetIsolationLevelReadCommitted();
            }
            // This instance created the context, so Dispose may release it.
            this.CanDispose = true;
        }

        public InteractionWorkflowDataContext(ClientOpsContext context, bool isUncommittedReadContext = false)
        {
            // The caller keeps ownership; CanDispose is false, so Dispose leaves this context open
            // for the caller to use and dispose.
            this.Context = context;
            if (isUncommittedReadContext)
            {
                this.Context.SetIsolationLevelReadCommitted();
            }
            this.CanDispose = false;
        }

        /// <summary>
        /// Setting it to true makes Dispose release even a context passed in by a caller.
        /// </summary>
        public bool CanDispose { get; set; }

        public ClientOpsContext Context { get; set; }

        /// <summary>
        /// Saves every pending change in the wrapped context, including changes made through any
        /// other code sharing that context.
        /// </summary>
        public void SubmitChanges()
        {
            this.Context.SaveChangesWithConcurrencyHandling();
        }

        public void Dispose()
        {
            // Any exception raised while disposing is caught and discarded, so Dispose does not
            // throw; a null Context is skipped.
            try
            {
                if (this.CanDispose)
                {
                    this.Context?.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Holds the cached reporting time zone setting. It is null until the first conversion,
        /// then "local" or the configured name, so the configuration lookup succeeds at most once
        /// per instance.
        /// </summary>
        private string? _reportingTimezone;

        /// <summary>
        /// Convert DateTime (received in UTC) into the reporting date/timezone.
        /// </summary>
        /// <param name="currentDate"></param>
        public DateTime ConvertToReportingDate(DateTime currentDate)
        {
            try
            {
                // Reads WidgetTimezoneOverride through this context. A missing or blank value
                // becomes "local", so later calls skip the lookup.
                if (string.IsNullOrWhiteSpace(_reportingTimezone))
                {
                    var timezoneOverride = ConfigurationHelper.GetValue<string>(this.Context, "WidgetTimezoneOverride");
                    if (string.IsNullOrWhiteSpace(timezoneOverride))
                    {
                        _reportingTimezone = "local";
                    }
                    else
                    {
                        _reportingTimezone = timezoneOverride;
                    }
                }

                // Marks kind-less values as UTC, so the "utc" branch returns a value flagged Utc
                // and the other branches convert it as UTC.
                if (currentDate.Kind == DateTimeKind.Unspecified)
                    currentDate = DateTime.SpecifyKind(currentDate, DateTimeKind.Utc);

                // The comparison ignores case, so "Local" or "UTC" in configuration also select
                // these branches.
                if (string.IsNullOrWhiteSpace(_reportingTimezone) || _reportingTimezone.Equals("local", StringComparison.InvariantCultureIgnoreCase))
                {
                    return currentDate.ToLocalTime();
                }
                else if (_reportingTimezone.Equals("utc", StringComparison.InvariantCultureIgnoreCase))
                {
                    return currentDate;
                }
                else
                {
                    try
                    {
                        // TZConvert accepts IANA or Windows zone names. For example,
                        // "Europe/Berlin" turns 12:00 UTC into 13:00 in winter and 14:00 in
                        // summer.
                        var ianaTimeZone = TimeZoneConverter.TZConvert.GetTimeZoneInfo(_reportingTimezone);
                        return TimeZoneInfo.ConvertTimeFromUtc(currentDate, ianaTimeZone);
                    }
                    catch (Exception ex)
                    {
                        // An unresolvable zone name is logged as an error and the date falls back
                        // to server local time. The name stays cached, so each later call takes
                        // this path again.
                        LoggerHelper.Log("Invalid timezone specified for reporting widgets", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                        return currentDate.ToLocalTime();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This and the following set properties pass straight through to the wrapped context, so
        /// queries on them use its tracking setting.
        /// </summary>
        public DbSet<op_InteractionWorkflow> op_InteractionWorkflows
        {
            get
            {
                return this.Context.InteractionWorkflows;
            }
        }

        public DbSet<op_DataWorkflow> op_DataWorkflows
        {
            get
            {
                return this.Context.DataWorkflows;
            }
        }

        public DbSet<ChannelExecution> ChannelExecutions
        {
            get
            {
                return this.Context.ChannelExecutions;
            }
        }

        public DbSet<ChannelExecutionResult> ChannelExecutionResults
        {
            get
            {
                return this.Context.ChannelExecutionResults;
            }
        }

        public DbSet<ChannelExecutionHistoricResult> ChannelExecutionHistoricResults
        {
            get
            {
                return this.Context.ChannelExecutionHistoricResults;
            }
        }

        public DbSet<ChannelExecutionOfferTemplate> ChannelExecutionOfferTemplates
        {
            get
            {
                return this.Context.ChannelExecutionOfferTemplates;
            }
        }

        public DbSet<op_InteractionIDLookup> op_InteractionIDLookups
        {
            get
            {
                return this.Context.InteractionIDLookups;
            }
        }

        public DbSet<MessageList> ChannelExecutionMessageLists
        {
            get
            {
                return this.Context.MessageLists;
            }
        }

        public DbSet<op_WorkflowQueue> op_WorkflowQueues
        {
            get
            {
                return this.Context.WorkflowQueues;
            }
        }

        public void op_HousekeepCompletedRecurringWorkflows()
        {
            try
            {
                // The procedure takes no parameters. A failure is logged and swallowed, so the
                // caller gets no sign of it.
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                ContextHelper.ExecuteStoreProcedureVoid(this.Context, "op_HousekeepCompletedRecurringWorkflows", parameters);
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        public void op_WorkflowAssociations_UpdateLastEventTimestamp(Guid workflowinstanceid, Guid workflowassociationid)
        {
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("workflowinstanceid", workflowinstanceid);
                parameters.Add("workflowassociationid", workflowassociationid);
                // The timestamp is the current UTC time at the moment this runs.
                parameters.Add("lasteventtimestamp", DateTime.UtcNow);
                // Calls op_InteractionWorkflows_UpdateLastEventTimestamp, whose name differs from
                // this method's; errors are logged and swallowed.
                ContextHelper.ExecuteStoreProcedureVoid(this.Context, "op_InteractionWorkflows_UpdateLastEventTimestamp", parameters);
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        public IQueryable<DbAudienceResults> GetAudienceResults(Guid audienceID, DateTime minDate, DateTime maxDate)
        {
            try
            {
                // minDate and maxDate are passed as given, with no time zone conversion here.
                Dictionary<string, object> parameters = new Dictionary<string, object>{
                    {"audienceID", audienceID},
                    {"minDate", minDate},
                    {"maxDate", maxDate}
                };

                // Requires the context to be an NORTALIAContext, otherwise an invalid cast is raised,
                // logged and rethrown.
                return ContextHelper.ExecuteStoreProcedure<DbAudienceResults>(this.Context.AudienceResults, this.Context.OpsDatabaseContextHelper, "op_DataWorkflows_GetAudienceResults", parameters);
            }
            catch (System.Exception ex)
            {
                // Logged here and rethrown, so callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public IQueryable<DbOfferResults> GetOfferResults(Guid offerID, DateTime minDate, DateTime maxDate)
        {
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>{
                    {"offerID", offerID},
                    {"minDate", minDate},
                    {"maxDate", maxDate}
                };

                // Follows the same pattern as the audience query, reading through the OfferResults
                // set.
                return ContextHelper.ExecuteStoreProcedure<DbOfferResults>(this.Context.OfferResults, this.Context.OpsDatabaseContextHelper, "op_ChannelExecution_GetOfferResults", parameters);
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        public List<op_InteractionWorkflow> op_WorkflowAssociations_GetLatest(List<System.Guid> workflowAssociationIDs)
        {
            try
            {
                // Null or empty input returns an empty list without calling the database.
                if (workflowAssociationIDs == null || !workflowAssociationIDs.Any())
                {
                    return new List<op_InteractionWorkflow>();
                }

                // The IDs travel as one comma-separated string; two IDs give "id1,id2", each in
                // Guid's default hyphenated form.
                Dictionary<string, object> parameters = new Dictionary<string, object>{
                    {"workflowAssociationIDs", String.Join(",", workflowAssociationIDs)}
                };

                // ToList runs the query here, so the returned list is already filled when the
                // method returns.
                return ContextHelper.ExecuteStoreProcedure<op_InteractionWorkflow>(this.Context.InteractionWorkflows, this.Context.OpsDatabaseContextHelper, "op_WorkflowAssociations_GetLatest", parameters).ToList();
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public IQueryable<WorkflowAssociationDetail> op_WorkflowAssociations_GetDetails(string workflowAssociationIDs, string fileIDs, string userName)
        {
            try
            {
                // The three strings are passed unchanged; how they are split is up to the
                // procedure.
                Dictionary<string, object> parameters = new Dictionary<string, object>{
                    {"workflowAssociationIDs", workflowAssociationIDs},
                    {"fileIDs", fileIDs},
                    {"userName", userName}
                };

                return ContextHelper.ExecuteStoreProcedure<WorkflowAssociationDetail>(this.Context.WorkflowAssociationDetails, this.Context.OpsDatabaseContextHelper, "op_WorkflowAssociations_GetDetails", parameters);
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        internal WorkflowSummaryItem GetWorkflowSummaryItem(Guid workflowInstanceID)
        {
            // The projection is translated into the query, and FirstOrDefault gives null when no
            // workflow has this instance ID.
            return op_InteractionWorkflows
                .Where(wi => wi.WorkflowInstanceID == workflowInstanceID)
                .Select(w => new WorkflowSummaryItem
                {
                    IsSandBox = w.IsSandBox,
                    WorkflowType = w.WorkflowType,
                    InteractionName = w.InteractionName,
                    InteractionID = w.InteractionID,
                    WorkflowAssociationID = w.WorkflowAssociationID,
                    UserName = w.UserName,
                    TriggeredTimestamp = w.TriggeredTimestamp,
                    ExecutionState = w.ExecutionState
                })
                .FirstOrDefault();
        }

        /// <summary>
        /// Works like GetWorkflowSummaryItem, and also adds each related data workflow's activity
        /// name and results.
        /// </summary>
        internal WorkflowSummaryItem GetWorkflowSummaryItemWithResults(Guid workflowInstanceID)
        {
            return op_InteractionWorkflows
                .Where(wi => wi.WorkflowInstanceID == workflowInstanceID)
                .Select(w => new WorkflowSummaryItem
                {
                    IsSandBox = w.IsSandBox,
                    WorkflowType = w.WorkflowType,
                    InteractionName = w.InteractionName,
                    InteractionID = w.InteractionID,
                    WorkflowAssociationID = w.WorkflowAssociationID,
                    UserName = w.UserName,
                    TriggeredTimestamp = w.TriggeredTimestamp,
                    ActivityResults = w.op_DataWorkflows.Select(d => new ActivityResult
                    {
                        ActivityName = d.ActivityName,
                        Results = d.Results
                    }).ToList()
                })
                .FirstOrDefault();
        }

        internal ActivitySummaryItem GetActivitySummaryItem(Guid workflowInstanceID)
        {
            // Rows without a parent workflow are filtered out so the nested summary always has a
            // workflow to read; the first match, or null, is returned.
            return op_DataWorkflows
                .Where(d => d.WorkflowInstanceID == workflowInstanceID && d.InteractionWorkflow != null)
                .Select(d => new ActivitySummaryItem
                {
                    InteractionID = d.InteractionID,
                    ProcessID = d.ProcessID,
                    TriggeredTimestamp = d.TriggeredTimestamp,
                    ActivityType = d.ActivityType,
                    ActivityName = d.ActivityName,
                    ProcessName = d.ProcessName,
                    WorkflowAssociationInstanceID = d.WorkflowAssociationInstanceID,
                    UserName = d.UserName,
                    LogMessages = d.LogMessages,
                    Results = d.Results,
                    InteractionWorkflow = new WorkflowSummaryItem
                    {
                        IsSandBox = d.InteractionWorkflow.IsSandBox,
                        WorkflowType = d.InteractionWorkflow.WorkflowType,
                        InteractionName = d.InteractionWorkflow.InteractionName,
                        InteractionID = d.InteractionWorkflow.InteractionID,
                        WorkflowAssociationID = d.InteractionWorkflow.WorkflowAssociationID,
                        UserName = d.InteractionWorkflow.UserName,
                        TriggeredTimestamp = d.InteractionWorkflow.TriggeredTimestamp
                    }
                })
                .FirstOrDefault();
        }

        /// <summary>
        /// Finds the activity by its association instance and process association instead of by
        /// workflow instance; both must match.
        /// </summary>
        internal ActivitySummaryItem GetActivitySummaryItem(int workflowAssociationInstanceID, Guid processAssociationID)
        {
            return op_DataWorkflows
                .Where(d => d.WorkflowAssociationInstanceID == workflowAssociationInstanceID && d.ProcessAssociationID == processAssociationID && d.InteractionWorkflow != null)
                .Select(d => new ActivitySummaryItem
                {
                    InteractionID = d.InteractionID,
                    ProcessID = d.ProcessID,
                    TriggeredTimestamp = d.TriggeredTimestamp,
                    ActivityType = d.ActivityType,
                    ActivityName = d.ActivityName,
                    ProcessName = d.ProcessName,
                    WorkflowAssociationInstanceID = d.WorkflowAssociationInstanceID,
                    UserName = d.UserName,
                    LogMessages = d.LogMessages,
                    Results = d.Results,
                    InteractionWorkflow = new WorkflowSummaryItem
                    {
                        IsSandBox = d.InteractionWorkflow.IsSandBox,
                        WorkflowType = d.InteractionWorkflow.WorkflowType,
                        InteractionName = d.InteractionWorkflow.InteractionName,
                        InteractionID = d.InteractionWorkflow.InteractionID,
                        WorkflowAssociationID = d.InteractionWorkflow.WorkflowAssociationID,
                        UserName = d.InteractionWorkflow.UserName,
                        TriggeredTimestamp = d.InteractionWorkflow.TriggeredTimestamp
                    }
                })
                .FirstOrDefault();
        }
    }
}
