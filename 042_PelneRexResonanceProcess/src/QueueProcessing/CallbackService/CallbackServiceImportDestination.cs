using PelneRex.Resonance.DatabaseObjects;
using System.Data;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    /// <summary>
    /// One import target for a record type, either a relational table or a document collection.
    /// </summary>
    public record CallbackServiceImportDestination
    {
        /// <summary>
        /// Gets or sets the import DataTable instance/>
        /// </summary>
        public DataTable? ImportDataTable { get; init; }

        /// <summary>
        /// Gets or sets the table related to the import DataTable instance/>
        /// </summary>
        public DatabaseTable? ImportDatabaseTable { get; init; }

        public string? CollectionName { get; init; }

        /// <summary>
        /// Settable because CallbackServiceImportDefinition fills it in from the channel after
        /// construction.
        /// </summary>
        public Type? ImportDestinationType { get; set; }
    }
}
