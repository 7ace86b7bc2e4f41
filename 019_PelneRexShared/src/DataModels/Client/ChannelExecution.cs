/*
 * Records one run of a channel for a dataflow: the offer activity and template it served, its
 * results table, status, logs and channel assembly and class names. It also links the run to its
 * current and historic results, its interaction workflow and file, its offer templates, and
 * published assets and results.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PelneRex.Shared.DataModels.Client
{
    /// <summary>
    /// Under #nullable disable the string and list properties carry no nullability annotations, so
    /// the compiler raises no null warnings for them.
    /// </summary>
    public class ChannelExecution
    {
        public int ChannelExecutionID { get; set; }
        public int DataflowID { get; set; }
        public string OfferActivityName { get; set; }
        public string OfferChannelSubName { get; set; }
        /// <summary>
        /// DataflowTemplateID only forwards to this property, so setting it changes both names.
        /// </summary>
        public Guid DataflowTemplateDefinitionID { get; set; }
        /// <summary>The template definition's ID under the name the Salesforce helpers give it (not a column).</summary>
        public Guid DataflowTemplateID => DataflowTemplateDefinitionID;
        public string ResultsTableName { get; set; }
        public DateTime ExecutionDate { get; set; }
        public string ExecutionStatus { get; set; }
        /// <summary>
        /// The channel's assembly and class are kept as text, not as a type reference.
        /// </summary>
        public string ChannelAssemblyName { get; set; }
        public string ChannelClassName { get; set; }
        public Guid ChannelID { get; set; }
        public string Details { get; set; }
        public bool IsActive { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }
        public Guid InteractionID { get; set; }
        public Guid OfferActivityID { get; set; }
        public string ExecutionLog { get; set; }
        public string OfferCodeResults { get; set; }
        /// <summary>
        /// Nullable, so a run need not be tied to an offer execution.
        /// </summary>
        public int? OfferExecutionID { get; set; }
        public List<ChannelExecutionResult> ChannelExecutionResults { get; set; }
        public List<ChannelExecutionHistoricResult> ChannelExecutionHistoricResults { get; set; }
        public op_InteractionWorkflow InteractionWorkflow { get; set; }
        public File InteractionFile { get; set; }
        public List<ChannelExecutionOfferTemplate> ChannelExecutionOfferTemplates { get; set; }
        /// <summary>
        /// Null when no synchronization date is set.
        /// </summary>
        public DateTime? LastSynchronizationDate { get; set; }
        public List<op_PublishHistory> RealtimeAssets { get; set; }
        public List<op_PublishResult> DecisionResults { get; set; }
    }
}
