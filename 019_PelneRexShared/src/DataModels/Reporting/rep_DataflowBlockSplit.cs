/*
 * Row holding one named output and its count for a dataflow block, tied to it by BlockInstanceID.
 */
using System;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_DataflowBlockSplit
    {

        public int SplitID { get; set; }

        public Guid BlockInstanceID { get; set; }

        public string OutputName { get; set; }

        public long OutputCount { get; set; }

        public virtual rep_DataflowBlock BlockInstance { get; set; }
    }
}
