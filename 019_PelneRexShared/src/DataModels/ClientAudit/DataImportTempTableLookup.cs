using System;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// A temporary table that a data import load created, kept until its expiry date, when the
    /// housekeeper drops the table and removes the row. One row per table name.
    /// </summary>
    public class DataImportTempTableLookup
    {
        public string TempTableName { get; set; }

        /// <summary>
        /// The data import definition (file) that loaded the table.
        /// </summary>
        public Guid DataImportFileID { get; set; }

        public DateTime ExecutionDate { get; set; }

        public DateTime ExpiryDate { get; set; }
    }
}
