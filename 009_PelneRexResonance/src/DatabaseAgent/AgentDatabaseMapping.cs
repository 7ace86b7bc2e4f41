/*
 * Supplies warehouse catalog data (tables, columns, primary keys and indexes) by asking the
 * database agent client instead of querying the database. Each request gets a client for the
 * connection string of the given database access, and a null schema is sent as an empty string.
 * Column lists are produced by flattening the columns of the tables the agent returns, and each
 * column is linked back to its table on the way.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// The mapping of a warehouse reached through the database agent: the catalog (tables,
    /// columns, primary keys, indexes) is asked of the agent rather than read with SQL.
    /// </summary>
    public class AgentDatabaseMapping : DatabaseMappingBase
    {
        public AgentDatabaseMapping(ConnectionStrings connectionStrings, IDatabaseAccess mainDBAccess, Guid databaseID)
            : base(connectionStrings, mainDBAccess, databaseID)
        {
        }

        private static DatabaseAgentClient GetClient(IDatabaseAccess databaseAccess)
        {
            return DatabaseAgentClientHelper.GetClient(databaseAccess.ConnectionString);
        }

        private AgentCatalog GetCatalog(IDatabaseAccess databaseAccess, string tableSchema, bool isTable)
        {
            // isTable is true for the plain table list and false when the tables' columns are
            // wanted.
            return GetClient(databaseAccess).GetCatalogList<AgentCatalog>(new CatalogRequest { Schema = tableSchema ?? string.Empty }, isTable);
        }

        public override List<DatabaseTable> GetTableList(string tableSchema)
        {
            return GetCatalog(MainDBAccess, tableSchema, true).Tables;
        }

        public override List<DatabaseColumn> GetColumnList(string tableSchema)
        {
            // Every column of every table in the schema is returned as one flat list.
            return GetCatalog(MainDBAccess, tableSchema, false).Tables.SelectMany(ColumnsOf).ToList();
        }

        public override List<DatabaseColumn>? Catalog_GetColumnList(string tableSchema) => GetColumnList(tableSchema);

        public override List<PrimaryKeyColumn>? Catalog_GetPrimaryColumns(string schema)
        {
            return GetClient(MainDBAccess).GetCatalogPrimaryKeys(new CatalogRequest { Schema = schema ?? string.Empty });
        }

        public override List<DatabaseIndexInfo> GetAllColumnIndexes(IDatabaseAccess databaseAccess, List<string> schemas)
        {
            // A null schema list is sent as an empty list, and a null reply becomes an empty
            // result.
            return GetClient(databaseAccess).GetCatalogIndexes(new ColumnIndexRequest { Schemas = schemas ?? new List<string>() }) ?? new List<DatabaseIndexInfo>();
        }

        protected override List<DatabaseColumn> GetTableColumns(IDatabaseAccess databaseAccess, string tableSchema, string tableName)
        {
            // The whole schema's catalog is fetched, and tables are then matched by name ignoring
            // case. With no match the result is empty.
            return GetCatalog(databaseAccess, tableSchema, false).Tables
                .Where(t => string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase))
                .SelectMany(ColumnsOf)
                .ToList();
        }

        /// <summary>A table's columns, each pointing back at its table.</summary>
        private static IEnumerable<DatabaseColumn> ColumnsOf(DatabaseTable table)
        {
            foreach (DatabaseColumn column in table.DatabaseColumns)
            {
                // Only a missing back-reference is filled in; a column that already points at a
                // table keeps it.
                column.DatabaseTable ??= table;
                yield return column;
            }
        }
    }
}
