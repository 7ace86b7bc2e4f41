namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Collections.Generic;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.DataModels.Cluster;

    /// <summary>
    /// Scratch pad shared by the WorkflowHelper status methods while one workflow run's status is
    /// built: what one helper loads (the parsed design, the operational activities, the data
    /// workflows and their summaries) is kept here so the next helper reads it instead of loading
    /// it again. A list left null has not been loaded yet.
    /// </summary>
    public class StatusWhiteBoard
    {
        public int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// The run's row in op_InteractionWorkflows.
        /// </summary>
        public op_InteractionWorkflow WorkflowStatus { get; set; }

        /// <summary>
        /// The run's design, parsed from WorkflowDetails.
        /// </summary>
        public InteractionWorkflow Workflow { get; set; }

        /// <summary>
        /// The operational (trigger) activities of the run, with their results.
        /// </summary>
        public List<nortalia_OperactionalActivity> OperationalActivities { get; set; }

        public List<op_DataWorkflow> DataWorkflows { get; set; }

        /// <summary>
        /// The run's channel executions, when loaded; a channel execution not found here is read
        /// from the database.
        /// </summary>
        public List<ChannelExecution> ChannelExecutions { get; set; }

        /// <summary>
        /// The status of each data workflow of the run, by its process association ID.
        /// </summary>
        public Dictionary<Guid, DataflowStatusSummary> DataflowSummaries { get; set; }

        /// <summary>
        /// The step states the process manager recorded for the run.
        /// </summary>
        public List<ProcessManagerActivityStatus> WorkflowActivityStatusList { get; set; }
    }
}
