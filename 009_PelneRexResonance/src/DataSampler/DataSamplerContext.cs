using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// Runs a data sampler against a client database: the database's query generator builds the
    /// sample's queries (GetDataSampleQueries), all but the last are run on one connection, and
    /// the last is read row by row (OpenDataReader). CloseDataReader closes the reader, runs the
    /// tidy-up queries (dropping the temporary tables) and closes the connection.
    /// </summary>
    public class DataSamplerContext
    {
        private ISQLDataReader? _reader;
        private IDbConnection? _connection;
        private List<string> _tidyUpQueries = new List<string>();

        public DataSamplerContext(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, IDataSampler dataSampler, IDocumentDefinitionLoader documentDefinitionLoader, CommandInvokerContext invoker)
        {
            ConnectionStrings = connectionStrings;
            DatabaseObjects = databaseObjects;
            DataSampler = dataSampler;
            DocumentDefinitionLoader = documentDefinitionLoader;
            Invoker = invoker;
        }

        /// <summary>As above, for the rows of the given key (the audience's resolution key, which the rows are told apart by).</summary>
        public DataSamplerContext(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, IDataSampler dataSampler, IDocumentDefinitionLoader documentDefinitionLoader, DatabaseColumn? resolutionKey, CommandInvokerContext invoker)
            : this(connectionStrings, databaseObjects, dataSampler, documentDefinitionLoader, invoker)
        {
            ResolutionKey = resolutionKey;
        }

        /// <summary>Raised with each step of <see cref="Execute"/>.</summary>
        public event EventHandler<AuxFilterLogMessageArgs>? OnLoggingMessage;

        public ConnectionStrings ConnectionStrings { get; }

        /// <summary>The key of the rows the sampler selects; null when not given.</summary>
        public DatabaseColumn? ResolutionKey { get; }

        /// <summary>Queries run by <see cref="Execute"/> after the sampler's own (before its temporary tables are dropped).</summary>
        public List<string> PostExecutionQueries { get; set; } = new List<string>();

        /// <summary>Attributes whose rows must carry a value: rows where one is NULL are not taken (as an inner join to its table).</summary>
        public List<IAttribute> InnerJoinAttributes { get; } = new List<IAttribute>();

        /// <summary>When set, <see cref="Execute"/> records the column each attribute was written to (<see cref="AttributeOverrideColumns"/>).</summary>
        public bool PersistAttributeOverrideColumns { get; set; }

        /// <summary>After <see cref="Execute"/> with <see cref="PersistAttributeOverrideColumns"/>: the output table's column of each attribute, by attribute ID.</summary>
        public Dictionary<Guid, DatabaseColumn> AttributeOverrideColumns { get; private set; } = new Dictionary<Guid, DatabaseColumn>();

        public DatabaseAdapterObjects DatabaseObjects { get; }

        public IDataSampler DataSampler { get; }

        public IDocumentDefinitionLoader DocumentDefinitionLoader { get; }

        public CommandInvokerContext Invoker { get; }

        /// <summary>Whether recommender model attributes give every ranked offer rather than the top one.</summary>
        public bool RecommenderModelsOutputAllRanks { get; set; }

        /// <summary>
        /// After <see cref="SetOverallJoinDetails"/>: the sampler's joins from its main database to
        /// auxiliary databases, one a cross-database hop.
        /// </summary>
        public List<DataSamplerJoinDetail>? OverallJoinDetails { get; private set; }

        /// <summary>
        /// Fills <see cref="OverallJoinDetails"/> from the join list: for each table of the sampler's
        /// attributes in another database than its resolution table, the join between the two tables
        /// gives the simple join that crosses the databases (the join itself, or the one of a
        /// multiple join whose tables lie in different databases). Each hop is listed once, with its
        /// key columns split into the main and the auxiliary side. An auxiliary table with no such
        /// join is left out.
        /// </summary>
        public void SetOverallJoinDetails()
        {
            OverallJoinDetails = new List<DataSamplerJoinDetail>();
            DatabaseTable? mainTable = DataSampler.Attributes?.ResolutionLevel?.DefaultTable;
            TableJoinList? joins = DatabaseObjects.QueryGenerator?.JoinList;
            if (mainTable == null || joins == null)
            {
                return;
            }

            Guid mainDatabaseID = mainTable.DatabaseID;
            var auxDatabases = new Dictionary<Guid, DatabaseAdapterObjects>();
            var hops = new List<TableJoinSimple>();
            foreach (DatabaseTable auxTable in DataSampler.Attributes!
                .Select(a => a.DatabaseTable)
                .Where(t => t != null && t.DatabaseID != mainDatabaseID)
                .GroupBy(t => new { t.DatabaseID, Name = t.TableName.ToUpperInvariant() })
                .Select(g => g.First()))
            {
                ITableJoin? join = joins.GetJoin(mainDatabaseID, mainTable.TableName, auxTable.DatabaseID, auxTable.TableName);
                TableJoinSimple? hop = join is TableJoinMultiple multiple
                    ? multiple.TableJoinList.FirstOrDefault(j => j != null && j.Table1.DatabaseID != j.Table2.DatabaseID)
                    : join as TableJoinSimple;
                if (hop == null || hop.Table1.DatabaseID == hop.Table2.DatabaseID || hops.Contains(hop))
                {
                    continue;
                }
                hops.Add(hop);

                // The main database may be on either side of the hop.
                bool mainIsFirst = hop.Table1.DatabaseID == mainDatabaseID;
                var detail = new DataSamplerJoinDetail
                {
                    DatabaseID = mainIsFirst ? hop.Table2.DatabaseID : hop.Table1.DatabaseID,
                    AuxDBTable = mainIsFirst ? hop.Table2 : hop.Table1
                };
                foreach (JoinKeyPair pair in hop.JoinKeyPairs.Where(p => p.JoinKey1 != null && p.JoinKey2 != null))
                {
                    detail.MainDBColumns.Add(mainIsFirst ? pair.JoinKey1! : pair.JoinKey2!);
                    detail.AuxDBColumns.Add(mainIsFirst ? pair.JoinKey2! : pair.JoinKey1!);
                }

                if (!auxDatabases.TryGetValue(detail.DatabaseID, out DatabaseAdapterObjects? auxObjects))
                {
                    auxObjects = DatabaseAdapterFactory.CreateDatabaseObjects(ConnectionStrings, null, detail.DatabaseID, DatabaseObjects.ConnectionContext?.Clone(detail.DatabaseID));
                    if (!auxObjects.IsDocumentDatabaseMode)
                    {
                        // A relational auxiliary database shares the main join list, so the
                        // cross-database join resolves the same way there.
                        auxObjects.QueryGenerator.JoinList = joins;
                    }
                    auxDatabases.Add(detail.DatabaseID, auxObjects);
                }
                detail.DBObjects = auxObjects;
                detail.DMProject = GetAuxiliaryDMProject(detail);
                OverallJoinDetails.Add(detail);
            }
        }

        /// <summary>
        /// The data-management copy of the auxiliary table's rows into a temporary table of the main
        /// database (the auxiliary join keys and the sampler's columns of that table, under their own
        /// names), under the conditions of the auxiliary key import: an invoker, an auxiliary
        /// database set to export through data management with a DM connection name, and a default
        /// import connection. Null otherwise.
        /// </summary>
        private EVBEBEXDataExportImportProject? GetAuxiliaryDMProject(DataSamplerJoinDetail detail)
        {
            IDatabaseAccess auxAccess = detail.DBObjects.DatabaseAccess;
            if (Invoker == null || !auxAccess.UseDMForAuxExport || String.IsNullOrWhiteSpace(auxAccess.DMConnectionName))
            {
                return null;
            }
            var command = DatabaseObjects.GetDataManagementCommand(ConnectionStrings, true);
            if (String.IsNullOrWhiteSpace(command.DefaultConnectionName))
            {
                return null;
            }

            var project = new EVBEBEXDataExportImportProject
            {
                ImportSchema = DatabaseObjects.QueryGenerator.WriteSchema,
                ImportTableName = DatabaseObjects.QueryGenerator.GetDataSampleQueries_GenerateTempTableName("dmj"),
                ImportConnectionName = command.DefaultConnectionName,
                ExportConnectionName = auxAccess.DMConnectionName
            };
            IEnumerable<string> columns = detail.AuxDBColumns.Select(c => c.ColumnName)
                .Concat(DataSampler.Attributes
                    .Where(a => a.DatabaseTable != null && a.DatabaseTable.DatabaseID == detail.DatabaseID
                        && string.Equals(a.DatabaseTable.TableName, detail.AuxDBTable.TableName, StringComparison.OrdinalIgnoreCase))
                    .Select(a => a.DatabaseColumnName));
            foreach (string column in columns.Where(c => !String.IsNullOrEmpty(c)).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                project.FieldMappings.Add(new EVBEBEXFieldMapping { ExportName = column, ImportName = column });
            }
            return project;
        }

        /// <summary>
        /// Builds and runs the sample's queries and opens a reader on its final select. With
        /// persistTempTable, a select sampler keeps the temporary table it is built in (its name
        /// is then in PersistedTempTableName).
        /// </summary>
        public ISQLDataReader OpenDataReader(bool persistTempTable)
        {
            CloseDataReader();
            if (DataSampler is DataSamplerSelect select)
            {
                select.IsCreatePersistTempTableEnabled = persistTempTable;
            }
            IDatabaseAccess databaseAccess = DatabaseObjects.DatabaseAccess;
            List<string> queries = DatabaseObjects.QueryGenerator.GetDataSampleQueries(DataSampler);
            _connection = databaseAccess.GetConnection();
            var readerArgs = new DatabaseReaderArguments(queries, _connection);
            _reader = databaseAccess.GetSQLDataReader(readerArgs);
            _tidyUpQueries = readerArgs.TidyUpQueries ?? new List<string>();
            return _reader;
        }

        /// <summary>
        /// Runs the sampler on the database (a table sampler writes its output table): the sampler's queries, then
        /// <see cref="PostExecutionQueries"/>, then the dropping of its temporary tables (the "*tidyup*" queries).
        /// </summary>
        public void Execute()
        {
            CloseDataReader();
            var innerJoinFilters = new List<IDatabaseRule>();
            foreach (IAttribute attribute in InnerJoinAttributes)
            {
                var rule = new SelectionRule("Rows with " + attribute.Name, DataSampler.Attributes.ResolutionLevel);
                rule.Add(new CriterionAssociation(new CriterionNullSelection(attribute), AndOr.And, InclusionRule.Exclude));
                DataSampler.Filters.Add(rule);
                innerJoinFilters.Add(rule);
            }
            try
            {
                RaiseLoggingMessage("Building the data sampler queries");
                List<string> queries = DatabaseObjects.QueryGenerator.GetDataSampleQueries(DataSampler);
                const string tidyUpPrefix = "*tidyup*";
                List<string> run = queries.Where(q => !q.StartsWith(tidyUpPrefix, StringComparison.Ordinal)).ToList();
                run.AddRange(PostExecutionQueries ?? new List<string>());
                run.AddRange(queries.Where(q => q.StartsWith(tidyUpPrefix, StringComparison.Ordinal)).Select(q => q.Substring(tidyUpPrefix.Length)));
                RaiseLoggingMessage("Running " + run.Count + " data sampler queries");
                DatabaseObjects.DatabaseAccess.Execute(run);

                if (PersistAttributeOverrideColumns && DataSampler is DataSamplerTable table)
                {
                    DatabaseTable output = table.GetDatabaseTable(DatabaseObjects.QueryGenerator);
                    AttributeOverrideColumns = new Dictionary<Guid, DatabaseColumn>();
                    foreach (IAttribute attribute in DataSampler.Attributes)
                    {
                        DatabaseColumn? column = output.GetColumn(attribute.DatabaseColumnName);
                        if (column != null)
                        {
                            AttributeOverrideColumns[attribute.ID] = column;
                        }
                    }
                }
                RaiseLoggingMessage("Data sampler complete");
            }
            finally
            {
                foreach (IDatabaseRule rule in innerJoinFilters)
                {
                    DataSampler.Filters.Remove(rule);
                }
            }
        }

        private void RaiseLoggingMessage(string message)
        {
            OnLoggingMessage?.Invoke(this, new AuxFilterLogMessageArgs { Message = message });
        }

        public void CloseDataReader()
        {
            if (_reader != null)
            {
                _reader.Close();
                _reader = null;
            }
            if (_connection != null)
            {
                try
                {
                    foreach (string query in _tidyUpQueries)
                    {
                        DatabaseObjects.DatabaseAccess.Execute(query, _connection);
                    }
                }
                finally
                {
                    _tidyUpQueries = new List<string>();
                    DatabaseObjects.DatabaseAccess.CloseDataReader(null!, _connection);
                    _connection = null;
                }
            }
        }
    }
}
