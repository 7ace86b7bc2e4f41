/*
 * Slot name, optional value and count, shaped like the block rule optimization row but tied to a
 * workflow activity by association instance and ActivityID instead of to a block.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_FulfillmentTranspromo
    {
        public int SlotID { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        public Guid ActivityID { get; set; }

        public string SlotName { get; set; }

        public string? SlotValue { get; set; }

        public long SlotCount { get; set; }

        public virtual rep_WorkflowActivity WorkflowActivity { get; set; }
    }
}
