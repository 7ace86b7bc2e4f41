/*
 * Implements the SQL Server variant of DatabaseAccessBase. The dbOverride_ hooks hand back
 * SqlClient connection, command and adapter objects. dbOverride_HandleRetries decides for each
 * failure whether to rethrow, or to log, trace, wait 30 seconds and return so the query can run
 * again. Bulk inserts go through SqlBulkCopy, InitializeConfiguration reads one optional flag, and
 * Clone copies the settings into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using Microsoft.Data.SqlClient;
using PelneRex.Shared.Globalization;
using System.Threading;

namespace PelneRex.Shared.DatabaseAccess
{
    [Serializable]
    public class DatabaseAccessSQLServer : DatabaseAccessBase
    {
        public DatabaseAccessSQLServer(string sConnectionString) : base(sConnectionString) { }
        public DatabaseAccessSQLServer(string sConnectionString, int connectionTimeout) : base(sConnectionString, connectionTimeout) { }

        public override bool IsTransactionDefaultBatchMode
        {
            get { return false; }
        }

        protected override IDbConnection dbOverride_CreateNewConnection()
        {
            return new SqlConnection(ConnectionString);
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection)
        {
            // The cast needs a SqlConnection; any other IDbConnection implementation throws
            // InvalidCastException here.
            return new SqlCommand(query, (SqlConnection)connection);
        }

        protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection, IDbTransaction transaction)
        {
            // A null transaction passes the cast as null, while a transaction from another
            // provider throws InvalidCastException.
            return new SqlCommand(query, (SqlConnection)connection, (SqlTransaction)transaction);
        }

        protected override IDbDataAdapter dbOverride_CreateNewDataAdapter(IDbCommand command)
        {
            return new SqlDataAdapter((SqlCommand)command);
        }

        protected override void dbOverride_HandleRetries(Exception ex, ref int reTries, string query)
        {
            // With SQL Server we retry on a variety of different SQLExceptions
            SqlException sqlex;
            // Anything other than a SqlException is rethrown at once; only SQL Server errors are
            // candidates for a retry.
            if (ex != null && ex is SqlException)
                sqlex = (SqlException)ex;
            else
                throw ex;

            // The counter is checked before it is raised, so a caller starting at 0 gets at most
            // 20 waits: at 19 the call passes, the counter becomes 20 and the thread sleeps, and
            // the next failure throws. That caps the added delay at 20 × 30 s = 600 s.
            if (reTries >= 20)
                throw ex;

            // Only these error numbers are retried; every other SqlException is rethrown
            // unchanged.
            if (sqlex.Number != 1205 && sqlex.Number != 4060 && sqlex.Number != 2 && sqlex.Number != 233 &&
                sqlex.Number != 1204 && sqlex.Number != 18452 && sqlex.Number != -2)
                throw ex;

            String reasonMessage = String.Empty;
            String escapeMessage = String.Empty;
            // The counter is raised before the texts are built, so the message shows the attempt
            // about to run, e.g. 1 on the first retry.
            reTries++;
            // Each branch pairs an error number with its localized texts: reasonMessage carries
            // the full SQL for the log, and escapeMessage is the short text for the trace. Only
            // the first three branches mention the 30-second wait, though every case waits.
            if (sqlex.Number == 1205)
            {
                reasonMessage = Globalization.Shared.DatabaseDeadlock + ". " + Globalization.Shared.WillRetryIn30Seconds + ". SQL: " + query;
                escapeMessage = Globalization.Shared.Deadlock + ". " + Globalization.Shared.ReExecutingQuery + "..." + reTries;
            }
            else if (sqlex.Number == 4060)
            {
                reasonMessage = Globalization.Shared.DatabaseLoginFailed + ". " + Globalization.Shared.WillRetryIn30Seconds + ". SQL: " + query;
                escapeMessage = Globalization.Shared.LoginFailed + ". " + Globalization.Shared.ReExecutingQuery + "..." + reTries;
            }
            else if ((sqlex.Number == 2) || (sqlex.Number == 233))
            {
                reasonMessage = Globalization.Shared.DatabaseServerNotFound + ". " + Globalization.Shared.WillRetryIn30Seconds + ". SQL: " + query;
                escapeMessage = Globalization.Shared.DatabaseNotFound + ". " + Globalization.Shared.ReExecutingQuery + "..." + reTries;
            }
            else if (sqlex.Number == 1204)
            {
                reasonMessage = Globalization.Shared.DatabaseEngineCannotObtainALock + ". SQL: " + query;
                escapeMessage = Globalization.Shared.UnableToObtainALock + ". " + Globalization.Shared.ReExecutingQuery + "..." + reTries;
            }
            else if (sqlex.Number == 18452)
            {
                reasonMessage = Globalization.Shared.DatabaseUnableToAuthenticateBasedOnDomain + ". SQL: " + query;
                escapeMessage = Globalization.Shared.UnableToAuthenticateBasedOnDomain + ". " + Globalization.Shared.ReExecutingQuery + "..." + reTries;
            }
            else if (sqlex.Number == -2)
            {
                reasonMessage = Globalization.Shared.TimeoutOrServerNotResponding + ". SQL: " + query;
                escapeMessage = Globalization.Shared.TimeoutOrServerNotResponding + ". " + Globalization.Shared.ReExecutingQuery + "..." + reTries;
            }
            LoggerHelper.Log(reasonMessage, TraceEventType.Information, "Business Error");
            // Start and end are both UtcNow, so the entry's duration is about zero;
            // flushImmediately pushes it out before the thread sleeps.
            AddTraceLogEntry(DateTime.UtcNow, DateTime.UtcNow, escapeMessage, "0", true);

            // A true result from FireOnQueryRetry cancels the retry, and the original exception is
            // rethrown without waiting.
            if (FireOnQueryRetry(reasonMessage))
                throw ex;

            // Wait for 30 seconds and run it again
            Thread.Sleep(30000);
            // The sleep above blocks the calling thread for the full 30 seconds; returning
            // normally from here is the only path out of this method that does not throw.
            LoggerHelper.Log(Globalization.Shared.ReExecutingQuery + "..." + reTries, TraceEventType.Information, "Business Error");
        }

        protected bool UseCreateTableInsert { get; set; }

        public override void PerformBulkInsert(string schema, string tableName, DataTable dataToInsert)
        {
            try
            {
                Exception exceptionToThrow = null;

                // SqlBulkCopy opens its own connection from ConnectionString, so the copy takes no
                // part in any connection or transaction this instance holds.
                using (SqlBulkCopy sbc = new SqlBulkCopy(this.ConnectionString))
                {
                    // Schema and table are wrapped in square brackets, e.g. dbo and Orders give
                    // [dbo].[Orders].
                    sbc.DestinationTableName = "[" + schema + "].[" + tableName + "]";

                    try
                    {
                        sbc.WriteToServer(dataToInsert);
                    }
                    catch (System.Exception ex)
                    {
                        LoggerHelper.Log(ex.Message, TraceEventType.Error, "Business Error");
                        // The error is held until the using block has disposed SqlBulkCopy, then
                        // thrown wrapped by DataImportFailed; the outer catch logs that wrapper
                        // again before rethrowing it.
                        exceptionToThrow = ex;
                    }
                }

                if (exceptionToThrow != null)
                {
                    throw DatabaseAccessUserException.DataImportFailed(exceptionToThrow);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void InitializeConfiguration(ConnectionStrings connectionSettings, Dictionary<string, object> configSettings)
        {
            try
            {
                // A null configSettings makes the ?. expression null, which is not == true, so the
                // flag stays unchanged; a value that is not a bool throws InvalidCastException,
                // which is logged and rethrown.
                if (configSettings?.ContainsKey("SQLServerUseCreateTableInsert") == true &&
                    configSettings["SQLServerUseCreateTableInsert"] != null)
                {
                    UseCreateTableInsert = (bool)configSettings["SQLServerUseCreateTableInsert"];
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public DateTime GetDatabaseCurrentTime()
        {
            // CURRENT_TIMESTAMP gives the server's local date and time, not UTC, and the cast
            // expects ExecuteScalar to return a DateTime.
            return (DateTime)this.ExecuteScalar("SELECT CURRENT_TIMESTAMP");
        }

        public DateTime GetDatabaseCurrentTime(IDbConnection connection)
        {
            return (DateTime)this.ExecuteScalar("SELECT CURRENT_TIMESTAMP", connection);
        }

        protected override object Clone()
        {
            // Builds a new instance from the same connection string and timeout, then copies the
            // context, the retry and trace settings, and the bulk insert flag.
            return new DatabaseAccessSQLServer(ConnectionString, ConnectionTimeout)
            {
                Context = Context,
                IsRetryEnabled = IsRetryEnabled,
                IsTracingEnabled = IsTracingEnabled,
                TraceLog = TraceLog,
                UseCreateTableInsert = UseCreateTableInsert
            };
        }
    }
}
