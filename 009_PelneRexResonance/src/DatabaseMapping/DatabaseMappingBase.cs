using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// The shared part of the database mappings: the adapter reads the warehouse's catalog (tables,
    /// columns, joins, keys, indexes), and this class keeps the operational database's copy of it
    /// (dm_TableMappings and its columns) in step.
    /// </summary>
    [Serializable]
    [System.ComponentModel.Localizable(false)]
    public abstract class DatabaseMappingBase : IDatabaseMapping
    {
        protected DatabaseMappingBase(ConnectionStrings connectionStrings, IDatabaseAccess mainDBAccess, Guid databaseID)
        {
            ConnectionStrings = connectionStrings;
            MainDBAccess = mainDBAccess;
            DatabaseID = databaseID;
        }

        public ConnectionStrings ConnectionStrings { get; }

        public Guid DatabaseID { get; }

        public IDatabaseAccess MainDBAccess { get; set; }

        public string OperationsConnectionString => ConnectionStrings?.OperationDatabase ?? string.Empty;

        public abstract List<DatabaseTable> GetTableList(string tableSchema);

        public abstract List<DatabaseColumn> GetColumnList(string tableSchema);

        public abstract List<DatabaseIndexInfo> GetAllColumnIndexes(IDatabaseAccess databaseAccess, List<string> schemas);

        protected abstract List<DatabaseColumn> GetTableColumns(IDatabaseAccess databaseAccess, string tableSchema, string tableName);

        public List<DatabaseColumn> GeTableColumns(string tableSchema, string tableName)
        {
            return GetTableColumns(MainDBAccess, tableSchema, tableName);
        }

        /// <summary>Null: the adapter reads no separate catalog of columns.</summary>
        public virtual List<DatabaseColumn>? Catalog_GetColumnList(string tableSchema) => null;

        /// <summary>Null: the adapter reads no catalog of primary keys.</summary>
        public virtual List<PrimaryKeyColumn>? Catalog_GetPrimaryColumns(string schema) => null;

        /// <summary>The joins the database itself declares (foreign keys); none unless the adapter reads them.</summary>
        protected virtual TableJoinList RefreshSimpleJoins(string tableSchema, TableJoinList currentJoins, DatabaseTableCollection tables)
        {
            return currentJoins;
        }

        public TableJoinList BuildJoinCollection(string tableSchema, TableJoinList currentJoins, DatabaseTableCollection tables, ResolutionLevels ResLevels)
        {
            return RefreshSimpleJoins(tableSchema, currentJoins, tables);
        }

        /// <summary>
        /// Sets the primary key of the catalogued tables of the schema whose key is a single column
        /// (as Catalog_GetPrimaryColumns gives them). The changes are saved by the caller.
        /// </summary>
        public virtual void UpdateAllPrimaryKeys(DatabaseObjectsDataContext dbContext, string tableSchema, string databaseName)
        {
            var keys = Catalog_GetPrimaryColumns(tableSchema);
            if (keys == null)
            {
                return;
            }
            foreach (var table in dbContext.GetDBTables(DatabaseID, tableSchema))
            {
                var tableKeys = keys.Where(k => string.Equals(k.Table, table.TableName, StringComparison.OrdinalIgnoreCase)).ToList();
                if (tableKeys.Count == 1 && table.PrimaryKey != tableKeys[0].Column)
                {
                    table.PrimaryKey = tableKeys[0].Column;
                    table.ModifiedDate = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Reads the tables and columns of each schema named (empty and repeated names skipped) and
        /// writes them to the catalog: new tables and columns are added, changed columns updated,
        /// and tables and columns the warehouse no longer holds removed. Then the primary keys.
        /// </summary>
        public void RefreshDatabaseMappings(DatabaseObjectsDataContext dbContext, string tableSchema, string offerHistorySchema, List<string> additionalSchema, string dataImportSchema, string piiVaultSchema, Guid databaseID)
        {
            try
            {
                var schemas = new List<string> { tableSchema, offerHistorySchema };
                schemas.AddRange(additionalSchema ?? new List<string>());
                schemas.Add(dataImportSchema);
                schemas.Add(piiVaultSchema);
                foreach (var schema in schemas.Where(s => !string.IsNullOrWhiteSpace(s)).Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    var tables = GetTableList(schema);
                    var columns = GetColumnList(schema);
                    var catalogued = dbContext.Context.DatabaseTables.Include(t => t.DatabaseColumns)
                        .Where(t => t.DatabaseID == databaseID && t.Schema == schema).ToList();
                    foreach (var table in tables)
                    {
                        var tableColumns = columns.Where(c => string.Equals(c.TableName, table.TableName, StringComparison.OrdinalIgnoreCase)).ToList();
                        WriteTable(dbContext, catalogued, databaseID, schema, table.TableName, tableColumns);
                    }
                    foreach (var gone in catalogued.Where(t => !tables.Any(n => string.Equals(n.TableName, t.TableName, StringComparison.OrdinalIgnoreCase))))
                    {
                        dbContext.Context.DatabaseColumns.RemoveRange(gone.DatabaseColumns ?? new List<DBDatabaseColumn>());
                        dbContext.Context.DatabaseTables.Remove(gone);
                    }
                    UpdateAllPrimaryKeys(dbContext, schema, string.Empty);
                }
                dbContext.SubmitChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <inheritdoc />
        public void RefreshDatabaseMappings(string opsConnection, DatabaseObjectsDataContext dbContext, string tableSchema, string offerHistorySchema)
        {
            RefreshDatabaseMappings(dbContext, tableSchema, offerHistorySchema, ConnectionStrings?.AdditionalSchema, ConnectionStrings?.DataImportSchema, ConnectionStrings?.PIIVaultSchema, DatabaseID);
        }

        /// <summary>
        /// Reads the columns of the named tables of the schema and writes them to the catalog; a table that the
        /// warehouse does not hold (no columns read) is not catalogued, so that it is created, not altered.
        /// </summary>
        public void RefreshTables(DatabaseObjectsDataContext dbContext, string schema, List<string> tables)
        {
            try
            {
                var catalogued = dbContext.Context.DatabaseTables.Include(t => t.DatabaseColumns)
                    .Where(t => t.DatabaseID == DatabaseID && t.Schema == schema).ToList();
                foreach (var tableName in tables)
                {
                    var columns = GetTableColumns(MainDBAccess, schema, tableName);
                    if (columns.Count > 0)
                    {
                        WriteTable(dbContext, catalogued, DatabaseID, schema, tableName, columns);
                    }
                }
                dbContext.SubmitChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static void WriteTable(DatabaseObjectsDataContext dbContext, List<DBDatabaseTable> catalogued, Guid databaseID, string schema, string tableName, List<DatabaseColumn> columns)
        {
            var row = catalogued.FirstOrDefault(t => string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase));
            if (row == null)
            {
                row = new DBDatabaseTable
                {
                    DatabaseID = databaseID,
                    Schema = schema,
                    TableName = tableName,
                    DisplayName = tableName,
                    IsVisible = true,
                    ModifiedDate = DateTime.Now,
                    DatabaseColumns = new List<DBDatabaseColumn>(),
                };
                dbContext.Context.DatabaseTables.Add(row);
                catalogued.Add(row);
            }
            row.DatabaseColumns ??= new List<DBDatabaseColumn>();

            foreach (var column in columns)
            {
                var columnRow = row.DatabaseColumns.FirstOrDefault(c => string.Equals(c.ColumnName, column.ColumnName, StringComparison.OrdinalIgnoreCase));
                if (columnRow == null)
                {
                    columnRow = new DBDatabaseColumn
                    {
                        DatabaseID = databaseID,
                        Schema = row.Schema,
                        TableName = row.TableName,
                        ColumnName = column.ColumnName,
                        DisplayName = column.ColumnName,
                    };
                    row.DatabaseColumns.Add(columnRow);
                    dbContext.Context.DatabaseColumns.Add(columnRow);
                }
                columnRow.DataTypeInt = (short)column.DataType;
                columnRow.DatabaseDataType = column.DatabaseDataType;
                columnRow.Length = (short)Math.Min(column.Length, short.MaxValue);
            }
            foreach (var gone in row.DatabaseColumns.Where(c => !columns.Any(n => string.Equals(n.ColumnName, c.ColumnName, StringComparison.OrdinalIgnoreCase))).ToList())
            {
                row.DatabaseColumns.Remove(gone);
                dbContext.Context.DatabaseColumns.Remove(gone);
            }
        }
    }
}
