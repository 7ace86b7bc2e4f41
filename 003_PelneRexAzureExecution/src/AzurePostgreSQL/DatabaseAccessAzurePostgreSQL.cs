/*
 * Runs PelneRex database work against Azure PostgreSQL through Npgsql. It supplies the
 * provider-specific connections, commands, data adapters and identifier quoting that the base
 * access class calls. Two flags read by InitializeConfiguration drive QualifyDatabaseIdentifier,
 * which builds the table and column names for PerformBulkInsert, and Clone carries both flags into
 * copies. Date and time results are converted on two paths: AddDataTable rewrites DateOnly and
 * TimeOnly columns of filled data sets, and GetSQLDataReader wraps readers so the same values are
 * converted per row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.Json.Nodes;
using Npgsql;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;

namespace PelneRex.Azure.Execution.AzurePostgreSQL
{
    /// <summary>
    /// Both configuration flags stay false until InitializeConfiguration finds them in the
    /// settings.
    /// </summary>
    [Serializable]
    public class DatabaseAccessAzurePostgreSQL : DatabaseAccessBase
    {
        public DatabaseAccessAzurePostgreSQL(string connectionString)
            : base(connectionString)
        {
        }

        public DatabaseAccessAzurePostgreSQL(string connectionString, int connectionTimeout)
            : base(connectionString, connectionTimeout)
        {
        }

        public override bool IsTransactionDefaultBatchMode => false;

        protected bool DisableDatabaseObjectQualification { get; set; }

        protected bool PostgresUseReplicaIdentity { get; set; }

        public override void InitializeConfiguration(ConnectionStrings connectionSettings, Dictionary<string, object> configSettings)
        {
            try
            {
                // A key that is missing or holds null leaves the current value. A value that is
                // not a boxed bool, such as the string "true", makes the cast throw, and that
                // exception is logged and rethrown.
                if (configSettings?.ContainsKey("DisableDatabaseObjectQualification") == true && configSettings["DisableDatabaseObjectQualification"] != null)
                {
                    DisableDatabaseObjectQualification = (bool)configSettings["DisableDatabaseObjectQualification"];
                }

                if (configSettings?.ContainsKey("PostgresUseReplicaIdentity") == true && configSettings["PostgresUseReplicaIdentity"] != null)
                {
                    PostgresUseReplicaIdentity = (bool)configSettings["PostgresUseReplicaIdentity"];
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each row runs as its own INSERT on one reused command. If a row fails, the rows before
        /// it have already been sent, and the exception is logged and rethrown after the connection
        /// is closed.
        /// </summary>
        [Localizable(false)]
        public override void PerformBulkInsert(string schema, string tableName, DataTable dataToInsert)
        {
            IDbConnection connection = GetConnection();

            try
            {
                StringBuilder insertStatementBuilder = new StringBuilder(256);
                StringBuilder parameterNameListBuilder = new StringBuilder(256);

                // For columns Id, Name and Data the finished text is INSERT INTO schema.table (Id,
                // Name, Data) VALUES(:p0, :p1, :p2), with each identifier passed through
                // QualifyDatabaseIdentifier.
                insertStatementBuilder.Append($"INSERT INTO {QualifyDatabaseIdentifier(schema)}.{QualifyDatabaseIdentifier(tableName)} (");

                bool firstColumn = true;

                foreach (DataColumn dataColumn in dataToInsert.Columns)
                {
                    if (!firstColumn)
                    {
                        insertStatementBuilder.Append(", ");
                        parameterNameListBuilder.Append(", ");
                    }

                    insertStatementBuilder.Append($"{QualifyDatabaseIdentifier(dataColumn.ColumnName)}");
                    parameterNameListBuilder.Append(':');
                    // Names come from the column's index, so they match the parameter names set
                    // for each row below.
                    parameterNameListBuilder.Append($"p{dataToInsert.Columns.IndexOf(dataColumn)}");
                    firstColumn = false;
                }

                insertStatementBuilder.Append($") VALUES({parameterNameListBuilder})");
                var insertCommand = dbOverride_CreateNewCommand(insertStatementBuilder.ToString(), connection);

                foreach (DataRow dataRow in dataToInsert.Rows)
                {
                    // Clearing for each row keeps the shared command from collecting the same
                    // names twice.
                    insertCommand.Parameters.Clear();

                    foreach (DataColumn dataColumn in dataToInsert.Columns)
                    {
                        var param = new NpgsqlParameter
                                        {
                                            ParameterName = $"p{dataToInsert.Columns.IndexOf(dataColumn)}",
                                            Value = dataRow[dataColumn.ColumnName]
                                        };

                        // A DBNull value turns into an empty string here and stays untyped. Only
                        // text that is shaped and parsed as a JSON object or array is sent as
                        // json, so a plain string column holding {} is typed json too.
                        if (IsValidJson(param.Value?.ToString() ?? string.Empty))
                        {
                            param.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Json;
                        }

                        insertCommand.Parameters.Add(param);
                    }

                    insertCommand.ExecuteNonQuery();
                }

                connection.Close();
                connection.Dispose();
            }
            catch (Exception ex)
            {
                // Close and dispose errors are swallowed, so the original exception is the one
                // logged and rethrown.
                try
                {
                    if (connection != null && connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }

                    connection?.Dispose();
                }
                catch (Exception)
                {
                }

                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new query generator on every call with this instance's two flags, so quoting
        /// follows the generator's rules. If the generator throws, the error is logged and the
        /// identifier is returned unchanged.
        /// </summary>
        protected string QualifyDatabaseIdentifier(string identifier)
        {
            try
            {
                var queryGenerator = new QueryGeneratorAzurePostgreSQL(new TableJoinList())
                {
                    DisableDatabaseObjectQualification = DisableDatabaseObjectQualification,
                    PostgresUseReplicaIdentity = PostgresUseReplicaIdentity
                };

                return queryGenerator.GetDatabaseObjectIndentifier(identifier);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            return identifier;
        }

        /// <summary>
        /// Copies the base state and both flags, so a clone quotes identifiers the same way.
        /// </summary>
        protected override object Clone()
        {
            return new DatabaseAccessAzurePostgreSQL(ConnectionString, ConnectionTimeout)
            {
                Context = Context,
                IsRetryEnabled = IsRetryEnabled,
                IsTracingEnabled = IsTracingEnabled,
                TraceLog = TraceLog,
                DisableDatabaseObjectQualification = DisableDatabaseObjectQualification,
                PostgresUseReplicaIdentity = PostgresUseReplicaIdentity
            };
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection)
        {
            // The casts assume every connection and transaction passed in came from this class's
            // own factory methods; any other provider type throws here.
            // Npgsql 10 reads no regclass value, so a query that selects one (the foreign-key joins) has its results
            // sent as text.
            return new NpgsqlCommand(query, (NpgsqlConnection)connection) { AllResultTypesAreUnknown = query.Contains("::regclass AS ") };
        }

        /// <summary>
        /// The transaction must be an NpgsqlTransaction, or the cast throws.
        /// </summary>
        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection, IDbTransaction transaction)
        {
            return new NpgsqlCommand(query, (NpgsqlConnection)connection, (NpgsqlTransaction)transaction);
        }

        protected override IDbConnection dbOverride_CreateNewConnection()
        {
            return new NpgsqlConnection(NpgsqlConnectionStringDefaults.Apply(ConnectionString));
        }

        protected override IDbDataAdapter dbOverride_CreateNewDataAdapter(IDbCommand command)
        {
            return new NpgsqlDataAdapter((NpgsqlCommand)command);
        }

        protected override void AddDataTable(DataSet dataset, ref string query, IDbConnection connection)
        {
            base.AddDataTable(dataset, ref query, connection);

            // Npgsql 10 loads date and time columns as DateOnly and TimeOnly; the callers read them as DateTime and TimeSpan.
            foreach (DataTable table in dataset.Tables)
            {
                // ToList takes a snapshot because columns are added and removed inside the loop,
                // and enumerating the live collection would break.
                foreach (var column in table.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(DateOnly) || c.DataType == typeof(TimeOnly)).ToList())
                {
                    // A random name cannot clash with an existing column while the old one is
                    // still present.
                    var replacement = table.Columns.Add(Guid.NewGuid().ToString("N"), column.DataType == typeof(DateOnly) ? typeof(DateTime) : typeof(TimeSpan));
                    foreach (DataRow row in table.Rows)
                    {
                        // Example: a DateOnly becomes a DateTime at midnight of that day, TimeOnly
                        // 13:45 becomes TimeSpan 13:45:00, and DBNull stays DBNull.
                        row[replacement] = row[column] switch { DateOnly d => d.ToDateTime(TimeOnly.MinValue), TimeOnly t => t.ToTimeSpan(), _ => DBNull.Value };
                    }

                    // Removing the old column, moving the new one to the saved ordinal and
                    // renaming it leaves callers seeing the same name and position with the new
                    // type.
                    var ordinal = column.Ordinal;
                    table.Columns.Remove(column);
                    replacement.SetOrdinal(ordinal);
                    replacement.ColumnName = column.ColumnName;
                }

                // Writing the copied values marks rows as modified; AcceptChanges returns them to
                // unchanged.
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// A reader whose date and time values (DateOnly and TimeOnly from Npgsql 10) reach the callers as DateTime and TimeSpan.
        /// </summary>
        public override ISQLDataReader GetSQLDataReader(DatabaseReaderArguments readerArgs)
        {
            // The cast requires the base to return a SQLDataReader. Only its DataReader moves to
            // the wrapper, with this instance set as DatabaseAccess.
            var reader = (SQLDataReader)base.GetSQLDataReader(readerArgs);
            return new PostgreSQLDataReader { DataReader = reader.DataReader, DatabaseAccess = this };
        }

        /// <summary>
        /// These members hide the base ones with new rather than overriding them. Because the class
        /// lists ISQLDataReader again, calls through that interface reach the converting versions,
        /// while calls through a SQLDataReader reference reach the base ones.
        /// </summary>
        private sealed class PostgreSQLDataReader : SQLDataReader, ISQLDataReader
        {
            public new object[] GetValues() => base.GetValues().Select(ReaderValue).ToArray();
            public new object GetRowValue(string field) => ReaderValue(base.GetRowValue(field));
            public new object GetRowValue(int fieldIndex) => ReaderValue(base.GetRowValue(fieldIndex));

            /// <summary>
            /// Any value that is not DateOnly or TimeOnly, including DBNull, passes through as it
            /// is.
            /// </summary>
            private static object ReaderValue(object value) => value switch { DateOnly d => d.ToDateTime(TimeOnly.MinValue), TimeOnly t => t.ToTimeSpan(), _ => value };
        }

        private static bool IsValidJson(string content)
        {
            try
            {
                content = content.Trim();

                // The bracket checks filter cheaply, so plain text, numbers and quoted JSON
                // strings return false without parsing. [1,2 is rejected here, while [1,2] goes on
                // to JsonNode.Parse.
                bool isObject = content.StartsWith('{') && content.EndsWith('}');
                bool isArray = content.StartsWith('[') && content.EndsWith(']');

                if (!isObject && !isArray)
                {
                    return false;
                }

                JsonNode.Parse(content);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
