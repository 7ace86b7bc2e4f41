using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.DatabaseAccess;
using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// What a job needs to work with one client database: its query generator (the SQL dialect),
    /// its database access, its mapping (tables, joins, resolution levels) and, for a document
    /// database, the connector factory.
    /// </summary>
    public class DatabaseAdapterObjects
    {
        public DatabaseAdapterObjects(IQueryGenerator queryGenerator, IDatabaseAccess databaseAccess, IDatabaseMapping? databaseMapping)
        {
            QueryGenerator = queryGenerator;
            DatabaseAccess = databaseAccess;
            DatabaseMapping = databaseMapping!;
        }

        public IQueryGenerator QueryGenerator { get; set; }

        public IDatabaseAccess DatabaseAccess { get; set; }

        public IDatabaseMapping DatabaseMapping { get; set; }

        /// <summary>Set for a document database; queries then go through its connectors instead of SQL.</summary>
        public IDocumentDatabaseConnectorFactory? DocumentDatabaseFactory { get; set; }

        public bool IsDocumentDatabaseMode => DocumentDatabaseFactory != null;

        public Guid ClientID { get; set; }

        public Guid DatabaseID { get; set; }

        public Database? Database { get; set; }

        /// <summary>A PII vault holds personal data only; counts and samples are refused on it.</summary>
        public bool IsPIIVault { get; set; }

        public bool IsAnonymous => Database?.IsAnonymous ?? false;
    }
}
