namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// One validation failure of a data management (file load) run: the row and field of the file
    /// and the message. The run's job writes the rows; a load may remove those it fixed.
    /// </summary>
    public class ValidationDetail
    {
        public long ID { get; set; }

        /// <summary>
        /// The run (data project instance) the failure belongs to.
        /// </summary>
        public string ValidationInstanceID { get; set; }

        /// <summary>
        /// Row of the file, from 1.
        /// </summary>
        public long RowNumber { get; set; }

        public string FieldName { get; set; }

        public string Message { get; set; }
    }
}
