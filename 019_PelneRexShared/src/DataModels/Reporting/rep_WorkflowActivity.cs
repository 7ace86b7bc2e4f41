/*
 * Reporting entity for one activity run within a workflow association, and the hub of the
 * reporting graph. Dataflow blocks, outputs, fulfillments, transpromo slots and both kinds of
 * parent filter lookup hang off it, and it points up to its rep_WorkflowAssociation. Each of those
 * child types carries WorkflowAssociationInstanceID and ActivityID, the same pair this class
 * holds.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_WorkflowActivity
    {
        /// <summary>
        /// All six collections start as empty lists, so a newly built activity can be filled or
        /// enumerated without null checks.
        /// </summary>
        public rep_WorkflowActivity()
        {
            DataflowBlocks = new List<rep_DataflowBlock>();
            DataflowOutputs = new List<rep_DataflowOutput>();
            Fulfillments = new List<rep_Fulfillment>();
            FulfillmentTranspromos = new List<rep_FulfillmentTranspromo>();
            ParentMetadataFilterLookups = new List<rep_ParentMetadataFilterLookup>();
            ParentOutputFilterLookups = new List<rep_ParentOutputFilterLookup>();
        }

        public int WorkflowAssociationInstanceID { get; set; }

        public Guid ActivityID { get; set; }

        public Guid? ParentActivityID { get; set; }

        public Guid? ActivityInstanceID { get; set; }

        public string ActivityName { get; set; }

        public string ActivityType { get; set; }

        /// <summary>
        /// DateStarted and DateCompleted are non-nullable, so an activity whose completion was
        /// never assigned reads DateCompleted as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateStarted { get; set; }

        public DateTime DateCompleted { get; set; }

        public long? OutputCount { get; set; }

        public string? ObjectName { get; set; }

        public string? ObjectDescription { get; set; }

        public virtual List<rep_DataflowBlock> DataflowBlocks { get; set; }

        public virtual List<rep_DataflowOutput> DataflowOutputs { get; set; }

        public virtual List<rep_Fulfillment> Fulfillments { get; set; }

        public virtual List<rep_FulfillmentTranspromo> FulfillmentTranspromos { get; set; }

        public virtual List<rep_ParentMetadataFilterLookup> ParentMetadataFilterLookups { get; set; }

        public virtual List<rep_ParentOutputFilterLookup> ParentOutputFilterLookups { get; set; }

        public virtual rep_WorkflowAssociation WorkflowAssociationInstance { get; set; }
    }
}
