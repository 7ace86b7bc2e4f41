using PelneRex.Resonance.DatabaseObjects;
using System.Data;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    /// <summary>
    /// Groups the temp table, the target table and the DataTable used for one bulk load; every part
    /// is optional, so callers must check each for null.
    /// </summary>
    public record CallbackServiceDestinationTableInstance
    {
        /// <summary>
        /// Gets or sets the temp table related to the import DataTable instance/>
        /// </summary>
        public DatabaseTable? ImportDestinationTempDatabaseTable { get; init; }

        /// <summary>
        /// Gets or sets the table related to the import DataTable instance/>
        /// </summary>
        public DatabaseTable? ImportDestinationDatabaseTable { get; init; }

        /// <summary>
        /// Gets or sets the import DataTable instance/>
        /// </summary>
        public DataTable? ImportTable { get; init; }
    }
}
