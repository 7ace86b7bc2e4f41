/*
 * Declares the contract every database access object keeps. It covers connection-string and
 * configuration state, connection and command factories, and query execution in single, list,
 * transactional and continue-on-failure forms. It also covers data readers and the Internal_ hooks
 * for retries, sessions and error handling. Its one implemented member, the three-argument
 * Execute, only changes IsRetryEnabled around a call to the two-argument Execute, so whatever
 * retrying that call gets depends on the implementation's handling of that property. The interface
 * is ICloneable and also offers CloneDBAccess, which takes an optional connection context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Shared.DatabaseAccess;

/// <summary>
/// Access to one database: connections, commands, queries and readers, with retries, session and
/// audit support. Implemented by DatabaseAccessBase; DatabaseServiceAccess wraps another one.
/// </summary>
public interface IDatabaseAccess : ICloneable, IDatabaseAccessTrace
{
    bool IsTransactionDefaultBatchMode { get; }

    void PerformBulkInsert(string schema, string tableName, DataTable dataToInsert);

    string OperationalDatabaseConnectionString { get; set; }

    Dictionary<string, string> AuditParameters { get; set; }

    int ConnectionTimeout { get; set; }

    DatabaseConnectionContext ConnectionContext { get; set; }

    string ConnectionString { get; }

    void ResetConnectionString(string connectionString);

    bool IsSessionSupported { get; }

    void InitializeSession();

    bool IsSessionAvailable { get; }

    string ConnectionConfiguration { get; set; }

    bool IsDatabaseQueryAuditingSupported { get; }

    /// <summary>
    /// Settable, because the default three-argument Execute raises it for one call and then puts
    /// the old value back.
    /// </summary>
    bool IsRetryEnabled { get; set; }

    string DMConnectionName { get; set; }

    bool UseDMForAuxExport { get; set; }

    event QueryRetryHandler? OnQueryRetry;

    void InitializeConfiguration(ConnectionStrings connectionSettings, Dictionary<string, object> configSettings);

    void CleanUp();

    IDbConnection Internal_CreateNewConnection();

    IDbCommand GetDbCommand(string query, IDbConnection connection);

    IDbDataAdapter GetDbAdapter(IDbCommand command);

    IDbConnection GetConnection();

    void Internal_HandleRetries(Exception ex, ref int reTries, string query);

    bool Internal_TreatExceptionAsSuccess(Exception ex);

    bool Internal_RecreateConnection(Exception ex);

    void Internal_OpenConnection(IDbConnection connection);

    string ParseQuery(string query, out bool canContinue);

    long GetCount(string query);

    long GetCount(string query, IDbConnection connection);

    object? ExecuteScalar(string query, IDbConnection connection, IDbTransaction transaction);

    object? ExecuteScalar(string query, IDbConnection connection);

    int Internal_ExecuteNonQueryUsingSession(string query);

    object? Internal_ExecuteScalarUsingSession(string query);

    object ExecuteScalar(string query);

    DataTable GetDatatable(List<string> queries);

    void Internal_AddDataTableFromSession(DataSet dataset, string query);

    DataTable GetDatatable(string query, IDbConnection connection);

    void Internal_AddDataTable(DataSet dataset, ref string query, IDbConnection connection);

    DataTable GetDatatable(string query);

    void Execute(string query, IDbConnection connection);

    void Execute(List<string> queries);

    /// <summary>
    /// A call naming only queries and useTransaction binds to this overload, not the three-argument
    /// one, because C# prefers the candidate that needs no defaulted parameter; the default Execute
    /// is reached only when allowRetry is passed.
    /// </summary>
    void Execute(List<string> queries, bool useTransaction);

    /// <summary>
    /// Execute, with failed queries retried for this call when allowRetry is set (inserts that run
    /// at the same time into one identity column may fail once and pass on a retry).
    /// </summary>
    void Execute(List<string> queries, bool useTransaction = false, bool allowRetry = false)
    {
        // The caller's setting is kept so that allowRetry false never turns retries off: false or
        // false stays false, true or false stays true, and false or true gives true for this call
        // only.
        bool wasRetryEnabled = IsRetryEnabled;
        IsRetryEnabled = wasRetryEnabled || allowRetry;
        try
        {
            // Two arguments resolve to the abstract overload rather than back to this method, so
            // there is no recursion.
            Execute(queries, useTransaction);
        }
        finally
        {
            // Restored in finally, so a throwing Execute still leaves the property as it was
            // found; until then, other users of this same instance also see the raised value.
            IsRetryEnabled = wasRetryEnabled;
        }
    }

    List<string> Execute_ContinueOnFailure(List<string> queries);

    void CloseDataReader(IDataReader dataReader, IDbConnection connection);

    object[] GetDataReaderValues(IDataReader reader);

    ISQLDataReader GetSQLDataReader(DatabaseReaderArguments readerArgs);

    bool HasCustomSQLDataReader { get; }

    IDataReader OpenDataReader(DatabaseReaderArguments readerArgs);

    void Execute(string queries);

    bool Internal_IsErrorIgnored(string query);

    List<string> GetTidyUpQueries(List<string> queries);

    List<string> GetNonTidyUpQueries(List<string> queries);

    IDatabaseAccess CloneDBAccess(DatabaseConnectionContext? connectionContext = null);

    string GetDataWarehouseVersion();

    DataTable GetSchemaTable(IDataReader dataReader);

    string ParseQuerySecuredParameters(string originalQuery,
        QuerySecuredParametersOutput queryOutputType = QuerySecuredParametersOutput.ExecutableQuery);

    bool CanRetryReaderException(Exception ex);
}
