/*
 * Supplies the base data-access class with agent-backed commands, connections and data adapters
 * through overrides of its factory methods. It also turns a bulk insert into one JSON upload, sent
 * through a client obtained for the connection string. Clone produces a copy of the agent with the
 * same settings.
 */
using System.Data;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using Newtonsoft.Json.Linq;

namespace PelneRex.Resonance.DatabaseAgent
{
    public class DatabaseAccessAgent : DatabaseAccessBase
    {
        public override bool IsTransactionDefaultBatchMode => false;

        public DatabaseAccessAgent(string sConnectionString)
            : base(sConnectionString)
        {
        }

        public DatabaseAccessAgent(string sConnectionString, int connectionTimeout) : base(sConnectionString, connectionTimeout)
        {
        }

        /// <summary>
        /// Builds one JSON object with two parts and uploads it in a single call. The definition
        /// part holds the schema, the table, and each column's name and .NET type full name (for
        /// example System.Int32). The data part is an array with one object per row, keyed by
        /// column name.
        /// </summary>
        public override void PerformBulkInsert(string schema, string tableName, DataTable dataToInsert)
        {
            try
            {
                var definition = new UploadDefinition()
                {
                    Schema = schema,
                    TableName = tableName,
                    Columns = new List<ReaderColumn>()
                };

                foreach (DataColumn col in dataToInsert.Columns)
                {
                    definition.Columns.Add(new ReaderColumn()
                    {
                        ColumnName = col.ColumnName,
                        DataType = col.DataType.FullName,
                    });
                }

                var upload = new JObject() {
                    { "definition", JObject.FromObject(definition) }
                };
                var rows = new JArray();
                upload.Add("data", rows);
                foreach (DataRow row in dataToInsert.Rows)
                {
                    var rowJson = new JObject();
                    foreach (DataColumn col in dataToInsert.Columns)
                    {
                        // DBNull is written as a JSON null, so every row object still has a key
                        // for every column. For example, the row (5, DBNull) over columns Id and
                        // Name becomes {"Id":5,"Name":null}.
                        if (row[col] == DBNull.Value)
                        {
                            rowJson.Add(col.ColumnName, null);
                        }
                        else
                        {
                            rowJson.Add(col.ColumnName, JToken.FromObject(row[col]));
                        }
                    }
                    rows.Add(rowJson);
                }

                var client = DatabaseAgentClientHelper.GetClient(this.ConnectionString);
                client.Upload(upload);
            }
            catch (Exception ex)
            {
                // Any failure, whether while building the payload or while uploading, is logged
                // and then rethrown with its original stack trace, so callers still see it.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new agent with the same connection string and timeout. It carries over the
        /// context, retry, tracing and trace log settings so the copy behaves like this instance.
        /// </summary>
        protected override object Clone()
        {
            return new DatabaseAccessAgent(ConnectionString, ConnectionTimeout)
            {
                Context = Context,
                IsRetryEnabled = IsRetryEnabled,
                IsTracingEnabled = IsTracingEnabled,
                TraceLog = TraceLog
            };
        }

        /// <summary>
        /// Only the command text and the connection are set here. Command type, parameters and
        /// timeout are not assigned.
        /// </summary>
        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection)
        {
            return new DatabaseAgentCommand()
            {
                CommandText = query,
                Connection = connection,
            };
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection, IDbTransaction transaction)
        {
            // Shouldn't be called - we override IsTransactionDefaultBatchMode = false.
            return new DatabaseAgentCommand()
            {
                CommandText = query,
                Connection = connection,
            };
        }

        /// <summary>
        /// Each call returns a new connection object that holds this instance's connection string.
        /// Errors during creation are logged and rethrown.
        /// </summary>
        protected override IDbConnection dbOverride_CreateNewConnection()
        {
            try
            {
                return new DatabaseAgentConnection()
                {
                    ConnectionString = this.ConnectionString
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The given command becomes the adapter's select command. No insert, update or delete
        /// commands are set.
        /// </summary>
        protected override IDbDataAdapter dbOverride_CreateNewDataAdapter(IDbCommand command)
        {
            return new DatabaseAgentDbDataAdapter()
            {
                SelectCommand = command,
            };
        }
    }
}
