/*
 * Supplies the PostgreSQL side of the database install helper. It builds Npgsql connection
 * strings, connections, commands and adapters, and it writes the PostgreSQL text for the catalog
 * checks and schema-upgrade statements that the base class requests through these overrides. Most
 * upgrade steps are wrapped in anonymous DO $$ ... $$ blocks, so a PL/pgSQL IF can test
 * information_schema before changing anything and the same script can run again without failing.
 * Column types and defaults are translated from the provider-neutral CreateTableField description
 * into PostgreSQL types. The class declares no fields, so each call depends only on its arguments
 * and the base class.
 */
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Npgsql;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public class OpsDatabaseInstallAidPostgresSQL : OpsDatabaseInstallAidBase
    {
        public override string ProviderName => "Npgsql";

        /// <summary>
        /// Connects to the built-in postgres maintenance database rather than the target database,
        /// so it works before the target exists. When no credentials are used, the string asks for
        /// Integrated Security instead of a user and password.
        /// </summary>
        public override string GetMasterConnectionString(DatabaseConnectionParameters opsDatabase)
        {
            if (opsDatabase.IsUsingCredentials)
            {
                return $"Server={opsDatabase.Server};Port={opsDatabase.Port};User Id={opsDatabase.Username};Password={opsDatabase.Password};Database=postgres";
            }
            else
            {
                return $"Server={opsDatabase.Server};Port={opsDatabase.Port};Integrated Security=True;Database=postgres";
            }
        }

        /// <summary>
        /// For example, databaseName "Ops" with isInteractionDB true and suffix "prod" gives
        /// Database=Ops_prod. A non-interaction database, or an empty suffix, keeps the name
        /// unchanged.
        /// </summary>
        public override string GetSysAdminConnectionString(DatabaseConnectionParameters opsDatabase, string databaseName, bool isInteractionDB, string databaseNameSuffix)
        {
            var finalDatabaseName = databaseName;

            // Add the environment suffix for interaction.
            if (isInteractionDB && !string.IsNullOrEmpty(databaseNameSuffix))
            {
                finalDatabaseName = databaseName + "_" + databaseNameSuffix;
            }

            if (opsDatabase.IsUsingCredentials)
            {
                return $"Server={opsDatabase.Server};Port={opsDatabase.Port};Database={finalDatabaseName};User Id={opsDatabase.Username};Password={opsDatabase.Password}";
            }
            else
            {
                return $"Server={opsDatabase.Server};Port={opsDatabase.Port};Database={finalDatabaseName};Integrated Security=True";
            }
        }

        /// <summary>
        /// "PostgreSQL:" is 11 characters long, so slicing from index 11 drops exactly the prefix,
        /// matched without regard to case; "postgresql:Host=a" becomes "Host=a". A null string, or
        /// one that is only the prefix, is returned as is.
        /// </summary>
        public override string RemoveConnectionPrefix(string connectionString)
        {
            if (connectionString?.StartsWith("PostgreSQL:", StringComparison.InvariantCultureIgnoreCase) == true && connectionString.Length > 11)
            {
                // remove provider prefix if supplied
                return connectionString[(11)..];
            }
            return connectionString;
        }

        /// <summary>
        /// The prefix is removed first so the Npgsql parser sees only its own key/value pairs. The
        /// connection is created but not opened; the caller opens and disposes it.
        /// </summary>
        public override IDbConnection GetConnection(string connectionString)
        {
            connectionString = RemoveConnectionPrefix(connectionString);

            var conn = new NpgsqlConnection(connectionString);
            return conn;
        }

        /// <summary>
        /// If the connection is not an NpgsqlConnection, the as-cast yields null and the command is
        /// created with no connection.
        /// </summary>
        public override IDbCommand GetCommand(IDbConnection connection, string commandSQL)
        {
            var command = new NpgsqlCommand(commandSQL, connection as NpgsqlConnection);
            return command;
        }

        public override IDbDataAdapter GetDataAdapter(IDbCommand command)
        {
            // The direct cast throws InvalidCastException for any command that did not come from
            // GetCommand.
            var adapter = new NpgsqlDataAdapter((NpgsqlCommand)command);
            return adapter;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal: a'b is written as
        /// 'a''b'. Null stays null, and it concatenates as an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        protected override string GetSQL_DatabaseExists(string dbName)
        {
            // Yields the count of matching pg_database rows. The name is compared exactly,
            // including case.
            string sql = "select count(*) from pg_database Where datname = '" + EscapeLiteral(dbName) + "'";
            
            return sql;
        }
        /// <summary>
        /// Lists the connection strings and names of clients whose Status is Installed or Offline.
        /// The quoted identifiers keep their mixed case.
        /// </summary>
        protected override string GetSQL_OnlineClients => "Select \"OperationalConnection\", \"AuditConnection\", \"Name\" From \"nortalia_Clients\" Where \"Status\" IN ('Installed','Offline')";
        /// <summary>
        /// The schema argument is not used, so a table of this name in any schema counts.
        /// </summary>
        protected override string GetSQL_TableExists(string tablename, string schema)
        {
            string sql = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + EscapeLiteral(tablename) + "'";
            return sql;
        }

        protected override string GetSQL_TableHasRows(string tablename, string schema)
        {
            // The double quotes make PostgreSQL match the table name's case exactly.
            return $"SELECT COUNT(*) FROM \"{tablename}\"";
        }

        /// <summary>
        /// Lowercases the name because pg_proc stores unquoted function names folded to lower case.
        /// Schema is ignored, and each overload is its own row, so the count can exceed one.
        /// </summary>
        protected override string GetSQL_ProcedureExists(string schema, string procedureName)
        {
            return "SELECT count(*) FROM pg_catalog.pg_proc WHERE proname = '" + EscapeLiteral(procedureName.ToLower()) + "'";
        }

        protected override string GetSQL_PluginExists(string schema, string pluginName)
        {
            // The plugin and user lookups ignore schema and match the value with exact case.
            return "SELECT COUNT(*) FROM \"op_PlugInAssemblies\" where \"FileName\" = '" + EscapeLiteral(pluginName) + "'";
        }

        protected override string GetSQL_UsernameExists(string schema, string username)
        {
            return "SELECT COUNT(*) FROM \"aspnet_Users\" where \"UserName\" = '" + EscapeLiteral(username) + "'";
        }

        /// <summary>
        /// Plain SQL has no IF, so the statement is wrapped in an anonymous DO block. A missing
        /// semicolon is added because each PL/pgSQL statement inside IF must end with one. For
        /// example, innerSQL "DELETE FROM x" with ifLogic "true" gives DO $$ BEGIN IF true THEN
        /// DELETE FROM x; END IF; END; $$.
        /// </summary>
        protected override string GetIfStatement(string innerSQL, string ifLogic)
        {
            if (!innerSQL.Trim().EndsWith(';'))
            {
                innerSQL += ";";
            }

            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("DO $$");
            sb.AppendLine("BEGIN");
            sb.AppendLine($"IF {ifLogic} THEN");
            sb.AppendLine(innerSQL);
            sb.AppendLine("END IF;");
            sb.AppendLine("END;");
            sb.AppendLine("$$");

            return sb.ToString();
        }

        public override void SetDatabaseSettingsFromConnectionString(string connectionString, ConnectionStringParameters dbParams)
        {
            // Strips the prefix like RemoveConnectionPrefix, but without the length check, so
            // "PostgreSQL:" alone becomes an empty string.
            if (connectionString?.StartsWith("PostgreSQL:", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                // remove provider prefix if supplied
                connectionString = connectionString[(11)..];
            }

            var conn = new NpgsqlConnectionStringBuilder(connectionString);

            dbParams.Server = conn.Host;
            // The database name is always set to "Pulse", whatever the string names, and
            // credentials are always assumed.
            dbParams.DatabaseName = "Pulse";
            dbParams.IsUsingCredentials = true;
            dbParams.Port = conn.Port;
            dbParams.Username = conn.Username;
            dbParams.Password = conn.Password;
        }

        /// <summary>
        /// No exception is treated as transient, so callers that consult this never retry against
        /// PostgreSQL.
        /// </summary>
        public override bool IsRetryException(Exception ex)
        {
            return false;
        }

        /// <summary>
        /// Only a parsed version below 12 returns false. Parse failures and query errors give a
        /// Warning but return true. For example, "14.5" gives Information and true, "11.9" gives
        /// Error and false, and "16.1 (Debian ...)" fails to parse and gives a Warning with true.
        /// </summary>
        public override bool IsVersionSupported(IDbConnection connection, out InfoMessage message)
        {
            try
            {
                message = null;

                // The command is disposed by the using block. If the caller has not opened the
                // connection, ExecuteScalar throws and the catch turns that into a warning.
                using (IDbCommand cmd = GetCommand(connection, "SHOW server_version"))
                {
                    var result = cmd.ExecuteScalar();

                    var versionStr = string.Empty;
                    // A null or DBNull result leaves versionStr empty, which fails to parse and
                    // lands in the warning branch.
                    if (result != null && !Convert.IsDBNull(result))
                    {
                        if (result is string stringVal)
                        {
                            versionStr = stringVal;
                        }
                        else
                        {
                            versionStr = result.ToString();
                        }
                    }

                    if (double.TryParse(versionStr, out double actualVersion))
                    {
                        // this is a valid version number 
                        if (actualVersion >= 12)
                        {
                            message = new InfoMessage() { Message = $"The database is PostgreSQL with version {versionStr}", Level = InfoMessageLevel.Information };
                            return true;
                        }
                        message = new InfoMessage() { Message = $"The database is PostgreSQL with version {versionStr}. This is below the minimum supported version (v12)", Level = InfoMessageLevel.Error };
                        return false;
                    }
                    else
                    {
                        message = new InfoMessage() { Message = $"Unable to parse the PostgreSQL version {versionStr}. Note the minimum supported version is v12", Level = InfoMessageLevel.Warning };
                        // notice we don't error out, because the checking code might not be up to date with latest versions
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // notice we don't error out, because they might not have sufficient permissions to give this info, 
                message = new InfoMessage() { Message = "An error was encountered checking the PostgreSQL database version. Note the minimum supported version is v12, " + ex.Message, Level = InfoMessageLevel.Warning };
                return true;

            }
        }

        /// <summary>
        /// Double quotes keep the identifier's case and allow reserved words. The item is not
        /// escaped, so the name must not itself contain a double quote.
        /// </summary>
        protected override string WrapSQLObject(string item)
        {
            return "\"" + item + "\"";
        }

        /// <summary>
        /// "CREATE TABLE" is 12 characters, so the slice keeps everything after it. "CREATE TABLE
        /// \"X\" (...)" becomes "CREATE TABLE IF NOT EXISTS \"X\" (...)". Any text that is already
        /// conditional, or starts differently, is returned unchanged.
        /// </summary>
        protected override string SQL_Upgrade_CreateTableIfNotExists(CreateTableConfig tableDoc)
        {
            var insert = ConvertCreateTableDocToSQL(tableDoc);
            if (insert.StartsWith("CREATE TABLE") && !insert.StartsWith("CREATE TABLE IF NOT EXISTS", StringComparison.InvariantCultureIgnoreCase))
            {
                return "CREATE TABLE IF NOT EXISTS" + insert[12..];
            }

            return insert;
        }

        protected override string SQL_Upgrade_UpdatePrimaryKey(CreateTableConfig tableDoc, string oldKeyName, bool alterDataTypes)
        {
            // At a tangent here, but Postgres does not have a method of changing the data types of Identity or Auto Increment fields, which is something we have tried to do in the past
            // refer to https://stackoverflow.com/questions/923168/postgres-alter-table-to-change-a-serial-column-to-an-int-column/924536#924536  for a solution later, if needed 

            StringBuilder sb = new StringBuilder(128);
            // The whole block acts only when a primary key named oldKeyName exists on the table;
            // otherwise it does nothing. A table can have only one primary key, so the old
            // constraint is dropped before the optional type changes and before the new key is
            // added.
            sb.AppendLine("DO $$");
            sb.AppendLine("BEGIN");

            sb.AppendLine($"   IF EXISTS (SELECT 1 FROM information_schema.table_constraints A INNER JOIN information_schema.constraint_column_usage B ON A.constraint_name = B.constraint_name  WHERE A.constraint_type='PRIMARY KEY' AND A.table_name = '{tableDoc.table}' AND B.constraint_name = '{oldKeyName}') THEN");

            sb.AppendLine($"      ALTER TABLE \"{tableDoc.table}\" DROP CONSTRAINT \"{oldKeyName}\";");

            if (alterDataTypes)
            {
                foreach (var field in tableDoc.primaryKey.fields)
                {
                    // Key fields are matched to column definitions case-insensitively. A key field
                    // with no matching column keeps its current type.
                    var sqlColumn = tableDoc.fields.FirstOrDefault(f => f.field.Equals(field.field, StringComparison.InvariantCultureIgnoreCase));
                    if (sqlColumn != null)
                    {
                        // Goes through the ALTER helper, which suppresses the identity clause
                        // because ALTER COLUMN ... TYPE accepts only a type.
                        sb.AppendLine($"        ALTER TABLE \"{tableDoc.table}\" ALTER COLUMN {ConvertCreateTableFieldDocToSQLForAlter(sqlColumn)};");
                    }
                }
            }

            sb.Append($"      ALTER TABLE \"{tableDoc.table}\" ADD CONSTRAINT \"{tableDoc.primaryKey.name}\" PRIMARY KEY {GetCreateTablePrimaryKeyOptions(tableDoc.primaryKey)}");
            sb.Append("(");
            foreach (var f in tableDoc.primaryKey.fields)
            {
                // A comma follows every key field except the last, so two fields give the form
                // (a,b).
                sb.Append($"{GetCreateTableKeyString(f)}{(f != tableDoc.primaryKey.fields.Last() ? "," : string.Empty)}");
            }
            sb.AppendLine(");");

            sb.AppendLine("   END IF;");
            sb.AppendLine("END;");
            sb.AppendLine("$$;");

            return sb.ToString();
        }

        protected override string SQL_Upgrade_AddColumnIfNotExists(SQLColumnItem item, CreateTableField columnSQL)
        {
            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("DO $$");
            sb.AppendLine("BEGIN");

            // The check matches on table and column names only, in any schema, with exact case.
            sb.AppendLine($"	IF NOT EXISTS (SELECT 1 FROM information_schema.columns  WHERE TABLE_NAME = '{item.Table}' AND COLUMN_NAME = '{item.Column}') THEN");
            sb.AppendLine($"		ALTER TABLE \"{item.Table}\" ADD COLUMN {ConvertCreateTableFieldDocToSQL(columnSQL, false, false)};");

            // The backfill is inside IF NOT EXISTS, so it runs only on the run that creates the
            // column. UpdateFunction is a format string whose {0} receives the quoted source
            // column: "LOWER({0})" with UpdateFrom "Name" gives SET "Col" = LOWER("Name").
            if (!string.IsNullOrWhiteSpace(item.UpdateFrom))
            {
                var from = "\"" + item.UpdateFrom + "\"";
                if (!string.IsNullOrWhiteSpace(item.UpdateFunction))
                {
                    from = string.Format(item.UpdateFunction, from);
                }

                sb.AppendLine($"   UPDATE \"{item.Table}\" SET \"{item.Column}\" = {from};");
            }

            sb.AppendLine("	END IF;");
            sb.AppendLine("END;");
            sb.AppendLine("$$;");
            return sb.ToString();
        }

        protected override string SQL_Upgrade_DropColumnIfExists(SQLColumnItem item)
        {
            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("DO $$");
            sb.AppendLine("BEGIN");

            // The column is dropped only if present, so running the block again does nothing.
            sb.AppendLine($"	IF EXISTS (SELECT 1 FROM information_schema.columns  WHERE TABLE_NAME = '{item.Table}' AND COLUMN_NAME = '{item.Column}') THEN");
            sb.AppendLine($"		ALTER TABLE \"{item.Table}\" DROP COLUMN \"{item.Column}\";");
            sb.AppendLine("	END IF;");

            sb.AppendLine("END;");
            sb.AppendLine("$$;");
            return sb.ToString();
        }

        protected override string SQL_Upgrade_ModifyColumn(SQLColumnItem item, CreateTableField columnSQL)
        {
            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("DO $$");
            sb.AppendLine("BEGIN");

            // The type changes only when the column exists. A missing column is skipped, not
            // added.
            sb.AppendLine($"	IF EXISTS (SELECT 1 FROM information_schema.columns  WHERE TABLE_NAME = '{item.Table}' AND COLUMN_NAME = '{item.Column}') THEN");
            sb.AppendLine($"        ALTER TABLE \"{item.Table}\" ALTER COLUMN {ConvertCreateTableFieldDocToSQLForAlter(columnSQL)};");
            sb.AppendLine("	END IF;");

            sb.AppendLine("END;");
            sb.AppendLine("$$;");
            return sb.ToString();
        }
        /// <summary>
        /// For example, Amount as Decimal with precision 18 and scale 2 gives "Amount" TYPE
        /// DECIMAL(18,2). The identity suffix is suppressed because ALTER ... TYPE takes only a
        /// type.
        /// </summary>
        private string ConvertCreateTableFieldDocToSQLForAlter(CreateTableField field)
        {
            return WrapSQLObject(field.field) + " TYPE " + GetCreateTableFieldDataType(field, true);
        }

        protected override string SQL_Upgrade_CreateIndexIfNotExists(string tableName, KeyConstraint sqlCreateIndex)
        {
            var insert = ConvertCreateIndexDocToSQL(tableName, sqlCreateIndex);
            // "CREATE INDEX" is 12 characters, so the same slice-and-prefix rewrite as for tables
            // applies.
            if (insert.StartsWith("CREATE INDEX") && !insert.StartsWith("CREATE INDEX IF NOT EXISTS", StringComparison.InvariantCultureIgnoreCase))
            {
                return "CREATE INDEX IF NOT EXISTS" + insert[12..];
            }

            return insert;
        }
        /// <summary>
        /// tableName is not used because DROP INDEX names the index alone, within its schema.
        /// </summary>
        protected override string SQL_Upgrade_DropIndexIfExists(string tableName, string indexName)
        {
            return "DROP INDEX IF EXISTS \"" + indexName + "\"";
        }

        /// <summary>
        /// "CREATE" is 6 characters, so "CREATE FUNCTION f()..." becomes "CREATE OR REPLACE
        /// FUNCTION f()...". Rerunning then replaces the existing function instead of failing.
        /// Other statements pass through unchanged, and procName is not used.
        /// </summary>
        protected override void SQL_Upgrade_CreateProc(List<string> sqlCommands, string procName, List<string> procSQLFiles)
        {
            foreach (var procCommand in procSQLFiles)
            {
                if (procCommand.StartsWith("CREATE FUNCTION", StringComparison.InvariantCultureIgnoreCase))
                {
                    var insert = procCommand;
                    sqlCommands.Add("CREATE OR REPLACE" + insert[6..]);
                }
                else
                {
                    sqlCommands.Add(procCommand);
                }
            }
        }
        /// <summary>
        /// Applies the same rewrite as SQL_Upgrade_CreateProc, so creating and altering a function
        /// give identical SQL.
        /// </summary>
        protected override void SQL_Upgrade_AlterProc(List<string> sqlCommands, string procName, List<string> procSQLFiles)
        {
            foreach (var procCommand in procSQLFiles)
            {
                if (procCommand.StartsWith("CREATE FUNCTION", StringComparison.InvariantCultureIgnoreCase))
                {
                    var insert = procCommand;
                    sqlCommands.Add("CREATE OR REPLACE" + insert[6..]);
                }
                else
                {
                    sqlCommands.Add(procCommand);
                }
            }
        }

        /// <summary>
        /// Opens a DO block and an IF that SQL_Upgrade_EndIF must close. The caller appends the
        /// body between the two calls, ending each statement with a semicolon.
        /// </summary>
        protected override void SQL_Upgrade_StartIF(StringBuilder sqlBuilder, string clause)
        {
            sqlBuilder.AppendLine("DO $$");
            sqlBuilder.AppendLine("BEGIN");
            sqlBuilder.AppendLine($"IF {clause} THEN");
        }

        protected override void SQL_Upgrade_EndIF(StringBuilder sqlBuilder)
        {
            sqlBuilder.AppendLine("END IF;");
            sqlBuilder.AppendLine("END;");
            sqlBuilder.AppendLine("$$;");
        }

        /// <summary>
        /// The value is placed verbatim between single quotes. The cast from text to XML, UUID or
        /// timestamp happens when the statement runs, so malformed input fails that statement.
        /// </summary>
        protected override string GetSQLInsertValue_XML(string value)
        {
            return "CAST('" + value + "' AS XML)";
        }
        protected override string GetSQLInsertValue_GUID(string value)
        {
            return "CAST('" + value + "' AS UUID)";
        }
        protected override string GetSQLInsertValue_DateTime(string value)
        {
            return "CAST('" + value + "' AS timestamp)";
        }

        /// <summary>
        /// The argument is an expression such as a column name, so it is not quoted.
        /// </summary>
        protected override string GetSQLCAST_XMLtoString(string value)
        {
            return "CAST(" + value + " AS TEXT)";
        }

        /// <summary>
        /// md5 of random text yields 32 hex digits, which PostgreSQL accepts as UUID input. This
        /// gives a random value from built-in functions alone.
        /// </summary>
        protected override string NewGUIDString => "cast(md5( cast(random() as text)) as UUID)";

        /// <summary>
        /// A missing type throws. Text with neither isMaxLength nor length, and Char, Decimal or
        /// Numeric with none of their size values, leave the type text empty. Identity fields get
        /// GENERATED ALWAYS AS IDENTITY unless ignoreIdentity is set: an Int identity gives "INT
        /// GENERATED ALWAYS AS IDENTITY".
        /// </summary>
        protected override string GetCreateTableFieldDataType(CreateTableField field, bool ignoreIdentity = false)
        {
            if (field.type == null)
            {
                throw PelneRexException.WithMessage("Field is missing a datatype");
            }

            string pre = string.Empty;

            switch (field.type ?? FieldType.Text)
            {
                case FieldType.GUID:
                    {
                        pre = $"UUID";
                    }
                    break;
                case FieldType.Text:
                    {
                        // isMaxLength wins over length, so isMaxLength true with length 50 gives
                        // TEXT.
                        if (field.isMaxLength == true)
                        {
                            pre = "TEXT";
                        }
                        else if (field.length != null)
                        {
                            pre = $"VARCHAR({field.length})";
                        }
                    }
                    break;
                case FieldType.Char:
                    {
                        if (field.length != null)
                        {
                            pre = $"CHAR({field.length})";
                        }
                    }
                    break;
                case FieldType.Boolean:
                    {
                        pre = "BOOLEAN";
                    }
                    break;
                case FieldType.DateTime:
                case FieldType.DateTime2:
                    {
                        // Both branches give the same PostgreSQL type, since plain TIMESTAMP means
                        // without time zone. The utcnow default is handled in
                        // GetCreateTableFieldDefaultValue.
                        if (field.defaultValue != null && field.defaultValue is string s && s == "utcnow")
                        {
                            pre = "TIMESTAMP WITHOUT TIME ZONE";
                        }
                        else
                        {
                            pre = "TIMESTAMP";
                        }
                    }
                    break;
                case FieldType.DateTimeOffset:
                    {
                        pre = "TIMESTAMP WITH TIME ZONE";
                    }
                    break;
                case FieldType.Date:
                    {
                        pre = "DATE";
                    }
                    break;
                case FieldType.TinyInt:
                case FieldType.SmallInt:
                    {
                        // PostgreSQL has no one-byte integer, so TinyInt widens to SMALLINT.
                        pre = "SMALLINT";
                    }
                    break;
                case FieldType.Int:
                    {
                        pre = "INT";
                    }
                    break;
                case FieldType.BigInt:
                    {
                        pre = "BIGINT";
                    }
                    break;
                case FieldType.XML:
                    {
                        pre = "XML";
                    }
                    break;
                case FieldType.Decimal:
                    {
                        // Length takes priority over precision and scale. Length 10 gives
                        // DECIMAL(10), precision 18 with scale 2 gives DECIMAL(18,2), and
                        // precision 18 alone gives DECIMAL(18). Numeric below follows the same
                        // order.
                        if (field.length != null)
                        {
                            pre = $"DECIMAL({field.length})";
                        }
                        else if (field.precision != null)
                        {
                            if (field.scale != null)
                            {
                                pre = $"DECIMAL({field.precision},{field.scale})";
                            }
                            else
                            {
                                pre = $"DECIMAL({field.precision})";
                            }
                        }
                    }
                    break;
                case FieldType.Numeric:
                    {
                        if (field.length != null)
                        {
                            pre = $"NUMERIC({field.length})";
                        }
                        else if (field.precision != null)
                        {
                            if (field.scale != null)
                            {
                                pre = $"NUMERIC({field.precision},{field.scale})";
                            }
                            else
                            {
                                pre = $"NUMERIC({field.precision})";
                            }
                        }
                    }
                    break;
                case FieldType.Binary:
                    {
                        pre = "BYTEA";
                    }
                    break;
                case FieldType.Computed:
                    {
                        // Computed fields use the field's PostgreSQL text verbatim as the whole
                        // type.
                        pre = field.PostgreSQL;
                    }
                    break;
                default:
                    throw PelneRexException.WithMessage("Unknown field datatype. " + field.field);
            }

            var ends = (field.isIdentity == true && !ignoreIdentity) ? " GENERATED ALWAYS AS IDENTITY" : string.Empty;

            return pre + ends;
        }
        protected override string GetCreateTableFieldDefaultValue(CreateTableField field)
        {
            // No default produces an empty clause. The checks then run in order: bool, integer
            // types, GUID with NewID(), then any string. Anything left over, such as a numeric
            // non-string default on a Decimal column, ends in the exception.
            if (field.defaultValue == null)
            {
                return string.Empty;
            }

            if (field.defaultValue is bool b)
            {
                return "DEFAULT " + (b ? "true" : "false");
            }
            else if (field.type == FieldType.Int || field.type == FieldType.SmallInt || field.type == FieldType.TinyInt || field.type == FieldType.BigInt)
            {
                // The value's ToString is written unquoted, so 5 gives DEFAULT 5.
                return "DEFAULT " + field.defaultValue.ToString();
            }
            else if (field.type == FieldType.GUID)
            {
                // A GUID default other than NewID() falls through to the string handling below and
                // becomes a quoted literal.
                if (field.defaultValue is string s)
                {
                    if (s?.Equals("NewID()", StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        return "DEFAULT (" + NewGUIDString + ")";
                    }
                }
            }

            if (field.defaultValue is string d)
            {
                if (d == "utcnow")
                {
                    // Produces the UTC wall-clock time as a timestamp without time zone, matching
                    // the column type chosen for utcnow.
                    return "DEFAULT (now() at time zone 'utc')";
                }
                else
                {
                    // Any other string default is placed verbatim between single quotes.
                    return "DEFAULT '" + d + "'";
                }
            }

            throw PelneRexException.WithMessage(field.field + " - Unknown default value");
        }
    }

}
