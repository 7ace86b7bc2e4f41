/*
 * Holds the import targets for one channel's callback service records and hands out copies of them
 * for bulk loading. Each static Create overload builds one of four shapes: a single DataTable with
 * its DatabaseTable; a list of destinations keyed by table name; a list keyed by collection name
 * for document database mode; or a single collection name with an execution context. The list
 * shapes ask the channel which record type each destination serves and index destinations by that
 * type's simple Name. The type-based getters then use that index to find a DataTable copy, a
 * table, a collection name or a fresh temp table layout.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using System.Data;
using System.Diagnostics.Contracts;

namespace PelneRex.Resonance.Process.QueueProcessing.CallbackService
{
    public class CallbackServiceImportDefinition
    {
        /// <summary>
        /// Keyed by the simple Name of the record type the channel maps each destination to. It is
        /// null in the single-table and single-collection shapes, so every type-based getter
        /// returns null there.
        /// </summary>
        private readonly Dictionary<string, CallbackServiceImportDestination>? _importDestinations;
        /// <summary>
        /// Only the single-table shape sets this, so the parameterless CreateImportTableCopy
        /// returns null in every other shape.
        /// </summary>
        private readonly DataTable? _importDataTable;
        private CallbackServiceImportDefinition(IChannel channelInstance, DataTable? importDataTable, DatabaseTable? importDatabaseTable)
        {
            ChannelInstance = channelInstance;
            _importDataTable = importDataTable;
            ImportDatabaseTable = importDatabaseTable;
        }

        private CallbackServiceImportDefinition(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations)
        {
            ChannelInstance = channelInstance;
            _importDestinations = [];
            foreach (var importDestination in importDestinations)
            {
                // The destination object passed in is changed here: its ImportDestinationType is
                // overwritten with whatever the channel returns for the table name, even when the
                // destination is skipped just below.
                importDestination.ImportDestinationType = channelInstance.GetCallbackServiceImportDestinationType(importDestination.ImportDatabaseTable?.TableName);
                var callbackServiceImportDestinationTypeName = importDestination.ImportDestinationType?.Name;
                // Destinations for which the channel reports no type, or a type with no name, are
                // dropped, so later lookups for them return null.
                if (string.IsNullOrEmpty(callbackServiceImportDestinationTypeName))
                {
                    continue;
                }
                // This is an indexer assignment, not Add, so if two destinations resolve to the
                // same type name the later one in the list replaces the earlier one instead of
                // throwing.
                _importDestinations[callbackServiceImportDestinationTypeName] = importDestination;
            }
        }

        private CallbackServiceImportDefinition(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations, IExecutionContext documentExecutionContext)
        {
            ChannelInstance = channelInstance;
            DocumentExecutionContext = documentExecutionContext;
            IsDocumentDatabaseMode = true;
            _importDestinations = [];
            foreach (var importDestination in importDestinations)
            {
                // This is the same mapping as the table-based shape, but the channel is asked with
                // the collection name, so destinations here need CollectionName rather than
                // ImportDatabaseTable.
                importDestination.ImportDestinationType = channelInstance.GetCallbackServiceImportDestinationType(importDestination.CollectionName);
                var callbackServiceImportDestinationTypeName = importDestination.ImportDestinationType?.Name;
                if (string.IsNullOrEmpty(callbackServiceImportDestinationTypeName))
                {
                    continue;
                }
                _importDestinations[callbackServiceImportDestinationTypeName] = importDestination;
            }
        }

        /// <summary>
        /// Single-collection shape: no destinations are stored, so GetCollectionName(Type) returns
        /// null and only the CollectionName property carries the name.
        /// </summary>
        private CallbackServiceImportDefinition(IChannel channelInstance, string collectionName, IExecutionContext documentExecutionContext)
        {
            ChannelInstance = channelInstance;
            CollectionName = collectionName;
            DocumentExecutionContext = documentExecutionContext;
            IsDocumentDatabaseMode = true;
        }

        public static CallbackServiceImportDefinition Create(IChannel channelInstance, DataTable importDataTable, DatabaseTable importDatabaseTable)
        {
            // Contract.Assert is a conditional method compiled only into builds that define DEBUG
            // or CONTRACTS_FULL. In other builds null or blank arguments reach the constructors
            // unchecked.
            Contract.Assert(channelInstance != null, "CallbackServiceImportDefinition.Create ==> channelInstance != null");
            Contract.Assert(importDataTable != null, "CallbackServiceImportDefinition.Create ==> importDataTable != null");
            Contract.Assert(importDatabaseTable != null, "CallbackServiceImportDefinition.Create ==> importDatabaseTable != null");
            return new CallbackServiceImportDefinition(channelInstance, importDataTable, importDatabaseTable);
        }

        public static CallbackServiceImportDefinition Create(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations)
        {
            Contract.Assert(channelInstance != null, "CallbackServiceImportDefinition.Create ==> channelInstance != null");
            Contract.Assert(importDestinations != null, "CallbackServiceImportDefinition.Create ==> importDestinations != null");
            return new CallbackServiceImportDefinition(channelInstance, importDestinations);
        }

        public static CallbackServiceImportDefinition Create(IChannel channelInstance, string collectionName, IExecutionContext documentExecutionContext)
        {
            Contract.Assert(channelInstance != null, "CallbackServiceImportDefinition.Create ==> channelInstance != null");
            Contract.Assert(!string.IsNullOrWhiteSpace(collectionName), "CallbackServiceImportDefinition.Create ==> !string.IsNullOrWhiteSpace(collectionName)");
            Contract.Assert(documentExecutionContext != null, "CallbackServiceImportDefinition.Create ==> documentExecutionContext != null");
            return new CallbackServiceImportDefinition(channelInstance, collectionName, documentExecutionContext);
        }

        public static CallbackServiceImportDefinition Create(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations, IExecutionContext documentExecutionContext)
        {
            Contract.Assert(channelInstance != null, "CallbackServiceImportDefinition.Create ==> channelInstance != null");
            Contract.Assert(importDestinations != null, "CallbackServiceImportDefinition.Create ==> importDestinations != null");
            Contract.Assert(documentExecutionContext != null, "CallbackServiceImportDefinition.Create ==> documentExecutionContext != null");
            return new CallbackServiceImportDefinition(channelInstance, importDestinations, documentExecutionContext);
        }

        /// <summary>
        /// Gets the channel instance
        /// </summary>
        public IChannel ChannelInstance { get; }

        /// <summary>
        /// Gets a value indicating whether the destination processors are using the DocumentDatabase
        /// This is currently only for the CallbackService
        /// </summary>
        public bool IsDocumentDatabaseMode { get; }

        /// <summary>
        /// Gets a collection name used for an aggregated message from the callback service queue messages;
        /// when processing more than one import type
        /// </summary>
        public string? CollectionName { get; }

        /// <summary>
        /// Gets the execution context for the CallbackService when using the DocumentDatabase
        /// </summary>
        public IExecutionContext? DocumentExecutionContext { get; }

        /// <summary>
        /// Gets the import table that will be used for destination mappers
        /// </summary>
        public DatabaseTable? ImportDatabaseTable { get; }

        /// <summary>
        /// Gets a new instance of the import table data, this can be used as a source for a Bulk load
        /// </summary>
        public DataTable? CreateImportTableCopy()
        {
            // DataTable.Copy returns a separate table with the same structure and rows, so a bulk
            // load can consume it without touching the stored source.
            return _importDataTable?.Copy();
        }

        /// <summary>
        /// Gets a new instance of the divert import database table, this can be used as a destination for a Bulk load sending data to a temp DB table
        /// </summary>
        public DatabaseTable? CreateTempImportDatabaseTable()
        {
            if (ImportDatabaseTable == null)
            {
                return null;
            }

            // ImportDatabaseTable is only set by the single-table shape, so in the other shapes
            // this returns null.
            return DoCreateTempImportDatabaseTable(ImportDatabaseTable);
        }

        public DataTable? CreateImportTableCopy(Type callbackServiceDataType)
        {
            // Resolves the destination by record type, then copies its DataTable. It returns null
            // when the type is unknown or the destination carries no DataTable.
            return GetCallbackServiceImportDestination(callbackServiceDataType)?.ImportDataTable?.Copy();
        }

        public DatabaseTable? CreateTempImportDatabaseTable(Type callbackServiceDataType)
        {
            // Each call builds a new layout with a new unique name, so two calls for the same type
            // give two distinct temp tables.
            var databaseTable = GetImportDatabaseTable(callbackServiceDataType);
            if (databaseTable == null)
            {
                return null;
            }
            return DoCreateTempImportDatabaseTable(databaseTable);
        }

        public DatabaseTable? GetImportDatabaseTable(Type callbackServiceDataType)
        {
            return GetCallbackServiceImportDestination(callbackServiceDataType)?.ImportDatabaseTable;
        }

        public string? GetCollectionName(Type callbackServiceDataType)
        {
            return GetCallbackServiceImportDestination(callbackServiceDataType)?.CollectionName;
        }

        /// <summary>
        /// Lookup uses Type.Name only, so two record types with the same simple name in different
        /// namespaces resolve to the same destination. For example, a type named X finds the
        /// destination the channel mapped to X, while a null type, or a name never registered,
        /// gives null.
        /// </summary>
        private CallbackServiceImportDestination? GetCallbackServiceImportDestination(Type callbackServiceDataType)
        {
            var callbackServiceTypeName = callbackServiceDataType?.Name;
            if (string.IsNullOrWhiteSpace(callbackServiceTypeName)
                || _importDestinations?.ContainsKey(callbackServiceTypeName) != true)
            {
                return default;
            }
            return _importDestinations[callbackServiceTypeName];
        }

        /// <summary>
        /// Builds a new table description in the source's schema, with a unique name and the same
        /// primary key and columns, for use as a bulk-load target.
        /// </summary>
        private static DatabaseTable? DoCreateTempImportDatabaseTable(DatabaseTable sourceDatabaseTable)
        {
            if (sourceDatabaseTable == null)
            {
                return null;
            }

            // The "N" format gives 32 hex digits without hyphens, so each call yields a distinct
            // table name, e.g. NORTALIA_Sends_temp_3f2a… for a source table named Sends.
            var humanKey = Guid.NewGuid().ToString("N");
            var importTable = new DatabaseTable()
            {
                Schema = sourceDatabaseTable.Schema,
                TableName = @$"NORTALIA_{sourceDatabaseTable.TableName}_temp_{humanKey}",
                PrimaryKey = sourceDatabaseTable.PrimaryKey
            };

            // Columns are re-added in source order, and only name, CLR data type, database data
            // type and length are passed on for each one.
            foreach (var column in sourceDatabaseTable.DatabaseColumns)
            {
                importTable.AddColumn(column.ColumnName, column.DataType, column.DatabaseDataType, column.Length);
            }

            return importTable;
        }
    }
}
