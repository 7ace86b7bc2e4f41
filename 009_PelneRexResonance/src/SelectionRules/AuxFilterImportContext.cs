/*
 * Restricts main-database records to keys found in an auxiliary database. It copies those keys
 * into a temporary table in the main database and returns a selection rule with an Exists
 * criterion against that table. The static factories combine several SQL rules or
 * document-database decisions into one rule and wrap it with connection details. Initialize must
 * run before Execute: it creates the temporary table, the import template and the fetch arguments.
 * Execute either hands the copy to a data-management export/import project, or runs SelectAuxKeys
 * on a background task whose progress reports feed a concurrent queue that the calling thread
 * drains with bulk inserts. Fetch errors are kept in a shared field and rethrown on the calling
 * thread, and TidyUp or AddTidyUpQueries drop the temporary table once its name is recorded.
 */
using System.Collections.Concurrent;
using System.Data;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using Microsoft.Extensions.Logging;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// One instance serves one import. Initialize and Execute share the temporary table
    /// description, the template DataTable and the fetch arguments through fields. The background
    /// fetch task and the calling thread share the queue, the selection count and the recorded
    /// exception.
    /// </summary>
    public class AuxFilterImportContext
    {
        private readonly DatabaseConnectionDetails _connectionDetails;
        private readonly DatabaseAdapterObjects _auxdbObjects;
        /// <summary>
        /// Main-database column whose table the result rule is built on. In document mode its
        /// column name is first tried as a document path.
        /// </summary>
        private readonly DatabaseColumn _resolutionKey;
        private readonly string _context;
        /// <summary>
        /// Rows delivered by the fetch, added in the progress callback and reset when the fetch
        /// path of Execute starts. It is only used for the completion log message.
        /// </summary>
        private long _selectionCount = 0;
        /// <summary>
        /// Hand-off between Progress_ProgressChanged, which enqueues each fetched batch, and the
        /// import loop in Execute, which dequeues and bulk-inserts it. A new queue is created on
        /// each fetch run.
        /// </summary>
        private ConcurrentQueue<DataTable> _tablesToImport = null;
        /// <summary>
        /// Can be written by the fetch task's catch block, by the progress callback, or by the
        /// import loop. Execute reads it only after its loop ends and rethrows it on the calling
        /// thread.
        /// </summary>
        private Exception _fetchException = null;
        /// <summary>
        /// Set only after the CREATE statements have run. As a result, TidyUp and AddTidyUpQueries
        /// do nothing when the table was never created.
        /// </summary>
        private string _keyImportTableName = null;
        private readonly CommandInvokerContext _commandInvokerContext;
        /// <summary>
        /// Set only when Execute finishes building the rule, so ResultFilter stays null after a
        /// failed or skipped Execute.
        /// </summary>
        private SelectionRule _result = null;
        private DatabaseTable _keyImportTable;
        private DataTable _importTemplate;
        /// <summary>
        /// Null until Initialize succeeds. Execute refuses to run while it is null.
        /// </summary>
        private AuxiliaryImportArguments _args;

        /// <summary>
        /// Raised synchronously on whichever thread logs. The "Selecting keys" message therefore
        /// arrives on the background fetch task, not on the thread that called Execute.
        /// </summary>
        public event EventHandler<AuxFilterLogMessageArgs> OnLoggingMessage;

        /// <summary>
        /// Leaves Tag null. The static factories all use the overload that takes a tag.
        /// </summary>
        public AuxFilterImportContext(DatabaseConnectionDetails connectionDetails, DatabaseAdapterObjects auxdbObjects, IDatabaseRule rule, DatabaseColumn resolutionKey, string context, CommandInvokerContext invoker)
        {
            this._connectionDetails = connectionDetails;
            this._auxdbObjects = auxdbObjects;
            this.Rule = rule;
            this._resolutionKey = resolutionKey;
            this._context = context;
            this._commandInvokerContext = invoker;
        }

        public AuxFilterImportContext(DatabaseConnectionDetails connectionDetails, DatabaseAdapterObjects auxdbObjects, IDatabaseRule rule, DatabaseColumn resolutionKey, string context, CommandInvokerContext invoker, object? tag)
        {
            this._connectionDetails = connectionDetails;
            this._auxdbObjects = auxdbObjects;
            this.Rule = rule;
            this._resolutionKey = resolutionKey;
            this._context = context;
            this.Tag = tag;
            this._commandInvokerContext = invoker;
        }

        /// <summary>
        /// Either a SQL rule or a document-database decision. Initialize checks which one it is
        /// against the auxiliary database's mode, and GetDocDBImportArgs casts it to
        /// DocumentDatabaseDecision.
        /// </summary>
        public IDatabaseRule Rule { get; }

        /// <summary>
        /// If provided, this object will be included in warnings and error diagnostic bundles under 'AuxFilterImportContext.Tag'.
        ///
        /// To assist in diagnostics, you can use this to attach whatever data your application may need when a failure occurs.
        /// </summary>
        public object? Tag { get; }

        #region Reading the aux key data
        /// <summary>
        /// Prepares the import without fetching any keys. It describes a temporary table in the
        /// main write schema, named by the query generator with an "afi" prefix, and a template
        /// DataTable with the same name. It then builds the fetch arguments, which also creates the
        /// table in the database. importBatchCount becomes the number of rows per fetched batch and
        /// must be nonzero, because SelectAuxKeys takes the row count modulo it. Errors are logged
        /// and rethrown.
        /// </summary>
        [Harness.NoGenerate]
        public void Initialize(int importBatchCount)
        {
            try
            {
                this._keyImportTable = new DatabaseTable
                {
                    Schema = this._connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                    TableName = this._connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries_GenerateTempTableName("afi"),
                    DatabaseID = this._connectionDetails.DatabaseID
                };
                this._importTemplate = new DataTable
                {
                    TableName = this._keyImportTable.TableName
                };
                // Cleared first so that a failed re-initialisation leaves Execute refusing to run,
                // rather than reusing arguments from an earlier call.
                this._args = null;

                //Create the search query to fetch the aux keys and based on how they are queried (Document or rule based) decide the query type
                if (this._auxdbObjects.IsDocumentDatabaseMode && !this.Rule.IsSQLRule)
                {
                    // The document path is taken only when the auxiliary database is in document
                    // mode and the rule is not SQL.
                    this._args = this.GetDocDBImportArgs(this._keyImportTable, this._importTemplate);
                }
                else if (!this._auxdbObjects.IsDocumentDatabaseMode && this.Rule.IsSQLRule)
                {
                    // The relational path needs both a relational auxiliary database and a SQL
                    // rule. The two mismatched combinations fall through to the exception below.
                    this._args = this.GetSQLDBImportArgs(this._keyImportTable, this._importTemplate);
                }
                else
                {
                    throw SelectionRulesException.DatabaseRuleIsNotCompatibleWithDatabaseObjects();
                }

                // Stored after the arguments are built, because both builders return a fresh
                // AuxiliaryImportArguments without a batch size.
                this._args.ImportBatchCount = importBatchCount;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Copies the auxiliary keys into the temporary table, then builds and returns the filter
        /// rule, which is also kept for ResultFilter. minutesFetchTimeout bounds only the queued
        /// fetch path, covering fetch and import together. reportingBatchCount enables progress log
        /// messages, and null disables them. Every failure is logged and rethrown.
        /// </summary>
        [Harness.NoGenerate]
        public SelectionRule Execute(int minutesFetchTimeout, int? reportingBatchCount)
        {
            try
            {
                if (this._args == null)
                {
                    throw SelectionRulesException.ImporterHasNotBeenInitialized();
                }

                // A data-management project exists only when GetSQLDBImportArgs built one. The
                // whole copy is then delegated to it, with no queue, no deadline and no row counts
                // in this method.
                if (this._args.DMProject != null)
                {
                    // If creating with Resonance Data Management, there is no need to implement the below code
                    RaiseLoggingMessage("About to import keys using EVBEBEX from connection " + this._args.DMProject.ExportConnectionName + " to " + this._args.DMProject.ImportConnectionName);
                    var command = this._connectionDetails.DatabaseObjects.GetDataManagementCommand(this._connectionDetails.ConnectionStrings, true);
                    this._args.DMProject.Execute(command, this._args.AuxiliaryDatabase, this._commandInvokerContext);
                    RaiseLoggingMessage("EVBEBEX import complete");
                }
                else
                {
                    // Progress<T> captures the synchronization context present when it is
                    // constructed; without one, its handler runs on the thread pool. Reports are
                    // therefore handled off the calling thread, which is why the hand-off uses a
                    // concurrent queue.
                    var progress = new Progress<FetchResult>();
                    progress.ProgressChanged += Progress_ProgressChanged;
                    var cts = new CancellationTokenSource();
                    // Recreated on every run so that tables left from an earlier run are never
                    // imported again.
                    this._tablesToImport = new ConcurrentQueue<DataTable>();
                    // The token is checked by SelectAuxKeys between reads and after each full
                    // batch. Cancelling stops the fetch at the next check, not immediately.
                    var fetchThread = Task.Run(() => this.SelectAuxKeys(this._args, progress, cts.Token));

                    this._selectionCount = 0;
                    long importCount = 0;

                    // The deadline is measured from here on the local clock. For example, 10
                    // allows ten minutes for fetching and importing together. A value of 0 makes
                    // the loop below skip at once, so unless the fetch has already finished, the
                    // timeout is thrown.
                    var timeToStop = DateTime.Now.AddMinutes(minutesFetchTimeout);

                    //Start importing while the query executes generating the aux filter list
                    while ((!fetchThread.IsCompleted || !this._tablesToImport.IsEmpty) && DateTime.Now < timeToStop)
                    {
                        if (!this._tablesToImport.IsEmpty)
                        {
                            // TryDequeue is still checked even though the queue was seen as
                            // non-empty. If it fails, the iteration simply moves on.
                            if (this._tablesToImport.TryDequeue(out var nextTable))
                            {
                                try
                                {
                                    // ProcessImportTable bulk-inserts the batch and, when
                                    // reporting is on, adds its rows to importCount through the
                                    // ref parameter.
                                    this.ProcessImportTable(nextTable, this._importTemplate.TableName, reportingBatchCount, ref importCount);
                                }
                                catch (Exception importException)
                                {
                                    // Remember the error and stop fetching so it can be thrown once the loop ends
                                    this._fetchException = importException;
                                    // Cancelling is wrapped in its own try with an empty catch, so
                                    // a failure to cancel cannot replace the import error just
                                    // recorded. The loop then continues draining tables that were
                                    // already queued.
                                    try
                                    {
                                        if (!cts.IsCancellationRequested)
                                        {
                                            cts.Cancel();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }

                        // Sleeps only when nothing is queued and the fetch is still running. The
                        // 200 ms pause bounds how late a new batch or the deadline is noticed.
                        if (this._tablesToImport.IsEmpty && !fetchThread.IsCompleted)
                        {
                            // There are no records and the thread is still running so spin for a bit before checking again
                            System.Threading.Thread.Sleep(200);
                        }
                    }

                    // If the deadline passes while the fetch is still running or tables are still
                    // queued, the fetch is cancelled and a timeout is thrown. No rule is built in that case.
                    if (!fetchThread.IsCompleted || !this._tablesToImport.IsEmpty)
                    {
                        // The same guarded cancel as above: whether or not cancelling succeeds,
                        // the timeout exception below is what the caller sees.
                        try
                        {
                            if (!cts.IsCancellationRequested)
                            {
                                cts.Cancel();
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The timeout takes precedence over any recorded fetch or import error.
                        // Rows already inserted stay in the temporary table until TidyUp or the
                        // queries from AddTidyUpQueries drop it.
                        throw QueryComponentUserException.ImportOfKeysFromAuxiliaryDatabaseTimedOut();
                    }

                    // The recorded exception may come from the fetch task, the progress callback
                    // or the import loop. Only the last one written is thrown.
                    if (this._fetchException != null)
                    {
                        throw this._fetchException;
                    }

                    // _selectionCount counts every row the fetch delivered. importCount is only
                    // accumulated when reportingBatchCount is set, so without it the second
                    // message reports 0.
                    RaiseLoggingMessage($"Completed auxiliary key selection. Total {this._selectionCount} records");
                    RaiseLoggingMessage($"Completed key import. Total {importCount} records");
                }

                // Avoid referring to temporary tables that don't get exported to the Operational DB when reusing the Auxiliary Filters
                //Create the selection rule to act as a join on the primary key to the key import table
                var rule = new SelectionRule("", new ResolutionLevel(this._resolutionKey.DatabaseTable)
                {
                    ResolutionKey = this._resolutionKey
                });
                // Restricts the resolution-key table to rows with a match in the key import table.
                // This depends on the join that the argument builders registered between the main
                // table and the temporary table.
                var criteria = new Criterion.CriterionExists(new AttributeExists
                {
                    AttributeTable = this._resolutionKey.DatabaseTable,
                    ExistsInTable = this._keyImportTable
                });

                // The rule is built the same way for the data-management path and the queued path,
                // because both fill the same temporary table.
                rule.Add(criteria);
                this._result = rule;
                return rule;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// After calling Execute(), this object contains the SelectionRule result of the combined auxiliary
        /// filter rules. You can include this result rule to further filter other data sampler input selection rules.
        /// </summary>
        public SelectionRule ResultFilter
        {
            // Null until Execute has completed successfully.
            get
            {
                return this._result;
            }
        }

        /// <summary>
        /// Appends the drop statement for the temporary table without executing it, so the caller
        /// can run it with its own batch. Errors are logged and not rethrown, so cleanup never
        /// fails the caller.
        /// </summary>
        public void AddTidyUpQueries(List<string> queriesImport)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(this._keyImportTableName))
                {
                    _connectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_DropTable(queriesImport, _connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema, this._keyImportTableName);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
            }
        }

        /// <summary>
        /// Drops the temporary table immediately on the main connection, reusing AddTidyUpQueries
        /// to build the statement. Like that method, it logs and swallows errors, and it does
        /// nothing when no table was created.
        /// </summary>
        public void TidyUp()
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(this._keyImportTableName))
                {
                    var queriesImport = new List<string>();
                    AddTidyUpQueries(queriesImport);
                    _connectionDetails.DatabaseObjects.DatabaseAccess.Execute(queriesImport);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
            }
        }

        /// <summary>
        /// Runs for each report from SelectAuxKeys. A report carries either a batch table or an
        /// exception, and both are handled independently.
        /// </summary>
        private void Progress_ProgressChanged(object sender, FetchResult e)
        {
            try
            {
                if (e.ImportTable != null)
                {
                    // Rows are counted when a batch is received, not when it is imported, so after
                    // a failed import the final count can exceed the rows actually stored.
                    this._selectionCount += e.ImportTable.Rows.Count;
                    this._tablesToImport.Enqueue(e.ImportTable);
                }
                // Recording the error here lets Execute rethrow it on the calling thread once its
                // loop ends.
                if (e.Exception != null)
                {
                    // There has been an error during fetching, we will stop fetching, so mark down the error
                    // now so we can throw it on the main thread rather than in the background.
                    this._fetchException = e.Exception;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        #region Combine selection rules to get the final result filter as a single 'AND'

        /// <summary>
        /// Builds the fetch arguments for a document-database decision. It resolves which document
        /// element and main-database column hold the key, adds one matching column to both the
        /// temporary table and the template, creates the table, and registers a temporary join from
        /// the resolution-key table to it. The reader options request just that one element,
        /// filtered by the decision.
        /// </summary>
        [Harness.NoGenerate]
        private AuxiliaryImportArguments GetDocDBImportArgs(DatabaseTable keyImportTable, DataTable importTemplate)
        {
            try
            {
                var doc = this.Rule as DocumentDatabaseDecision;

                //Since we are using a separate aux database connection for the data sampler we need to provide
                //the trace log and context or else the query will not be logged in the rp logs
                if (this._connectionDetails.DatabaseObjects.DatabaseAccess.TraceLog != null && this._auxdbObjects.DocumentDatabaseFactory.TraceLog == null)
                {
                    this._auxdbObjects.DocumentDatabaseFactory.TraceLog = this._connectionDetails.DatabaseObjects.DatabaseAccess.TraceLog;
                    this._auxdbObjects.DocumentDatabaseFactory.TraceContext = this._context;
                }

                // The resolution-key column name is tried first as a document path. If it matches,
                // the resolution key itself is the join column.
                DocumentElement element = doc!.DocumentDefinition.DocumentCatalog.GetElementOnPathName(this._resolutionKey.ColumnName);
                var keyColumn = this._resolutionKey;

                // Falls back to the document's lookup key. The main-table column with that name
                // then becomes the join column.
                if (element == null)
                {
                    element = doc!.DocumentDefinition.DocumentCatalog.GetElementOnPathName(doc!.DocumentDefinition.LookupKey);

                    if (element == null)
                    {
                        // The key provided for the document database had no matching field in the resolution key table
                        throw QueryComponentUserException.LookupKeyWasNotFoundInDocumentDefinition(doc!.DocumentDefinition.LookupKey);
                    }

                    //Resolution key matches a different Key id we will find the resoluton key from the join register
                    using (var dataContext = new DatabaseObjectsDataContext(this._connectionDetails.ConnectionStrings.OperationDatabase, false))
                    {
                        // Reads the column definition from the operational database by table name
                        // and lookup-key name.
                        keyColumn = dataContext.GetColumn(this._resolutionKey.DatabaseTable.TableName, doc!.DocumentDefinition.LookupKey, false);
                    }

                    if (keyColumn == null)
                    {
                        // The join registrations did not provide a way to join from the lookup key to the resolution key
                        throw QueryComponentUserException.UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey();
                    }
                }

                // A single attribute is requested, so each fetched row carries one value, which
                // fills the template's single column by position.
                var dataSampler = new DataReaderOptions();

                dataSampler.AttributeList.Add(doc!.DocumentDefinition.DocumentCatalog.GetAttributeParameter(doc!.DocumentDefinition, element.Id, element.PathName));
                dataSampler.Filters.Add(doc);

                var resolutionColumn = keyColumn.ColumnName;

                // The temporary table and the template get one column with the join column's name.
                // The returned column is the one the temporary join below links to.
                var resolutionKey = keyImportTable.AddColumn(keyColumn.ColumnName, keyColumn.DataType, keyColumn.DatabaseDataType);
                // Maps the key's column type to a .NET type for the template. For example, Decimal
                // or Money becomes double and Date becomes DateTime. Bool stays bool here, while
                // the SQL path uses int. Any unlisted type falls back to string.
                switch (keyColumn.DataType)
                {
                    case ColumnDataType.BigInteger:
                        importTemplate.Columns.Add(resolutionColumn, typeof(long));
                        break;
                    case ColumnDataType.Bool:
                        importTemplate.Columns.Add(resolutionColumn, typeof(bool));
                        break;
                    case ColumnDataType.Integer:
                        importTemplate.Columns.Add(resolutionColumn, typeof(int));
                        break;
                    case ColumnDataType.Date:
                    case ColumnDataType.DateTime:
                        importTemplate.Columns.Add(resolutionColumn, typeof(DateTime));
                        break;
                    case ColumnDataType.Decimal:
                    case ColumnDataType.Money:
                        importTemplate.Columns.Add(resolutionColumn, typeof(double));
                        break;
                    case ColumnDataType.Time:
                        importTemplate.Columns.Add(resolutionColumn, typeof(TimeSpan));
                        break;
                    default:
                        importTemplate.Columns.Add(resolutionColumn, typeof(string));
                        break;
                }

                var keyImportTableCreateQueries = new List<string>();
                // The table is created during Initialize, on the main connection, before any fetch
                // starts. Its name is recorded only after this succeeds.
                this._connectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_CreateTable(keyImportTableCreateQueries, keyImportTable, (string)null, null);
                this._connectionDetails.DatabaseObjects.DatabaseAccess.Execute(keyImportTableCreateQueries);

                this._keyImportTableName = keyImportTable.TableName;

                var result = new AuxiliaryImportArguments();

                result.AuxiliaryDatabase = this._auxdbObjects;
                result.DataSampler = dataSampler;
                result.DocDBDefinition = doc!.DocumentDefinition;
                result.ImportTemplate = importTemplate;

                // Registers the join from the resolution-key table through keyColumn to the
                // temporary table's key column. This is the join the Exists criterion built in
                // Execute goes through.
                this._connectionDetails.DatabaseObjects.QueryGenerator.AddTemporaryJoin(this._resolutionKey.DatabaseTable, keyColumn, keyImportTable, resolutionKey);

                return result;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Method that combines rules into a single rule for Auxiliary SQL rules
        /// </summary>
        public static AuxFilterImportContext GetContextForSelectionRules(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseAdapterObjects, DatabaseAdapterObjects auxDB, SelectionRule primaryRule, DatabaseColumn filterResolutionKey, List<SelectionRule> additionalFilters, CommandInvokerContext invoker, object? tag = null)
        {
            // Builds one combined SQL filter. The primary rule always comes first, and its
            // resolution level decides which other filters can join it.
            try
            {
                var filters = new List<SelectionRule>() { primaryRule };
                var resLevel = GetAuxilliaryFilterResolutionLevel(databaseAdapterObjects.DatabaseID, auxDB, filterResolutionKey, primaryRule);

                // Filters are compared to the primary by reference, so the primary is not added
                // twice when it also appears in additionalFilters.
                foreach (var filter in additionalFilters)
                {
                    if (filter != primaryRule)
                    {
                        // This call throws when the filter's table has no cross-database join. It
                        // can also register temporary joins on the auxiliary query generator as a
                        // side effect.
                        var secondResLevel = GetAuxilliaryFilterResolutionLevel(databaseAdapterObjects.DatabaseID, auxDB, filterResolutionKey, filter);

                        //If each SQL Rule has the same resolution level  then add it to the rule combince batch
                        if (resLevel.DefaultTable.TableName.Equals(secondResLevel.DefaultTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            filters.Add(filter);
                        }
                    }
                }

                return AuxFilterImportContext.CombinedSqlRules(connectionStrings, databaseAdapterObjects, auxDB, resLevel, filters, filterResolutionKey, invoker, tag);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Combines SQL rules into a single rule. The rules must all join to the same resLevel
        /// </summary>
        public static AuxFilterImportContext CombinedSqlRules(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseAdapterObjects, DatabaseAdapterObjects auxDB, ResolutionLevel resLevel, List<SelectionRule> filters, DatabaseColumn filterResolutionKey, CommandInvokerContext invoker, object? tag = null)
        {
            // A single filter is used as it is. Any other count, including zero, builds a new rule
            // at resLevel and adds each filter's criteria, so an empty list gives a rule with no
            // criteria.
            SelectionRule? combinedRule = null;
            if (filters.Count == 1)
            {
                combinedRule = filters.First();
            }
            else
            {
                combinedRule = new SelectionRule(string.Empty, resLevel);
                foreach (SelectionRule filter in filters)
                {
                    combinedRule.AddCriteria(filter);
                }
            }

            // Connection details come from the main adapter objects. The auxiliary adapter is
            // passed separately as the source of the keys.
            var connectionDetails = new DatabaseConnectionDetails()
            {
                ClientID = connectionStrings.ClientID,
                ConnectionStrings = connectionStrings,
                DatabaseID = databaseAdapterObjects.DatabaseID,
                DatabaseObjects = databaseAdapterObjects
            };

            // "Aux filter" becomes the trace context that the argument builders copy to the
            // auxiliary connection.
            return new AuxFilterImportContext(connectionDetails, auxDB, combinedRule!, filterResolutionKey, "Aux filter", invoker, tag);
        }

        /// <summary>
        /// Combines No SQL rules into a single rule. The rules must all join to the same resLevel
        /// </summary>
        public static AuxFilterImportContext CombinedNoSqlRules(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseAdapterObjects, DatabaseAdapterObjects auxDB, List<DocumentDatabaseDecision> filters, DatabaseColumn filterResolutionKey, CommandInvokerContext invoker, object? tag = null)
        {
            // Combines document-database decisions for the document path of Initialize. An empty
            // list makes First() throw InvalidOperationException.
            DocumentDatabaseDecision? combinedRule = null;
            if (filters.Count == 1)
            {
                combinedRule = filters.First();
            }
            else
            {
                // The document definition is taken from the first filter, and the others are added
                // under an And decision without comparing their definitions.
                combinedRule = new DocumentDatabaseDecision()
                {
                    DocumentDefinition = filters.First().DocumentDefinition,
                    AndOrMode = DecisionRuleAndOr.And
                };

                foreach (DocumentDatabaseDecision filter in filters)
                {
                    combinedRule.Add(filter);
                }
            }

            // Built the same way as in CombinedSqlRules.
            var connectionDetails = new DatabaseConnectionDetails()
            {
                ClientID = connectionStrings.ClientID,
                ConnectionStrings = connectionStrings,
                DatabaseID = databaseAdapterObjects.DatabaseID,
                DatabaseObjects = databaseAdapterObjects
            };

            return new AuxFilterImportContext(connectionDetails, auxDB, combinedRule, filterResolutionKey, "Aux filter", invoker, tag);
        }

        /// <summary>
        /// Find the join used to link the Aux database with the main database
        /// </summary>
        public static ResolutionLevel GetAuxilliaryFilterResolutionLevel(Guid mainDBID, DatabaseAdapterObjects auxdbObjects, DatabaseColumn resolutionKey, SelectionRule filter)
        {
            // Finds the auxiliary key column that joins the filter's table back to the resolution
            // key. It may also register a temporary multi-step join inside the auxiliary database
            // when that path needs several hops.
            try
            {
                var joinLst = auxdbObjects.QueryGenerator.JoinList;
                // A missing join raises a user-facing error naming both tables.
                if (!joinLst.JoinExists(resolutionKey.DatabaseTable.DatabaseID, resolutionKey.DatabaseTable.TableName, filter.DatabaseTable.DatabaseID, filter.DatabaseTable.TableName))
                {
                    throw QueryComponentUserException.AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd(resolutionKey.DatabaseTable.TableName, filter.DatabaseTable.TableName);
                }

                var join = joinLst.GetJoin(resolutionKey.DatabaseTable.DatabaseID, resolutionKey.DatabaseTable.TableName, filter.DatabaseTable.DatabaseID, filter.DatabaseTable.TableName);

                TableJoinSimple? primaryToAuxJoin = null;
                // A simple join is used directly as the primary-to-auxiliary link.
                if (join is TableJoinSimple)
                {
                    primaryToAuxJoin = join as TableJoinSimple;
                }
                else
                {
                    // For a multiple join, the step flagged IsAuxiliaryToPrimaryJoin is the link.
                    // If several are flagged, the last one wins.
                    var multijoin = join as TableJoinMultiple;

                    var auxSecondaryJoins = new OrderedCollection<TableJoinSimple>();
                    foreach (var simpleJoin in multijoin!.TableJoinList)
                    {
                        if (simpleJoin.IsAuxiliaryToPrimaryJoin)
                        {
                            primaryToAuxJoin = simpleJoin;
                        }
                        else if (simpleJoin.Table1.DatabaseID == filter.DatabaseTable.DatabaseID && simpleJoin.Table2.DatabaseID == filter.DatabaseTable.DatabaseID)
                        {
                            auxSecondaryJoins.Add(simpleJoin);
                        }
                    }

                    // A temporary join is registered only when there are at least two secondary
                    // steps and a primary-to-auxiliary link exists.
                    if (primaryToAuxJoin != null && auxSecondaryJoins.Count > 1)
                    {
                        DatabaseTable primaryFilterTable = null;
                        // Takes the link's side that lies in the filter's database, which is where
                        // the secondary chain has to reach.
                        if (primaryToAuxJoin.Table1.DatabaseID == filter.DatabaseTable.DatabaseID)
                        {
                            primaryFilterTable = primaryToAuxJoin.Table1;
                        }
                        else
                        {
                            primaryFilterTable = primaryToAuxJoin.Table2;
                        }

                        // Skipped when a join from that table to the filter table is already
                        // registered.
                        if (!joinLst.JoinExists(primaryFilterTable.DatabaseID, primaryFilterTable.TableName, filter.DatabaseTable.DatabaseID, filter.DatabaseTable.TableName))
                        {
                            // The new multi-join is oriented by checking whether the first
                            // secondary step touches the filter table. The filter table is placed
                            // first when it does.
                            if (auxSecondaryJoins.First().Table1.TableName.Equals(filter.DatabaseTable.TableName) || auxSecondaryJoins.First().Table2.TableName.Equals(filter.DatabaseTable.TableName))
                            {
                                auxdbObjects.QueryGenerator.AddTemporaryJoin(new TableJoinMultiple(filter.DatabaseTable, primaryFilterTable)
                                {
                                    TableJoinList = auxSecondaryJoins
                                });
                            }
                            else
                            {
                                auxdbObjects.QueryGenerator.AddTemporaryJoin(new TableJoinMultiple(primaryFilterTable, filter.DatabaseTable)
                                {
                                    TableJoinList = auxSecondaryJoins
                                });
                            }
                        }
                    }
                }

                // Also reached for a multiple join that has no step flagged as
                // primary-to-auxiliary.
                if (primaryToAuxJoin == null)
                {
                    throw QueryComponentUserException.AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween(resolutionKey.DatabaseTable.TableName, filter.DatabaseTable.TableName);
                }

                // Keeps the auxiliary side of each key pair. For example, when Table1 is in the
                // main database, JoinKey2 is taken; otherwise JoinKey1.
                var resLevelCol = new List<DatabaseColumn>();
                foreach (var keyPair in primaryToAuxJoin.JoinKeyPairs)
                {
                    if (primaryToAuxJoin.Table1.DatabaseID == mainDBID)
                    {
                        resLevelCol.Add(keyPair.JoinKey2);
                    }
                    else
                    {
                        resLevelCol.Add(keyPair.JoinKey1);
                    }
                }

                if (!resLevelCol.Any())
                {
                    throw SelectionRulesException.NoAuxiliaryJoinKeysFound();
                }

                // The resolution level is built from the first auxiliary key column and its table.
                // Any further key columns are not part of the returned level.
                return new ResolutionLevel(resLevelCol.First().DatabaseTable, resLevelCol.First());
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Builds the fetch arguments for a SQL rule. The join search matches
        /// GetAuxilliaryFilterResolutionLevel, using the instance's main database ID. It also adds
        /// one temporary-table and template column per join key pair, creates the table, and builds
        /// a select over the auxiliary key columns filtered by the rule. When data management is
        /// configured, it prepares an export/import project instead of a queued fetch.
        /// </summary>
        [Harness.NoGenerate]
        private AuxiliaryImportArguments GetSQLDBImportArgs(DatabaseTable keyImportTable, DataTable importTemplate)
        {
            try
            {
                // The rule's selection rule supplies the auxiliary table that the join search
                // starts from, and becomes the sampler's filter.
                var rule = this.Rule.GetSelectionRule();

                //Since we are using a separate database connection for the SQL rule to locate the aux keys
                //we have to transfer the capture info so the queries are logged inthe main logs
                if (this._connectionDetails.DatabaseObjects.DatabaseAccess.TraceLog != null && this._auxdbObjects.DatabaseAccess.TraceLog == null)
                {
                    this._auxdbObjects.DatabaseAccess.TraceLog = this._connectionDetails.DatabaseObjects.DatabaseAccess.TraceLog;
                    this._auxdbObjects.DatabaseAccess.Context = this._context;
                }


                // Resonance - Add - EVBEBEX used to import data from AUX.DB to operational DB
                EVBEBEXDataExportImportProject? evbebexProject = null;
                // A data-management project needs an invoker context, the auxiliary flag enabling
                // it, and a data-management connection name.
                if (this._commandInvokerContext != null && this._auxdbObjects.DatabaseAccess.UseDMForAuxExport && !String.IsNullOrWhiteSpace(this._auxdbObjects.DatabaseAccess.DMConnectionName))
                {
                    var evbebexCommand = this._connectionDetails.DatabaseObjects.GetDataManagementCommand(this._connectionDetails.ConnectionStrings, true);
                    // The main command must also name a default connection, which becomes the
                    // import side. Otherwise the queued fetch path is used.
                    if (!String.IsNullOrWhiteSpace(evbebexCommand.DefaultConnectionName))
                    {
                        evbebexProject = new EVBEBEXDataExportImportProject
                        {
                            ImportSchema = keyImportTable.Schema,
                            ImportTableName = keyImportTable.TableName,
                            ImportConnectionName = evbebexCommand.DefaultConnectionName,
                            ExportConnectionName = this._auxdbObjects.DatabaseAccess.DMConnectionName
                        };
                    }
                }
                // end

                //Find the join used to link the Aux database with the main database
                var auxDBJoinLst = this._auxdbObjects.QueryGenerator.JoinList;
                // A missing join raises the same user-facing error as in the static
                // resolution-level search.
                if (!auxDBJoinLst.JoinExists(this._resolutionKey.DatabaseTable.DatabaseID, this._resolutionKey.DatabaseTable.TableName, rule.DatabaseTable.DatabaseID, rule.DatabaseTable.TableName))
                {
                    throw QueryComponentUserException.AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd(this._resolutionKey.DatabaseTable.TableName, rule.DatabaseTable.TableName);
                }

                var join = auxDBJoinLst.GetJoin(this._resolutionKey.DatabaseTable.DatabaseID, this._resolutionKey.DatabaseTable.TableName, rule.DatabaseTable.DatabaseID, rule.DatabaseTable.TableName);

                TableJoinSimple primaryToAuxJoin = null;
                if (join is TableJoinSimple)
                {
                    // A direct join is used as the primary-to-auxiliary link.
                    primaryToAuxJoin = join as TableJoinSimple;
                }
                else
                {
                    // As in the static search: the flagged step is the link, and steps inside the
                    // rule's database are collected as secondary joins.
                    var multijoin = join as TableJoinMultiple;

                    var auxSecondaryJoins = new OrderedCollection<TableJoinSimple>();
                    foreach (var simpleJoin in multijoin.TableJoinList)
                    {
                        if (simpleJoin.IsAuxiliaryToPrimaryJoin)
                        {
                            primaryToAuxJoin = simpleJoin;
                        }
                        else if (simpleJoin.Table1.DatabaseID == rule.DatabaseTable.DatabaseID && simpleJoin.Table2.DatabaseID == rule.DatabaseTable.DatabaseID)
                        {
                            auxSecondaryJoins.Add(simpleJoin);
                        }
                    }

                    // A temporary multi-step join is registered only when there are at least two
                    // secondary steps and no existing join covers the path.
                    if (primaryToAuxJoin != null && auxSecondaryJoins.Count > 1)
                    {
                        DatabaseTable primaryFilterTable = null;
                        if (primaryToAuxJoin.Table1.DatabaseID == rule.DatabaseTable.DatabaseID)
                        {
                            primaryFilterTable = primaryToAuxJoin.Table1;
                        }
                        else
                        {
                            primaryFilterTable = primaryToAuxJoin.Table2;
                        }

                        if (!auxDBJoinLst.JoinExists(primaryFilterTable.DatabaseID, primaryFilterTable.TableName, rule.DatabaseTable.DatabaseID, rule.DatabaseTable.TableName))
                        {
                            if (auxSecondaryJoins.First().Table1.TableName.Equals(rule.DatabaseTable.TableName) || auxSecondaryJoins.First().Table2.TableName.Equals(rule.DatabaseTable.TableName))
                            {
                                this._auxdbObjects.QueryGenerator.AddTemporaryJoin(new TableJoinMultiple(rule.DatabaseTable, primaryFilterTable)
                                {
                                    TableJoinList = auxSecondaryJoins
                                });
                            }
                            else
                            {
                                this._auxdbObjects.QueryGenerator.AddTemporaryJoin(new TableJoinMultiple(primaryFilterTable, rule.DatabaseTable)
                                {
                                    TableJoinList = auxSecondaryJoins
                                });
                            }
                        }
                    }
                }

                // Reached when no usable link was found in either kind of join.
                if (primaryToAuxJoin == null)
                {
                    throw QueryComponentUserException.AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween(this._resolutionKey.DatabaseTable.TableName, rule.DatabaseTable.TableName);
                }

                var resLevelCol = new List<DatabaseColumn>();
                foreach (var keyPair in primaryToAuxJoin.JoinKeyPairs)
                {
                    string resKey = string.Empty;
                    ColumnDataType dataType = ColumnDataType.String;
                    string databaseDataType = string.Empty;

                    var fieldMapping = new EVBEBEXFieldMapping();

                    // Each temporary column takes its name from the auxiliary-side key but its
                    // type from the main-side key. For example, an auxiliary CustomerId column
                    // joined to a main BigInteger Id gives a BigInteger column named CustomerId.
                    if (primaryToAuxJoin.Table1.DatabaseID == this._connectionDetails.DatabaseID)
                    {
                        resKey = keyPair.JoinKey2.ColumnName;
                        dataType = keyPair.JoinKey1.DataType;
                        databaseDataType = keyPair.JoinKey1.DatabaseDataType;
                        resLevelCol.Add(keyPair.JoinKey2);

                        fieldMapping.ExportName = keyPair.JoinKey2.ColumnName;
                    }
                    else
                    {
                        resKey = keyPair.JoinKey1.ColumnName;
                        dataType = keyPair.JoinKey2.DataType;
                        databaseDataType = keyPair.JoinKey2.DatabaseDataType;
                        resLevelCol.Add(keyPair.JoinKey1);

                        fieldMapping.ExportName = keyPair.JoinKey1.ColumnName;
                    }

                    // Columns are added in key-pair order. The template and the attribute group
                    // below follow the same order, which matters because SelectAuxKeys fills rows
                    // by position.
                    keyImportTable.AddColumn(resKey, dataType, databaseDataType);

                    // Resonance - Add - EVBEBEX
                    fieldMapping.ImportName = resKey; // The Name of the column to be imported into
                    // The export and import column names are the same auxiliary-side name, so the
                    // project maps each column onto itself.
                    if (evbebexProject != null) // Only add the join for EVBEBEX exports
                    {
                        evbebexProject.FieldMappings.Add(fieldMapping); // Add the mapping of AUX DB Columns to Operational DB Columns
                    }
                    // end

                    switch (dataType)
                    {
                        case ColumnDataType.BigInteger:
                            importTemplate.Columns.Add(resKey, typeof(long));
                            break;
                        case ColumnDataType.Integer:
                        case ColumnDataType.Bool:
                            importTemplate.Columns.Add(resKey, typeof(int));
                            break;
                        case ColumnDataType.Date:
                        case ColumnDataType.DateTime:
                            importTemplate.Columns.Add(resKey, typeof(DateTime));
                            break;
                        case ColumnDataType.Decimal:
                        case ColumnDataType.Money:
                            importTemplate.Columns.Add(resKey, typeof(Double));
                            break;
                        case ColumnDataType.Time:
                            importTemplate.Columns.Add(resKey, typeof(TimeSpan));
                            break;
                        default:
                            importTemplate.Columns.Add(resKey, typeof(string));
                            break;
                    }
                }

                // A link with no key pairs cannot produce an import column, so it is rejected
                // before the table is created.
                if (!resLevelCol.Any())
                {
                    throw SelectionRulesException.NoAuxiliaryJoinKeysFound();
                }

                // The table is created before either fetch path starts, so both the
                // data-management project and the bulk inserts find it in place.
                var keyImportTableCreateQueries = new List<string>();
                this._connectionDetails.DatabaseObjects.QueryGenerator.GetQueryStrings_CreateTable(keyImportTableCreateQueries, keyImportTable, (string)null, null);
                this._connectionDetails.DatabaseObjects.DatabaseAccess.Execute(keyImportTableCreateQueries);

                this._keyImportTableName = keyImportTable.TableName;

                var firstResKey = resLevelCol.First();

                // The attribute group is based on the first key column, with one attribute per key
                // column in key-pair order.
                var attributeGroup = new AttributeGroup(new ResolutionLevel(firstResKey.DatabaseTable, firstResKey));
                foreach (var col in resLevelCol)
                {
                    attributeGroup.Add(new AttributeColumn(col));
                }

                var dataSampler = new DataSamplerSelect(attributeGroup);
                dataSampler.Filters.Add(rule);

                // Besides the returned arguments, the main join list gets a join that involves the
                // key import table, built from the resolution-key table and the first key's table.
                // The Exists criterion in Execute depends on it.
                var result = new AuxiliaryImportArguments();

                result.AuxiliaryDatabase = this._auxdbObjects;
                result.DataSampler = dataSampler;
                result.ImportTemplate = importTemplate;

                // Resonance - Add - EVBEBEX 
                if (evbebexProject != null)
                {
                    // Generate the Pre and Post queries and store them on the evbebex command - this is used to action the query on the AUX.DB without using the Ambient Transaction 
                    var queries = this._auxdbObjects.QueryGenerator.GetDataSampleQueries((IDataSampler)result.DataSampler);
                    // The generated queries are split into setup statements and tidy-up
                    // statements.
                    evbebexProject.PreExecutionQueries = this._auxdbObjects.DatabaseAccess.GetNonTidyUpQueries(queries).ToList(); // include tmp tables
                    evbebexProject.PostExecutionQueries = this._auxdbObjects.DatabaseAccess.GetTidyUpQueries(queries).ToList(); // include tmp tables
                    // The last setup statement is taken as the export query and removed from the
                    // pre-execution list, so the project runs it separately.
                    evbebexProject.ExportSQL = evbebexProject.PreExecutionQueries.Last();
                    evbebexProject.PreExecutionQueries.Remove(evbebexProject.ExportSQL);
                    result.DMProject = evbebexProject; // Assign the RDPM project created above
                }
                // end

                this._connectionDetails.DatabaseObjects.QueryGenerator.JoinList.CopyReplaceJoin(this._resolutionKey.DatabaseTable, firstResKey.DatabaseTable, keyImportTable);

                return result;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Bulk-inserts one fetched batch into the temporary table in the write schema, then
        /// disposes the batch. When reporting is on, it also updates the running import count and
        /// logs at multiples of the reporting size. Errors are rethrown to the import loop in
        /// Execute, which records them and cancels the fetch.
        /// </summary>
        private void ProcessImportTable(DataTable nextTable, string tableName, int? reportingBatchCount, ref long importCount)
        {
            try
            {
                this._connectionDetails.DatabaseObjects.DatabaseAccess.PerformBulkInsert(this._connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema, tableName, nextTable);

                // Resonance - Logging BEGIN
                if (reportingBatchCount != null)
                {
                    // The running total is kept only when reporting is requested.
                    importCount += nextTable!.Rows.Count;
                    // A message is logged only when the running total is an exact multiple. For
                    // example, batches of 500 with a reporting size of 1000 log at 1000 and 2000.
                    // With batches of 300, only every ten batches (3000, 6000, …) line up. A
                    // reporting size of 0 makes this throw.
                    Math.DivRem(importCount, (long)reportingBatchCount!, out var intRest);
                    if (intRest == 0)
                    {
                        RaiseLoggingMessage($"Imported {importCount} records from the auxiliary database");
                    }
                }
                // end


                nextTable.Dispose();
                // Clearing the parameter affects only this method's copy. The queue no longer
                // holds the table, so disposing it is what releases it.
                nextTable = null;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Selects keys from the Auxiliary database (SQL, OLE,XL) 
        /// </summary>
        private async Task<bool> SelectAuxKeys(AuxiliaryImportArguments args, IProgress<FetchResult> progress, CancellationToken ct)
        {
            // Runs on a thread-pool task started by Execute. It reads key rows from the auxiliary
            // database, copies them into clones of the import template, and reports each full
            // batch of ImportBatchCount rows through the progress object. The reader is finalized
            // in all cases. Errors are recorded and reported as a progress item carrying the
            // exception, never thrown.
            try
            {
                this.RaiseLoggingMessage("Selecting keys from the secondary database");

                // Resonance - Close data reader when done
                IDocumentDatabaseReader reader = null;
                // The reader type follows the auxiliary database's mode, matching the path that
                // Initialize chose.
                if (args.AuxiliaryDatabase.IsDocumentDatabaseMode)
                {
                    var doceExecuteContext = args.AuxiliaryDatabase.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(args.DocDBDefinition);
                    reader = doceExecuteContext.GetReader(this._connectionDetails.ConnectionStrings.OperationDatabase, (DataReaderOptions)args.DataSampler);
                }
                else
                {
                    var readerExecution = new RelationalDatabaseReader();
                    // The relational reader is opened over the data sampler built in
                    // GetSQLDBImportArgs.
                    readerExecution.OpenReader(args.AuxiliaryDatabase, this._connectionDetails.ConnectionStrings, (IDataSampler)args.DataSampler, false, new DocumentDefinitionLoader(this._connectionDetails.ConnectionStrings.OperationDatabase), this._commandInvokerContext);
                    reader = readerExecution;
                }

                // end

                try
                {
                    // Counts rows across all reads, so batch boundaries do not depend on how many
                    // rows each ReadNext returns.
                    long count = 0;

                    DataTable? nextKeyImportDataTable = null;
                    List<List<DataReaderAttribute>>? passBackData;
                    // Cancellation is checked before each read and after each full batch, so rows
                    // already returned by a read can still be added to a partial batch.
                    while (!ct.IsCancellationRequested && reader.ReadNext(out passBackData))
                    {
                        foreach (var rowData in passBackData)
                        {
                            count++;

                            // Clone copies only the template's schema, so each batch starts as an
                            // empty table with the key columns.
                            if (nextKeyImportDataTable == null)
                            {
                                nextKeyImportDataTable = args.ImportTemplate.Clone();
                            }

                            var newRow = nextKeyImportDataTable.NewRow();
                            int columnIndex = 0;
                            foreach (DataColumn col in nextKeyImportDataTable.Columns)
                            {
                                // Values fill columns by position. A missing or null value leaves
                                // that column at DBNull, and values beyond the template's column
                                // count are ignored.
                                if (rowData.Count > columnIndex && rowData[columnIndex].Value != null)
                                {
                                    newRow[col] = rowData[columnIndex].Value;
                                }
                                columnIndex++;
                            }

                            nextKeyImportDataTable.Rows.Add(newRow);

                            // A batch is reported each time the count reaches a multiple of the
                            // batch size. For example, with 500 and 1200 rows, tables of 500 and
                            // 500 are reported here and the last 200 below.
                            Math.DivRem(count, args.ImportBatchCount, out var intRest);
                            if (intRest == 0)
                            {
                                progress.Report(new FetchResult()
                                {
                                    ImportTable = nextKeyImportDataTable
                                });

                                // The reported table now belongs to the queue, so the next row
                                // starts a new clone.
                                nextKeyImportDataTable = null;

                                if (ct.IsCancellationRequested)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Reports the final partial batch, including one left over after a
                    // cancellation.
                    if (nextKeyImportDataTable != null)
                    {
                        progress.Report(new FetchResult()
                        {
                            ImportTable = nextKeyImportDataTable
                        });
                    }

                    // Progress reports are delivered asynchronously. The pause gives the last
                    // reports time to reach the queue before the task completes, since Execute's
                    // loop ends once the task is complete and the queue is empty.
                    await Task.Delay(200);
                    return true;
                }
                finally
                {
                    // Close the reader
                    reader?.FinalizeRead();
                }
            }
            catch (Exception e)
            {
                // The error is stored directly and also reported, so Execute sees it even if the
                // progress callback has not run yet.
                LoggerHelper.HandleException(e);
                this._fetchException = e;
                progress.Report(new FetchResult()
                {
                    Exception = e
                });
                return false;
            }
        }

        /// <summary>
        /// Invokes the event with the current instance as sender. It does nothing when no handler
        /// is attached.
        /// </summary>
        private void RaiseLoggingMessage(string message)
        {
            this.OnLoggingMessage?.Invoke(this, new AuxFilterLogMessageArgs() { Message = message });
        }
    }
}
