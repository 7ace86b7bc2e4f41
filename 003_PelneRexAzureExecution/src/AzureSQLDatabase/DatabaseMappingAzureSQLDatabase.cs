/*
 * Reads an Azure SQL Database catalog into the mapping library's objects: columns, tables and
 * views, indexes, simple joins and primary keys. Most lookups load a SQL template through
 * EmbeddedResourceManager, fill its placeholders with schema or table names whose single quotes
 * are doubled, and run it on MainDBAccess. The index lookup builds its query inline and runs it on
 * the passed databaseAccess. Column rows flow through RetrieveDatabaseColumns,
 * RetrieveDatabaseColumn and CreateDBColumnMappings, which turn type name, size, precision and
 * scale into a ColumnDataType and a type string. RefreshSimpleJoins needs tables already filled
 * with columns, since it resolves keys through GetColumn.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Text;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    [Serializable]
    public class DatabaseMappingAzureSQLDatabase : DatabaseMappingBase
    {
        /// <summary>
        /// Varchar and nvarchar lengths above these limits are written as (max) in the database
        /// type string, while a length of exactly 4000 stays numeric, e.g. nvarchar(4000).
        /// </summary>
        private const int NVarCharMaxLength = 4000;
        private const int VarCharMaxLength = 4000;

        public DatabaseMappingAzureSQLDatabase(ConnectionStrings connectionStrings, IDatabaseAccess mainDBAccess, Guid databaseID) : base(connectionStrings, mainDBAccess, databaseID) { }

        /// <summary>
        /// Returns every column row the schema-wide template yields. A null result gives an empty
        /// list, and rows that fail to convert are dropped inside RetrieveDatabaseColumns rather
        /// than failing the whole call.
        /// </summary>
        public override List<DatabaseColumn> GetColumnList(string tableSchema)
        {
            List<DatabaseColumn> columns = new List<DatabaseColumn>();
            try
            {
                // Single quotes are doubled before the name is placed in the template, so a schema
                // named ab'c appears as ab''c inside the SQL text; a null schema formats as an
                // empty string.
                var columnResultSet = MainDBAccess.GetDatatable(
                    string.Format(
                        EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_allcolumns.sql"),
                        tableSchema?.Replace("'", "''")));
                if (columnResultSet != null)
                {
                    columns.AddRange(RetrieveDatabaseColumns(columnResultSet, tableSchema));
                }
            }
            catch (Exception ex)
            {
                // Handle the exception
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw rethrows the same exception with its original stack trace after
                // logging, so callers still see the failure.
                throw;
            }

            return columns;
        }

        /// <summary>
        /// Follows the same flow as GetColumnList but uses a table-scoped template that takes the
        /// quote-doubled schema as {0} and the quote-doubled table name as {1}.
        /// </summary>
        protected override List<DatabaseColumn> GetTableColumns(IDatabaseAccess databaseAccess, string tableSchema, string tableName)
        {
            List<DatabaseColumn> columns = new List<DatabaseColumn>();
            try
            {
                var columnResultSet = 
                    MainDBAccess.GetDatatable(
                        string.Format(
                            EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_alltablecolumns.sql"),
                            tableSchema?.Replace("'", "''"), 
                            tableName?.Replace("'", "''")));
                if (columnResultSet != null)
                {
                    columns.AddRange(RetrieveDatabaseColumns(columnResultSet, tableSchema));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            return columns;
        }

        /// <summary>
        /// Builds one DatabaseTable per result row and stamps the requested schema on each one
        /// rather than reading it from the row.
        /// </summary>
        public override List<DatabaseTable> GetTableList(string tableSchema)
        {
            List<DatabaseTable> tables = new List<DatabaseTable>();
            try
            {
                var tableResults = MainDBAccess.GetDatatable(
                    string.Format(
                        EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_alltablesandviews.sql"),
                        tableSchema?.Replace("'", "''")));
                foreach (System.Data.DataRow tableResult in tableResults.Rows)
                {
                    // Names are trimmed. modify_date is cast straight to DateTime, so a DBNull
                    // there throws InvalidCastException, which is logged and rethrown below.
                    DatabaseTable destinationTable = new DatabaseTable
                    {
                        Schema = tableSchema,
                        TableName = tableResult["name"].ToString().Trim(),
                        ModifiedDate = (DateTime)tableResult["modify_date"]
                    };

                    tables.Add(destinationTable);
                }
            }
            catch (Exception ex)
            {
                // Handle the exception
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            return tables;
        }

        /// <summary>
        /// Loads the columns of every index on tables in the given schemas in one query.
        /// Consecutive rows are grouped into one DatabaseIndexInfo per schema, table and index
        /// name, with ColumnNames in index column order.
        /// </summary>
        public override List<DatabaseIndexInfo> GetAllColumnIndexes(IDatabaseAccess databaseAccess, List<string> schemas)
        {
            try
            {
                List<DatabaseIndexInfo> results = new List<DatabaseIndexInfo>();

                StringBuilder sb = new StringBuilder(128);
                sb.Append(
                    "SELECT SchemaName = s.name, TableName = t.name, IndexName = ind.name, IndexId = ind.index_id, ColumnId = ic.index_column_id, ColumnName = col.name, IndexType = ind.type  ");
                sb.Append("FROM sys.indexes ind ");
                sb.Append(
                    "INNER JOIN sys.index_columns ic ON ind.object_id = ic.object_id and ind.index_id = ic.index_id ");
                sb.Append(
                    "INNER JOIN sys.columns col ON ic.object_id = col.object_id and ic.column_id = col.column_id ");
                sb.Append("INNER JOIN sys.tables t ON ind.object_id = t.object_id ");
                sb.Append("INNER JOIN sys.schemas s ON t.schema_id = s.schema_id ");
                sb.Append("WHERE s.name in (");
                var first = true;
                // Each schema is quoted with its single quotes doubled, and the schemas are joined
                // by commas, e.g. dbo and x'y give IN ('dbo', 'x''y').
                foreach (string schema in schemas)
                {
                    if (!first)
                    {
                        sb.Append(", ");
                    }

                    sb.Append($"'{schema?.Replace("'", "''")}'");
                    first = false;
                }

                // The ordering is what makes the grouping below work: all rows of one index arrive
                // together, with columns in index_column_id order. Without it, one index could be
                // split into several entries.
                sb.Append(") ORDER BY s.name, t.name, ind.name, ic.index_column_id");
                var indexResults = databaseAccess.GetDatatable(sb.ToString());

                // Holds the entry being filled. A new entry starts whenever the schema, table or
                // index name differs from the previous kept row. For example, rows (dbo, A, IX1,
                // c1), (dbo, A, IX1, c2), (dbo, B, IX1, c1) give two entries: IX1 on A with c1 and
                // c2, and IX1 on B with c1.
                DatabaseIndexInfo currentIndex = null;
                foreach (System.Data.DataRow dr in indexResults.Rows)
                {
                    // A row with any null name is skipped entirely and leaves currentIndex
                    // unchanged.
                    if ((!Equals(dr["SchemaName"], DBNull.Value))
                        && (!Equals(dr["TableName"], DBNull.Value))
                        && (!Equals(dr["IndexName"], DBNull.Value))
                        && (!Equals(dr["ColumnName"], DBNull.Value)))
                    {
                        var schemaName = (string)dr["SchemaName"];
                        var tableName = (string)dr["TableName"];
                        var indexName = (string)dr["IndexName"];
                        if (currentIndex == null ||
                            schemaName != currentIndex.Schema ||
                            tableName != currentIndex.TableName ||
                            indexName != currentIndex.IndexName)
                        {
                            currentIndex = new DatabaseIndexInfo
                            {
                                Schema = schemaName, TableName = tableName, IndexName = indexName
                            };
                            results.Add(currentIndex);
                        }

                        currentIndex.ColumnNames.Add((string)dr["ColumnName"]);

                        // The flag is reassigned on every row of the index and is true only for
                        // type codes 5 or 6, so the last row decides. A null type leaves the
                        // earlier value in place.
                        if (!Equals(dr["IndexType"], DBNull.Value))
                        {
                            int type = Convert.ToInt32(dr["IndexType"]);
                            currentIndex.IsColumnStore = type == 5 || type == 6;
                        }
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                // Handle the exception
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a single-column TableJoinSimple for each join row whose two tables and two columns
        /// are found in tables. It then returns the same currentJoins instance it was given, now
        /// extended.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        protected override TableJoinList RefreshSimpleJoins(
            string tableSchema, 
            TableJoinList currentJoins,
            DatabaseTableCollection tables)
        {
            try
            {
                // Unlike the column and table lookups, this one lowercases the schema before it
                // goes into the template. A null schema throws here, and the exception is logged
                // and rethrown.
                var joinResultSet = MainDBAccess.GetDatatable(
                    string.Format(
                        EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_alltablejoins.sql"),
                        tableSchema.ToLower().Replace("'", "''")));
                if (joinResultSet == null)
                {
                    return currentJoins;
                }
                
                // Each row names a table, a referenced table and one column on each side. The
                // table lookups use tableSchema in its original casing, not the lowercased form
                // sent to the query.
                foreach (System.Data.DataRow leftColumnResult in joinResultSet.Rows)
                {
                    var leftTable = tables.ItemByTableName(tableSchema, leftColumnResult["table_name"].ToString().Trim());
                    var rightTable = tables.ItemByTableName(tableSchema, leftColumnResult["reference_table_name"].ToString().Trim());

                    // Rows that point at tables or columns not present in the collection are
                    // skipped silently rather than reported.
                    if (leftTable == null || rightTable == null)
                    {
                        continue;
                    }

                    var leftColumn = leftTable.GetColumn(leftColumnResult["column_name"].ToString().Trim());
                    var rightColumn = rightTable.GetColumn(leftColumnResult["ref_column_name"].ToString().Trim());

                    if(leftColumn == null || rightColumn == null)
                    {
                        continue;
                    }
                    
                    // Rows whose two sides have the same table name are skipped.
                    if(leftTable.TableName == rightTable.TableName)
                    {
                        continue;
                    }
                    // If currentJoins already reports a join for this table pair, the row is
                    // skipped, so each new join carries only the first key pair seen. A later row
                    // for the same pair, such as another column of a composite key, adds nothing.
                    if (currentJoins.JoinExists(leftTable.TableName, rightTable.TableName))
                    {
                        continue;
                    }

                    TableJoinSimple join = new TableJoinSimple(leftTable, rightTable);
                    join.AddJoinKeyPair(leftColumn, rightColumn);
                    currentJoins.Add(join);
                }

                return currentJoins;
            }
            catch (Exception ex)
            {
                // Handle the exception
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns one PrimaryKeyColumn per row that has both a table name and a column name. There
        /// is no catch here, so query failures reach the caller unlogged. The query receives the
        /// lowercased schema, while the results keep the schema as passed.
        /// </summary>
        public override List<PrimaryKeyColumn> Catalog_GetPrimaryColumns(string schema)
        {
            var results = new List<PrimaryKeyColumn>();
            var resultSet = MainDBAccess.GetDatatable(
                string.Format(EmbeddedResourceManager.GetResourceContent("NonTranslatable.sql_allprimarykeys.sql"), schema.ToLower().Replace("'", "''")));
            foreach (System.Data.DataRow pkResult in resultSet.Rows)
            {
                if (!Equals(pkResult["table_name"], DBNull.Value)
                    && !Equals(pkResult["primary_key_column"], DBNull.Value))
                {
                    results.Add(new PrimaryKeyColumn
                    {
                        Schema = schema,
                        Table = pkResult["table_name"].ToString().Trim(),
                        Column = pkResult["primary_key_column"].ToString().Trim()
                    });
                }
            }

            return results;
        }

        #region Helpers

        /// <summary>
        /// Converts rows one at a time, so a row that fails is logged and omitted while the rest
        /// still load. A null table gives an empty list.
        /// </summary>
        private IEnumerable<DatabaseColumn> RetrieveDatabaseColumns(System.Data.DataTable result, string? schema)
        {
            List<DatabaseColumn> columns = new List<DatabaseColumn>();

            if (result == null)
            {
                return columns;
            }

            foreach (System.Data.DataRow columnResult in result.Rows)
            {
                try
                {
                    var dbColumn = RetrieveDatabaseColumn(columnResult, schema!, out bool hasError);
                    if (!hasError && dbColumn != null)
                    {
                        columns.Add(dbColumn);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }

            return columns;
        }

        /// <summary>
        /// Returns null with hasError set when any field read or type mapping throws, for example
        /// on a missing COLUMN_NAME column or an unparsable size. The exception is logged here, so
        /// the caller's catch only sees errors raised outside this method.
        /// </summary>
        private DatabaseColumn RetrieveDatabaseColumn(System.Data.DataRow columnResult, string schema, out bool hasError)
        {
            hasError = false;
            var columnToAdd = new DatabaseColumn();

            try
            {
                columnToAdd.ColumnName = columnResult["COLUMN_NAME"].ToString().Trim();
                columnToAdd.TableName = columnResult["TABLE_NAME"].ToString().Trim();
                columnToAdd.Schema = schema;
                columnToAdd.DatabaseID = this.DatabaseID;

                CreateDBColumnMappings(columnResult, out int? length, out ColumnDataType nortaliaDataType, out string databaseType);

                columnToAdd.DataType = nortaliaDataType;
                columnToAdd.DataTypeInt = (int)nortaliaDataType;
                columnToAdd.DatabaseDataType = databaseType;

                if (length != null)
                {
                    // Lengths are capped at 30000: a reported 65535 is stored as 30000, while 255
                    // is kept as is. CreateDBColumnMappings always assigns a number, so this
                    // branch always runs.
                    columnToAdd.Length = (length.Value > 30000) ? 30000 : length.Value;
                }
            }
            catch (Exception ex)
            {
                hasError = true;
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }

            return columnToAdd;
        }

        /// <summary>
        /// Works out a column's length, ColumnDataType and database type string from one catalog
        /// row. Length starts at 0, is replaced by COLUMN_SIZE when that is present, and then by
        /// CHARACTER_MAXIMUM_LENGTH when that is positive. For example, COLUMN_SIZE 16 with a
        /// character length of 100 gives 100, while a character length of -1 or 0 keeps 16.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        private static void CreateDBColumnMappings(System.Data.DataRow columnInfo, out int? length, out ColumnDataType nortaliaDataType, out string databaseType)
        {
            length = 0;

            // Null precision and scale become 0. For decimal, a precision of 0 keeps the bare
            // name; for datetimeoffset, a null scale yields datetimeoffset(0).
            int numericPrecision = 0;
            if (columnInfo["NUMERIC_PRECISION"] != DBNull.Value)
            {
                numericPrecision = int.Parse(columnInfo["NUMERIC_PRECISION"].ToString().Trim()!);
            }
            int numericScale = 0;
            if (columnInfo["NUMERIC_SCALE"] != DBNull.Value)
            {
                numericScale = int.Parse(columnInfo["NUMERIC_SCALE"].ToString().Trim()!);
            }

            if (columnInfo["COLUMN_SIZE"] != DBNull.Value)
            {
                length = int.Parse(columnInfo["COLUMN_SIZE"].ToString().Trim()!);
            }

            var charLength = 0;
            if (columnInfo["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
            {
                charLength = int.Parse(columnInfo["CHARACTER_MAXIMUM_LENGTH"].ToString().Trim()!);
            }
            if (charLength > 0)
            {
                length = charLength;
            }

            // The type name is lowercased and trimmed before matching, so NVARCHAR and nvarchar
            // take the same branch. Any branch that does not rewrite databaseType leaves this bare
            // name.
            string dataType = columnInfo["DATA_TYPE"].ToString()!.ToLower().Trim();
            databaseType = dataType;

            switch (dataType)
            {
                case "int":
                case "smallint":
                case "tinyint":
                    nortaliaDataType = ColumnDataType.Integer;
                    break;
                case "bigint":
                    nortaliaDataType = ColumnDataType.BigInteger;
                    break;
                case "bit":
                    nortaliaDataType = ColumnDataType.Bool;
                    break;
                case "decimal":
                case "numeric":
                case "float":
                case "real":
                    nortaliaDataType = ColumnDataType.Decimal;
                    if (dataType == "decimal" || dataType == "numeric")
                    {
                        // Only decimal and numeric keep their precision and scale: decimal(18, 2), or
                        // decimal(18) when scale is 0, or plain decimal when precision is unknown;
                        // float and real keep the bare name.
                        databaseType = (numericPrecision > 0) ?
                            (numericScale > 0) ?
                                $"{dataType}({numericPrecision}, {numericScale})" :
                                $"{dataType}({numericPrecision})"
                            : databaseType;
                    }
                    break;
                case "date":
                    nortaliaDataType = ColumnDataType.Date;
                    break;
                case "datetime":
                case "datetime2":
                case "timestamp":
                case "datetimeoffset":
                case "smalldatetime":
                case "rowversion":
                    nortaliaDataType = ColumnDataType.DateTime;
                    // datetimeoffset keeps its bare name only for precision 34 with scale 7.
                    // Otherwise the scale is appended, e.g. scale 3 gives datetimeoffset(3). The
                    // other date-time types always keep the bare name.
                    if (dataType == "datetimeoffset")
                    {
                        if (numericPrecision == 34 && numericScale == 7)
                        {
                            databaseType = dataType;
                        }
                        else
                        {
                            databaseType = $"{dataType}({numericScale})";
                        }
                    }
                    break;
                case "time":
                    nortaliaDataType = ColumnDataType.Time;
                    break;
                case "xml":
                    nortaliaDataType = ColumnDataType.XML;
                    break;
                case "sysname":
                case "nchar":
                case "ntext":
                case "text":
                case "char":
                case "uniqueidentifier":
                case "hierarchyid":
                    nortaliaDataType = ColumnDataType.String;
                    // Fixed-length char and nchar get their length appended, with a non-positive
                    // length raised to 1: length 0 gives char(1), and 10 gives nchar(10). The
                    // other string-like types keep the bare name.
                    if (dataType == "nchar" || dataType == "char")
                    {
                        if (length <= 0)
                        {
                            length = 1;
                        }
                        databaseType = $"{dataType}({length})";
                    }

                    break;
                case "nvarchar":
                case "varchar":
                    nortaliaDataType = ColumnDataType.String;
                    // A non-positive length becomes (50), a length over the 4000 limit becomes
                    // (max), and anything else is kept. For example, 0 gives varchar(50), 8000
                    // gives nvarchar(max) and 255 gives nvarchar(255).
                    if (length <= 0)
                    {
                        databaseType = dataType + "(50)";
                    }
                    else if((dataType == "nvarchar" && length > NVarCharMaxLength) || (dataType == "varchar" && length > VarCharMaxLength))
                    {
                        databaseType = dataType + "(max)";
                    }
                    else
                    {
                        databaseType = $"{dataType}({length})";
                    }
                    break;
                case "money":
                case "smallmoney":
                    nortaliaDataType = ColumnDataType.Money;
                    break;
                // Any unlisted type, such as varbinary, maps to ColumnDataType.None but still
                // carries its bare name as the database type, and the column is still returned.
                default:
                    nortaliaDataType = ColumnDataType.None;
                    break;
            }
        }

        #endregion
    }
}
