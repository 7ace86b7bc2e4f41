/*
 * Reads a SQL Server database's tables, columns, index key columns and primary keys from the dbo
 * schema into the same model the PostgreSQL validator fills. It uses the same three-query sequence
 * in GetOperationalTables, with the primary-key pass last. Connections and commands are SqlClient
 * objects built from the connection string as given. Unlike the PostgreSQL variant, index
 * direction is compared and clustered state comes from the index type code. Table contents are
 * also read with the dbo schema named.
 */
using Microsoft.Data.SqlClient;
using PelneRex.Resonance.ClusterShared.Deployment;
using System.Data;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public class OpsDatabaseValidatorSQLServer : OpsDatabaseValidatorBase
    {
        private const string DefaultSchema = "dbo";
        /// <summary>
        /// Type names for which a length of -1 sets IsMaxLength; filled in the constructor and only
        /// read in GetOperationalTables.
        /// </summary>
        private readonly List<string> _columnTypesForMaxLength;

        public override OpDatabaseType DatabaseType => OpDatabaseType.SQLServer;

        /// <summary>
        /// Index direction is compared here, so the IsAsc values read from is_descending_key take
        /// part in validation.
        /// </summary>
        public override bool ValidateIndexDirection => true;

        public override string GetDatabaseName(string connectionString)
        {
            var builder = new SqlConnectionStringBuilder(connectionString);
            // InitialCatalog comes from the Database or Initial Catalog keyword, and is an empty
            // string when neither is given.
            return builder.InitialCatalog;
        }

        public override IDbConnection GetConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }

        public override IDbCommand GetCommand(IDbConnection connection, string commandSQL)
        {
            return new SqlCommand(commandSQL, connection as SqlConnection);
        }

        public override OperationalTables GetOperationalTables(IDbConnection connection)
        {
            var results = new OperationalTables();

            using (var command = GetCommand(connection, GetSQL_GetAllTableColumns()))
            using (var reader = command.ExecuteReader())
            {
                // Rows are ordered by table name, so a new TableDetails starts only when the name
                // changes.
                TableDetails? currentTable = null;
                while (reader.Read())
                {
                    var tableName = reader.GetString(0);
                    if (currentTable == null ||
                        currentTable.Name?.Equals(tableName, StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        currentTable = new TableDetails { Name = tableName };
                        results.Tables.Add(currentTable);
                    }

                    var column = new TableColumn();
                    column.Name = reader.GetString(1);
                    column.IsNullable = reader.GetString(2) != "NO";
                    column.DataType = reader.GetString(3);
                    if (!reader.IsDBNull(4))
                    {
                        // For nvarchar(MAX), varbinary(MAX) and xml, SQL Server reports a length
                        // of -1, which sets IsMaxLength; nvarchar(50) keeps 50 and leaves the flag
                        // false.
                        column.MaxCharacterLength = reader.GetInt32(4);
                        if (_columnTypesForMaxLength.Contains(column.DataType))
                        {
                            // nvarchar(MAX)
                            if (column.MaxCharacterLength == -1)
                            {
                                column.IsMaxLength = true;
                            }
                        }
                    }
                    if (!reader.IsDBNull(5))
                    {
                        column.NumericPrecision = reader.GetByte(5);
                    }
                    currentTable.Fields.Add(column);
                }
            }

            using (var command = GetCommand(connection, GetSQL_GetAllTableConstraints()))
            using (var reader = command.ExecuteReader())
            {
                // A lookup runs only when the table name changes; index rows for tables not found
                // in the column pass are skipped.
                TableDetails? currentTable = null;
                while (reader.Read())
                {
                    var tableName = reader.GetString(0);
                    if (currentTable == null ||
                        currentTable.Name?.Equals(tableName, StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        currentTable = results.Tables.FirstOrDefault(t => t.Name.Equals(tableName, StringComparison.InvariantCultureIgnoreCase));
                    }

                    if (currentTable != null)
                    {
                        var constraint = new TableConstraint();
                        constraint.Name = reader.GetString(1);
                        constraint.IsPrimaryKey = reader.GetBoolean(2);
                        // sys.indexes.type is a tinyint, so it is read as a byte; 1 (clustered)
                        // gives true, while 2 (nonclustered) or 0 (heap) gives false.
                        constraint.IsClustered = reader.GetByte(3) == 1;
                        constraint.IsUnique = reader.GetBoolean(4);
                        constraint.FieldName = reader.GetString(5);
                        // is_descending_key is inverted so that IsAsc means ascending, as it does
                        // for PostgreSQL.
                        constraint.IsAsc = !reader.GetBoolean(6);
                        currentTable.Constraints.Add(constraint);

                        if (constraint.IsPrimaryKey)
                        {
                            // Holds the index name until the primary-key pass below replaces it
                            // with a column name.
                            currentTable.PrimaryKey = constraint.Name;
                        }
                    }
                }
            }

            using (var command = GetCommand(connection, GetSQL_GetAllTablePrimaryKeys()))
            using (var reader = command.ExecuteReader())
            {
                // A composite key gives one row per column, and the last one read for a table
                // remains.
                while (reader.Read())
                {
                    var tableName = reader.GetString(0);
                    var table = results.Tables.FirstOrDefault(t => t.Name.Equals(tableName, StringComparison.InvariantCultureIgnoreCase));
                    if (table != null)
                    {
                        table.PrimaryKey = reader.GetString(1);
                    }
                }
            }

            return results;
        }

        public override List<TableInsertDataValue> GetTableInsertValues(IDbConnection connection, string tablename, string primaryKey)
        {
            var result = new List<TableInsertDataValue>();

            // Reads every row of the key column; each becomes one value tagged with the key name,
            // and NULL becomes an empty string.
            var sql = GetSQL_GetTableContents(tablename, primaryKey);
            using (var command = GetCommand(connection, sql))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(new TableInsertDataValue
                    {
                        PrimaryKey = primaryKey,
                        Value = reader[0].ToString()
                    });
                }
            }
            return result;
        }

        private string GetSQL_GetAllTableColumns()
        {
            return $"SELECT TABLE_NAME, COLUMN_NAME, IS_NULLABLE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '{DefaultSchema}' ORDER BY TABLE_NAME";
        }

        private string GetSQL_GetAllTableConstraints()
        {
            // Included columns are filtered out so only key columns are compared. Ordering by
            // table, index and key ordinal lists each index's columns in declared order and keeps
            // a table's rows together for the reading loop.
            return $"SELECT T.NAME, I.NAME INDEX_NAME, I.is_primary_key IS_PRIMARY_KEY, I.[type] INDEX_TYPE, I.is_unique IS_UNIQUE, C.[NAME] COLUMN_NAME, IC.is_descending_key IS_DESC FROM SYS.TABLES T INNER JOIN SYS.SCHEMAS S ON T.SCHEMA_ID = S.SCHEMA_ID INNER JOIN SYS.INDEXES I ON I.OBJECT_ID = T.OBJECT_ID INNER JOIN SYS.INDEX_COLUMNS IC ON IC.OBJECT_ID = T.OBJECT_ID INNER JOIN SYS.COLUMNS C ON C.OBJECT_ID  = T.OBJECT_ID AND IC.INDEX_ID = I.INDEX_ID  AND IC.COLUMN_ID = C.COLUMN_ID WHERE S.name='{DefaultSchema}' AND IC.is_included_column = 0 ORDER BY T.NAME,I.NAME,I.INDEX_ID,IC.KEY_ORDINAL";
        }

        private string GetSQL_GetAllTablePrimaryKeys()
        {
            return $"SELECT A.TABLE_NAME, B.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS A, INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE B WHERE A.CONSTRAINT_NAME = B.CONSTRAINT_NAME AND A.CONSTRAINT_TYPE='PRIMARY KEY' AND A.TABLE_SCHEMA = '{DefaultSchema}'";
        }

        protected override string GetSQL_DatabaseExists(string dbName)
        {
            // Single quotes are doubled so the name stays inside the literal; the count is zero
            // when no database matches.
            return "SELECT COUNT(*) FROM sys.databases WHERE name = '" + dbName?.Replace("'", "''") + "'";
        }

        protected override string GetSQL_GetTableContents(string tablename, string primaryKey)
        {
            var quotedKey = primaryKey?.Replace("]", "]]");
            var quotedTable = tablename?.Replace("]", "]]");
            // Brackets quote both names and an inner closing bracket is doubled, so a]b becomes
            // [a]]b]; the table is always read from dbo.
            return $"SELECT [{quotedKey}] FROM {DefaultSchema}.[{quotedTable}]";
        }

        public OpsDatabaseValidatorSQLServer()
        {
            _columnTypesForMaxLength = new List<string>
            {
                "varbinary",
                "xml",
                "nvarchar"
            };
        }
    }
}
