/*
 * Gives out exclusive, non-blocking locks on a string key through SQL Server application locks
 * owned by a dedicated session. TryAcquireAsync opens a fresh connection and calls sp_getapplock
 * once. On success the returned handle keeps that connection open; otherwise the connection is
 * closed and contention is reported. The lock lasts until the handle is disposed, which releases
 * it and closes the connection, so every Acquired handle must be disposed.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.LockProvider;

public sealed class SqlServerAdvisoryLockProvider : IAdvisoryLockProvider
{
    public SqlServerAdvisoryLockProvider(string connectionString, ILogger<SqlServerAdvisoryLockProvider> logger)
    {
        // Pooling is disabled so that disposing the connection closes the session itself, which
        // releases a Session-owned app lock even if the explicit release fails.
        ConnectionString = new SqlConnectionStringBuilder(connectionString)
        {
            Pooling = false,
        }.ConnectionString;
        Logger = logger;
    }

    private string ConnectionString { get; }
    private ILogger<SqlServerAdvisoryLockProvider> Logger { get; }

    public async Task<AcquireAdvisoryLockResult> TryAcquireAsync(string key, CancellationToken cancellationToken)
    {
        var connection = new SqlConnection(ConnectionString);
        try
        {
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            SqlCommand cmd = connection.CreateCommand();
            int result;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "sp_getapplock";
                cmd.Parameters.Add(new SqlParameter("@Resource", SqlDbType.NVarChar, 255) { Value = key });
                cmd.Parameters.Add(new SqlParameter("@LockMode", SqlDbType.NVarChar, 32) { Value = "Exclusive" });
                // Session ownership ties the lock to the connection rather than to a transaction,
                // so it outlives this command and needs no open transaction.
                cmd.Parameters.Add(new SqlParameter("@LockOwner", SqlDbType.NVarChar, 32) { Value = "Session" });
                // A timeout of 0 makes the call return immediately, instead of waiting, when
                // another session holds the key.
                cmd.Parameters.Add(new SqlParameter("@LockTimeout", SqlDbType.Int) { Value = 0 });
                // sp_getapplock reports its outcome through the procedure return value, which is
                // read from this ReturnValue parameter after execution.
                SqlParameter returnParam = cmd.Parameters.Add("@RETURN", SqlDbType.Int);
                returnParam.Direction = ParameterDirection.ReturnValue;
                await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
                result = (int)returnParam.Value!;

                // Non-negative codes mean the lock was granted; negative codes, such as a timeout
                // under the zero wait, mean it was not.
                if (result >= 0)
                {
                    return new AcquireAdvisoryLockResult.Acquired(
                        new SqlServerAdvisoryLockHandle(connection, key, Logger));
                }

                Logger.LogDebug(
                    "sp_getapplock returned {Result} for key {Key} (contention or timeout).",
                    result, key);
                await connection.DisposeAsync().ConfigureAwait(false);
                return new AcquireAdvisoryLockResult.Contended();
            }
            finally
            { await cmd.DisposeAsync(); }
        }
        catch
        {
            // Any failure, including cancellation during open or execute, closes the connection
            // before rethrowing, so the failed attempt leaves no open session behind.
            await connection.DisposeAsync().ConfigureAwait(false);
            throw;
        }
    }

    private sealed class SqlServerAdvisoryLockHandle : IAdvisoryLock
    {
        public SqlServerAdvisoryLockHandle(SqlConnection connection, string key, ILogger logger)
        {
            Connection = connection;
            Logger = logger;
            Key = key;
        }

        private SqlConnection Connection { get; }
        private ILogger Logger { get; }
        public string Key { get; }

        public async ValueTask DisposeAsync()
        {
            try
            {
                try
                {
                    SqlCommand cmd = Connection.CreateCommand();
                    try
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_releaseapplock";
                        cmd.Parameters.Add(new SqlParameter("@Resource", SqlDbType.NVarChar, 255) { Value = Key });
                        cmd.Parameters.Add(new SqlParameter("@LockOwner", SqlDbType.NVarChar, 32) { Value = "Session" });
                        // DisposeAsync has no cancellation token, so the release either runs to
                        // completion or fails on its own; the finally still closes the connection.
                        await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
                    }
                    finally
                    { await cmd.DisposeAsync(); }
                }
                catch (Exception ex)
                {
                    Logger.LogWarning(ex, "sp_releaseapplock threw for key {Key}; session close will release.", Key);
                }
            }
            finally
            {
                await Connection.DisposeAsync().ConfigureAwait(false);
            }
        }
    }
}
