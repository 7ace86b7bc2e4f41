/*
 * Row holding a named suppression's count and total for one dataflow block, tied to it by
 * BlockInstanceID and the BlockInstance navigation.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_DataflowBlockSuppression
    {
        public int SuppressionID { get; set; }

        public Guid BlockInstanceID { get; set; }

        public string SuppressionName { get; set; }

        public long SuppressionCount { get; set; }

        public long SuppressionTotal { get; set; }

        public virtual rep_DataflowBlock BlockInstance { get; set; }
    }
}
