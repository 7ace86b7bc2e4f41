using System;
using Microsoft.Data.SqlClient;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Collections.Generic;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Plugins.Helpers;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Exceptions;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    /// <summary>
    /// SQL access adapter that retries queries and rebuilds connections for known transient Azure
    /// SQL error numbers and message texts.
    /// </summary>
    [Serializable()]
    public class DatabaseAccessAzureSQLDatabase : DatabaseAccessBase
    {
        public DatabaseAccessAzureSQLDatabase(string connectionString) : base(connectionString)
        {
        }

        public DatabaseAccessAzureSQLDatabase(string connectionString, int connectionTimeout) : base(connectionString, connectionTimeout)
        {
        }

        /// <summary>
        /// A new list is built on each read, so membership tests in hot retry paths allocate every
        /// time.
        /// </summary>
        private List<int> ErrorCodes
        {
            // https://docs.microsoft.com/en-us/azure/azure-sql/database/troubleshoot-common-connectivity-issues#error-30-failure-establishing-a-connection
            get => new List<int>()
            {
                -2, //0xfffffffe
                2, //0x00000002
                26, //0x0000001a
                40, //0x00000028
                121, //0x00000079
                233, //0x000000e9
                258, //0x00000102

                // 926 Database cannot be opened and is inaccessible. Retry the connection later
                926, //0x0000039e

                // 615 An unexpected Azure SQL Database runtime error occurred.
                615, //0x00000267

                // https://support.microsoft.com/en-us/kb/2246059
                1204, //0x000004b4 SQL Server could not obtain a LOCK resource at this time. Rerun your statement when there are fewer active users.
                1205, //0x000004b5 (1205) - Transaction (Process ID %d) was deadlocked on %.*ls resources with another process and has been chosen as the deadlock victim

                // Client issues
                18452,   // Login failed. The login is from an untrusted domain and cannot be used with integrated authentication.

                10053,   // A transport-level error has occurred when receiving results from the server. (provider: TCP Provider, error: 0 - An established connection was aborted by the software in your host machine.)

                // System.Data.SqlClient.SqlException: A network-related or instance-specific error occurred while establishing a connection to SQL Server. The server was not found or was not accessible. Verify that the instance name is correct and that SQL Server is configured to allow remote connections. (provider: TCP Provider, error: 0 - No process is on the other end of the pipe.)
                4060,    // +[Retrieving configuration]+ - Cannot open database "test2" requested by the login. The login failed.

                4221,    // +[Page query dispatch]+ - Login to read-secondary failed due to long wait on 'HADR_DATABASE_WAIT_FOR_TRANSITION_TO_VERSIONING'. The replica is not available for login because row versions are missing for transactions that were in-flight when the replica was recycled. The issue can be resolved by rolling back or committing the active transactions on the primary replica. Occurrences of this condition can be reduced by avoiding long-running transactions on the primary.

                // Azure persistant issues
                10928,   // Resource ID : %d. The %s limit for the database is %d and has been reached. See 'http://go.microsoft.com/fwlink/?LinkId=267637' for assistance.
		11001,   // An exception occurred while establishing the connection.
                10929,   // Resource ID: %d. The %s minimum guarantee is %d, maximum limit is %d and the current usage for the database is %d. However, the server is currently too busy to support requests greater than %d for this database. For more information, see http://go.microsoft.com/fwlink/?LinkId=267637. Otherwise, please try again later.
                40197,   // The service has encountered an error processing your request. Please try again. Error code %d.
                40501,   // The service is currently busy. Retry the request after 10 seconds. Incident ID: %.*ls. Code: %d.

                // https://azure.microsoft.com/en-us/blog/well-architected-cloud-design-part-1/
                40544,   // The database has reached its size quota. Partition or delete data, drop indexes, or consult the documentation for possible resolutions.
                40549,   // Session is terminated because you have a long-running transaction. Try shortening your transaction.
                40550,   // The session has been terminated because it has acquired too many locks. Try reading or modifying fewer rows in a single transaction.
                40551,   // The session has been terminated because of excessive TEMPDB usage. Try modifying your query to reduce the temporary table space usage.
                40552,   // The session has been terminated because of excessive transaction log space usage. Try modifying fewer rows in a single transaction.
                40553,   // The session has been terminated because of excessive memory usage. Try modifying your query to process fewer rows.
                40613,   // Database is not currently available.

                // https://feedback.azure.com/forums/217321-sql-database/suggestions/6549429-if-azure-offers-msg-49918-49919-and-49920-as-transi
                49918,   // Cannot process your request. Not enough resources to process request.
                49919,   // Cannot process create or update request. Too many create or update operations in progress for subscription "%ld".
                49920,   // Cannot process request. Too many operations in progress for subscription "%ld".
                40615
            };
        }

        /// <summary>
        /// Batch transactions are used by default only when create-table inserts are off.
        /// </summary>
        public override bool IsTransactionDefaultBatchMode => (UseCreateTableInsert == false);

        public override void PerformBulkInsert(string schema, string tableName, System.Data.DataTable dataToInsert)
        {
            try
            {
                Exception exception = null;

                // Opens its own connection from the connection string, so the bulk copy runs
                // outside any transaction held by this instance.
                using (SqlBulkCopy sqlBulkCopy = new SqlBulkCopy(ConnectionString))
                {
                    // Brackets quote the names, but a name holding a closing bracket would still
                    // break the identifier.
                    sqlBulkCopy.DestinationTableName = $"[{schema}].[{tableName}]";

                    try
                    {
                        sqlBulkCopy.WriteToServer(dataToInsert);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log(ex.Message, System.Diagnostics.TraceEventType.Error);
                        // The error is held until the bulk copy is disposed, then thrown wrapped
                        // as a data-import failure.
                        exception = ex;
                    }
                }

                if (exception != null)
                {
                    throw AzureSQLDatabaseUserException.DataImportFailed(exception);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override void InitializeConfiguration(ConnectionStrings connectionSettings, Dictionary<string, object> configSettings)
        {
            try
            {
                // Values must already be boxed bools; any other type throws an invalid cast, which
                // is logged and rethrown.
                if (configSettings?.ContainsKey("SQLServerUseCreateTableInsert") == true && configSettings["SQLServerUseCreateTableInsert"] != null)
                {
                    UseCreateTableInsert = (bool)configSettings["SQLServerUseCreateTableInsert"];
                }

                if (configSettings?.ContainsKey("DatabaseSpecificRetryableErrorEnabled") == true && configSettings["DatabaseSpecificRetryableErrorEnabled"] != null)
                {
                    DatabaseSpecificRetryableErrorEnabled = (bool)configSettings["DatabaseSpecificRetryableErrorEnabled"];
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected bool UseCreateTableInsert { get; set; } = false;

        protected bool DatabaseSpecificRetryableErrorEnabled { get; set; } = false;

        /// <summary>
        /// Returns true only for SQL exceptions with a listed error number or a known message,
        /// after a fixed 30 second wait that blocks the calling thread.
        /// </summary>
        protected override bool RecreateConnection(Exception ex)
        {
            var errorCodes = ErrorCodes;

            var exception = ex as SqlException;

            if (exception == null)
            {
                return false;
            }

            // Checks every error in the collection, unlike the retry handler, which checks only
            // the top exception number.
            if (exception.Errors.Cast<SqlError>().Any(error => errorCodes.Contains(error.Number)) ||
                CanRetryErrorMessage(exception.Message))
            {
                var msg = new System.Text.StringBuilder(128);
                foreach (SqlError sqlError in exception.Errors)
                {
                    msg.AppendFormat("Error code: '{0}', {1}", sqlError.Number, sqlError.Message).AppendLine();
                }

                string title = $"{msg}... Attempt to re-create new database connection.";
                AddTraceLogEntry(System.DateTime.UtcNow, System.DateTime.UtcNow, title, "0", true);

                System.Threading.Thread.Sleep(30000);

                // we have errors in our list, re-recreate the connection
                return true;
            }
            return false;
        }

        protected override void OpenConnection(IDbConnection connection)
        {
            // Uses an Azure AD access token only when identity settings exist and turn on token
            // use; otherwise the connection string alone authenticates.
            var azureIdentity = AppSettingsConfig.CloudIdentity?.Azure;
            var sqlConnection = (SqlConnection)connection;
            if (azureIdentity == null
                || !azureIdentity.UseADTokenForDatabaseConnection)
            {
                sqlConnection.ConnectionString = ConnectionString;
                sqlConnection.Open();
                return;
            }

            var credential = AzureIdentityHelper.GetDefaultCredential();
            // Scope for Azure SQL Database tokens; a fresh token is fetched on every open, with no
            // caching here.
            var token = credential.GetToken(new global::Azure.Core.TokenRequestContext(new[] { "https://database.windows.net/.default" }), System.Threading.CancellationToken.None);

            // The connection string must not carry its own credentials when AccessToken is set, or
            // SqlClient refuses to open.
            sqlConnection.ConnectionString = ConnectionString;
            sqlConnection.AccessToken = token.Token;
            sqlConnection.Open();
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection, IDbTransaction transaction)
        {
            return new SqlCommand(query, (SqlConnection)connection, (SqlTransaction)transaction);
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection)
        {
            return new SqlCommand(query, (SqlConnection)connection);
        }

        protected override IDbConnection dbOverride_CreateNewConnection()
        {
            return new SqlConnection() { ConnectionString = ConnectionString };
        }

        protected override IDbDataAdapter dbOverride_CreateNewDataAdapter(IDbCommand command)
        {
            return new SqlDataAdapter((SqlCommand)command);
        }

        /// <summary>
        /// Increments reTries and sleeps 30 seconds when the error is retryable; otherwise
        /// rethrows, which ends the caller's retry loop.
        /// </summary>
        [Localizable(false)]
        protected override void dbOverride_HandleRetries(Exception ex, ref int reTries, string query)
        {
            var exception = ex as SqlException;
            if (exception == null)
            {
                // throw ex resets the stack trace to this method.
                throw ex;
            }

            // Stop re-trying after 30 retries
            if (reTries >= 30)
            {
                throw ex;
            }

            // The inner test repeats the outer message check, so reaching it means the message
            // already failed that check and this always throws;
            // DatabaseSpecificRetryableErrorEnabled never changes the result here.
            if (!ErrorCodes.Contains(exception.Number) && !CanRetryErrorMessage(exception.Message))
            {
                if (!DatabaseSpecificRetryableErrorEnabled || !CanRetryErrorMessage(exception.Message))
                {
                    throw ex;
                }
            }

            reTries++;
            string message;
            string msg;
            // Only the log text differs by error number; every retryable error waits the same 30
            // seconds.
            if (exception.Number == -2)
            {
                message = PelneRex.Shared.Globalization.Shared.TimeoutOrServerNotResponding + ". SQL: " + query;
                msg = $"{PelneRex.Shared.Globalization.Shared.TimeoutOrServerNotResponding}. {PelneRex.Shared.Globalization.Shared.ReExecutingQuery}...{reTries}";
            }
            else if (exception.Number == 2 || exception.Number == 233) // Specific to disk fragmentation from IO throughput being balanced out (Azure MS site "case study")
            {
                message = $"{PelneRex.Shared.Globalization.Shared.DatabaseServerNotFound}. {PelneRex.Shared.Globalization.Shared.WillRetryIn30Seconds}. SQL: {query}";
                msg = $"{PelneRex.Shared.Globalization.Shared.DatabaseNotFound}. {PelneRex.Shared.Globalization.Shared.ReExecutingQuery}...{reTries}";
            }
            else if (exception.Number == 1204)
            {
                message = PelneRex.Shared.Globalization.Shared.DatabaseEngineCannotObtainALock + ". SQL: " + query;
                msg = $"{PelneRex.Shared.Globalization.Shared.UnableToObtainALock}. {PelneRex.Shared.Globalization.Shared.ReExecutingQuery}...{reTries}";
            }
            else if (exception.Number == 1205)
            {
                message = $"{PelneRex.Shared.Globalization.Shared.DatabaseDeadlock}. {PelneRex.Shared.Globalization.Shared.WillRetryIn30Seconds}. SQL: {query}";
                msg = $"{PelneRex.Shared.Globalization.Shared.Deadlock}. {PelneRex.Shared.Globalization.Shared.ReExecutingQuery}...{reTries}";
            }
            else if (exception.Number == 4060)
            {
                message = PelneRex.Plugins.Globalization.Shared.DatabaseLoginFailedWillRetryIn30Seconds + ". SQL: " + query;
                msg = $"{PelneRex.Plugins.Globalization.Shared.LoginFailedReExecutingQuery}...{reTries}";
            }
            else if (exception.Number == 40550)
            {
                message = PelneRex.Plugins.Globalization.Shared.SessionHasBeenTerminatedBecauseItHasAcquiredTooManyLocks + ". SQL: " + query;
                msg = $"{PelneRex.Plugins.Globalization.Shared.ReEstablishingSessionReExecutingQuery}...{reTries}";
            }
            else if (exception.Number == 18452)
            {
                message = PelneRex.Shared.Globalization.Shared.DatabaseUnableToAuthenticateBasedOnDomain + ". SQL: " + query;
                msg = $"{PelneRex.Shared.Globalization.Shared.UnableToAuthenticateBasedOnDomain}. {PelneRex.Shared.Globalization.Shared.ReExecutingQuery}...{reTries}";
            }
            else
            {
                message = ex.Message + ". SQL: " + query;
                msg = $"{ex.Message}. {PelneRex.Shared.Globalization.Shared.ReExecutingQuery}...{reTries}";
            }
            LoggerHelper.Log(message);
            AddTraceLogEntry(System.DateTime.UtcNow, System.DateTime.UtcNow, msg, "0", true);

            // A true result from the retry event cancels further retries, and the original
            // exception is rethrown.
            if (FireOnQueryRetry(message))
            {
                throw ex;
            }
            //sleep for a while
            System.Threading.Thread.Sleep(30000);

            LoggerHelper.Log(string.Format(PelneRex.Plugins.Globalization.Shared.ReExecutingQuery, reTries));
        }

        /// <summary>
        /// Copies settings and shares the same TraceLog instance, so entries from the clone land in
        /// the original's log.
        /// </summary>
        protected override object Clone()
        {
            return new DatabaseAccessAzureSQLDatabase(this.ConnectionString, this.ConnectionTimeout)
            {
                Context = this.Context,
                IsRetryEnabled = this.IsRetryEnabled,
                IsTracingEnabled = this.IsTracingEnabled,
                TraceLog = this.TraceLog,
                UseCreateTableInsert = this.UseCreateTableInsert,
                DatabaseSpecificRetryableErrorEnabled = this.DatabaseSpecificRetryableErrorEnabled
            };
        }

        /// <summary>
        /// Plain substring matches on English server messages, so localized messages will not
        /// match. "Invalid object name" is treated as transient too.
        /// </summary>
        [Localizable(false)]
        private static bool CanRetryErrorMessage(string message)
        {
            return new[]
            {
                "A transport-level error has occurred",
                "Invalid object name",
                "A severe error occurred on the current command",
                "A network-related or instance-specific error occurred while establishing a connection"
            }.Any(message.Contains);
        }
    }
}
