/*
 * Runs a connection test selected by ValidationType and reports the outcome as a
 * DatabaseTestJobResult instead of throwing. Each branch builds its own connection objects from
 * the client ID. It then either calls Validate on a document-database connector or opens and
 * closes a relational connection with retry turned off. A failure in a branch sets
 * ConnectionSuccess to false and writes a message; later failures overwrite earlier ones, except
 * in the additional-connections case, which collects them. Only errors raised outside a branch's
 * own try, such as building connection details, reach the outer handler and are rethrown.
 */
using System.Collections.Generic;
using System.Text;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using DocumentDatabase = PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

namespace PelneRex.Resonance.Process.ClientJobs
{
    using System;

    public class DatabaseTestJob : ClientJobBase
    {
        /// <summary>
        /// Selects which switch branch Execute runs; any value not matched by a case falls to the
        /// default, which tests the database named by DatabaseID.
        /// </summary>
        public ValidateDatabaseType ValidationType { get; set; }

        public override global::PelneRex.Shared.Serialization.ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                // Starts as success with an empty message, so a branch that finds nothing wrong,
                // or tests nothing, returns success.
                var result = new DatabaseTestJobResult
                    {
                        ConnectionSuccess = true, ErrorMessage = string.Empty
                    };

                switch (this.ValidationType)
                {
                    case ValidateDatabaseType.DataWarehouse:
                        // The passed-in details are replaced by ones rebuilt from the client ID
                        // alone; this call sits outside the branch's try, so a failure here goes
                        // to the outer catch and is rethrown rather than reported.
                        connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(connectionDetails.ConnectionStrings.ClientID);
                        var finalDatabaseObjects = connectionDetails.DatabaseObjects;
                        try
                        {
                            {
                                if (finalDatabaseObjects.IsDocumentDatabaseMode)
                                {
                                    // Pre-set as valid so that, if Validate throws, the catch
                                    // below still has an object on which to record the failure and
                                    // its message.
                                    var results = new DocumentDatabase.ValidationResult { IsValid = true };
                                    try
                                    {
                                        results = finalDatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().Validate();
                                    }
                                    catch (System.Exception exception)
                                    {
                                        results.IsValid = false;
                                        results.Messages = exception.Message;
                                    }

                                    // Only an invalid outcome changes the result; a valid one
                                    // leaves the initial success and empty message untouched.
                                    if (results.IsValid == false)
                                    {
                                        result.ConnectionSuccess = false;
                                        result.ErrorMessage = results.Messages;
                                    }
                                }
                                else
                                {
                                    // Retry is switched off before opening; success means
                                    // GetConnection returned without throwing, and the connection
                                    // is closed at once. An exception from either call lands in
                                    // the catch below.
                                    finalDatabaseObjects.DatabaseAccess.IsRetryEnabled = false;
                                    finalDatabaseObjects.DatabaseAccess.GetConnection().Close();
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            // Errors not caught by the inner Validate handler, such as a failure
                            // while getting the connector, are reported here with the exception
                            // message alone.
                            result.ConnectionSuccess = false;
                            result.ErrorMessage = Ex.Message;
                        }
                        break;
                    case ValidateDatabaseType.ExportTarget: // Export target
                        connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(connectionDetails.ConnectionStrings.ClientID);
                        // Unlike the data-warehouse branch, the database objects are created
                        // afresh from the rebuilt connection strings instead of being taken from
                        // the connection details.
                        var exportSourceDatabaseObjects = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings);
                        try
                        {
                            if (exportSourceDatabaseObjects.IsDocumentDatabaseMode)
                            {
                                var results = new DocumentDatabase.ValidationResult { IsValid = true };
                                try
                                {
                                    results = exportSourceDatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().Validate();
                                }
                                catch (System.Exception exception)
                                {
                                    results.IsValid = false;
                                    results.Messages = exception.Message;
                                }

                                if (results.IsValid == false)
                                {
                                    result.ConnectionSuccess = false;
                                    result.ErrorMessage = results.Messages;
                                }
                            }
                            else
                            {
                                exportSourceDatabaseObjects.DatabaseAccess.IsRetryEnabled = false;
                                exportSourceDatabaseObjects.DatabaseAccess.GetConnection().Close();
                            }
                        }
                        catch (Exception Ex)
                        {
                            result.ConnectionSuccess = false;
                            result.ErrorMessage = Ex.Message;
                        }

                        break;
                    case ValidateDatabaseType.DataWarehouseAdditionalConnections:
                        try
                        {
                            connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(connectionDetails.ConnectionStrings.ClientID);
                            // In document-database mode nothing is tested and the result stays a
                            // success.
                            if (connectionDetails.DatabaseObjects.IsDocumentDatabaseMode == false)
                            {
                                connectionDetails.DatabaseObjects.DatabaseAccess.IsRetryEnabled = false;
                                var connectionStringsToTest = connectionDetails.ConnectionStrings.AdditionalDataWarehouseConnections;
                                // A null list is skipped and reports success.
                                if (connectionStringsToTest != null)
                                {
                                    var errorBuilder = new StringBuilder(256);
                                    foreach (var connectionString in connectionStringsToTest)
                                    {
                                        try
                                        {
                                            // One DatabaseAccess is reused: each string is swapped
                                            // in with ResetConnectionString and opened, and a
                                            // failure for one string does not stop the rest being
                                            // tried.
                                            connectionDetails.DatabaseObjects.DatabaseAccess.ResetConnectionString(connectionString);
                                            connectionDetails.DatabaseObjects.DatabaseAccess.GetConnection().Close();
                                        }
                                        catch (Exception exception)
                                        {
                                            result.ConnectionSuccess = false;
                                            // Each failure adds a line naming its connection
                                            // string; for example, if the second of three strings
                                            // fails, ErrorMessage becomes one line starting with
                                            // that string in brackets, followed by the exception
                                            // message.
                                            errorBuilder.AppendLine($"[{connectionString}] {exception.Message}");
                                        }
                                    }

                                    // ConnectionSuccess was true on entry and only the loop sets
                                    // it false, so the collected text is written only when at
                                    // least one string failed.
                                    if (!result.ConnectionSuccess)
                                        result.ErrorMessage = errorBuilder.ToString();
                                }                                
                            }
                        }
                        catch (Exception Ex)
                        {
                            result.ConnectionSuccess = false;
                            result.ErrorMessage = Ex.Message;
                        }
                        break;
                    case ValidateDatabaseType.OperationalDatabases:
                        // These strings come from ClientAccessHelper rather than
                        // DatabaseAdapterFactory, and the call is outside any inner try, so a
                        // failure here is rethrown by the outer handler.
                        var connectionStrings = ClientAccessHelper.GetConnectionStrings(connectionDetails.ConnectionStrings.ClientID);

                        // Check connection to cluster operational database.
                        try
                        {
                            // The four checks below are independent: each runs even if an earlier
                            // one failed, and each failure overwrites ErrorMessage, so only the
                            // last failing database is named. For example, if the operational and
                            // audit databases both fail, the message speaks only of the audit
                            // database.
                            using (var database = ContextHelper.GetContextHelper(connectionStrings.ClientAccess).GetConnection())
                            {
                                // Open is called explicitly, then Close; the using block disposes
                                // the connection whether or not either call throws.
                                database.Open();
                                database.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Each of these four catch blocks prefixes the exception text with the
                            // database that failed, so the message says which check it came from.
                            result.ErrorMessage = $"Error connecting to the cluster operational database, {ex.Message}";
                            result.ConnectionSuccess = false;
                        }

                        // Check connection to cluster logging database.
                        try
                        {
                            using (var database = ContextHelper.GetContextHelper(connectionStrings.SystemLoggingDatabase).GetConnection())
                            {
                                database.Open();
                                database.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            result.ErrorMessage = $"Error connecting to the cluster logging database, {ex.Message}";
                            result.ConnectionSuccess = false;
                        }

                        // Check connection to client operational database.
                        try
                        {
                            using (var database = ContextHelper.GetContextHelper(connectionStrings.OperationDatabase).GetConnection())
                            {
                                database.Open();
                                database.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            result.ErrorMessage = $"Error connecting to the client operational database, {ex.Message}";
                            result.ConnectionSuccess = false;
                        }

                        // Check connection to client auditing database.
                        try
                        {
                            using (var database = ContextHelper.GetContextHelper(connectionStrings.AuditDatabase).GetConnection())
                            {
                                database.Open();
                                database.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            result.ErrorMessage = $"Error connecting to the client audit database, {ex.Message}";
                            result.ConnectionSuccess = false;
                        }
                        break;
                    default:
                        // The default case tests one database chosen by DatabaseID together with
                        // the client ID, rather than the client's default connection details.
                        var specificDatabaseConnectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(connectionDetails.ConnectionStrings.ClientID, this.DatabaseID);
                        try
                        {
                            if (specificDatabaseConnectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
                            {
                                {
                                    if (specificDatabaseConnectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
                                    {
                                        var results = new DocumentDatabase.ValidationResult { IsValid = true };
                                        try
                                        {
                                            results = specificDatabaseConnectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().Validate();
                                        }
                                        catch (System.Exception exception)
                                        {
                                            results.IsValid = false;
                                            results.Messages = exception.Message;
                                        }

                                        if (results.IsValid == false)
                                        {
                                            result.ConnectionSuccess = false;
                                            result.ErrorMessage = results.Messages;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                specificDatabaseConnectionDetails.DatabaseObjects.DatabaseAccess.IsRetryEnabled = false;
                                var connection = specificDatabaseConnectionDetails.DatabaseObjects.DatabaseAccess.GetConnection();
                                // The null-conditional call means a null connection counts as
                                // success, since nothing throws.
                                connection?.Close();
                            }
                        }
                        catch (Exception Ex)
                        {
                            result.ConnectionSuccess = false;
                            result.ErrorMessage = Ex.Message;
                        }
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Only exceptions that escape the branch handlers reach here; after
                // HandleException is called with the category text, throw rethrows the same
                // exception with its stack kept.
                ex.HandleException("Business Error");
                throw;
            }
        }
    }
}
