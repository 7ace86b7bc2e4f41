/*
 * Reporting entity for one dataflow block inside a workflow activity. It owns three child
 * collections, for rule optimization slots, split outputs and suppressions, and each child row
 * points back through BlockInstanceID and its BlockInstance navigation. ParentBlockInstanceID is
 * an optional Guid of the same kind as BlockInstanceID.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_DataflowBlock
    {
        /// <summary>
        /// Every child collection starts as an empty list rather than null, so a new block can take
        /// children or be enumerated without null checks.
        /// </summary>
        public rep_DataflowBlock()
        {
            DataflowBlockRuleOptimizations = new List<rep_DataflowBlockRuleOptimization>();
            DataflowBlockSplits = new List<rep_DataflowBlockSplit>();
            DataflowBlockSuppressions = new List<rep_DataflowBlockSuppression>();
        }

        public Guid BlockInstanceID { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        public Guid ActivityID { get; set; }

        public Guid ActivityInstanceID { get; set; }

        public Guid? ParentBlockInstanceID { get; set; }

        public string BlockName { get; set; }

        public string BlockDescription { get; set; }

        public string BlockType { get; set; }

        /// <summary>
        /// Both timestamps are nullable here, unlike the non-nullable dates on
        /// rep_WorkflowActivity.
        /// </summary>
        public DateTime? DateStarted { get; set; }

        public DateTime? DateCompleted { get; set; }

        public virtual List<rep_DataflowBlockRuleOptimization> DataflowBlockRuleOptimizations { get; set; }

        public virtual List<rep_DataflowBlockSplit> DataflowBlockSplits { get; set; }

        public virtual List<rep_DataflowBlockSuppression> DataflowBlockSuppressions { get; set; }

        public virtual rep_WorkflowActivity WorkflowActivity { get; set; }
    }
}
