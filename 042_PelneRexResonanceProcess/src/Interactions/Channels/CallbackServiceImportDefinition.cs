/*
 * Describes where callback-service data is imported, in one of four modes chosen by the Create
 * overload used. The first is a single relational table, given with a DataTable template. The
 * second is several relational destinations. The third is a single document collection, and the
 * fourth is several document destinations. With several destinations, each one's .NET type is
 * resolved through the channel and stored in a dictionary keyed by the type's simple name. The
 * type-based methods then look up that dictionary by the record's Type to hand out template
 * copies, table definitions, collection names or uniquely named staging tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Diagnostics.Contracts;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class CallbackServiceImportDefinition
    {
        /// <summary>
        /// Keyed by the simple Type.Name of each resolved destination type, so two types with the
        /// same name in different namespaces share one entry. Null in the single-table and
        /// single-collection modes, which the lookup tolerates.
        /// </summary>
        private readonly Dictionary<string, CallbackServiceImportDestination> _importDestinations;
        /// <summary>
        /// Set only in single-table mode; callers get copies through CreateImportTableCopy() rather
        /// than this instance.
        /// </summary>
        private readonly DataTable _importDataTable;

        /// <summary>
        /// Single-table mode: no destination dictionary is built, so every type-based lookup
        /// returns null.
        /// </summary>
        private CallbackServiceImportDefinition(IChannel channelInstance, DataTable importDataTable, DatabaseTable importDatabaseTable)
        {
            ChannelInstance = channelInstance;
            _importDataTable = importDataTable;
            ImportDatabaseTable = importDatabaseTable;
        }

        /// <summary>
        /// Writes the resolved type back onto the caller's destination object, looking it up by
        /// table name. Destinations with no resolved type are skipped. If two resolve to the same
        /// type name, the later one overwrites the earlier.
        /// </summary>
        private CallbackServiceImportDefinition(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations)
        {
            ChannelInstance = channelInstance;

            _importDestinations = new Dictionary<string, CallbackServiceImportDestination>();
            foreach (var importDestination in importDestinations)
            {
                importDestination.ImportDestinationType = channelInstance.GetCallbackServiceImportDestinationType(importDestination.ImportDatabaseTable?.TableName);

                var importDtoType = importDestination.ImportDestinationType?.Name;

                if (!string.IsNullOrEmpty(importDtoType))
                {
                    _importDestinations[importDtoType] = importDestination;
                }
            }
        }

        /// <summary>
        /// Same resolution as the relational overload, but by CollectionName, and the instance is
        /// flagged as document-database mode.
        /// </summary>
        private CallbackServiceImportDefinition(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations, IExecutionContext documentExecutionContext)
        {
            ChannelInstance = channelInstance;
            DocumentExecutionContext = documentExecutionContext;
            IsDocumentDatabaseMode = true;

            _importDestinations = new Dictionary<string, CallbackServiceImportDestination>();

            foreach (var importDestination in importDestinations)
            {
                importDestination.ImportDestinationType = channelInstance.GetCallbackServiceImportDestinationType(importDestination.CollectionName);
                
                var importDtoType = importDestination.ImportDestinationType?.Name;

                if (!string.IsNullOrEmpty(importDtoType))
                {
                    _importDestinations[importDtoType] = importDestination;
                }
            }
        }

        /// <summary>
        /// Single-collection mode has neither a template nor a destination dictionary, so both copy
        /// methods return null here.
        /// </summary>
        private CallbackServiceImportDefinition(IChannel channelInstance, string collectionName, IExecutionContext documentExecutionContext)
        {
            ChannelInstance = channelInstance;
            CollectionName = collectionName;
            DocumentExecutionContext = documentExecutionContext;
            IsDocumentDatabaseMode = true;
        }

        /// <summary>
        /// Each Create overload asserts its arguments are present before calling the matching
        /// private constructor. The collection-name overload also requires a name that is not
        /// whitespace. The Create overloads are the only way to build an instance.
        /// </summary>
        public static CallbackServiceImportDefinition Create(IChannel channelInstance, DataTable importDataTable, DatabaseTable importDatabaseTable)
        {
            Contract.Assert(channelInstance != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(channelInstance)} != null");
            Contract.Assert(importDataTable != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(importDataTable)} != null");
            Contract.Assert(importDatabaseTable != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(importDatabaseTable)} != null");

            return new CallbackServiceImportDefinition(channelInstance, importDataTable, importDatabaseTable);
        }

        public static CallbackServiceImportDefinition Create(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations)
        {
            Contract.Assert(channelInstance != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(channelInstance)} != null");
            Contract.Assert(importDestinations != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(importDestinations)} != null");

            return new CallbackServiceImportDefinition(channelInstance, importDestinations);
        }

        public static CallbackServiceImportDefinition Create(IChannel channelInstance, string collectionName, IExecutionContext documentExecutionContext)
        {
            Contract.Assert(channelInstance != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(channelInstance)} != null");
            Contract.Assert(!string.IsNullOrWhiteSpace(collectionName), $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> !string.IsNullOrWhiteSpace({nameof(collectionName)})");
            Contract.Assert(documentExecutionContext != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(documentExecutionContext)} != null");

            return new CallbackServiceImportDefinition(channelInstance, collectionName, documentExecutionContext);
        }

        public static CallbackServiceImportDefinition Create(IChannel channelInstance, List<CallbackServiceImportDestination> importDestinations, IExecutionContext documentExecutionContext)
        {
            Contract.Assert(channelInstance != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(channelInstance)} != null");
            Contract.Assert(importDestinations != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(importDestinations)} != null");
            Contract.Assert(documentExecutionContext != null, $"{nameof(CallbackServiceImportDefinition)}.{nameof(Create)} ==> {nameof(documentExecutionContext)} != null");

            return new CallbackServiceImportDefinition(channelInstance, importDestinations, documentExecutionContext);
        }

        public IChannel ChannelInstance { get; }
        public bool IsDocumentDatabaseMode { get; }
        public string CollectionName { get; }
        public IExecutionContext DocumentExecutionContext { get; }
        public DatabaseTable ImportDatabaseTable { get; }

        /// <summary>
        /// Copy() duplicates both schema and rows, so filling the returned table leaves the shared
        /// template unchanged; null outside single-table mode.
        /// </summary>
        public DataTable CreateImportTableCopy()
        {
            return _importDataTable?.Copy();
        }

        /// <summary>
        /// Returns null when no single ImportDatabaseTable was given, that is in every mode except
        /// single-table.
        /// </summary>
        public DatabaseTable CreateTempImportDatabaseTable()
        {
            if (ImportDatabaseTable == null)
            {
                return null;
            }

            var tempTable = DoCreateTempImportDatabaseTable(ImportDatabaseTable);

            return tempTable;
        }

        /// <summary>
        /// Same as the parameterless copy but for the destination registered under the record
        /// type's name; null if none is registered or it has no DataTable.
        /// </summary>
        public DataTable CreateImportTableCopy(Type callbackServiceDataType)
        {
            var importDestination = GetCallbackServiceImportDestination(callbackServiceDataType);
            return importDestination?.ImportDataTable?.Copy();
        }

        public DatabaseTable CreateTempImportDatabaseTable(Type callbackServiceDataType)
        {
            // Despite its name, this holds the destination's DatabaseTable definition, which is
            // cloned below.
            var tableName = GetImportDatabaseTable(callbackServiceDataType);

            if (tableName == null)
            {
                return null;
            }

            var tempTable = DoCreateTempImportDatabaseTable(tableName);

            return tempTable;
        }

        /// <summary>
        /// Returns the stored definition itself, not a copy; callers wanting a staging table should
        /// use CreateTempImportDatabaseTable.
        /// </summary>
        public DatabaseTable GetImportDatabaseTable(Type callbackServiceDataType)
        {
            var importDestination = GetCallbackServiceImportDestination(callbackServiceDataType);
            var tableName = importDestination?.ImportDatabaseTable;
            return tableName;
        }

        public string GetCollectionName(Type callbackServiceDataType)
        {
            var importDestination = GetCallbackServiceImportDestination(callbackServiceDataType);
            return importDestination?.CollectionName;
        }

        /// <summary>
        /// Lookup is by Type.Name only: a type named Order matches the entry stored under "Order".
        /// A null type, a blank name, a missing dictionary or an unknown name all give null.
        /// </summary>
        private CallbackServiceImportDestination GetCallbackServiceImportDestination(Type callbackServiceDataType)
        {
            var typeName = callbackServiceDataType?.Name;
            if (string.IsNullOrWhiteSpace(typeName) || _importDestinations?.ContainsKey(typeName) != true)
            {
                return null;
            }

            return _importDestinations[typeName];
        }

        private static DatabaseTable DoCreateTempImportDatabaseTable(DatabaseTable sourceDatabaseTable)
        {
            if (sourceDatabaseTable == null)
            {
                return null;
            }

            // The GUID in "N" form (32 hex digits, no dashes) makes each staging table name unique
            // across concurrent imports, e.g. NORTALIA_Orders_temp_ followed by 32 hex digits.
            var tableName = $"NORTALIA_{sourceDatabaseTable.TableName}_temp_{Guid.NewGuid():N}";

            // Schema and PrimaryKey are taken from the source, so the staging table sits beside
            // the destination with the same key.
            var tempTable = new DatabaseTable()
            {
                Schema = sourceDatabaseTable.Schema,
                TableName = tableName,
                PrimaryKey = sourceDatabaseTable.PrimaryKey,
            };

            // Columns are re-added one by one in source order with name, CLR type, database type
            // and length, so the staging layout matches the destination.
            foreach (var dbCol in sourceDatabaseTable.DatabaseColumns)
            {
                tempTable.AddColumn(dbCol.ColumnName, dbCol.DataType, dbCol.DatabaseDataType, dbCol.Length);
            }

            return tempTable;
        }
    }

    /// <summary>
    /// One import target. ImportDestinationType is overwritten by the definition's constructor, so
    /// any value set beforehand is replaced.
    /// </summary>
    public class CallbackServiceImportDestination
    {
        public DataTable ImportDataTable { get; set; }
        public DatabaseTable ImportDatabaseTable { get; set; }
        public string CollectionName { get; set; }
        public Type ImportDestinationType { get; set; }
    }

    /// <summary>
    /// Groups, for one destination, the staging table, the final table and the in-memory rows to
    /// import.
    /// </summary>
    public class CallbackServiceDestinationTableInstance
    {
        public DatabaseTable ImportDestinationTempDatabaseTable { get; set; }
        public DatabaseTable ImportDestinationDatabaseTable { get; set; }
        public DataTable ImportTable { get; set; }
    }
}
