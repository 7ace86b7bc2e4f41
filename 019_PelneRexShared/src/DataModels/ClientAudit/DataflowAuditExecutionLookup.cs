namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// Links an audited dataflow output to a channel execution that sent it; one row per output
    /// and channel execution.
    /// </summary>
    public class DataflowAuditExecutionLookup
    {
        public long ID { get; set; }

        public int DataflowInstanceID { get; set; }

        public long OutputID { get; set; }

        public int ChannelExecutionID { get; set; }
    }
}
