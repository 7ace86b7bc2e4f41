using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Azure.Execution.AzureDatabaseMySQL
{
    /// <summary>
    /// MySQLDataAdapter
    /// </summary>
    [Serializable]
    public class DatabaseAccessAzureDatabaseMySQL : DatabaseAccessBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseAccessAzureDatabaseMySQL"/> class.
        /// </summary>
        /// <param name="sConnectionString">The s connection string.</param>
        public DatabaseAccessAzureDatabaseMySQL(string sConnectionString)
            : base(sConnectionString)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseAccessAzureDatabaseMySQL"/> class.
        /// </summary>
        /// <param name="sConnectionString">The s connection string.</param>
        /// <param name="connectionTimeout">The connection timeout.</param>
        public DatabaseAccessAzureDatabaseMySQL(string sConnectionString, int connectionTimeout)
            : base(sConnectionString, connectionTimeout)
        {

        }

        /// <summary>
        /// The base class reads this; this adapter doesn't default to batch mode.
        /// </summary>
        public override bool IsTransactionDefaultBatchMode
        {
            get { return false; }
        }

        protected override IDbConnection dbOverride_CreateNewConnection()
        {
            return new OdbcConnection(ConnectionString);
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection)
        {
            return new OdbcCommand(query, (OdbcConnection)connection);
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection, IDbTransaction transaction)
        {
            return new OdbcCommand(query, (OdbcConnection)connection, (OdbcTransaction)transaction);
        }

        protected override IDbDataAdapter dbOverride_CreateNewDataAdapter(IDbCommand command)
        {
            return new OdbcDataAdapter((OdbcCommand)command);
        }

        /// <summary>
        /// Inserts the rows of a data table one by one using parameterized ODBC commands.
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="tableName"></param>
        /// <param name="dataToInsert"></param>
        [Localizable(false)]
        public override void PerformBulkInsert(string schema, string tableName, DataTable dataToInsert)
        {
            IDbConnection dbConnection = null;
            try
            {
                dbConnection = GetConnection();

                //Construct insert query to use the parameter insertion
                //If we specify Column names in the insert itself, we know that order of the columns
                //So values will be inserted accordingly
                var cols = new Dictionary<string, string>();

                var sbQuery = new StringBuilder(128);
                // Backticks inside identifiers are doubled so that schema and table names stay
                // quoted. For example a`b becomes `a``b`.
                sbQuery.Append($"INSERT INTO `{schema?.Replace("`", "``")}`.`{tableName?.Replace("`", "``")}` (");

                foreach (DataColumn column in dataToInsert.Columns)
                {
                    // A DataTable's columns already have unique names, so each column gets exactly
                    // one placeholder, in column order.
                    if (!cols.ContainsKey(column.ColumnName))
                    {
                        // Odbc insert does not automatically cast the databound strings. Because MySQL allows
                        // you to insert utf8mb4 values, we need to explicitly cast the ? value to utf8mb4
                        // so that the insert succeeds, as utf8 allows only up to 3 bytes, while utf8mb4 allows up to 4 bytes
                        cols.Add(column.ColumnName, column.DataType == typeof(string) ? "CONVERT(? USING utf8mb4)" : "?");
                    }
                }
                sbQuery.Append(string.Join(",",
                    (from string c in cols.Keys select "`" + c.Replace("`", "``") + "`").ToArray()));
                // Placeholders are positional. Their order must match the order in which
                // parameters are added per row below.
                sbQuery.Append($") VALUES ({string.Join(",", (from string v in cols.Values select v).ToArray())})");
                var query = sbQuery.ToString();

                using (var dc = dbOverride_CreateNewCommand(query, dbConnection))
                {
                    foreach (DataRow dr in dataToInsert.Rows)
                    {
                        // A single command is reused for every row, so the previous row's
                        // parameters must be removed before adding new ones.
                        dc.Parameters.Clear();
                        foreach (DataColumn col in dataToInsert.Columns)
                        {
                            // Parameters are added in DataColumns order, which is the same order
                            // as the column list in the query. ODBC binds by position, not by
                            // name.
                            var columnVal = dr[col.ColumnName];
                            var parameter = new OdbcParameter(col.ColumnName, columnVal);
                            dc.Parameters.Add(parameter);
                        }
                        dc.ExecuteNonQuery();
                    }
                }
                // The connection is closed only on success. The catch block does its own cleanup
                // and then rethrows.
                dbConnection.Close();
                dbConnection.Dispose();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Cleanup errors are swallowed so that the original exception is the one rethrown.
                try
                {
                    if (dbConnection != null && dbConnection.State == ConnectionState.Open)
                    {
                        dbConnection.Close();
                    }
                    if (dbConnection != null)
                    {
                        dbConnection.Dispose();
                    }
                }
                catch (Exception)
                {
                }
                throw;
            }
        }

        protected override bool IsErrorIgnored(string query)
        {
            if (string.IsNullOrWhiteSpace(query))
            {
                return false;
            }

            // Errors are ignored for DROP statements and for anything containing "drop column".
            return query.StartsWith("drop", StringComparison.InvariantCultureIgnoreCase) ||
                query.Contains("drop column", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// The copy shares Context, retry, tracing and TraceLog settings, but gets its own instance
        /// and connection settings.
        /// </summary>
        protected override object Clone()
        {
            return new DatabaseAccessAzureDatabaseMySQL(ConnectionString, ConnectionTimeout)
            {
                Context = this.Context,
                IsRetryEnabled = this.IsRetryEnabled,
                IsTracingEnabled = this.IsTracingEnabled,
                TraceLog = this.TraceLog
            };
        }
    }
}
