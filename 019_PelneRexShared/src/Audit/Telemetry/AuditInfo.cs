using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// The usage audit of one tenant over a report period: counts of audited events, queries,
    /// triggers and administration collections, the designers and files in use, the interactions
    /// run and the client's response times. The telemetry report writes it as a workbook.
    /// </summary>
    public class AuditInfo
    {
        public Guid ClientID { get; set; }

        public string TenantName { get; set; }

        /// <summary>
        /// Start of the report period (inclusive).
        /// </summary>
        public DateTime ReportPeriodStart { get; set; }

        /// <summary>
        /// End of the report period (inclusive).
        /// </summary>
        public DateTime ReportPeriodEnd { get; set; }

        /// <summary>
        /// Users who logged in during the period, each counted once.
        /// </summary>
        public int ActiveUsers { get; set; }

        /// <summary>
        /// Groups that have at least one user.
        /// </summary>
        public int ActiveUserGroupsWithUsers { get; set; }

        #region Audited events

        public int PublishLandingPage { get; set; }

        /// <summary>
        /// Realtime decision and selection rule publishes together.
        /// </summary>
        public int PublishRule { get; set; }

        public int PublishRealtimeLayout { get; set; }

        public int PublishSmartAsset { get; set; }

        public int RuleCount { get; set; }

        public int RuleExport { get; set; }

        public int RuleWaterfallCount { get; set; }

        public int InteractionActivityCompleted { get; set; }

        public int InteractionActivityFailed { get; set; }

        public int InteractionWorkflowCompleted { get; set; }

        public int InteractionWorkflowRollback { get; set; }

        public int AudienceTestCompleted { get; set; }

        public int AudienceTestFailed { get; set; }

        public int AudienceSnapshotCompleted { get; set; }

        public int AudienceSnapshotFailed { get; set; }

        public int DataConnectorCompleted { get; set; }

        public int DataConnectorFailed { get; set; }

        public int AppovalRequest { get; set; }

        public int AppovalApproved { get; set; }

        public int AppovalDenied { get; set; }

        #endregion

        #region Queries

        /// <summary>
        /// Completed queries that ran under 60 seconds.
        /// </summary>
        public int QueriesUnder1Minute { get; set; }

        /// <summary>
        /// Completed queries that ran from 60 seconds up to (not including) an hour.
        /// </summary>
        public int QueriesOver1Minute { get; set; }

        /// <summary>
        /// Completed queries that ran an hour or more.
        /// </summary>
        public int QueriesOver1Hour { get; set; }

        public int QueriesFailed { get; set; }

        #endregion

        #region Active triggers

        public int InteractionTriggersQueueListener { get; set; }

        public int InteractionTriggersScheduled { get; set; }

        /// <summary>
        /// Manual triggers (run on their constraints).
        /// </summary>
        public int InteractionTriggersConstraints { get; set; }

        public int InteractionTriggersRecurring { get; set; }

        public int InteractionTriggersActivityState { get; set; }

        #endregion

        #region Administration collections

        public int AdminCatalogTables { get; set; }

        public int AdminCatalogColumns { get; set; }

        /// <summary>
        /// Entries of the collection; null when the collection is not configured.
        /// </summary>
        public int? AdminChannels { get; set; }

        public int? AdminAudienceSnapshots { get; set; }

        public int? AdminAudienceDefinitions { get; set; }

        public int? AdminSingleCustomerViews { get; set; }

        public int? AdminCachedAttributeLists { get; set; }

        public int? AdminSQLDefinitions { get; set; }

        #endregion

        /// <summary>
        /// Designers with files created or modified in the period.
        /// </summary>
        public List<DesignerAudit> InUseDesigners { get; set; } = new List<DesignerAudit>();

        /// <summary>
        /// Designers with no file created or modified in the period.
        /// </summary>
        public List<DesignerAudit> UnusedDesigners { get; set; } = new List<DesignerAudit>();

        public List<FileAuditInfo> NewFiles { get; set; } = new List<FileAuditInfo>();

        public List<FileAuditInfo> ModifiedFiles { get; set; } = new List<FileAuditInfo>();

        public List<InteractionMetric> InteractionMetrics { get; set; } = new List<InteractionMetric>();

        public ClientMetrics ClientMetrics { get; set; } = new ClientMetrics();
    }
}
