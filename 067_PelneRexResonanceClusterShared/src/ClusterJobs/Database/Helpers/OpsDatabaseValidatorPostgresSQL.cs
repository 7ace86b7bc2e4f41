/*
 * Reads a PostgreSQL database's table layout and key-column values into the shared validator
 * model, so that it can be checked against an expected schema. GetOperationalTables runs three
 * queries over one open connection, in a fixed order. Column rows build the table list, then index
 * rows attach constraints to the tables already found. The primary-key query runs last, so the
 * column name it returns replaces the index name set earlier. Connection strings may carry a
 * "PostgreSQL:" prefix, which GetConnection and GetDatabaseName strip before Npgsql parses them.
 */
using Npgsql;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Configuration;
using System.Data;
using System.Text;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public class OpsDatabaseValidatorPostgresSQL : OpsDatabaseValidatorBase
    {
        private const string DefaultSchema = "public";
        /// <summary>
        /// Type names for which a reported maximum length of -1 marks an unbounded column; filled
        /// once in the constructor and only read in GetOperationalTables.
        /// </summary>
        private readonly List<string> _columnTypesForMaxLength;

        /// <summary>
        /// Tells callers that index direction is not compared for PostgreSQL.
        /// </summary>
        public override bool ValidateIndexDirection => false;

        public override OpDatabaseType DatabaseType => OpDatabaseType.PostgreSQL;

        public override string GetDatabaseName(string connectionString)
        {
            // The prefix is removed first so the builder sees only key=value pairs.
            var builder = new NpgsqlConnectionStringBuilder(RemoveConnectionPrefix(connectionString));
            return builder.Database;
        }

        public string RemoveConnectionPrefix(string connectionString)
        {
            // The match ignores case, and a null string falls through unchanged; the prefix is 11
            // characters, so "PostgreSQL:Host=db;Database=ops" yields "Host=db;Database=ops",
            // while the bare prefix alone is returned as is.
            if (connectionString?.StartsWith("PostgreSQL:", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                if (connectionString.Length > 11)
                {
                    return connectionString[11..];
                }
            }
            return connectionString;
        }

        public override OperationalTables GetOperationalTables(IDbConnection connection)
        {
            var results = new OperationalTables();

            using (var command = GetCommand(connection, GetSQL_GetAllTableColumns()))
            using (var reader = command.ExecuteReader())
            {
                // Rows arrive ordered by table name, so a new TableDetails starts only when the
                // name changes, and each column row joins the table it follows.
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
                    // IS_NULLABLE holds "YES" or "NO"; any value other than "NO" counts as
                    // nullable.
                    column.IsNullable = reader.GetString(2) != "NO";
                    column.DataType = reader.GetString(3);
                    // CHARACTER_MAXIMUM_LENGTH is null for non-character types, leaving
                    // MaxCharacterLength unset; IsMaxLength is set only for a listed type whose
                    // length is -1.
                    if (!reader.IsDBNull(4))
                    {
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
                // The index query has no schema filter, so its rows are matched against the tables
                // from the first pass; a lookup runs only when the table name changes, and rows
                // for an unknown table are skipped.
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
                        // Each key column of an index is its own row, so a two-column index adds
                        // two constraints with the same Name.
                        constraint.IsPrimaryKey = reader.GetBoolean(2);
                        constraint.IsClustered = reader.GetBoolean(3);
                        constraint.IsUnique = reader.GetBoolean(4);
                        constraint.FieldName = reader.GetString(5);
                        constraint.IsAsc = reader.GetBoolean(6);
                        currentTable.Constraints.Add(constraint);

                        if (constraint.IsPrimaryKey)
                        {
                            // Holds the index name only until the primary-key pass below
                            // overwrites it for the tables that query returns.
                            currentTable.PrimaryKey = constraint.Name;
                        }
                    }
                }
            }

            using (var command = GetCommand(connection, GetSQL_GetAllTablePrimaryKeys()))
            using (var reader = command.ExecuteReader())
            {
                // A composite key gives one row per column, so PrimaryKey keeps the last column
                // read for that table.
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

        public override bool ValidateFieldType(FieldType? actual, FieldType? expected)
        {
            // The base rules run first; the extra pairs accept NUMERIC where Decimal is expected
            // and SMALLINT where TinyInt is expected, since PostgreSQL reports DECIMAL as NUMERIC
            // and has no TINYINT.
            if (base.ValidateFieldType(actual, expected))
                return true;

            if (actual != null && expected != null)
            {
                if (actual == FieldType.Numeric && expected == FieldType.Decimal)
                    return true;
                if (actual == FieldType.SmallInt && expected == FieldType.TinyInt)
                    return true;
            }

            return false;
        }

        public override List<TableInsertDataValue> GetTableInsertValues(IDbConnection connection, string tablename, string primaryKey)
        {
            var result = new List<TableInsertDataValue>();

            using (var command = GetCommand(connection, GetSQL_GetTableContents(tablename, primaryKey)))
            using (var reader = command.ExecuteReader())
            {
                // One value is added per row of the key column, in the order the server returns
                // them; a NULL becomes an empty string through DBNull.ToString.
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

        public override IDbConnection GetConnection(string connectionString)
        {
            connectionString = RemoveConnectionPrefix(connectionString);

            return new NpgsqlConnection(connectionString);
        }

        public override IDbCommand GetCommand(IDbConnection connection, string commandSQL)
        {
            return new NpgsqlCommand(commandSQL, connection as NpgsqlConnection);
        }

        protected override string GetSQL_DatabaseExists(string dbName)
        {
            // Doubling single quotes keeps the name inside the literal, so a'b becomes 'a''b'; the
            // query counts matches, giving zero when no database has that name.
            var escapedName = dbName?.Replace("'", "''");
            return $"select count(*) from pg_database Where datname = '{escapedName}'";
        }

        private string GetSQL_GetAllTableColumns()
        {
            return $"SELECT TABLE_NAME, COLUMN_NAME, IS_NULLABLE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'public' ORDER BY TABLE_NAME";
        }

        private string GetSQL_GetAllTableConstraints()
        {
            var sb = new StringBuilder();
            // Each row is one key column of one index. Bit 1 of indoption marks a descending
            // column, so option 3 gives 3 & 1 = 1 and reads as not ascending. A null option from
            // the LEFT JOIN falls to ELSE and reads as ascending.
            sb.AppendLine("SELECT trel.relname, irel.relname, i.indisprimary, i.indisclustered, i.indisunique, a.attname, CASE o.option & 1 WHEN 1 THEN false ELSE true END");
            sb.AppendLine("FROM pg_index AS i");
            sb.AppendLine("JOIN pg_class AS trel ON trel.oid = i.indrelid");
            sb.AppendLine("JOIN pg_namespace AS tnsp ON trel.relnamespace = tnsp.oid");
            sb.AppendLine("JOIN pg_class AS irel ON irel.oid = i.indexrelid");
            // WITH ORDINALITY numbers the indkey and indoption entries from 1, and joining on that
            // number pairs each column with its own option.
            sb.AppendLine("CROSS JOIN LATERAL unnest (i.indkey) WITH ORDINALITY AS c (colnum, ordinality)");
            sb.AppendLine("LEFT JOIN LATERAL unnest (i.indoption) WITH ORDINALITY AS o (option, ordinality) ON c.ordinality = o.ordinality");
            sb.AppendLine("JOIN pg_attribute AS a ON trel.oid = a.attrelid AND a.attnum = c.colnum");
            // indkey lists the key columns first, then any INCLUDE columns, which are not key
            // fields.
            sb.AppendLine("WHERE c.ordinality <= i.indnkeyatts");
            // GROUP BY drops duplicate rows, and the ORDER BY keeps the rows of one table within a
            // schema together, which the reading loop depends on.
            sb.AppendLine("GROUP BY tnsp.nspname, trel.relname, irel.relname,i.indisprimary, i.indisclustered, i.indisunique, a.attname, o.option");
            sb.AppendLine("ORDER BY tnsp.nspname, trel.relname, irel.relname,i.indisprimary, i.indisclustered, i.indisunique, a.attname, o.option");
            return sb.ToString();
        }

        private string GetSQL_GetAllTablePrimaryKeys()
        {
            // Joins primary-key constraints to their columns, giving one row per key column for
            // each table in public.
            return $"SELECT A.TABLE_NAME, B.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS A, INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE B WHERE A.CONSTRAINT_NAME = B.CONSTRAINT_NAME AND A.CONSTRAINT_TYPE='PRIMARY KEY' AND A.TABLE_SCHEMA = 'public'";
        }

        protected override string GetSQL_GetTableContents(string tablename, string primaryKey)
        {
            var quotedKey = primaryKey?.Replace("\"", "\"\"");
            var quotedTable = tablename?.Replace("\"", "\"\"");
            // Double quotes keep each name's case as given, and no schema is added; an embedded
            // quote is doubled, so my"tab becomes "my""tab".
            return $"SELECT \"{quotedKey}\" FROM \"{quotedTable}\"";
        }

        public OpsDatabaseValidatorPostgresSQL()
        {
            // The list is fixed at construction and never changed afterwards.
            _columnTypesForMaxLength = new List<string>
            {
                "varbinary",
                "xml",
                "nvarchar"
            };
        }
    }
}
