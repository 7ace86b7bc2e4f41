using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using System;
using System.Collections.Generic;

using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Reads and refreshes table, column, key and join metadata from a database schema.
    /// </summary>
    public interface IDatabaseMapping
    {
        /// <summary>The database whose tables the mapping catalogues.</summary>
        Guid DatabaseID { get; }

        /// <summary>
        /// Refreshes the mappings across every schema passed in, all for the single database
        /// identified by databaseID.
        /// </summary>
        void RefreshDatabaseMappings(
            DatabaseObjectsDataContext dbContext,
            string tableSchema,
            string offerHistorySchema,
            List<string> additionalSchema,
            string dataImportSchema,
            string piiVaultSchema,
            Guid databaseID);

        /// <summary>
        /// Refreshes the mappings of the two schemas passed in and of the connection's additional,
        /// data import and PII vault schemas, for this mapping's database. opsConnection is the
        /// operational database whose catalog dbContext holds.
        /// </summary>
        void RefreshDatabaseMappings(
            string opsConnection,
            DatabaseObjectsDataContext dbContext,
            string tableSchema,
            string offerHistorySchema);

        void RefreshTables(
            DatabaseObjectsDataContext dbContext,
            string schema,
            List<string> tables);

        TableJoinList BuildJoinCollection(
            string tableSchema,
            TableJoinList currentJoins,
            DatabaseTableCollection tables,
            ResolutionLevels ResLevels);

        List<DatabaseColumn> GeTableColumns(string tableSchema, string tableName);

        String OperationsConnectionString { get; }

        IDatabaseAccess MainDBAccess { get; set; }

        List<DatabaseTable> GetTableList(string tableSchema);

        List<DatabaseColumn> GetColumnList(string tableSchema);

        List<DatabaseIndexInfo> GetAllColumnIndexes(IDatabaseAccess databaseAccess, List<string> schemas);

        /// <summary>
        /// May return null, so callers must handle a missing catalog.
        /// </summary>
        List<DatabaseColumn>? Catalog_GetColumnList(string tableSchema);

        void UpdateAllPrimaryKeys(DatabaseObjectsDataContext dbContext, string tableSchema, string databaseName);

        List<PrimaryKeyColumn>? Catalog_GetPrimaryColumns(string schema);
    }
}
