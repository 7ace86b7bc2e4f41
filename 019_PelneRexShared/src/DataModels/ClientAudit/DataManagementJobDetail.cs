namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// A message that a data management job logged: its kind (Message, e.g. "Result") and its
    /// details (for a result, an XML element with the counts of a load task: read, inserted,
    /// filtered, updated).
    /// </summary>
    public class DataManagementJobDetail
    {
        public long ID { get; set; }

        public string DataManagementJobID { get; set; }

        public string Message { get; set; }

        public string MessageDetails { get; set; }
    }
}
