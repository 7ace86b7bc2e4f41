using System;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// A temporary table that a block of a dataflow run created: the run, its dataflow and
    /// workflow, the block and when. One row per table name.
    /// </summary>
    public class DataflowTempTableLookup
    {
        public string TempTableName { get; set; }

        public string BlockName { get; set; }

        public int DataflowID { get; set; }

        public string DataflowName { get; set; }

        public DateTime ExecutionDate { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }
    }
}
