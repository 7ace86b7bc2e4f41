/*
 * Slot row for a dataflow block, holding a slot name, an optional value and a count, tied to its
 * block by BlockInstanceID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_DataflowBlockRuleOptimization
    {

        public int SlotID { get; set; }

        public Guid BlockInstanceID { get; set; }

        public string SlotName { get; set; }

        public string? SlotValue { get; set; }

        public long SlotCount { get; set; }

        public virtual rep_DataflowBlock BlockInstance { get; set; }
    }
}
