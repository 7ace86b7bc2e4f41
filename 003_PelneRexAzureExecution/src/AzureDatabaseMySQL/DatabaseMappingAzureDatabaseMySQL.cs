/*
 * Reads MySQL schema metadata and turns the result rows into the model objects of the mapping
 * layer: tables, columns, indexes, foreign-key joins and primary keys. Most methods format a
 * QueryTemplate with the schema name and run it through MainDBAccess; GetTableColumns and
 * GetAllColumnIndexes use the access object they are given instead. Column types are translated by
 * AzureDatabaseMySQLDataTypes. Every method logs an exception through LoggerHelper and then
 * rethrows it. RefreshSimpleJoins and UpdateAllPrimaryKeys change the objects passed in rather
 * than building new ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Azure.Execution.AzureDatabaseMySQL.NonTranslatable;
using PelneRex.Shared;

namespace PelneRex.Azure.Execution.AzureDatabaseMySQL
{
    [Serializable]
    public class DatabaseMappingAzureDatabaseMySQL : DatabaseMappingBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseMappingAzureDatabaseMySQL"/> class.
        /// </summary>
        /// <param name="connectionStrings">The connection strings.</param>
        /// <param name="mainDBAccess">The main DB access.</param>
        /// <param name="databaseID">The database ID.</param>
        public DatabaseMappingAzureDatabaseMySQL(ConnectionStrings connectionStrings, IDatabaseAccess mainDBAccess, Guid databaseID) : base(connectionStrings, mainDBAccess, databaseID)
        {
        }


        /// <summary>
        /// Uses the supplied databaseAccess rather than MainDBAccess. Length keeps the raw
        /// COLUMN_LENGTH, unlike GetColumnList, which passes it through GetActualColumnSize.
        /// </summary>
        protected override List<DatabaseColumn> GetTableColumns(IDatabaseAccess databaseAccess, string tableSchema, string tableName)
        {
            try
            {
                var columns = new List<DatabaseColumn>();

                var dataTable = databaseAccess.GetDatatable(
                    string.Format(QueryTemplate.GetTableColumns, tableSchema, tableName)
                );
                foreach (DataRow row in dataTable.Rows)
                {
                    // A NULL COLUMN_LENGTH becomes 0; Convert.ToInt32 accepts whatever numeric
                    // type the driver returns.
                    var length = row["COLUMN_LENGTH"] != DBNull.Value ? Convert.ToInt32(row["COLUMN_LENGTH"]) : 0;

                    // DATA_TYPE drives the type code, and COLUMN_TYPE is passed along so that
                    // tinyint(1) is read as Bool; the full COLUMN_TYPE text is kept as
                    // DatabaseDataType. The (string) casts throw if any of these fields is NULL.
                    var column = new DatabaseColumn
                    {
                        ColumnName = (string)row["COLUMN_NAME"],
                        TableName = tableName,
                        Schema = tableSchema,
                        DataTypeInt = AzureDatabaseMySQLDataTypes.ConvertToNORTALIADataType((string)row["DATA_TYPE"], (string)row["COLUMN_TYPE"]),
                        DatabaseDataType = (string)(row["COLUMN_TYPE"]),
                        Length = length
                    };

                    columns.Add(column);
                }

                return columns;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects index definitions for every given schema in one query, then groups the
        /// per-column rows into one DatabaseIndexInfo per schema, table and index name.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        public override List<DatabaseIndexInfo> GetAllColumnIndexes(
            IDatabaseAccess databaseAccess,
            List<string> schemas)
        {
            try
            {
                var allColumnIndexes = new List<DatabaseIndexInfo>();
                var sbQuery = new StringBuilder(128);
                sbQuery.Append("SELECT `TABLE_SCHEMA` AS `SchemaName`, `TABLE_NAME` AS `TableName`, `INDEX_NAME` AS `IndexName`, `COLUMN_NAME` AS `ColumnName`");
                sbQuery.Append(" FROM INFORMATION_SCHEMA.STATISTICS");
                sbQuery.Append(" WHERE TABLE_SCHEMA IN (");
                var firstRelNamespace = true;
                foreach (var schema in schemas)
                {
                    if (firstRelNamespace == false)
                    {
                        sbQuery.Append(", ");
                    }

                    // Each schema becomes a quoted literal with backslashes and single quotes
                    // doubled, e.g. sales'q becomes 'sales''q'. A null schema becomes ''.
                    sbQuery.Append($"'{schema?.Replace("\\", "\\\\").Replace("'", "''")}'");
                    firstRelNamespace = false;
                }
                // The grouping below depends on this ORDER BY, because rows of one index must be
                // adjacent. Within an index, column names end up in alphabetical order, not in
                // their position in the index.
                sbQuery.Append(") ORDER BY `TABLE_SCHEMA`,`TABLE_NAME`,`INDEX_NAME`,`COLUMN_NAME`");

                var dt = databaseAccess.GetDatatable(sbQuery.ToString());
                // Holds the index currently being filled. For example, rows (s,t,ix1,a),
                // (s,t,ix1,b) and (s,t,ix2,a) yield two entries: ix1 with a and b, and ix2 with a.
                // Rows dropped by the null check below do not reset it.
                DatabaseIndexInfo? current = null;
                foreach (DataRow row in dt.Rows)
                {
                    // Schemas will always return a value
                    // Tables will always be an indexed value, so will never be null
                    // Index name will always be an indexed value, so will never be null
                    // Column name could be null if it's a calculated column, instead of a real column
                    // Should filter out null values
                    if (!DBNull.Value.Equals(row["SchemaName"]) &&
                        !DBNull.Value.Equals(row["TableName"]) &&
                        !DBNull.Value.Equals(row["IndexName"]) &&
                        !DBNull.Value.Equals(row["ColumnName"]))
                    {
                        var schemaName = (string)row["SchemaName"];
                        var tableNameValue = (string)row["TableName"];
                        var indexName = (string)row["IndexName"];

                        // Rows are ordered, so a new index starts whenever schema, table or index name changes
                        if (current == null ||
                            schemaName != current.Schema ||
                            tableNameValue != current.TableName ||
                            indexName != current.IndexName)
                        {
                            current = new DatabaseIndexInfo
                            {
                                Schema = schemaName,
                                TableName = tableNameValue,
                                IndexName = indexName
                            };
                            allColumnIndexes.Add(current);
                        }

                        current.ColumnNames.Add((string)row["ColumnName"]);
                    }
                }

                return allColumnIndexes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the name of the table list from database mapping.
        /// </summary>
        /// <returns></returns>
        public override List<DatabaseTable> GetTableList(string tableSchema)
        {
            try
            {
                var tables = new List<DatabaseTable>();

                // The schema name is placed into the template by string.Format, so its text goes
                // into the query exactly as given.
                var dataTable = MainDBAccess.GetDatatable(
                    string.Format(QueryTemplate.GetDatabaseTables, tableSchema)
                );
                foreach (DataRow row in dataTable.Rows)
                {
                    // ModifiedDate records the UTC time of this read, not a value taken from the
                    // database.
                    var table = new DatabaseTable
                    {
                        TableName = (string)row["TABLE_NAME"],
                        Schema = tableSchema,
                        ModifiedDate = DateTime.UtcNow
                    };
                    tables.Add(table);
                }

                return tables;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the name of the column list from database mapping.
        /// </summary>
        /// <returns></returns>
        public override List<DatabaseColumn> GetColumnList(string tableSchema)
        {
            try
            {
                var columns = new List<DatabaseColumn>();

                var dataTable = MainDBAccess.GetDatatable(
                    string.Format(QueryTemplate.GetDatabaseColumns, tableSchema)
                );
                foreach (DataRow row in dataTable.Rows)
                {
                    var mysqlDataType = (string)row["DATA_TYPE"];
                    // COLUMN_LENGTH survives only for types that GetActualColumnSize keeps. A NULL
                    // length gives 0 without calling it.
                    var columnSize = row["COLUMN_LENGTH"] != DBNull.Value ? AzureDatabaseMySQLDataTypes.GetActualColumnSize(mysqlDataType, Convert.ToString(row["COLUMN_LENGTH"])) : 0;
                    // The prefix test against "datetime(3)" matches both "datetime" and "date"
                    // type names, and GetActualColumnSize returns 0 for both, so each gets a size
                    // of 19. "time" and "timestamp" are not prefixes and keep 0.
                    if (AzureDatabaseMySQLDataTypes.Datetime.StartsWith(mysqlDataType) && columnSize == 0)
                    {
                        columnSize = 19;
                    }
                    var column = new DatabaseColumn
                    {
                        ColumnName = (string)row["COLUMN_NAME"],
                        TableName = (string)row["TABLE_NAME"],
                        Schema = tableSchema,
                        DataTypeInt = AzureDatabaseMySQLDataTypes.ConvertToNORTALIADataType(mysqlDataType, (string)row["COLUMN_TYPE"]),
                        DatabaseDataType = (string)(row["COLUMN_TYPE"]),
                        Length = columnSize
                    };
                    columns.Add(column);
                }

                return columns;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a simple join for each foreign-key row whose referencing and referenced tables and
        /// columns are all found in tables under tableSchema. currentJoins is changed in place and
        /// also returned.
        /// </summary>
        protected override TableJoinList RefreshSimpleJoins(string tableSchema,
            TableJoinList currentJoins, DatabaseTableCollection tables)
        {
            try
            {
                var dataTable = MainDBAccess.GetDatatable(string.Format(QueryTemplate.GetForeignKeyConstraints, tableSchema));
                foreach (DataRow row in dataTable.Rows)
                {
                    // Both sides are looked up under tableSchema, and a row is skipped when either
                    // table is not in tables.
                    var parentTable = tables.ItemByTableName(tableSchema, (string)row["REFERENCED_TABLE_NAME"]);
                    var childTable = tables.ItemByTableName(tableSchema, (string)row["TABLE_NAME"]);
                    if (parentTable != null && childTable != null)
                    {
                        var parentColumn = parentTable.GetColumn((string)row["REFERENCED_COLUMN_NAME"]);
                        var childColumn = childTable.GetColumn((string)row["COLUMN_NAME"]);

                        // Self-references and table pairs that already have a join are skipped.
                        // Each new join gets only this row's single column pair.
                        if (parentColumn != null && childColumn != null
                            && parentTable.TableName != childTable.TableName
                            && !currentJoins.JoinExists(parentTable.TableName, childTable.TableName))
                        {
                            var join = new TableJoinSimple(parentTable, childTable);
                            join.AddJoinKeyPair(parentColumn, childColumn);
                            currentJoins.Add(join);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

            return currentJoins;
        }

        /// <summary>
        /// To update the primary key in a table
        /// </summary>
        /// <returns></returns>
        public override void UpdateAllPrimaryKeys(
            DatabaseObjectsDataContext dbContext,
            string tableSchema,
            string databaseName)
        {
            try
            {
                // The primary-key rows for the schema are loaded once and then filtered per table
                // through a DataView. Only tables whose PrimaryKey is already set are considered.
                var dataTable = MainDBAccess.GetDatatable(string.Format(QueryTemplate.GetPrimaryKeys, tableSchema));
                var dataView = new DataView(dataTable);
                foreach (var dt in dbContext.GetDBTables(DatabaseID))
                {
                    if (!string.IsNullOrWhiteSpace(dt.PrimaryKey))
                    {
                        // The table name and schema go into the filter inside single quotes,
                        // exactly as stored.
                        dataView.RowFilter = $"TABLE_NAME='{dt.TableName}' AND TABLE_SCHEMA='{dt.Schema}'";
                        // The key is replaced only when exactly one row matches and its column is
                        // not NULL. A table with a composite key (two or more rows) therefore
                        // keeps its current PrimaryKey, and the assignment runs only when the name
                        // differs.
                        if (dataView.Count == 1 && !DBNull.Value.Equals(dataView[0]["COLUMN_NAME"]))
                        {
                            var pkColumnName = (string)dataView[0]["COLUMN_NAME"];
                            if (dt.PrimaryKey != pkColumnName)
                            {
                                dt.PrimaryKey = pkColumnName;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
