namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// One table/field that a dataflow output's selection used, with the operator and the constant
    /// values compared against ("|"-separated, "[null]" for a null). Rows are bulk-copied in this
    /// column order (ID, OutputID, TableName, ColumnName, Operator, Values, DataflowInstanceID).
    /// </summary>
    public class DataflowAuditField
    {
        public long ID { get; set; }

        public long OutputID { get; set; }

        public string TableName { get; set; }

        public string ColumnName { get; set; }

        public string Operator { get; set; }

        public string Values { get; set; }

        public int DataflowInstanceID { get; set; }
    }
}
