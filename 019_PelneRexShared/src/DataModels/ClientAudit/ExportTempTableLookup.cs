using System;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// A table in which an export kept its data for auditing, with the run and activity it came
    /// from, until its expiry date (or until it is processed), when the housekeeper drops the
    /// table and removes the row. One row per table name.
    /// </summary>
    public class ExportTempTableLookup
    {
        public string TempTableName { get; set; }

        public string InteractionName { get; set; }

        public string ActivityName { get; set; }

        /// <summary>
        /// The workflow run (association instance) of the export.
        /// </summary>
        public int WorkflowAssociationID { get; set; }

        public int ChannelExecutionID { get; set; }

        public DateTime ExecutionDate { get; set; }

        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Set once the kept data has been used; the table may then be dropped before expiry.
        /// </summary>
        public bool IsProcessed { get; set; }
    }
}
