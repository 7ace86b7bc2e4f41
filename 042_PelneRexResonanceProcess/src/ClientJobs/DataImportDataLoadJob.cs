/*
 * Loads a delimited text file into a database table defined by an import definition, then
 * registers related metadata objects for that table. ConfigureJob reads the definition from
 * storage and checks the file, and ProcessDataLoad creates the target table. ProcessDataLoad then
 * runs a producer task (ReadFile) and a consumer task (ImportData) that pass DataTable batches
 * through a bounded BlockingCollection into bulk inserts. After loading it writes an audit lookup
 * row, refreshes the catalog, and creates keys, resolution levels, attributes and joins from
 * column settings. Counters and the issues list are filled by both tasks and are copied into the
 * returned result.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Client job that Execute runs once per load; the private fields hold per-run state, so
    /// ConfigureJob must run before anything else touches them.
    /// </summary>
    public class DataImportDataLoadJob : ClientJobBase
    {
        private ConnectionStrings _connectionStrings;
        private DatabaseAdapterObjects _databaseAdapterObjects;
        private Dataflow.DataImport _dataImport;
        /// <summary>
        /// Bounded to two batches in ConfigureJob, so the reader blocks once two unprocessed
        /// batches are waiting for ImportData.
        /// </summary>
        private BlockingCollection<DataTable> _importQueue;
        /// <summary>
        /// Rows from batches whose bulk insert threw; ImportData adds the failed batch's row count
        /// here and keeps taking batches.
        /// </summary>
        private int _failedToImportCount = 0;
        /// <summary>
        /// Message of the most recent bulk insert failure; once the queue is drained, ImportData
        /// turns a non-blank value into a UserException.
        /// </summary>
        private string _lastImportFailure;
        private string _importDirectory;
        private string _importFilePath;
        /// <summary>
        /// Incremented by ReadFile for each data line after the header, including lines that
        /// ParseLine returns as null.
        /// </summary>
        private int _rowsRead = 0;
        /// <summary>
        /// Incremented by ImportData before each bulk insert, and also read by ReadFile for the row
        /// limit.
        /// </summary>
        private int _rowsImported = 0;
        /// <summary>
        /// Messages from both tasks and from ValidateLineData, returned to the caller as
        /// result.Issues.
        /// </summary>
        private List<string> _issues;
        private TimeSpan _timeout;
        private List<string> _columnResults = null;
        private int _joinsCreated = 0;
        private int _attributesCreated = 0;
        private string _resLevelNameCreated = null;
        private string _keyNameCreated = null;

        public Guid ImportFolderId { get; set; }
        public string SourceFileName { get; set; }
        public Guid DataImportFileID { get; set; }
        public bool DeleteExistingTable { get; set; }
        private static int ReportingInterval
        {
            get { return 1000; }
        }

        /// <summary>
        /// Entry point: configures state from the connection details and runs the load; any
        /// exception is logged and rethrown unchanged.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                ConfigureJob(connectionDetails);
                return ProcessDataLoad(userName);

            }
            catch (Exception ex)
            {
                LoggerHelper.LogException("Data Load file read failed", ex);
                throw;
            }
        }

        /// <summary>
        /// Sets every field that later steps read, so it must complete before ProcessDataLoad.
        /// </summary>
        private void ConfigureJob(DatabaseConnectionDetails connectionDetails)
        {
            _connectionStrings = connectionDetails.ConnectionStrings;
            _databaseAdapterObjects = connectionDetails.DatabaseObjects;
            // The import folder is named after ImportFolderId under the output base, and the
            // source file is expected inside it.
            _importDirectory = OutputWriter.CombineWithBase(ImportFolderId.ToString());
            _importFilePath = OutputWriter.Combine(_importDirectory, SourceFileName);
            using (StorageDataContext dc = new StorageDataContext(_connectionStrings.OperationDatabase))
            {
                // Loads the import definition by DataImportFileID; the `as` cast leaves
                // _dataImport null if the stored object is another type.
                _dataImport = dc.GetSerializationObject(DataImportFileID) as Dataflow.DataImport;
            }
            // Applies objects held in the job's session to the loaded definition before its
            // columns and table name are used.
            _dataImport?.UpdateFromSessionObjects(Session);
            if (!OutputWriter.FileExists(_importFilePath))
            {
                throw InteractionAPIUserException.FileNotFound(_importFilePath);
            }
            _importQueue = new BlockingCollection<DataTable>(2);
            // The same 12-hour span is used by the read loop, the import loop and the task waits
            // in StartImportProcess.
            _timeout = TimeSpan.FromHours(12);
            _issues = new List<string>();
        }

        /// <summary>
        /// Creates the table, loads it, then creates metadata and deletes the import folder. The
        /// result fields are only copied after all of these succeed.
        /// </summary>
        private DataImportDataLoadJobResult ProcessDataLoad(string userName)
        {
            DataImportDataLoadJobResult result = new DataImportDataLoadJobResult();
            // The table is (re)created when the definition asks to overwrite or the table is
            // missing; an existing table without overwrite ends in a UserException.
            if (_dataImport.DeleteExistingTable || !DataImportHelper.TempTableExists(_databaseAdapterObjects, _dataImport))
            {
                //recreate table
                DatabaseTable databaseTable = DataImportHelper.CreateDatabaseTable(_databaseAdapterObjects, _dataImport, true);
                // Empty table whose columns match the definition; ReadFile copies it for each
                // batch, so all batches share this schema.
                using (DataTable dataTable = CreateDataTable())
                {
                    StartImportProcess(dataTable);
                    // Written after loading and before the catalog refresh, so the new table is
                    // tracked for expiry.
                    CreateHouseKeepingRecord();
                    DataImportHelper.RefreshCatalog(_connectionStrings, _databaseAdapterObjects);
                    CreateObjects(databaseTable, userName);
                    OutputWriter.DeleteDirectory(_importDirectory, true);
                    result.ColumnResults = _columnResults;
                    result.JoinsCreated = _joinsCreated;
                    result.AttributesCreated = _attributesCreated;
                    result.ResolutionLevelNameCreated = _resLevelNameCreated;
                    result.KeyNameCreated = _keyNameCreated;
                    result.Issues = _issues;
                    result.RowsImported = _rowsImported;
                    result.RowsRead = _rowsRead;
                }
            }
            else
            {
                throw new UserException(
                    $"The table {_databaseAdapterObjects.QueryGenerator.DataImportSchema}.{_dataImport.TableName} already exists. Please check 'Overwrite existing table' if you want to replace the existing table");
            }

            return result;
        }

        /// <summary>
        /// Creates the key first because the resolution level needs it, then creates column
        /// attributes and joins. The changed collections are persisted only when something was
        /// added. "dup" is a marker meaning an object with that name already existed, and it is
        /// still stored in the result names.
        /// </summary>
        private void CreateObjects(DatabaseTable databaseTable, string userName)
        {
            try
            {
                LoadObjectLists(out TableJoinList joins, out DatabaseKeys keys, out ResolutionLevels resLevels);
                string keyResult = string.Empty;
                string levelResult = string.Empty;
                // Only the first column flagged IsKey is used; if none is flagged, no key or
                // resolution level is created.
                var keyColumn = _dataImport.Columns.FirstOrDefault(c => c.IsKey);
                if (keyColumn != null)
                {
                    // CreateKey returns false when a key with the same name exists; key then holds
                    // that existing key, so the resolution level can still be built on it.
                    if (CreateKey(keys, keyColumn, out var key))
                    {
                        keyResult = key.Name;
                    }
                    else 
                    { 
                        keyResult = "dup";
                    }
                    if (key != null)
                    {
                        if (_dataImport.CreateResolutionLevel)
                        {
                            levelResult = CreateResolutionLevel(resLevels, databaseTable, key);
                        }
                    }
                }

                _columnResults = CreateColumnObjects(databaseTable, joins, userName, out int joinsCreated, out int attributesCreated);
                string connection = _connectionStrings.OperationDatabase;
                string comment = "Amended during Data Import data load";
                // Joins are added to the shared collection by CreateJoin, so the list is saved
                // only when at least one was added.
                if (joinsCreated > 0)
                {
                    CollectionPersistence.UpdateObjects(connection, joins, false, comment);
                    _joinsCreated = joinsCreated;
                }

                // Attributes are already saved by CreateColumnObjects; only the count is recorded
                // here.
                if (attributesCreated > 0)
                {
                    _attributesCreated = attributesCreated;
                }

                if (!string.IsNullOrEmpty(levelResult))
                {
                    // A "dup" result means the collection was not changed, so nothing is saved,
                    // but "dup" is still reported as the created name.
                    if(levelResult != "dup")
                    {
                        CollectionPersistence.UpdateObjects(connection, resLevels, false, comment);
                    }
                    _resLevelNameCreated = levelResult;
                }
                if (!string.IsNullOrEmpty(keyResult))
                {
                    if (keyResult != "dup")
                    {
                        CollectionPersistence.UpdateObjects(connection, keys, false, comment);
                    }
                    _keyNameCreated = keyResult;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Prefers collections already held in the job's session and loads any that are missing
        /// from the operation database. Objects added later go into these same instances before
        /// they are persisted.
        /// </summary>
        private void LoadObjectLists(out TableJoinList joins, out DatabaseKeys keys, out ResolutionLevels resLevels)
        {
            try
            {
                joins = null;
                keys = null;
                resLevels = null;
                string connection = _connectionStrings.OperationDatabase;
                if (Session != null)
                {
                    if (Session.ContainsSerializationCollection(typeof(TableJoinList)))
                    {
                        joins = Session.GetSerializationCollection(typeof(TableJoinList)) as TableJoinList;
                    }
                    if (Session.ContainsSerializationCollection(typeof(DatabaseKeys)))
                    {
                        keys = Session.GetSerializationCollection(typeof(DatabaseKeys)) as DatabaseKeys;
                    }
                    if (Session.ContainsSerializationCollection(typeof(ResolutionLevels)))
                    {
                        resLevels = Session.GetSerializationCollection(typeof(ResolutionLevels)) as ResolutionLevels;
                    }
                }

                if (joins == null)
                {
                    joins = CollectionPersistence.GetObjectCollection<TableJoinList>(connection);
                }

                if (keys == null)
                {
                    keys = CollectionPersistence.GetObjectCollection<DatabaseKeys>(connection);
                }

                if (resLevels == null)
                {
                    resLevels = CollectionPersistence.GetObjectCollection<ResolutionLevels>(connection);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// For each physical column whose resolved display name matches a definition column,
        /// creates an attribute and a join as requested. It returns messages for duplicates and
        /// self-joins and outputs the counts. New attributes are committed once, at the end.
        /// </summary>
        private List<string> CreateColumnObjects(DatabaseTable databaseTable, TableJoinList joins, string userName, out int joinsCreated, out int attributesCreated)
        {
            try
            {
                joinsCreated = 0;
                attributesCreated = 0;
                List<string> columnResult = new List<string>();
                StorageDataContext context = new StorageDataContext(_connectionStrings.OperationDatabase);
                foreach (var column in databaseTable.DatabaseColumns)
                {
                    // Columns are matched by exact string equality of the definition name and
                    // ResolvedDisplayName; unmatched physical columns are skipped.
                    var col = _dataImport.Columns.FirstOrDefault(col => col.Name == column.ResolvedDisplayName);
                    if (col != null)
                    {
                        if (col.CreateAttribute)
                        {
                            // Attributes are only created when the definition names a target
                            // folder; otherwise CreateAttribute is silently skipped.
                            if (_dataImport.AttributeFolder != null)
                            {
                                bool dupFound = false;
                                bool created = CreateAttribute(context, column, (Guid)_dataImport.AttributeFolder, userName, out dupFound);
                                if (created)
                                {
                                    attributesCreated++;
                                }

                                if (dupFound)
                                {
                                    columnResult.Add($"Attribute already exists for column {col.Name}");
                                }
                            }
                        }

                        if (col.Joins != null)
                        {
                            // A false return is either a self-join (isSelfJoin set) or an existing
                            // join between the two tables.
                            bool created = CreateJoin(joins, column, col.Joins, out var isSelfJoin);
                            if (created)
                            {
                                joinsCreated++;
                            }
                            else if (isSelfJoin)
                            {
                                columnResult.Add($"[{col.Name}] Join not created: a table cannot be joined to itself");
                            }
                            else
                            {
                                columnResult.Add($"Join already exists: {col.Name}");
                            }
                        }
                    }
                }

                // Saved only when something was added, because the context is shared by every
                // CreateAttribute call above.
                if (attributesCreated > 0)
                {
                    context.SubmitChanges();
                }

                return columnResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a single-key-pair join between the column's table and the target column's table
        /// unless the two are the same table or a join between those table names already exists.
        /// Returns true only when a join was added.
        /// </summary>
        internal static bool CreateJoin(TableJoinList joins, DatabaseColumn column, DatabaseColumn join, out bool isSelfJoin)
        {
            isSelfJoin = IsSameTable(column.DatabaseTable, join.DatabaseTable);
            if (isSelfJoin)
            {
                return false;
            }
            if (!joins.JoinExists(column.TableName, join.TableName))
            {
                TableJoinSimple tableJoin = new TableJoinSimple(column.DatabaseTable, join.DatabaseTable);
                tableJoin.AddJoinKeyPair(column, join);
                joins.Add(tableJoin);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tables are the same when both are non-null, share a DatabaseID and have names equal
        /// ignoring case, e.g. "Sales" and "SALES" in the same database; if either is null they
        /// count as different.
        /// </summary>
        private static bool IsSameTable(DatabaseTable table1, DatabaseTable table2)
        {
            return table1 != null
                && table2 != null
                && table1.DatabaseID == table2.DatabaseID
                && string.Equals(table1.Name, table2.Name, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Builds a storage item for an attribute on the column and saves it in the folder unless
        /// one with the same name and type already exists there, in which case dupFound is set and
        /// false is returned.
        /// </summary>
        private bool CreateAttribute(StorageDataContext dataContext, DatabaseColumn column, Guid folderID, string userName, out bool dupFound)
        {
            try
            {
                dupFound = false;
                List<string> attNames = new List<string>();
                AttributeColumn att = new AttributeColumn(column);
                att.Name = column.ResolvedDisplayName;
                FileStorageItem fsi = new FileStorageItem(att);
                // Inserts a space before each uppercase letter that follows a lowercase letter,
                // e.g. "OrderDate" becomes "Order Date" and "customerID" becomes "customer ID".
                fsi.Name = Regex.Replace(fsi.Name, "(?<=[a-z])([A-Z])", " $1", RegexOptions.Compiled).Trim();
                // Names are cut to their first 100 characters, after the spaces are inserted.
                if (fsi.Name.Length > 100)
                {
                    fsi.Name = fsi.Name.Substring(0, 100);
                }

                fsi.Comment = "Created during Data Import data load";
                if (!attNames.Any(f => f.Equals(fsi.Name, StringComparison.InvariantCultureIgnoreCase)))
                {
                    attNames.Add(fsi.Name);
                    Guid existingID;
                    // The duplicate check is by folder, name and type name; the existing item's ID
                    // is not used.
                    if (!dataContext.FileExists(folderID, fsi.Name, fsi.TypeName, out existingID))
                    {
                        dataContext.SaveNewFile(fsi, userName, folderID);
                        return true;
                    }
                    else
                    {
                        dupFound = true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static T FindByName<T>(IEnumerable<T> items, Func<T, string> name, string wanted) where T : class
        {
            // Prefer an exact case-sensitive match; fall back to case-insensitive.
            T match = items.FirstOrDefault(i => name(i) == wanted)
                      ?? items.FirstOrDefault(i => string.Equals(name(i), wanted, StringComparison.InvariantCultureIgnoreCase));
            return match;
        }

        /// <summary>
        /// Returns true with a new key named after the column, using the same name for
        /// DatabaseColumnName. Otherwise returns false with the existing key found by FindByName,
        /// e.g. "CustomerId" already existing matches a column "customerid".
        /// </summary>
        internal static bool CreateKey(DatabaseKeys keys, DataImportColumn keyColumn, out DatabaseKey key)
        {
            var match = FindByName(keys, k => k.Name, keyColumn.Name);
            if (match == null)
            {
                // The new key is only added to the in-memory collection; CreateObjects persists it
                // afterwards.
                DatabaseKey aKey = new DatabaseKey { ID = Guid.NewGuid(), Name = keyColumn.Name, DatabaseColumnName = keyColumn.Name };
                keys.Add(aKey);
                key = aKey;
                return true;
            }

            key = match;
            return false;
        }

        /// <summary>
        /// Looks up a level named after the table. It adds a new level tied to the table and key
        /// and returns its name, or returns "dup" without changes when one exists.
        /// </summary>
        internal static string CreateResolutionLevel(ResolutionLevels resolutionLevels, DatabaseTable table, DatabaseKey key)
        {
            var match = FindByName(resolutionLevels, r => r.Name, table.TableName);
            if (match == null)
            {
                var resLevel = new ResolutionLevel(table.TableName, table, key);
                resolutionLevels.Add(resLevel);
                return resLevel.Name;
            }

            return "dup";
        }

        /// <summary>
        /// Producer task: reads the file line by line, maps fields to definition columns and queues
        /// full batches for ImportData. Every failure is logged and returned in the result rather
        /// than thrown. The finally block always calls CompleteAdding, which lets ImportData's loop
        /// finish.
        /// </summary>
        private ImportTaskResult ReadFile(DataTable dataTable, bool isFirstRowHeader, CancellationToken cancellationToken)
        {
            ImportTaskResult result = new ImportTaskResult { Success = true };
            try
            {
                DateTime timeoutTime = DateTime.Now.Add(_timeout);
                // Files ending exactly in ".csv" are split on commas; any other name is split on
                // tabs.
                char fieldSeperator = SourceFileName.EndsWith(".csv") ? ',' : '\t';

                var config = ConfigurationHelper.GetValues(_connectionStrings.OperationDatabase,
                    new List<string> { "DataImportReadBatchSize", "DataImportRowsMax", "DataImportColumnsMax" });
                // Defaults when a setting is absent are 1000 rows per batch, 100000 rows and 100
                // columns.
                var readBatchSize = config.ContainsKey("DataImportReadBatchSize") ? (int)config["DataImportReadBatchSize"] : 1000;
                var maxRows = config.ContainsKey("DataImportRowsMax") ? (int)config["DataImportRowsMax"] : 100000;
                var maxCols = config.ContainsKey("DataImportColumnsMax") ? (int)config["DataImportColumnsMax"] : 100;

                // dataTable holds no rows, so each Copy is an empty table with the definition's
                // columns.
                DataTable batchDataTable = dataTable.Copy();
                using (Stream fileStream = OutputWriter.OpenReadStream(_importFilePath))
                    using (StreamReader reader = new StreamReader(fileStream))
                {
                    string line;
                    bool headerProcessed = false;
                    List<DataImportColumn> mappedColumns = _dataImport.Columns.ToList();
                    int[] sourceOrdinals = null;
                    int maxSourceOrdinal = -1;
                    // Reading stops at end of file, at the first empty line, or when
                    // StartImportProcess cancels after ImportData finishes.
                    while (!string.IsNullOrEmpty(line = reader.ReadLine())
                        && !cancellationToken.IsCancellationRequested)
                    {
                        // With a header row, the first line only resolves each definition column's
                        // field position by name and is not counted or imported.
                        if (!headerProcessed & isFirstRowHeader)
                        {
                            headerProcessed = true;
                            var headerParsed = DataImportHelper.ParseLine(line, fieldSeperator);
                            sourceOrdinals = DataImportHelper.ResolveSourceOrdinals(mappedColumns, headerParsed, true);
                            // maxSourceOrdinal is the highest field index any column reads; a line
                            // needs more fields than this to be accepted.
                            maxSourceOrdinal = sourceOrdinals.Length > 0 ? sourceOrdinals.Max() : -1;
                        }
                        else
                        {
                            _rowsRead++;
                            var parsedFields = DataImportHelper.ParseLine(line, fieldSeperator);
                            if (parsedFields != null)
                            {
                                // Fallback: no header row to map names against - use positional order.
                                if (sourceOrdinals == null)
                                {
                                    // Positions are resolved once, on the first parsed data line,
                                    // and reused for every later line.
                                    sourceOrdinals = DataImportHelper.ResolveSourceOrdinals(mappedColumns, null, false);
                                    maxSourceOrdinal = sourceOrdinals.Length > 0 ? sourceOrdinals.Max() : -1;
                                }
                                int parsedLineItems = parsedFields.Length;
                                // Example: with maxSourceOrdinal 3, a line "a,b,c" has 3 fields, 3
                                // > 3 is false, and the message says at least 4 fields are
                                // required.
                                if (ValidateLineData(maxSourceOrdinal, parsedLineItems, maxCols))
                                {
                                    object[] parsedData = VerifyLineData(batchDataTable, parsedFields, sourceOrdinals);
                                    batchDataTable.Rows.Add(parsedData);
                                }
                                else
                                {
                                    UserException ue = new UserException($"An error occurred while reading the '{SourceFileName}' file - the line has {parsedLineItems} field(s) but the import definition requires at least {maxSourceOrdinal + 1} - {line}");
                                    _issues.Add(ue.Message);
                                    batchDataTable.Dispose();
                                    batchDataTable = null;
                                    throw ue;
                                }
                                // Example: with a batch size of 1000 and 2500 rows, two batches of
                                // 1000 are queued here and the last 500 after the loop.
                                if (batchDataTable.Rows.Count >= readBatchSize
                                    && !cancellationToken.IsCancellationRequested)
                                {
                                    try
                                    {
                                        // Blocks while two batches are already queued; if
                                        // ImportData takes none within 60 minutes the read fails
                                        // with a timeout issue.
                                        if (!_importQueue.TryAdd(batchDataTable, TimeSpan.FromMinutes(60)))
                                        {
                                            throw new TimeoutException();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        _issues.Add("Timed out waiting for a batch of data to the imported.");
                                        batchDataTable.Dispose();
                                        batchDataTable = null;
                                        throw UserException.WithMessage("Timed out waiting for a batch of data to the imported.");
                                    }

                                    // A fresh empty table replaces the queued one, whose ownership
                                    // has passed to ImportData.
                                    batchDataTable = dataTable.Copy();
                                }

                                // The limit is checked against _rowsImported, which ImportData
                                // updates as it takes batches, not against _rowsRead; reaching it
                                // stops reading and keeps the rows already read.
                                if (_rowsImported >= maxRows)
                                {
                                    _issues.Add($"The number of rows read from the file has reached the maximum specified by [DataImportRowsMax] ({maxRows})");
                                    break;
                                }

                                if (DateTime.Now > timeoutTime)
                                {
                                    _issues.Add($"The import process has timed out after {_timeout.TotalMinutes} minutes.");
                                    throw UserException.WithMessage($"The import process has timed out after {_timeout.TotalMinutes} minutes.");
                                }
                            }
                        }
                    }
                }

                // Queues the last partial batch unless reading was cancelled; it gets a 30-minute
                // wait instead of 60.
                if (batchDataTable != null && batchDataTable.Rows.Count > 0
                    && !cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        if (!_importQueue.TryAdd(batchDataTable, TimeSpan.FromMinutes(30)))
                        {
                            throw new TimeoutException();
                        }
                    }
                    catch (Exception)
                    {
                        _issues.Add("Timed out waiting for a batch of data to the imported.");
                        throw UserException.WithMessage("Timed out waiting for a batch of data to the imported.");
                    }
                }

                // Reached when the final batch was empty or not queued; a queued batch is disposed
                // by ImportData instead.
                if (batchDataTable != null)
                {
                    batchDataTable.Dispose();
                    batchDataTable = null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                result.Exception = ex;
                result.Success = false;
            }
            finally
            {
                _importQueue.CompleteAdding();
            }

            return result;
        }

        /// <summary>
        /// Consumer task: takes batches until the queue is marked complete and empty, and bulk
        /// inserts each into the import schema table. Insert errors are recorded and loading goes
        /// on, so the reader is never left blocked. One recorded failure makes the whole task fail
        /// after the queue is drained.
        /// </summary>
        private ImportTaskResult ImportData()
        {
            ImportTaskResult result = new ImportTaskResult { Success = true };

            try
            {
                DateTime timeoutTime = DateTime.Now.Add(_timeout);
                while (_importQueue.IsCompleted != true)
                {
                    DataTable batchDataTable = null;
                    try
                    {
                        // Waits up to 20 minutes for a batch; on a timeout batchDataTable stays
                        // null and the loop re-checks completion and the overall deadline.
                        _importQueue.TryTake(out batchDataTable, TimeSpan.FromMinutes(20));
                    }
                    catch (InvalidOperationException)
                    {
                    }

                    if (batchDataTable != null)
                    {
                        try
                        {
                            // Counted before the insert, so rows from a failed batch are included
                            // here as well as in _failedToImportCount.
                            _rowsImported += batchDataTable.Rows.Count;
                            _databaseAdapterObjects.DatabaseAccess.PerformBulkInsert(
                                _databaseAdapterObjects.QueryGenerator.DataImportSchema,
                                _dataImport.TableName,
                                batchDataTable);
                        }
                        catch (Exception ex)
                        {
                            if (batchDataTable != null)
                            {
                                _failedToImportCount += batchDataTable.Rows.Count;
                            }
                            // Only the last failure's message is kept; earlier ones are
                            // overwritten.
                            _lastImportFailure = ex.Message + ". " + ex.InnerException?.Message;
                        }
                        finally
                        {
                            batchDataTable.Dispose();
                            batchDataTable = null;
                        }
                    }

                    if (DateTime.Now > timeoutTime)
                    {
                        _issues.Add($"The import process has timed out after {_timeout.TotalMinutes} minutes.");
                        throw UserException.WithMessage($"The import process has timed out after {_timeout.TotalMinutes} minutes.");
                    }
                }

                if (!string.IsNullOrWhiteSpace(_lastImportFailure))
                {
                    //this is to return and display the exception in the app
                    throw new UserException(_lastImportFailure);
                }                

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                result.Exception = ex;
                result.Success = false;
            }

            return result;
        }

        /// <summary>
        /// Runs the reader and importer at the same time and waits for the importer first, then
        /// cancels and waits for the reader. The reader's failure is thrown before the importer's,
        /// so a read error is reported even if importing also failed.
        /// </summary>
        private void StartImportProcess(DataTable dataTable)
        {
            try
            {
                using (CancellationTokenSource tokenSource = new CancellationTokenSource())
                {
                    // The reader gets a token so it can stop once the importer has finished, for
                    // example after a deadline.
                    Task<ImportTaskResult> readFileTask = Task.Factory.StartNew<ImportTaskResult>(() => ReadFile(dataTable, _dataImport.HasHeaderRow, tokenSource.Token));
                    Task<ImportTaskResult> importDataTask = Task<ImportTaskResult>.Factory.StartNew(() => ImportData());

                    importDataTask.Wait(_timeout);
                    
                    // stop reading the file after the import task is complete
                    tokenSource.Cancel();

                    readFileTask.Wait(_timeout);
                    if (readFileTask.Result.Success == false)
                    {
                        throw readFileTask.Result.Exception;
                    }
                    if (importDataTask.Result.Success == false)
                    {
                        throw importDataTask.Result.Exception;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds or updates the audit row for the import table, keyed by table name, with an expiry
        /// RetentionPeriod days from now. Errors are logged and not rethrown, so this step cannot
        /// fail the load.
        /// </summary>
        private void CreateHouseKeepingRecord()
        {
            if (_dataImport != null && !string.IsNullOrWhiteSpace(_dataImport.TableName))
            {
                try
                {
                    using (ClientAuditContext dataContext = ContextHelper.GetClientAuditContext(_connectionStrings.AuditDatabase))
                    {
                        DataImportTempTableLookup dataImportLookup = dataContext.DataImportTempTableLookups.FirstOrDefault(t => t.TempTableName == _dataImport.TableName);
                        if (dataImportLookup == null)
                        {
                            dataImportLookup = new DataImportTempTableLookup();
                            dataContext.DataImportTempTableLookups.Add(dataImportLookup);
                        }
                        dataImportLookup.DataImportFileID = this.DataImportFileID;
                        dataImportLookup.ExecutionDate = DateTime.Now;
                        dataImportLookup.ExpiryDate = DateTime.Now.AddDays(_dataImport.RetentionPeriod);
                        dataImportLookup.TempTableName = _dataImport.TableName;
                        dataContext.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        /// <summary>
        /// Builds one row in DataTable column order. sourceOrdinals[i] gives the line field for
        /// column i, and a position past the end of the line yields null for that column.
        /// </summary>
        private object[] VerifyLineData(DataTable dataTable, string[] lineData, int[] sourceOrdinals)
        {
            object[] parsedData = new object[dataTable.Columns.Count];
            //verify according to column type
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                int srcIndex = sourceOrdinals[i];
                object parsedValue = srcIndex > lineData.Length - 1 ? null : GetParsedTypeValueForColumn(dataTable.Columns[i], lineData[srcIndex]);
                parsedData[i] = parsedValue;
            }

            return parsedData;
        }

        /// <summary>
        /// More fields than maxCols (e.g. 101 with the default 100) throws for the whole file;
        /// otherwise it returns whether the line reaches every mapped field position.
        /// </summary>
        private bool ValidateLineData(int maxSourceOrdinal, int parsedLineItems, int maxCols)
        {
            if (parsedLineItems > maxCols)
            {
                string message = $"There are {parsedLineItems} columns in the file which exceeds the maximum specified by [DataImportColumnsMax]";
                _issues.Add(message);
                throw new UserException(message);
            }
            return parsedLineItems > maxSourceOrdinal;
        }

        //Create DataTable to correspond to the import definition
        private DataTable CreateDataTable()
        {
            try
            {
                DataTable table = new DataTable
                {
                    TableName = _dataImport.TableName
                };
                foreach (var col in _dataImport.Columns)
                {
                    DataColumn dtCol = CreateDataTableColumn(col);
                    table.Columns.Add(dtCol);
                }

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Maps definition types to .NET types: Integer to int, Decimal to double, DateTime, String
        /// and BigInteger to long; any other type throws.
        /// </summary>
        private DataColumn CreateDataTableColumn(DataImportColumn columnDef)
        {
            DataColumn column;
            switch (columnDef.DataType)
            {
                case ColumnDataType.Integer:
                    column = new DataColumn(columnDef.Name, typeof(int));
                    break;
                case ColumnDataType.Decimal:
                    column = new DataColumn(columnDef.Name, typeof(double));
                    break;
                case ColumnDataType.DateTime:
                    column = new DataColumn(columnDef.Name, typeof(DateTime));
                    break;
                case ColumnDataType.String:
                    column = new DataColumn(columnDef.Name, typeof(string));
                    // MaxLength is set only for a positive length; otherwise the string column has
                    // no length limit.
                    if (columnDef.Length > 0)
                    {
                        column.MaxLength = columnDef.Length;
                    }

                    break;
                case ColumnDataType.BigInteger:
                    column = new DataColumn(columnDef.Name, typeof(long));
                    break;
                default:
                    throw new ArgumentException("Data Import definition has an invalid column type, only Integer,Decimal,DateTime, String or String with a length are supported. Column Name: " + columnDef.Name);
            }

            return column;
        }

        /// <summary>
        /// Turns a field's text into a value for the column's type. Values that cannot be parsed
        /// become DBNull instead of raising an error, and int, double and DateTime parsing use the
        /// current culture.
        /// </summary>
        private static object GetParsedTypeValueForColumn(DataColumn column, string value)
        {
            // By operator precedence, blank values match for every type, but the text "null" (any
            // case) matches only for non-string columns.
            if (string.IsNullOrWhiteSpace(value)
                || value.Equals("null", StringComparison.OrdinalIgnoreCase) && column.DataType != typeof(string))
            {
                // Blank text goes into string columns unchanged, so it stays an empty or
                // whitespace string rather than DBNull.
                if (column.DataType == typeof(string))
                {
                    return value;
                }
                else
                {
                    return DBNull.Value;
                }
            }
            if (column.DataType == typeof(int))
            {
                if (!int.TryParse(value, out var output))
                {
                    return DBNull.Value;
                }
                return output;
            }
            if (column.DataType == typeof(double))
            {
                if (!double.TryParse(value, out var output))
                {
                    return DBNull.Value;
                }
                return output;
            }
            if (column.DataType == typeof(DateTime))
            {
                if (!DateTime.TryParse(value, out var output))
                {
                    return DBNull.Value;
                }
                return output;
            }

            // Any type not matched above, such as string or long, gets the raw text.
            return value;
        }
    }
}
