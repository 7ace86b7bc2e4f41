using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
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

        /// <summary>The name count and export jobs use for <see cref="IsAnonymous"/>.</summary>
        public bool IsAnonymousDB => IsAnonymous;

        /// <summary>
        /// On an anonymous database, the smallest count a rule may return for its data to be exported
        /// (0: no limit); set by whoever builds the objects for the database.
        /// </summary>
        public long AnonymousDBCountLimit { get; set; }

        /// <summary>The logging and tracing context of the database access (null without one).</summary>
        public DatabaseConnectionContext? ConnectionContext => DatabaseAccess?.ConnectionContext;

        /// <summary>
        /// A copy to work with independently: its own query generator (with a copy of the join
        /// list when cloneJoins, else sharing it), its own database access (with the given
        /// context, else a copy of this one's) and document connector factory; the mapping is
        /// shared.
        /// </summary>
        public DatabaseAdapterObjects Clone(bool cloneJoins = true, DatabaseConnectionContext? connectionContext = null)
        {
            IQueryGenerator queryGenerator = QueryGenerator;
            if (queryGenerator != null)
            {
                TableJoinList joins = queryGenerator.JoinList;
                if (cloneJoins && joins != null)
                {
                    var copy = new TableJoinList();
                    copy.AddRange(joins);
                    joins = copy;
                }
                queryGenerator = queryGenerator.Clone(joins!);
            }
            return new DatabaseAdapterObjects(queryGenerator!, DatabaseAccess?.CloneDBAccess(connectionContext ?? ConnectionContext?.Clone())!, DatabaseMapping)
            {
                DocumentDatabaseFactory = DocumentDatabaseFactory?.Clone(),
                ClientID = ClientID,
                DatabaseID = DatabaseID,
                Database = Database,
                IsPIIVault = IsPIIVault
            };
        }

        /// <summary>Releases what the database access and the document connectors hold open.</summary>
        public void CleanUp()
        {
            DatabaseAccess?.CleanUp();
            DocumentDatabaseFactory?.CleanUp();
        }
    }
}
