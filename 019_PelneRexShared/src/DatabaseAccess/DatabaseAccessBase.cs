/*
 * Provides the shared database-access logic that provider-specific classes build on. A derived
 * class supplies the connection, command and adapter factories, bulk insert and cloning, and the
 * code here turns them into connection opening with retries, non-query, scalar, DataTable and
 * data-reader execution, and transactional execution of query lists. Before a statement runs,
 * ParseQuery resolves its first embedded //{...} control tag against a parameter dictionary that
 * persists across calls. ParseQuerySecuredParameters then unwraps {hidden:...} values for
 * execution and masks them in logged SQL. Failures go through HandleRetries, which asks
 * overridable hooks whether to treat the error as success, reconnect, defer to provider retry
 * logic or rethrow. When a session is available, execution goes to session virtuals instead of
 * ADO.NET commands, and outcomes are written to the trace log with their timings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using DateTime = System.DateTime;
using Math = System.Math;
using Thread = System.Threading.Thread;

namespace PelneRex.Shared.DatabaseAccess;

/// <summary>The data access class that performs all the transactions for the Reports</summary>
[Serializable]
public abstract class DatabaseAccessBase : DatabaseAccessTraceBase, IDatabaseAccess
{
    /// <inheritdoc />
    public abstract bool IsTransactionDefaultBatchMode { get; }

    /// <summary>Create a IDbConnection for a specific database type.</summary>
    protected abstract IDbConnection dbOverride_CreateNewConnection();

    /// <summary>Create a IDbCommand for a specific database type.</summary>
    protected abstract IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection);

    /// <summary>Create a IDbCommand for a specific database type.</summary>
    protected abstract IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection,
        IDbTransaction transaction);

    /// <summary>Create a IDbDataAdapter for a specific database type.</summary>
    protected abstract IDbDataAdapter dbOverride_CreateNewDataAdapter(IDbCommand command);

    /// <summary>Perform a bulk insert operation on a database type.</summary>
    public abstract void PerformBulkInsert(string schema, string tableName, DataTable dataToInsert);

    /// <summary>Clone the current database access type.</summary>
    protected abstract object Clone();

    public string OperationalDatabaseConnectionString { get; set; }

    public virtual Dictionary<string, string> AuditParameters { get; set; }

    /// <summary>
    /// Timeout for creating a connection
    /// </summary>
    public int ConnectionTimeout { get; set; }

    /// <summary>
    /// Context information about the database connection.
    /// </summary>
    public DatabaseConnectionContext ConnectionContext { get; set; }

    /// <summary>
    /// Parameter store shared by every query run on this instance. It is written by the "&amp;" tag
    /// in ParseQuery and by the "{key}" scalar-capture prefix in both ExecuteNonQuery overloads. It
    /// is read by the "%", "^", "+", "=", "&gt;" and "&lt;" tags, with TOTAL and RUNNING_TOTAL
    /// looked up by name. Nothing in this class removes entries, so values persist between calls
    /// and a later write under the same key overwrites the earlier one.
    /// </summary>
    private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

    /// <summary>
    /// Constructor
    /// </summary>
    protected DatabaseAccessBase(string sConnectionString)
    {
        // The stored string is the decrypted form, so ConnectionString holds the helper's output
        // rather than the raw argument. A ConnectionTimeout of 0 is later copied into
        // CommandTimeout on each command built by CreateNewCommand, which for common ADO.NET
        // providers means no time limit. Retries start enabled.
        this.ConnectionString = this.DecryptConnection(sConnectionString);
        this.ConnectionTimeout = 0;
        this.IsRetryEnabled = true;
        this.UseDMForAuxExport = false;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    protected DatabaseAccessBase(string sConnectionString, int connectionTimeout)
    {
        // Same initialisation with a caller-chosen timeout. Despite its name, the value is applied
        // in CreateNewCommand as each command's CommandTimeout.
        this.ConnectionString = this.DecryptConnection(sConnectionString);
        this.ConnectionTimeout = connectionTimeout;
        this.IsRetryEnabled = true;
        this.UseDMForAuxExport = false;
    }


    [Localizable(false)]
    private string DecryptConnection(string connectionString)
    {
        // Both constructors and ResetConnectionString go through this helper, so every assignment
        // made in this class is decrypted the same way.
        return ConnectionStringEncryptionHelper.DecryptConnectionString(connectionString, "");
    }

    /// <summary>
    /// Gets the Connection string
    /// </summary>
    public string ConnectionString { get; protected set; }

    /// <summary>
    /// Replaces the stored connection string with its decrypted form; a connection that is already
    /// open is left as it is.
    /// </summary>
    public void ResetConnectionString(string connectionString)
    {
        this.ConnectionString = this.DecryptConnection(connectionString);
    }

    /// <inheritdoc />
    public virtual bool IsSessionSupported => false;

    /// <inheritdoc />
    public virtual void InitializeSession()
    {
    }

    /// <inheritdoc />
    public virtual bool IsSessionAvailable => false;

    public string ConnectionConfiguration { get; set; }

    /// <inheritdoc />
    public virtual bool IsDatabaseQueryAuditingSupported => false;

    /// <summary>
    /// Indicates if retries are enabled
    /// </summary>
    public bool IsRetryEnabled { get; set; }

    /// <summary>
    /// Gets the Connection name for the Connection used to store the ID for ongoing imports and export when using forward engineering
    /// </summary>
    public string DMConnectionName { get; set; }

    /// <summary>
    /// Indicates if the system should use the DM database to store the IDs in an export table instead of storing it in the target
    /// </summary>
    public bool UseDMForAuxExport { get; set; }

    /// <summary>
    /// Event that is fired when the database engine is going to retry a database operation.
    /// </summary>
    [field: NonSerialized]
    public event QueryRetryHandler? OnQueryRetry;

    /// <summary>
    /// Lets a derived class ask subscribers whether to retry. Returns false when nobody has
    /// subscribed. With several subscribers, each is called in turn with the same out variable, so
    /// the last one's answer wins.
    /// </summary>
    protected bool FireOnQueryRetry(string message)
    {
        var response = false;
        OnQueryRetry?.Invoke(message, out response);
        return response;
    }

    /// <inheritdoc />
    public virtual void InitializeConfiguration(ConnectionStrings connectionSettings,
        Dictionary<string, object> configSettings)
    {
    }

    /// <inheritdoc />
    public virtual void CleanUp()
    {
    }
    #region Publicly available Database Access Methods

    /// <inheritdoc />
    public IDbConnection Internal_CreateNewConnection()
    {
        return this.dbOverride_CreateNewConnection();
    }

    /// <inheritdoc />
    public IDbCommand GetDbCommand(string query, IDbConnection connection)
    {
        // Unlike CreateNewCommand, this passes the query straight to the provider: no control-tag
        // parsing, no unwrapping of hidden values and no CommandTimeout assignment.
        return this.dbOverride_CreateNewCommand(query, connection);
    }

    /// <inheritdoc />
    public IDbDataAdapter GetDbAdapter(IDbCommand command)
    {
        return this.dbOverride_CreateNewDataAdapter(command);
    }

    /// <summary>
    /// Create a new Database Command based on the type of Database Access object
    /// </summary>
    protected IDbCommand CreateNewCommand(ref string query, IDbConnection connection, out string securedQuery, out bool canContinue)
    {
        // The order matters. Control tags are resolved first, which may replace the query with an
        // empty string and clear canContinue. The masked copy for logging is made next, from the
        // parsed text while its {hidden:...} wrappers are still present. Only then are the
        // wrappers removed to give the executable text. Because query is passed by ref, callers
        // that execute through a session use this rewritten text. Example: pwd =
        // '{hidden:abcdefgh}' becomes pwd = 'abcdefgh' for execution and pwd = 'abcde' followed by
        // twenty asterisks for logging.
        query = this.ParseQuery(query, out canContinue);
        securedQuery = ParseQuerySecuredParameters(query, QuerySecuredParametersOutput.ProtectedQuery);
        query = ParseQuerySecuredParameters(query, QuerySecuredParametersOutput.ExecutableQuery);

        // A null command comes back both when a tag says to skip the statement and when a session
        // is available. Callers tell the two apart through canContinue, and in the session case
        // they run the rewritten query through the session methods.
        if (!canContinue || this.IsSessionAvailable)
        {
            return null;
        }

        var command = this.dbOverride_CreateNewCommand(query, connection);

        // The instance's ConnectionTimeout becomes the command timeout for every command created
        // here.
        command.CommandTimeout = this.ConnectionTimeout;
        return command;
    }

    /// <summary>
    /// Create a new Database Command based on the type of Database Access object
    /// </summary>
    protected IDbCommand CreateNewCommand(ref string query, IDbConnection connection, IDbTransaction transaction,
        out string securedQuery, out bool canContinue)
    {
        // Same parsing order as the overload above, but without the session check: whenever
        // canContinue is true, a provider command bound to the transaction is built.
        query = this.ParseQuery(query, out canContinue);
        securedQuery = ParseQuerySecuredParameters(query, QuerySecuredParametersOutput.ProtectedQuery);
        query = ParseQuerySecuredParameters(query, QuerySecuredParametersOutput.ExecutableQuery);
        if (!canContinue)
        {
            return null;
        }

        var command = this.dbOverride_CreateNewCommand(query, connection, transaction);

        command.CommandTimeout = this.ConnectionTimeout;
        return command;
    }

    /// <summary>
    /// Create a new Data Adapter based on the type of Database Access object
    /// </summary>
    protected IDbDataAdapter CreateNewDataAdapter(ref string query, out string securedQuery, IDbConnection connection)
    {
        // The skip flag from CreateNewCommand is discarded here. When a tag skips the query or a
        // session is available, the adapter factory therefore receives a null command.
        return this.dbOverride_CreateNewDataAdapter(this.CreateNewCommand(ref query, connection, out securedQuery, out _));
    }

    /// <summary>
    /// Get a database connection
    /// </summary>
    /// <returns>IDbConnection</returns>
    public IDbConnection GetConnection()
    {
        // Each public call starts its own counter, so retries spent by earlier calls do not
        // shorten this call's budget.
        var reTries = 0;

        return this.GetConnection(ref reTries);
    }

    /// <summary>
    /// Get a database connection
    /// </summary>
    /// <returns>IDbConnection</returns>
    /// <param name="reTries">Retries</param>
    protected virtual IDbConnection GetConnection(ref int reTries)
    {
        // Loops until a connection opens. On failure, HandleRetries is called with
        // treat-as-success disabled and its return value ignored, so the loop ends only when Open
        // succeeds or a retry hook throws. After the retry decision, conn is disposed with errors
        // swallowed, and a new connection is created on the next pass. reTries is shared by ref,
        // so attempts made here add to the count of the caller's own retry loop.
        IDbConnection conn = null;
        try
        {
            var foundConnection = false;
            while (!foundConnection)
            {
                try
                {
                    conn = this.dbOverride_CreateNewConnection();
                    this.OpenConnection(conn);
                    foundConnection = true;
                }
                catch (Exception ex)
                {
                    this.HandleRetries(ex, ref reTries, "Open connection request", ref conn, false);
                    try
                    {
                        if (conn != null)
                        {
                            conn.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return conn;
        }
        catch (Exception exc)
        {
            // Any exception that escapes the loop is logged, the connection is disposed, and the
            // original exception is rethrown with its stack intact.
            LoggerHelper.HandleException(exc, LogCategory.BusinessError);
            try
            {
                if (conn != null)
                {
                    conn.Dispose();
                    conn = null;
                }
            }
            catch (Exception)
            {
            }

            throw;
        }
    }

    /// <summary>
    /// Apply auditing configuration after the database connection has been opened but before its usage.
    /// </summary>
    protected virtual void ApplyAuditingOnConnectionOpen()
    {
    }

    /// <summary>
    /// Open a database connection
    /// </summary>
    /// <param name="connection"></param>
    protected virtual void OpenConnection(IDbConnection connection)
    {
        // Auditing is applied only after Open succeeds and only when the provider reports auditing
        // support. Any error it raises is swallowed, so auditing problems never make the open
        // fail.
        connection.Open();

        try
        {
            if (this.IsDatabaseQueryAuditingSupported)
            {
                this.ApplyAuditingOnConnectionOpen();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Execute a non-query command
    /// </summary>
    [Localizable(false)]
    protected void ExecuteNonQuery(string query, IDbConnection connection)
    {
        // Runs one statement on a connection, retrying through HandleRetries. Recognised prefixes:
        // '#' makes failure non-fatal, "*tidyup*" is stripped, "{key}" stores a scalar result in
        // the parameter store, and "(+N)" repeats the statement in batches of N; anything else
        // runs as a single statement. Without a session, a missing or closed connection is
        // replaced by a new one. The caller does not get that replacement back, because the
        // parameter is passed by value.
        var ignoreErrors = false;
        var startTime = DateTime.UtcNow;
        var secureSqlForLogging = string.Empty;

        // With '#', a failure still gets an error trace entry, but it is neither logged at error
        // level nor rethrown, so the caller sees success.
        if (query.StartsWith('#'))
        {
            query = query.Substring(1);
            ignoreErrors = true;
        }

        if (query.StartsWith("*tidyup*"))
        {
            // Replace removes the marker wherever it appears in the text, not only at the start.
            query = query.Replace("*tidyup*", "");
        }

        // One counter covers the reconnects and retries of the whole call, including those made
        // inside GetConnection.
        var reTries = 0;

        var foundConnection = false;
        try
        {
            while (!foundConnection)
            {
                // Reset on each pass, so the logged duration covers only the latest attempt.
                startTime = DateTime.UtcNow;
                try
                {
                    // With a session, the connection argument is not needed and may stay null.
                    if (!this.IsSessionAvailable)
                    {
                        if (connection == null || connection.State != ConnectionState.Open)
                        {
                            connection = this.GetConnection(ref reTries);
                        }
                    }

                    // Form "{key}statement": the text inside the first braces is the key, and the
                    // rest runs through ExecuteScalar, which has its own retry loop. Example:
                    // "{TOTAL}SELECT COUNT(*) FROM t" stores the count under TOTAL, which later
                    // "%" and "^v" tags read. A null or DBNull result is stored unchanged.
                    if (query.StartsWith('{'))
                    {
                        var id = query.Substring(1, query.IndexOf("}") - 1);
                        query = query.Substring(query.IndexOf("}") + 1);
                        this._parameters[id] = this.ExecuteScalar(query, connection);
                        var valueString = string.Empty;
                        if (this._parameters[id] != null && this._parameters[id] != DBNull.Value)
                        {
                            valueString = this._parameters[id].ToString();
                        }
                    }
                    else if (query.StartsWith("(+"))
                    {
                        // Form "(+N)statement": the statement runs repeatedly while each run
                        // affects exactly N rows, so the statement itself must limit each run to N
                        // rows. Example with N = 1000: runs affecting 1000, 1000 and 340 rows stop
                        // after the third, with a total of 2340. A missing ')' or a non-integer N
                        // raises an exception before the statement runs.
                        var bracket = query.IndexOf(")");
                        if (bracket < 0)
                        {
                            throw PelneRexMiscellaneousException.SQLCommandBracketNotFound();
                        }

                        // The limit is the text between "(+" and ')'. For "(+500)" the bracket is
                        // at index 5, so Substring(2, 3) gives "500".
                        var numberString = query.Substring(2, bracket - 2);
                        query = query.Substring(bracket + 1);

                        if (!Int32.TryParse(numberString, out var batchLimit))
                        {
                            throw PelneRexMiscellaneousException.InvalidBatchLimitFound(numberString);
                        }

                        IDbCommand command;

                        var totalMatchess = 0;

                        try
                        {
                            // Starting equal to the limit forces at least one run.
                            var numberofMatches = batchLimit;
                            var canContinueBatching = true;

                            var loopCount = 0;

                            while ((numberofMatches == batchLimit) && canContinueBatching)
                            {
                                // Each batch has its own retry counter, so failures in earlier
                                // batches do not use up the budget of later ones.
                                var batchRetries = 0;
                                var foundBatch = false;
                                while (!foundBatch && canContinueBatching)
                                {
                                    // The original text is parsed afresh on every attempt because
                                    // CreateNewCommand rewrites its argument. Control tags such as
                                    // "+" are therefore re-evaluated against the current parameter
                                    // values for each batch.
                                    var batchQuery = query;
                                    try
                                    {
                                        loopCount++;
                                        // The using block disposes each batch's command. In
                                        // session mode the command is null, and the using block
                                        // simply has nothing to dispose.
                                        using (command =
                                            this.CreateNewCommand(ref batchQuery, connection,
                                                out secureSqlForLogging, out canContinueBatching))
                                        {
                                            // A tag that says skip ends both loops at once and
                                            // suppresses the final summary entry.
                                            if (canContinueBatching)
                                            {
                                                this.StartTraceLogTimer(startTime, secureSqlForLogging);
                                                var existingQueryStartTime = DateTime.UtcNow;

                                                if (this.IsSessionAvailable)
                                                {
                                                    // The session runs the parsed, unwrapped batchQuery
                                                    // text.
                                                    numberofMatches = this.ExecuteNonQueryUsingSession(batchQuery);
                                                }
                                                else
                                                {
                                                    numberofMatches = command.ExecuteNonQuery();
                                                }

                                                foundBatch = true;
                                                this.StopTraceLogTimer();

                                                totalMatchess += numberofMatches;

                                                // only add entries for the first thousand loops otherwise we can end up logging 100,000 entries which causes all manner of problems.
                                                if (loopCount <= 1000)
                                                {
                                                    // loopCount rises on every attempt, retried ones
                                                    // included, so the cap counts attempts rather than
                                                    // completed batches.
                                                    this.AddTraceLogEntry(existingQueryStartTime, DateTime.UtcNow,
                                                        secureSqlForLogging, numberofMatches.ToString(),
                                                        false, $"Batch Operation {loopCount}: {totalMatchess}");
                                                }
                                            }
                                            else
                                            {
                                                // Logged at information level only; the statement
                                                // then completes without an error.
                                                LoggerHelper.Log(
                                                    "Unable to continue with SQL batching for query '" + batchQuery +
                                                    "'",
                                                    TraceEventType.Information, LogCategory.BusinessError);
                                            }
                                        }
                                    }
                                    catch (Exception newException)
                                    {
                                        LoggerHelper.LogException(
                                            "An error was encountered during SQL batching, will retry if appliable",
                                            newException);
                                        // Treat-as-success is allowed here, so a provider can
                                        // declare that a failed batch actually completed. The loop
                                        // then moves on with numberofMatches still holding the
                                        // previous batch's count, or N if none had run. Any
                                        // exception thrown by HandleRetries is wrapped below.
                                        foundBatch = this.HandleRetries(newException, ref batchRetries, batchQuery,
                                            ref connection);
                                    }
                                }
                            }

                            if (canContinueBatching)
                            {
                                this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging,
                                    totalMatchess.ToString());
                            }
                        }
                        catch (Exception exc)
                        {
                            // This wrapper is what reaches the outer catch. HandleRetries and its
                            // provider hooks there therefore see this generic exception, with the
                            // original as InnerException.
                            throw new Exception("An error occurred while batching an insert/update query", exc);
                        }
                    }
                    else
                    {
                        // Plain statement path: one parse, one execution, and one trace entry with
                        // the affected-row count.
                        var command = this.CreateNewCommand(ref query, connection, out secureSqlForLogging,
                            out var canContinue);

                        if (canContinue)
                        {
                            this.StartTraceLogTimer(startTime, secureSqlForLogging);
                            var result = string.Empty;
                            if (this.IsSessionAvailable)
                            {
                                // In session mode the command is null, and the rewritten query
                                // text is executed through the session instead.
                                result = this.ExecuteNonQueryUsingSession(query).ToString();
                            }
                            else
                            {
                                result = command.ExecuteNonQuery().ToString();
                            }

                            this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, result);
                        }
                    }

                    // Reached after any of the three forms succeeds, ending the outer retry loop.
                    foundConnection = true;
                }
                catch (Exception exception)
                {
                    // Returns true only when the provider treats the error as success. It returns
                    // false after a reconnect, or after the provider retry hook returned without
                    // throwing; the statement then runs again from the top.
                    foundConnection = this.HandleRetries(exception, ref reTries, query, ref connection, true);
                }
            }
        }
        catch (Exception ex)
        {
            // The provider decides from the query text whether a failure is expected. Such
            // failures are logged at information level without an error trace entry and are never
            // rethrown, even without '#'.
            if (!this.IsErrorIgnored(query))
            {
                this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ex.Message);
                if (!ignoreErrors)
                {
                    LoggerHelper.Log(secureSqlForLogging, "SQL Trace", TraceEventType.Error);
                    LoggerHelper.Log(secureSqlForLogging, ex.Message, TraceEventType.Error);
                    throw;
                }
            }
            else
            {
                LoggerHelper.Log(
                    "Suppressed failure executing an ignored statement (typically a DROP): " + ex.Message + ". SQL: " + secureSqlForLogging,
                    "SQL Trace", TraceEventType.Information);
            }
        }
    }

    /// <summary>
    /// Decides what happens after a failed attempt, in this order. With a session, the error is
    /// rethrown at once. Otherwise the pending trace timer is disabled. If treat-as-success is
    /// allowed and the provider says the statement completed, true is returned. If the provider
    /// asks for a reconnect and fewer than 10 retries have been counted, the connection is
    /// replaced. Otherwise the provider retry hook runs when retries are enabled, or the error is
    /// rethrown. Callers loop again on false.
    /// </summary>
    private bool HandleRetries(Exception ex, ref int reTries, string query, ref IDbConnection? conn, bool allowTreatAsSuccess = true)
    {
        if (this.IsSessionAvailable)
        {
            throw ex; // use what occurred at the start 
        }

        this.TraceLog?.DisableLogTimer();
        if (allowTreatAsSuccess && this.dbOverride_TreatExceptionAsSuccess(ex))
        {
            // The statement actually completed server-side, so treat it as
            // a success rather than retrying the non-idempotent DML.
            LoggerHelper.Log(
                "Driver error treated as success (the statement completed server-side): " + ex.Message + ". SQL: " + query,
                "SQL Trace", TraceEventType.Information);
            return true;
        }

        // reTries values 0 through 9 allow a reconnect; at 10 the error falls through to the
        // provider retry hook or is rethrown. The nested GetConnection shares the same counter
        // before it is increased here.
        if (reTries < 10 && this.RecreateConnection(ex))
        {
            if (conn != null)
            {
                try
                {
                    conn.Close();
                    conn.Dispose();
                }
                catch (Exception)
                {
                    // intentionally ignored
                }
            }

            // Clearing the reference first means that if the new connection cannot be opened, the
            // caller's variable holds null rather than the connection just disposed.
            conn = null;
            conn = this.GetConnection(ref reTries);
            reTries++;
        }
        else
        {
            if (this.IsRetryEnabled)
            {
                // The hook either throws to give up or returns so the caller retries. reTries is
                // passed by ref so the hook can count attempts.
                this.dbOverride_HandleRetries(ex, ref reTries, query);
            }
            else
            {
                throw ex;
            }
        }

        // False tells the caller the statement did not complete and must be run again.
        return false;
    }

    /// <inheritdoc />
    public void Internal_HandleRetries(Exception ex, ref int reTries, string query)
    {
        // The Internal_ methods expose the protected hooks unchanged, so code outside the class
        // hierarchy can use the same retry, reconnect, session and error-ignoring decisions.
        this.dbOverride_HandleRetries(ex, ref reTries, query);
    }

    /// <summary>
    /// This is the default implementation
    /// </summary>
    protected virtual void dbOverride_HandleRetries(Exception ex, ref int reTries, string query)
    {
        // Unless overridden, any error that does not lead to a reconnect ends the caller's retry
        // loop immediately.
        throw ex;
    }

    /// <summary>
    /// Returns true when a driver exception actually indicates that the statement
    /// completed server-side. Callers can treat these as successes rather than
    /// retrying non-idempotent DML. The default is conservative:
    /// nothing is treated as a success.
    /// </summary>
    protected virtual bool dbOverride_TreatExceptionAsSuccess(Exception ex)
    {
        // With this default, HandleRetries never returns true.
        return false;
    }

    /// <inheritdoc />
    public bool Internal_TreatExceptionAsSuccess(Exception ex)
    {
        return this.dbOverride_TreatExceptionAsSuccess(ex);
    }

    /// <summary>
    /// Determine if we should create a new connection
    /// </summary>
    protected virtual bool RecreateConnection(Exception ex)
    {
        // With this default no reconnects happen, so failures go straight to
        // dbOverride_HandleRetries or are rethrown.
        return false;
    }

    /// <inheritdoc />
    public bool Internal_RecreateConnection(Exception ex)
    {
        return this.RecreateConnection(ex);
    }

    /// <inheritdoc />
    public void Internal_OpenConnection(IDbConnection connection)
    {
        this.OpenConnection(connection);
    }

    /// <summary>
    /// Execute a non-query command
    /// </summary>
    protected void ExecuteNonQuery(string query, IDbConnection connection, IDbTransaction transaction)
    {
        // Transactional variant with the same prefixes but no retry loop. In this class it is
        // called from ExecuteInTransactionScope, which rolls back and reruns the whole list when a
        // statement fails.
        var startTime = DateTime.UtcNow;
        var ignoreErrors = false;
        var secureSqlForLogging = string.Empty;

        if (query.StartsWith('#'))
        {
            query = query.Substring(1);
            ignoreErrors = true;
        }

        if (query.StartsWith("*tidyup*"))
        {
            query = query.Replace("*tidyup*", "");
        }

        try
        {
            // The captured scalar runs inside the same transaction, so it sees that transaction's
            // uncommitted changes.
            if (query.StartsWith('{'))
            {
                var queryId = query.Substring(1, query.IndexOf("}") - 1);
                query = query.Substring(query.IndexOf("}") + 1);
                this._parameters[queryId] = this.ExecuteScalar(query, connection, transaction);
                var valueString = string.Empty;
                if (this._parameters[queryId] != null && this._parameters[queryId] != DBNull.Value)
                {
                    valueString = this._parameters[queryId].ToString();
                }
            }
            else if (query.StartsWith("(+"))
            {
                var bracket = query.IndexOf(")");
                if (bracket < 0)
                {
                    throw PelneRexMiscellaneousException.SQLCommandBracketNotFound();
                }

                var numberString = query.Substring(2, bracket - 2);
                query = query.Substring(bracket + 1);

                if (!Int32.TryParse(numberString, out var batchLimit))
                {
                    throw PelneRexMiscellaneousException.InvalidBatchLimitFound(numberString);
                }

                // Unlike the non-transactional path, the query is parsed once and the same command
                // object is executed repeatedly, so control tags are not re-evaluated between
                // batches. A tag that skips the statement means no run and no trace entry.
                var command = this.CreateNewCommand(ref query, connection, transaction, out secureSqlForLogging,
                    out var canContinue);
                var totalMatches = 0;
                if (canContinue)
                {
                    var numberofMatches = batchLimit;
                    // Repeats while each run affects exactly batchLimit rows; there is no cap on
                    // the number of runs.
                    while (numberofMatches == batchLimit)
                    {
                        this.StartTraceLogTimer(startTime, secureSqlForLogging);
                        numberofMatches = command.ExecuteNonQuery();
                        this.StopTraceLogTimer();
                        totalMatches += numberofMatches;
                    }

                    this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, totalMatches.ToString());
                }
            }
            else
            {
                var command = this.CreateNewCommand(ref query, connection, transaction, out secureSqlForLogging,
                    out var canContinue);
                if (canContinue)
                {
                    this.StartTraceLogTimer(startTime, secureSqlForLogging);
                    var result = command.ExecuteNonQuery().ToString();
                    this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, result);
                }
            }
        }
        catch (Exception ex)
        {
            // Stops the running trace timer before the error is recorded.
            this.StopTraceLogTimer();
            if (!this.IsErrorIgnored(query))
            {
                this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ex.Message);
                if (!ignoreErrors)
                {
                    LoggerHelper.Log(secureSqlForLogging, "SQL Trace", TraceEventType.Error);
                    LoggerHelper.Log(secureSqlForLogging, ex.Message, TraceEventType.Error);
                    throw;
                }
            }
            else
            {
                LoggerHelper.Log(
                    "Suppressed failure executing an ignored statement (typically a DROP): " + ex.Message + ". SQL: " + secureSqlForLogging,
                    "SQL Trace", TraceEventType.Information);
            }
        }
    }

    /// <summary>
    /// Parse the SQL query to identify any custom tags
    /// </summary>
    [Localizable(false)]
    public string ParseQuery(string query, out bool canContinue)
    {
        // Handles only the first "//{" tag in the query. Its first character selects the command,
        // and the rest is split on '@' into arguments. A tag either substitutes a computed number
        // into the text, assigns a parameter and skips the statement, or gates the statement on a
        // comparison. A tag with an unrecognised command character leaves the query unchanged, tag
        // text included, and canContinue becomes true.
        if (query.Contains("//{"))
        {
            var valueStart = query.IndexOf("//{", StringComparison.Ordinal);
            var valueEnd = query.IndexOf("}", valueStart);
            // Text after the tag's closing brace. Only the comparison commands use it, so a
            // passing comparison drops the tag and anything before it. Example:
            // "//{>MAX_OBJ@0}DELETE FROM t" becomes "DELETE FROM t".
            var queryOnly = query.Substring(valueEnd + 1);

            // IndexOf returns -1 when no closing brace follows the tag, and this check turns that
            // into a dedicated exception.
            if (valueEnd <= 0)
            {
                throw PelneRexMiscellaneousException.NoEndCommandMarkerFoundInTheQuery();
            }

            // Example: "//{%25@1000}" gives valueString "%25@1000", command "%" and arguments
            // ["25", "1000"].
            var valueString = query.Substring(valueStart + 3, valueEnd - valueStart - 3);
            var command = valueString.Substring(0, 1);
            string[] argArray;
            var argString = valueString.Substring(1);
            argArray = argString.Split('@');

            switch (command)
            {
                // "&": numeric values are stored as long and anything else as the raw string. The
                // assignment consumes the statement: an empty query with canContinue false is
                // returned, so callers run nothing. Example: "//{&CURRENT_START@0}" stores 0L
                // under CURRENT_START.
                case ("&"):
                    //SET PARAMENTER COMMAND
                    // eg '//{&CURRENT_START@0}';
                    if (argArray.Length < 2)
                    {
                        throw PelneRexMiscellaneousException.IncorrectNumberOfQueryArguments();
                    }

                    if (Int64.TryParse(argArray[1], out var numericParameter))
                    {
                        this._parameters[argArray[0]] = numericParameter;
                    }
                    else
                    {
                        this._parameters[argArray[0]] = argArray[1];
                    }

                    canContinue = false;
                    return "";
                case ("%"):
                    //PERCENT COMMAND
                    //  eg '//{%25@1000}'; to return 25% of TOTAL, limited to 1000 minus RUNNING_TOTAL
                    if (!this._parameters.ContainsKey("TOTAL"))
                    {
                        throw PelneRexMiscellaneousException.NoTotalParamaterHasBeenFoundPercentCannotBeCalculated();
                    }

                    // "%": the count is the ceiling of the given percentage of TOTAL. Example: 25%
                    // of a TOTAL of 1234 is 308.5, rounded up to 309. With a second argument of
                    // 1000 and a RUNNING_TOTAL of 900, only 100 remain, so 100 is substituted.
                    // Once RUNNING_TOTAL reaches 1000 the statement is skipped. A missing
                    // RUNNING_TOTAL counts as 0.
                    var percentDouble = Convert.ToDouble(argArray[0]);
                    var percentLong = (long) Math.Ceiling(percentDouble / 100 *
                                                          Convert.ToInt64(this._parameters["TOTAL"]));

                    //CHECK IF WE GOT A MAX SIZE TO PREVENT SELECTING TO MANY RECORDS AT EXPORT AND STOPPING AFTER MAX REACHED
                    if (argArray.Length > 1)
                    {
                        long runningTotal = 0;
                        if (this._parameters.ContainsKey("RUNNING_TOTAL"))
                        {
                            runningTotal = Convert.ToInt64(this._parameters["RUNNING_TOTAL"]);
                        }

                        var maxSize = long.Parse(argArray[1]);
                        var numberLeft = maxSize - runningTotal;
                        if (numberLeft <= 0)
                        {
                            canContinue = false;
                            return "";
                        }

                        if (numberLeft < percentLong)
                        {
                            percentLong = numberLeft;
                        }
                    }

                    // The whole tag, delimiters included, is replaced by the number, and every
                    // identical copy of the tag is replaced too. If a throttling tag remains and
                    // no other percent tag does, ParseQuery recurses to resolve it before the
                    // query is returned.
                    query = query.Replace("//{" + valueString + "}", percentLong.ToString());

                    //IF WE TALK ABOUT PERCENT THEN THERE CAN BE A PARAMETER TO CALCULATE THE THROTTLLING
                    //THIS NEED TO BE AT THE END OF THE QUERY SO WE regenerate it after the percent have been calculated
                    if (query.Contains("//{^") && !query.Contains("//{%"))
                    {
                        //WE NEED TO HAVE ALL ARGUMENTS AT THE END OF THE QUERY
                        //REBUILD THA QUERY
                        query = this.ParseQuery(query, out canContinue);
                    }

                    break;
                case ("^"):
                    //THROTTLING COMMAND
                    //eg '//{^v@30}'; to return TOTAL divided by 30
                    // or '//{^x@10}'; to return 100 divided by 10
                    if (argArray.Length < 2)
                    {
                        throw PelneRexMiscellaneousException.UnexpectedNumberIfNthingArguments();
                    }

                    // "^": in "v" mode the fraction is the argument divided by TOTAL; otherwise it
                    // is the argument divided by 100. The fraction is capped at 1, and the
                    // substituted divisor is 1 over it, rounded to one decimal. Examples:
                    // "//{^v@30}" with a TOTAL of 600 gives 0.05 and a divisor of 20; "//{^x@10}"
                    // gives 0.1 and a divisor of 10; a TOTAL of 0 leaves both the fraction and the
                    // divisor at 1.
                    var dPercent = Convert.ToDouble(argArray[1]);
                    double div = 1;
                    double percent = 1;

                    if (argArray[0].ToString().Equals("v"))
                    {
                        if (!this._parameters.ContainsKey("TOTAL"))
                        {
                            throw PelneRexMiscellaneousException
                                .NoTotalParamaterHasBeenFoundPercentCannotBeCalculated();
                        }

                        var Total = Convert.ToInt64(
                            this._parameters["TOTAL"]);
                        if (Total > 0)
                        {
                            percent = dPercent / Total;
                        }
                    }
                    else
                    {
                        percent = dPercent / 100;
                    }

                    if (percent > 1)
                    {
                        percent = 1;
                    }

                    div = Math.Round(1 / percent, 1);
                    if (div == 0)
                    {
                        div = 1;
                    }

                    query = query.Replace("//{" + valueString + "}", div.ToString());

                    break;
                case ("+"):
                    //PLUS COMMAND RETURNS THE MAX NUMBER OF ROWS MINUS RUNNING_TOTAL, OPTIONALLY LIMITED BY THE SECOND ARGUMENT
                    //  eg '//{+1000@200}'; to return the next 200 records or less
                    long running_total = 0;
                    if (this._parameters.ContainsKey("RUNNING_TOTAL"))
                    {
                        running_total = Convert.ToInt64(this._parameters["RUNNING_TOTAL"]);
                    }

                    // "+": the remaining count is the first argument minus RUNNING_TOTAL, which is
                    // 0 when unset; if nothing remains, the statement is skipped. A positive
                    // second argument smaller than the remainder caps it, and a non-numeric one is
                    // ignored. Example: "//{+1000@200}" gives 200 when RUNNING_TOTAL is 0 and 100
                    // when it is 900. The same throttling recursion as for "%" follows.
                    var maxSizePlus = long.Parse(argArray[0]);
                    var numberLeftPlus = maxSizePlus - running_total;
                    if (numberLeftPlus <= 0)
                    {
                        canContinue = false;
                        return "";
                    }

                    if (argArray.Length > 1)
                    {
                        //If we have more arguments then we check the number left to import
                        if (long.TryParse(argArray[1], out var iTryNumberLeftPlus) && iTryNumberLeftPlus > 0 &&
                            iTryNumberLeftPlus < numberLeftPlus)
                        {
                            numberLeftPlus = iTryNumberLeftPlus;
                        }
                    }

                    query = query.Replace("//{" + valueString + "}", numberLeftPlus.ToString());

                    //IF WE TALK ABOUT PERCENT THEN THERE CAN BE A PARAMETER TO CALCULATE THE THROTTLLING
                    //THIS NEED TO BE AT THE END OF THE QUERY SO WE regenerate it after the percent have been calculated
                    if (query.Contains("//{^") && !query.Contains("//{%"))
                    {
                        //WE NEED TO HAVE ALL ARGUMENTS AT THE END OF THE QUERY
                        //REBUILD THA QUERY
                        query = this.ParseQuery(query, out canContinue);
                    }

                    break;
                // "=", ">" and "<" compare a stored parameter, converted to long, with the second
                // argument. The parameter must already exist, and a non-numeric stored string
                // makes the conversion throw. A failing comparison skips the statement; a passing
                // one keeps only the text after the tag. Example: with CURRENT_START = 4,
                // "//{=CURRENT_START@4}UPDATE t SET a = 1" runs "UPDATE t SET a = 1".
                case ("="):
                case (">"):
                case ("<"):
                    //EQUALSTO COMMAND 
                    //  eg '//{=CURRENT_START@4}'; to return the next query if the @CURRENT_START is equals to 4
                    //  eg '//{>MAX_OBJ@0}'; to return the next query if the @MAX_OBJ is greather than 0
                    if (argArray.Length < 2)
                    {
                        throw PelneRexMiscellaneousException.IncorrectNumberOfQueryArguments();
                    }

                    if (!this._parameters.ContainsKey(argArray[0]))
                    {
                        throw PelneRexMiscellaneousException.QueryParamaterHasBeenFound(argArray[0]);
                    }

                    var parameterValue = Convert.ToInt64(this._parameters[argArray[0]]);

                    if (command == "=")
                    {
                        if (parameterValue != long.Parse(argArray[1]))
                        {
                            canContinue = false;
                            return "";
                        }
                    }
                    else if (command == ">")
                    {
                        if (parameterValue <= long.Parse(argArray[1]))
                        {
                            canContinue = false;
                            return "";
                        }
                    }
                    else if (command == "<")
                    {
                        if (parameterValue >= long.Parse(argArray[1]))
                        {
                            canContinue = false;
                            return "";
                        }
                    }

                    query = queryOnly;
                    break;
            }
        }

        // Only the masked form is written to the trace, so unwrapped hidden values do not appear
        // there.
        if (this.IsTracingEnabled)
        {
            LoggerHelper.Log(this.ParseQuerySecuredParameters(query, QuerySecuredParametersOutput.ProtectedQuery),
                "SQL Trace", TraceEventType.Information);
        }

        // Reached when no tag was present, when an unknown command was used, or after a
        // substitution or a passing comparison.
        canContinue = true;
        return query;
    }

    /// <inheritdoc />
    public long GetCount(string query)
    {
        // Opens and closes its own connection. Convert.ToInt64 turns a null result, such as that
        // of a skipped query, into 0, while a DBNull result makes it throw.
        IDbConnection conn = null;
        try
        {
            conn = this.GetConnection();
            var count = Convert.ToInt64(this.ExecuteScalar(query, conn));

            if (conn != null)
            {
                conn.Close();
            }

            return count;
        }
        catch (Exception ex)
        {
            try
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            catch (Exception)
            {
            }

            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <inheritdoc />
    public long GetCount(string query, IDbConnection connection)
    {
        // Uses the caller's connection and leaves it open; failures are logged and rethrown.
        try
        {
            var count = Convert.ToInt64(this.ExecuteScalar(query, connection));

            return count;
        }
        catch (Exception ex)
        {
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Execute a scalar query
    /// </summary>
    public object? ExecuteScalar(string query, IDbConnection connection, IDbTransaction transaction)
    {
        // Transactional scalar: a single attempt with no retry. A null or DBNull result is traced
        // as an empty string and returned unchanged; a skipped query returns null.
        var startTime = DateTime.UtcNow;
        var secureSqlForLogging = string.Empty;
        try
        {
            var cmd = this.CreateNewCommand(ref query, connection, transaction, out secureSqlForLogging, out var canContinue);
            if (canContinue)
            {
                this.StartTraceLogTimer(startTime, secureSqlForLogging);
                var response = cmd.ExecuteScalar();
                if (response == null || response == DBNull.Value)
                {
                    this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, "");
                }
                else
                {
                    this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, response.ToString());
                }

                return response;
            }

            return null;
        }
        catch (Exception ex)
        {
            this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ex.Message);
            LoggerHelper.Log(secureSqlForLogging, "SQL Trace", TraceEventType.Error);
            LoggerHelper.Log(secureSqlForLogging, ex.Message, TraceEventType.Error);
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + secureSqlForLogging, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Execute a scalar query
    /// </summary>
    public object? ExecuteScalar(string query, IDbConnection connection)
    {
        // Retries until the scalar succeeds. HandleRetries runs with treat-as-success disabled and
        // its result ignored, so only success or a throwing retry hook ends the loop. Without a
        // session, a missing or closed connection is replaced, and the replacement stays local to
        // this call.
        var startTime = DateTime.UtcNow;
        var reTries = 0;
        var foundConnection = false;
        var secureSqlForLogging = string.Empty;
        try
        {
            object? response = null;
            while (!foundConnection)
            {
                startTime = DateTime.UtcNow;
                try
                {
                    if (!this.IsSessionAvailable)
                    {
                        if (connection == null || connection.State != ConnectionState.Open)
                        {
                            connection = this.GetConnection(ref reTries);
                        }
                    }

                    var cmd =
                        this.CreateNewCommand(ref query, connection, out secureSqlForLogging, out var canContinue);

                    if (canContinue)
                    {
                        this.StartTraceLogTimer(startTime, secureSqlForLogging);
                        if (this.IsSessionAvailable)
                        {
                            response = this.ExecuteScalarUsingSession(query);
                        }
                        else
                        {
                            response = cmd.ExecuteScalar();
                        }

                        if (response == null || response == DBNull.Value)
                        {
                            this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, "");
                        }
                        else
                        {
                            this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging,
                                response.ToString());
                        }
                    }

                    foundConnection = true;
                }
                catch (Exception ex)
                {
                    // The provider retry hook receives the masked SQL rather than the executable
                    // text.
                    this.HandleRetries(ex, ref reTries, secureSqlForLogging, ref connection, false);
                }
            }

            return response;
        }
        catch (Exception ex)
        {
            this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ex.Message);
            LoggerHelper.Log(secureSqlForLogging, "SQL Trace", TraceEventType.Error);
            LoggerHelper.Log(secureSqlForLogging, ex.Message, TraceEventType.Error);
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + secureSqlForLogging, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Execute a non-query command using a Session provider
    /// </summary>
    /// <param name="query">SQL strings entered</param>
    protected virtual int ExecuteNonQueryUsingSession(string query)
    {
        // Default session implementation: runs nothing and reports zero affected rows.
        return 0;
    }

    /// <summary>
    /// Execute a scalar query using a Session Provider
    /// </summary>
    /// <param name="query">SQL strings entered</param>
    protected virtual object? ExecuteScalarUsingSession(string query)
    {
        // Default returns null, so GetCount over a session with no override yields 0.
        return null;
    }

    /// <inheritdoc />
    public int Internal_ExecuteNonQueryUsingSession(string query)
    {
        return this.ExecuteNonQueryUsingSession(query);
    }

    /// <inheritdoc />
    public object? Internal_ExecuteScalarUsingSession(string query)
    {
        return this.ExecuteScalarUsingSession(query);
    }

    /// <summary>
    /// Execute a scalar query
    /// </summary>
    public object ExecuteScalar(string query)
    {
        // Opens a connection only when no session is available, and closes it afterwards. The
        // per-statement retry happens inside the two-argument overload.
        IDbConnection conn = null;
        try
        {
            object response = null;
            if (!this.IsSessionAvailable)
            {
                conn = this.GetConnection();
            }

            response = this.ExecuteScalar(query, conn);

            // if we don't have a session then we need to close the connection
            if (!this.IsSessionAvailable)
            {
                conn.Close();
            }

            return response;
        }
        catch (Exception ex)
        {
            if (!this.IsSessionAvailable)
            {
                try
                {
                    conn.Close();
                }
                catch (Exception)
                {
                }
            }

            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// gets a DataTable of records based upon an array of queries sent.
    /// </summary>
    public DataTable GetDatatable(List<string> queries)
    {
        // Runs a list of queries on one connection and returns the rows of the last non-tidy-up
        // query. Earlier queries run as non-queries, the last fills a DataSet with retries, and
        // "*tidyup*" queries run afterwards wherever they sit in the list. Tidy-up queries do not
        // run here if filling fails. The last query is matched by text, so an earlier identical
        // query is also used to fill the DataSet.
        IDbConnection conn = null;
        var query = "";
        var reTries = 0;
        try
        {
            if (!this.IsSessionAvailable)
            {
                conn = this.GetConnection(ref reTries);
            }

            var ds = new DataSet();

            var nonTidyUpQueries = this.GetNonTidyUpQueries(queries);

            var tidyUpQueries = this.GetTidyUpQueries(queries);


            foreach (var q in nonTidyUpQueries)
            {
                query = q;
                if (q == nonTidyUpQueries.Last())
                {
                    var foundConnection = false;
                    var startTime = DateTime.UtcNow;
                    try
                    {
                        while (!foundConnection)
                        {
                            startTime = DateTime.UtcNow;
                            try
                            {
                                if (!this.IsSessionAvailable)
                                {
                                    if (conn == null || conn.State != ConnectionState.Open)
                                    {
                                        conn = this.GetConnection(ref reTries);
                                    }
                                }

                                var tempQuery = q;

                                if (this.IsSessionAvailable)
                                {
                                    this.AddDataTableFromSession(ds, tempQuery);
                                }
                                else
                                {
                                    this.AddDataTable(ds, ref tempQuery, conn);
                                }

                                // Records the row count of the first table in the DataSet.
                                this.AddTraceLogEntry(startTime, DateTime.UtcNow, this.ParseQuerySecuredParameters(q, QuerySecuredParametersOutput.ProtectedQuery),
                                    ds.Tables[0].Rows.Count.ToString());
                                foundConnection = true;
                            }
                            catch (Exception ex)
                            {
                                this.HandleRetries(ex, ref reTries, q, ref conn, false);
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, this.ParseQuerySecuredParameters(q, QuerySecuredParametersOutput.ProtectedQuery), ex2.Message);
                        throw;
                    }
                }
                else
                {
                    this.ExecuteNonQuery(q, conn);
                }
            }

            foreach (var tidyUpQuery in tidyUpQueries)
            {
                this.ExecuteNonQuery(tidyUpQuery, conn);
            }

            if (!this.IsSessionAvailable && conn != null)
            {
                conn.Close();
            }

            // An empty list, or one with only tidy-up queries, leaves the DataSet without tables,
            // so Tables[0] throws and the error is logged and rethrown. The returned copy is
            // independent of the local DataSet.
            return ds.Tables[0].Copy();
        }
        catch (Exception ex)
        {
            if (!this.IsSessionAvailable && conn != null)
            {
                try
                {
                    conn.Close();
                }
                catch (Exception)
                {
                }
            }

            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Add a datatable to an existing dataset.
    /// </summary>
    /// <param name="dataset">Dataset to be added to.</param>
    /// <param name="query">SQL query.</param>
    protected virtual void AddDataTableFromSession(DataSet dataset, string query)
    {
    }

    /// <inheritdoc />
    public void Internal_AddDataTableFromSession(DataSet dataset, string query)
    {
        this.AddDataTableFromSession(dataset, query);
    }

    /// <summary>
    /// gets a DataTable of records based upon the query sent
    /// </summary>
    public DataTable GetDatatable(string query, IDbConnection connection)
    {
        // Fills from a single query on the caller's connection, reopening it when it is missing or
        // closed, without checking for a session. The masked SQL is built once, from the raw
        // query, for all trace entries.
        var startTime = DateTime.UtcNow;
        var reTries = 0;
        var foundConnection = false;
        var secureSqlForLogging = this.ParseQuerySecuredParameters(query, QuerySecuredParametersOutput.ProtectedQuery);
        try
        {
            var ds = new DataSet();
            while (!foundConnection)
            {
                startTime = DateTime.UtcNow;
                try
                {
                    if (connection == null || connection.State != ConnectionState.Open)
                    {
                        connection = this.GetConnection(ref reTries);
                    }

                    this.AddDataTable(ds, ref query, connection);
                    this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging,
                        ds.Tables[0].Rows.Count.ToString());
                    foundConnection = true;
                }
                catch (Exception ex)
                {
                    // Treat-as-success is disabled, so only a successful fill or a throwing retry
                    // hook leaves the loop.
                    this.HandleRetries(ex, ref reTries, query, ref connection, false);
                }
            }

            return ds.Tables[0].Copy();
        }
        catch (Exception ex)
        {
            this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ex.Message);
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + secureSqlForLogging, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Add a datatable to an existing dataset.
    /// </summary>
    /// <param name="dataset">Dataset to be added to.</param>
    /// <param name="query">SQL query.</param>
    /// <param name="connection">Database connection.</param>
    protected virtual void AddDataTable(DataSet dataset, ref string query, IDbConnection connection)
    {
        try
        {
            // The adapter's command comes from CreateNewCommand, so tags and hidden values are
            // resolved before Fill, and the rewritten text flows back through the ref parameter.
            var adapter = this.CreateNewDataAdapter(ref query, out var secureQuery, connection);
            adapter.Fill(dataset);
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, LogCategory.BusinessError);
            throw;
        }
    }

    /// <inheritdoc />
    public void Internal_AddDataTable(DataSet dataset, ref string query, IDbConnection connection)
    {
        this.AddDataTable(dataset, ref query, connection);
    }

    /// <summary>
    /// gets a DataTable of records based upon the query sent
    /// </summary>
    public DataTable GetDatatable(string query)
    {
        // Uses a new connection and a new DataSet on every attempt, so a failed attempt leaves no
        // partial tables behind. Closing and retrying depend on IsSessionSupported: when the
        // provider supports sessions, the connection is not closed here and any failure is
        // rethrown without a retry.
        var startTime = DateTime.UtcNow;
        var reTries = 0;
        var foundConnection = false;
        DataSet ds = null;
        var secureSqlForLogging = this.ParseQuerySecuredParameters(query, QuerySecuredParametersOutput.ProtectedQuery);
        try
        {
            while (!foundConnection)
            {
                startTime = DateTime.UtcNow;
                IDbConnection conn = null;
                try
                {
                    if (!this.IsSessionAvailable)
                    {
                        conn = this.GetConnection(ref reTries);
                    }

                    ds = new DataSet();

                    if (this.IsSessionAvailable)
                    {
                        this.AddDataTableFromSession(ds, query);
                    }
                    else
                    {
                        this.AddDataTable(ds, ref query, conn);
                    }


                    this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ds.Tables[0].Rows.Count.ToString());
                    if (!this.IsSessionSupported)
                    {
                        conn.Close();
                    }

                    foundConnection = true;
                }
                catch (Exception ex)
                {
                    if (!this.IsSessionSupported && conn != null)
                    {
                        try
                        {
                            conn.Close();
                        }
                        catch (Exception)
                        {
                        }

                        // Retried only when a connection was obtained; a failure before that, such
                        // as inside GetConnection, is rethrown.
                        this.HandleRetries(ex, ref reTries, query, ref conn, false);
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return ds.Tables[0].Copy();
        }
        catch (Exception ex)
        {
            this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ex.Message);
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + secureSqlForLogging, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Execute a non-query database command
    /// </summary>
    public void Execute(string query, IDbConnection connection)
    {
        // Adds database-error logging around ExecuteNonQuery; the caller keeps ownership of the
        // connection.
        try
        {
            this.ExecuteNonQuery(query, connection);
        }
        catch (Exception ex)
        {
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <inheritdoc />
    public void Execute(List<string> queries)
    {
        // A transaction is used only when the provider makes it the default and there is more than
        // one query. A single query, or a provider without batch mode, takes the plain path
        // without a transaction.
        if (this.IsTransactionDefaultBatchMode && queries.Count > 1)
        {
            this.ExecuteInTransactionScope(queries);
        }
        else
        {
            this.Execute(queries, false);
        }
    }

    /// <summary>
    /// Runs the whole list inside one transaction and retries the entire list, not single
    /// statements. Each attempt opens its own connection and begins a transaction. All statements
    /// run through the transactional ExecuteNonQuery, then the transaction is committed and the
    /// connection closed and disposed.
    /// </summary>
    private void ExecuteInTransactionScope(List<string> queries)
    {
        var reTries = 0;
        var foundConnection = false;
        var query = "";
        try
        {
            while (!foundConnection)
            {
                IDbConnection conn = null;
                IDbTransaction transaction = null;
                try
                {
                    conn = this.GetConnection(ref reTries);
                    // A null transaction counts as a failed start: the counter shared with
                    // GetConnection is increased, the connection is discarded, and the attempt is
                    // repeated. Beyond 30, the method gives up with an exception.
                    transaction = conn.BeginTransaction();
                    if (transaction == null)
                    {
                        reTries++;
                        if (reTries > 30)
                        {
                            throw new Exception("Unable to start transaction");
                        }

                        try
                        {
                            conn.Close();
                            conn.Dispose();
                        }
                        catch (Exception)
                        {
                        }

                        // The wait is a fixed second, so repeated null transactions alone cost at
                        // most about 30 seconds before the method gives up.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // Loop queries.
                        foreach (var q in queries)
                        {
                            query = q;
                            // '#' and the other prefixes are honoured for each statement. Any
                            // failure leaves the loop and rolls the whole transaction back.
                            this.ExecuteNonQuery(q, conn, transaction);
                        }

                        try
                        {
                            transaction.Commit();
                            transaction.Dispose();
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            conn.Close();
                            conn.Dispose();
                        }
                        catch (Exception)
                        {
                        }

                        foundConnection = true;
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back everything this attempt did. HandleRetries, with treat-as-success
                    // allowed, then decides whether the loop ends or the entire list runs again on
                    // a fresh connection.
                    if (transaction != null)
                    {
                        try
                        {
                            transaction.Rollback();
                            transaction.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    try
                    {
                        // Only closed here; HandleRetries disposes it when it reconnects.
                        conn?.Close();
                    }
                    catch (Exception)
                    {
                    }

                    foundConnection = this.HandleRetries(ex, ref reTries, query, ref conn);
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Execute an array list of non-query database commands
    /// </summary>
    public void Execute(List<string> queries, bool useTransaction)
    {
        // True delegates to Execute(List), which still uses a transaction only when the provider
        // defaults to batch mode and there is more than one query.
        if (useTransaction)
        {
            this.Execute(queries);
            return;
        }

        // Without a transaction, all statements run in list order on one connection, tidy-up ones
        // included, each with its own retries inside ExecuteNonQuery.
        IDbConnection conn = null;
        var query = "";
        try
        {
            if (!this.IsSessionAvailable)
            {
                conn = this.GetConnection();
            }

            foreach (var q in queries)
            {
                query = q;
                this.ExecuteNonQuery(q, conn);
            }

            if (!this.IsSessionAvailable && conn != null)
            {
                conn.Close();
            }
        }
        catch (Exception ex)
        {
            // check if we can tidy-up the queries.
            try
            {
                // After a failure, the tidy-up statements run again, whether or not they already
                // ran, as long as a session or an open connection remains. Their errors are
                // swallowed, so the original exception is the one rethrown.
                if (this.IsSessionAvailable || (conn != null && conn.State == ConnectionState.Open))
                {
                    var tidyUpQueries = this.GetTidyUpQueries(queries);
                    foreach (var tidyUpQuery in tidyUpQueries)
                    {
                        this.ExecuteNonQuery(tidyUpQuery, conn);
                    }
                }
            }
            catch
            {
            }

            if (!this.IsSessionAvailable && conn != null)
            {
                try
                {
                    conn.Close();
                }
                catch (Exception)
                {
                }
            }

            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// This method continued to process SQL statements despite errors.
    /// </summary>
    public List<string> Execute_ContinueOnFailure(List<string> queries)
    {
        // Runs every statement on one connection and collects each failure's message instead of
        // stopping; an empty result means all succeeded. Only a failure to get or close the
        // connection reaches the outer catch.
        IDbConnection conn = null;
        try
        {
            // all the errors generated from the SQL statement
            var result = new List<string>();
            conn = this.GetConnection();
            foreach (var query in queries)
            {
                try
                {
                    this.ExecuteNonQuery(query, conn);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + query, TraceEventType.Error, LogCategory.BusinessError);
                    LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". " + Globalization.Shared.Error + ": " + ex.Message,
                        TraceEventType.Error, LogCategory.BusinessError);
                    result.Add(ex.Message);
                }
            }

            conn.Close();
            return result;
        }
        catch (Exception ex)
        {
            try
            {
                conn.Close();
            }
            catch (Exception)
            {
            }

            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Close a Data Reader and shut things down
    /// </summary>
    /// <param name="dataReader"></param>
    /// <param name="connection"></param>
    public void CloseDataReader(IDataReader dataReader, IDbConnection connection)
    {
        // Closes the reader and then the connection independently, swallowing errors, so a failure
        // closing the reader does not stop the connection being closed. A null or already closed
        // connection is skipped.
        try
        {
            if (dataReader != null)
            {
                dataReader.Close();
            }
        }
        catch (Exception)
        {
        }

        try
        {
            if (connection != null && connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Get all columns from current DataReader position.
    /// </summary>
    public virtual object[] GetDataReaderValues(IDataReader reader)
    {
        // The array is sized to the reader's field count and filled with the current row's values.
        var values = new object[reader.FieldCount];
        reader.GetValues(values);

        return values;
    }

    /// <summary>
    /// gets a SQL data reader based upon the reader arguments sent
    /// </summary>
    public virtual ISQLDataReader GetSQLDataReader(DatabaseReaderArguments readerArgs)
    {
        try
        {
            // Wraps the opened reader together with a reference back to this access object;
            // opening errors are logged and rethrown.
            return new SQLDataReader
            {
                DataReader = this.OpenDataReader(readerArgs),
                DatabaseAccess = this
            };
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Determines if the database provider has a specific SQLDataReader.
    /// </summary>
    public virtual bool HasCustomSQLDataReader => false;

    /// <summary>
    /// opens a IDataReader based upon the query sent
    /// </summary>
    public IDataReader OpenDataReader(DatabaseReaderArguments readerArgs)
    {
        // For a multi-query request, the tidy-up statements are stored in readerArgs.TidyUpQueries
        // instead of being run. Earlier statements run as non-queries on the request's connection,
        // and the last becomes the reader's query. Attempts lives on readerArgs, so it carries
        // over between calls made with the same arguments. If it is already 10 on entry, no reader
        // is opened and null is returned.
        IDataReader dataReader = null;
        var startTime = DateTime.UtcNow;
        var secureSqlForLogging = string.Empty;
        try
        {
            if (readerArgs.IsMultiQuery)
            {
                var nonTidyUpQueries = this.GetNonTidyUpQueries(readerArgs.Queries);

                readerArgs.TidyUpQueries = this.GetTidyUpQueries(readerArgs.Queries);

                if (readerArgs.Connection == null)
                {
                    readerArgs.Connection = this.GetConnection();
                }

                foreach (var q in nonTidyUpQueries)
                {
                    if (q != nonTidyUpQueries.Last())
                    {
                        this.ExecuteNonQuery(q, readerArgs.Connection);
                    }
                    else
                    {
                        readerArgs.Query = q;
                    }
                }
            }

            var foundConnection = false;

            while (readerArgs.Attempts < 10 && !foundConnection)
            {
                readerArgs.Attempts++;

                if (readerArgs.Connection == null)
                {
                    readerArgs.Connection = this.GetConnection();
                }

                try
                {
                    var query = readerArgs.Query;
                    var command = this.CreateNewCommand(ref query, readerArgs.Connection, out secureSqlForLogging, out var canContinue);
                    this.StartTraceLogTimer(startTime, secureSqlForLogging);
                    dataReader = command.ExecuteReader();
                    foundConnection = true;

                    this.AddTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, "");
                }
                catch (InvalidOperationException sqlReaderEx)
                {
                    // Only InvalidOperationException is retried, after dropping the connection and
                    // waiting Attempts squared seconds: 1, 4, 9 and so on up to 81. That is 285
                    // seconds in total before the tenth failure is rethrown. Other exceptions go
                    // straight to the outer catch.
                    if (readerArgs.Attempts < 10)
                    {
                        LoggerHelper.HandleException(sqlReaderEx, LogCategory.BusinessError);
                        this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, sqlReaderEx.Message);
                        LoggerHelper.Log(
                            $"Retryable data reader error encountered. Attempt {readerArgs.Attempts}",
                            TraceEventType.Error, LogCategory.BusinessError);
                        LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + secureSqlForLogging,
                            TraceEventType.Error, LogCategory.BusinessError);
                        readerArgs.Connection = null;
                        Thread.Sleep(readerArgs.Attempts * readerArgs.Attempts * 1000);
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return dataReader;
        }
        catch (Exception ex)
        {
            this.AddErrorTraceLogEntry(startTime, DateTime.UtcNow, secureSqlForLogging, ex.Message);
            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + secureSqlForLogging, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Execute a non-query command
    /// </summary>
    public void Execute(string queries)
    {
        // Runs a single statement on its own connection, or through the session when one is
        // available, and closes the connection afterwards.
        IDbConnection conn = null;
        try
        {
            if (!this.IsSessionAvailable)
            {
                conn = this.GetConnection();
            }

            this.ExecuteNonQuery(queries, conn);
            if (!this.IsSessionAvailable)
            {
                conn.Close();
            }
        }
        catch (Exception ex)
        {
            if (!this.IsSessionAvailable)
            {
                try
                {
                    conn.Close();
                }
                catch (Exception)
                {
                }
            }

            LoggerHelper.Log(Globalization.Shared.DatabaseAccessError + ". SQL: " + queries, TraceEventType.Error, LogCategory.BusinessError);
            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Context specific driver method to determine if the arror can be ignored (e.g. if the statement is a DROP and the object doesn't exist).
    /// </summary>
    protected virtual bool IsErrorIgnored(string query)
    {
        // Default: no failure is treated as expected.
        return false;
    }

    /// <inheritdoc />
    public bool Internal_IsErrorIgnored(string query)
    {
        return this.IsErrorIgnored(query);
    }

    /// <summary>
    /// Tidy-up statements are recognised by their "*tidyup*" prefix. They keep both their order and
    /// the prefix, which ExecuteNonQuery strips before running them.
    /// </summary>
    public List<string> GetTidyUpQueries(List<string> queries)
    {
        // get the tidy up queries
        return queries.Where(qry => qry.StartsWith("*tidyup*")).ToList();
    }

    /// <summary>
    /// Complement of GetTidyUpQueries; together the two lists split the input with no statement
    /// lost or repeated.
    /// </summary>
    public List<string> GetNonTidyUpQueries(List<string> queries)
    {
        // get the queries that are not tidy up queries
        return queries.Where(qry => !qry.StartsWith("*tidyup*")).ToList();
    }

    /// <inheritdoc />
    object ICloneable.Clone()
    {
        // Gives the copy its own clone of the connection context; a null context stays null.
        var cloned = this.Clone();
        if (cloned is IDatabaseAccess databaseAccess)
        {
            databaseAccess.ConnectionContext = this.ConnectionContext?.Clone(null);
        }

        return cloned;
    }

    /// <inheritdoc />
    public IDatabaseAccess CloneDBAccess(DatabaseConnectionContext? connectionContext = null)
    {
        // A supplied context is assigned unchanged, not cloned, so it is shared with the caller;
        // without one, the current context is cloned. Null comes back only when the derived Clone
        // result is not an IDatabaseAccess.
        var cloned = this.Clone();
        if (cloned is IDatabaseAccess databaseAccess)
        {
            if (connectionContext == null)
            {
                databaseAccess.ConnectionContext = this.ConnectionContext?.Clone(null);
            }
            else
            {
                databaseAccess.ConnectionContext = connectionContext;
            }

            return databaseAccess;
        }

        return null;
    }

    /// <inheritdoc />
    public virtual string GetDataWarehouseVersion()
    {
        return string.Empty;
    }

    public virtual DataTable GetSchemaTable(IDataReader dataReader)
    {
        return dataReader.GetSchemaTable();
    }

    #endregion

    #region Hidden Parameter Support

    /// <inheritdoc />
    public string ParseQuerySecuredParameters(string originalQuery,
        QuerySecuredParametersOutput queryOutputType = QuerySecuredParametersOutput.ExecutableQuery)
    {
        // Finds each {hidden:...} tag and unwraps it. It works on a copy that starts at the first
        // tag. Each tag ends at the last '}' before the next "{hidden:" (searched from index 9 of
        // the copy) or before the end of the text. The tag is recorded and removed from the copy,
        // and the search repeats.
        try
        {
            var doesQueryContainHiddenTags = originalQuery.Contains("{hidden:");
            if (!doesQueryContainHiddenTags)
            {
                //QUERY DOES NOT CONTAINS HIDDEN PARAMETERS JUST RETURN
                return originalQuery;
            }

            var valueStart = originalQuery.IndexOf("{hidden:", StringComparison.Ordinal);
            var subString = originalQuery;
            if (valueStart != -1)
            {
                subString = originalQuery.Substring(valueStart);
            }

            const int searchIndex = 9; //9 is one past the end of the hidden: tag so the current tag is skipped when looking for the next one.

            var allHiddenValues = new List<string>();
            while (doesQueryContainHiddenTags)
            {
                var endIndex = subString.Length;
                var tempValueStart = subString.IndexOf("{hidden:", searchIndex, StringComparison.Ordinal);
                if (tempValueStart != -1)
                {
                    endIndex = tempValueStart;
                }

                var valueString = subString.Substring(0, endIndex);
                var allChars = valueString.ToCharArray();
                int? endParenthesisIndex = null;

                for (var index = (allChars.Length - 1); index >= 0; index--)
                {
                    if (allChars[index] == '}')
                    {
                        endParenthesisIndex = index + 1;
                        break;
                    }
                }

                // A segment with no closing brace ends the search, and any tags still in it stay
                // wrapped.
                if (!endParenthesisIndex.HasValue)
                {
                    break;
                }

                valueString = subString.Substring(0, endParenthesisIndex.Value);
                if (!string.IsNullOrWhiteSpace(valueString))
                {
                    allHiddenValues.Add(valueString);
                    // Replace removes every identical copy of the tag from the working text, so a
                    // repeated tag is recorded once.
                    subString = subString.Replace(valueString, string.Empty);
                }

                doesQueryContainHiddenTags = subString.Contains("{hidden:");

                if (doesQueryContainHiddenTags)
                {
                    valueStart = subString.IndexOf("{hidden:", StringComparison.Ordinal);
                    if (valueStart != -1)
                    {
                        subString = subString.Substring(valueStart);
                    }
                }
            }

            var allValues = new List<string>();
            // Each recorded tag is replaced in the query by its inner text, with the 8-character
            // "{hidden:" prefix and the final '}' removed; the executable form is complete after
            // this step.
            foreach (var hiddenValue in allHiddenValues)
            {
                var tempValue = hiddenValue.Remove(0, "{hidden:".Length);
                tempValue = tempValue.Remove(tempValue.Length - 1);
                originalQuery = originalQuery.Replace(hiddenValue, tempValue);
                allValues.Add(tempValue);
            }

            if (queryOutputType == QuerySecuredParametersOutput.ExecutableQuery)
            {
                return originalQuery;
            }

            if (allValues.Any())
            {
                // For logging, every occurrence of each value is replaced by its first five
                // characters padded to 25 with asterisks, or by 25 asterisks when the value is
                // shorter than five. Example: abcdefgh becomes abcde followed by twenty asterisks,
                // and xyz becomes twenty-five asterisks.
                originalQuery = allValues.Aggregate(originalQuery,
                    (current, hiddenValue) => current.Replace(hiddenValue,
                        (hiddenValue.Length >= 5 ? hiddenValue.Substring(0, 5) : string.Empty).PadRight(25, '*')));
            }

            return originalQuery;
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, LogCategory.BusinessError);
            throw;
        }
    }

    /// <inheritdoc />
    public virtual bool CanRetryReaderException(Exception ex)
    {
        // Default: no reader exception is reported as retryable.
        return false;
    }

    #endregion
}
