/*
 * Reporting row for a fulfillment under a workflow activity: channel name and type, optional offer
 * channel and template, an optional output count and channel execution id, and a navigation to the
 * activity.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_Fulfillment
    {
        public int FulfillmentID { get; set; }

        public Guid ActivityID { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// Nullable here, whereas rep_DataflowBlock and rep_DataflowOutput require an
        /// ActivityInstanceID.
        /// </summary>
        public Guid? ActivityInstanceID { get; set; }

        public string ChannelName { get; set; }

        public string ChannelType { get; set; }

        public string? OfferChannelName { get; set; }

        public string? TemplateName { get; set; }

        public long? OutputCount { get; set; }

        public int? ChannelExecutionID { get; set; }

        public virtual rep_WorkflowActivity RepWorkflowActivity { get; set; }
    }
}
