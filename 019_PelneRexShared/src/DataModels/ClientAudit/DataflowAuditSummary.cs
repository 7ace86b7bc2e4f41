using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// The audit of one output of a dataflow run: its name and record count, the run's workflow
    /// and time, and the resolution table and key the records are counted at. The fields and
    /// values that selected the output (DataflowAuditFields) and the channel executions that sent
    /// it (DataflowAuditExecutionLookup) hang off it by run and output ID.
    /// </summary>
    public class DataflowAuditSummary
    {
        public long ID { get; set; }

        public int DataflowInstanceID { get; set; }

        public long OutputID { get; set; }

        public string OutputName { get; set; }

        public long OutputCount { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        public DateTime ExecutionDate { get; set; }

        public string ResolutionTable { get; set; }

        public string ResolutionKey { get; set; }

        public virtual ICollection<DataflowAuditField> AuditFields { get; set; } = new List<DataflowAuditField>();

        public virtual ICollection<DataflowAuditExecutionLookup> ExecutionLookups { get; set; } = new List<DataflowAuditExecutionLookup>();
    }
}
