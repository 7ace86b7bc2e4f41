using System;
using System.Collections.Generic;
using PelneRex.Shared.Configuration.NodeManager;

namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Execution settings for the node in the current job system cluster.
    /// </summary>
    public record ExecutionSettings
    {
        /// <summary>
        /// Number of threads allocated for running the Execution service on this node.
        /// </summary>
        public int MaxThreadsPerExecutionService { get; set; } = 25;

        /// <summary>
        /// Timeout applied to task execution.
        /// </summary>
        public int TaskTimeout { get; set; } = 60;

        /// <summary>
        /// Create execution audit task records for every step of execution.
        /// </summary>
        public bool AuditTaskEvents { get; set; } = false;

        /// <summary>
        /// Should task execution details be persisted after successful execution for later reporting.
        /// </summary>
        public bool PersistTaskExecutionDetails { get; set; } = false;

        /// <summary>
        /// Gets or sets the minutes execution should wait before evaluating trigger.
        /// </summary>
        public int TriggerCheckCriteriaInterval { get; set; } = 60;

        /// <summary>
        /// Gets or sets the number of days that a trigger can be idle for before being deactivated.
        /// </summary>
        public int TriggersMaxDaysInactive { get; set; } = 180;

        /// <summary>
        /// Custom override to max number of smart asset instance to process for offers (DEPRECATED)
        /// </summary>
        public int MaxSmartAssetInstancesForOfferReporting { get; set; } = 1000;

        /// <summary>
        /// Setting to explicitly set the maintenance mode's buffer time to allow for currently running jobs to complete before the node shuts down
        /// </summary>
        public TimeSpan DefaultMaintenanceModeBufferTime { get; set; } = TimeSpan.FromMinutes(5);

        /// <summary>
        /// The time the execution service waits for activities to finish after initiating an external shutdown
        /// </summary>
        public TimeSpan ExecutionShutdownWaitForActivity { get; set; } = TimeSpan.FromMinutes(8);

        /// <summary>
        /// True when the built-in custom Sql Reserved Words list should be skipped and your listing should be used
        /// </summary>
        public bool OverrideCustomSqlReservedWords { get; set; } = false;

        /// <summary>
        /// List of reserved words that need to be excluded from custom Sql Queries
        /// </summary>
        public List<string> CustomSqlReservedWords { get; set; } = new List<string>();

        /// <summary>
        /// List of filters to exclude what subscriptions can execute on a node
        /// </summary>
        public ExecutionHostRules ExecutionFilterRules { get; set; } = new ExecutionHostRules();

        /// <summary>
        /// Integration Queue prioritization settings
        /// </summary>
        public DefaultWorkflowPrioritySettings WorkflowPrioritization { get; set; } = new DefaultWorkflowPrioritySettings();

        /// <summary>
        /// Internal network address used by Execution nodes
        /// </summary>
        public string InternalAddress { get; set; }

        /// <summary>
        /// Base url for Rest API endpoints
        /// </summary>
        public string RPDMOApiPrefixUri { get; set; } = "/v1/";


        /// <summary>
        /// Request timeout for the Rest API endpoints.
        /// </summary>
        public int RPDMOApiRequestTimeout { get; set; } = 200;
    }
}
