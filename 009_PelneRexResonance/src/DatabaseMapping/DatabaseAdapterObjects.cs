using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;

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

        /// <summary>
        /// On an anonymous database, the key columns whose values may be exported (the database's
        /// exportable keys, by column name); set by whoever builds the objects for the database.
        /// Empty by default, so no column of an anonymous database is exportable until keys are given.
        /// </summary>
        public List<string> AnonymousDBExportableKeys { get; set; } = new List<string>();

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

        /// <summary>
        /// A request to run a data management project for the client (see
        /// DataManagementCommandHelper.GetDMRunCommand): a generated project file when
        /// <paramref name="isProjectFile"/> is set, else a repository project.
        /// </summary>
        public RunDataManagementJobCommand GetDataManagementCommand(ConnectionStrings connectionStrings, bool isProjectFile)
        {
            return DataManagementCommandHelper.GetDMRunCommand(connectionStrings.OperationDatabase, isProjectFile);
        }

        /// <summary>
        /// Audits the queries of the database access and of the document connectors in
        /// <paramref name="traceLog"/> (null stops the auditing).
        /// </summary>
        public void SetTraceLog(SQLTraceLog? traceLog)
        {
            if (DatabaseAccess != null)
            {
                DatabaseAccess.TraceLog = traceLog!;
            }
            if (DocumentDatabaseFactory != null)
            {
                DocumentDatabaseFactory.TraceLog = traceLog;
            }
        }

        /// <summary>
        /// Names what the following queries are run for, in their trace log entries.
        /// </summary>
        public void SetTraceLogContext(string context)
        {
            if (DatabaseAccess != null)
            {
                DatabaseAccess.Context = context;
            }
        }

        /// <summary>
        /// Gives the query generator the version of the data warehouse it writes queries for (as the
        /// database access reads it), so version-dependent query forms can be chosen.
        /// </summary>
        public void SetDatabaseWarehouseDetails()
        {
            if (QueryGenerator != null && DatabaseAccess != null)
            {
                QueryGenerator.DataWarehouseVersion = DatabaseAccess.GetDataWarehouseVersion() ?? string.Empty;
            }
        }

        /// <summary>
        /// Writes the trace log entries held so far to the audit database.
        /// </summary>
        public void FlushTraceLog()
        {
            DatabaseAccess?.TraceLog?.Flush();
            if (DocumentDatabaseFactory?.TraceLog != null && DocumentDatabaseFactory.TraceLog != DatabaseAccess?.TraceLog)
            {
                DocumentDatabaseFactory.TraceLog.Flush();
            }
        }

        /// <summary>Releases what the database access and the document connectors hold open.</summary>
        public void CleanUp()
        {
            DatabaseAccess?.CleanUp();
            DocumentDatabaseFactory?.CleanUp();
        }
    }
}
