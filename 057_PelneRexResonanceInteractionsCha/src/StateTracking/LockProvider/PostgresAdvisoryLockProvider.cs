/*
 * Hands out exclusive, non-blocking locks on a string key using PostgreSQL session-level advisory
 * locks, each held by its own connection. TryAcquireAsync opens a connection and tries the lock
 * once. On success it returns a handle that owns the open connection; otherwise it closes the
 * connection and reports contention. Disposing the handle unlocks the key and then closes that
 * connection, so the caller must dispose every Acquired handle to free the key.
 */
using System.Data.Common;
using Npgsql;
using Microsoft.Extensions.Logging;
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.LockProvider;

public sealed class PostgresAdvisoryLockProvider : IAdvisoryLockProvider
{
    public PostgresAdvisoryLockProvider(OpsDatabaseContextHelperPostgreSQL ops, ILogger<PostgresAdvisoryLockProvider> logger)
    {
        // Pooling is turned off because the lock belongs to the database session. With pooling,
        // disposing the connection would return the session to the pool still holding the lock;
        // here, disposal ends the session and frees any lock it holds.
        Ops = new OpsDatabaseContextHelperPostgreSQL()
        {
            ConnectionString = new NpgsqlConnectionStringBuilder(ops.ConnectionString)
            {
                Pooling = false,
            }.ConnectionString,
            UseWorkloadIdentity = ops.UseWorkloadIdentity
        };
        Logger = logger;
    }

    internal OpsDatabaseContextHelperPostgreSQL Ops { get; }
    private ILogger<PostgresAdvisoryLockProvider> Logger { get; }

    public async Task<AcquireAdvisoryLockResult> TryAcquireAsync(string key, CancellationToken cancellationToken)
    {
        var connection = (NpgsqlConnection)Ops.GetConnection();
        try
        {
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            NpgsqlCommand cmd = connection.CreateCommand();
            try
            {
                // hashtextextended maps the text key to the bigint the advisory-lock functions
                // take, with seed 0 so the same key always hits the same lock;
                // pg_try_advisory_lock returns at once instead of waiting.
                cmd.CommandText = "SELECT pg_try_advisory_lock(hashtextextended(@key, 0))";
                cmd.Parameters.Add(new NpgsqlParameter("key", NpgsqlTypes.NpgsqlDbType.Text) { Value = key });
                object? result = await cmd.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false);
                // Only a boolean true counts as acquired; false or any other result takes the
                // contention path.
                if (result is true)
                {
                    // The open connection now belongs to the handle and is not disposed here.
                    return new AcquireAdvisoryLockResult.Acquired(
                        new PostgresAdvisoryLockHandle(connection, key, Logger));
                }

                Logger.LogDebug("pg_try_advisory_lock returned false for key {Key} (contention).", key);
                await connection.DisposeAsync().ConfigureAwait(false);
                return new AcquireAdvisoryLockResult.Contended();
            }
            finally
            { await cmd.DisposeAsync(); }
        }
        catch
        {
            await connection.DisposeAsync().ConfigureAwait(false);
            throw;
        }
    }

    private sealed class PostgresAdvisoryLockHandle : IAdvisoryLock
    {
        public PostgresAdvisoryLockHandle(NpgsqlConnection connection, string key, ILogger logger)
        {
            Connection = connection;
            Logger = logger;
            Key = key;
        }

        private NpgsqlConnection Connection { get; }
        private ILogger Logger { get; }
        public string Key { get; }

        public async ValueTask DisposeAsync()
        {
            try
            {
                try
                {
                    NpgsqlCommand cmd = Connection.CreateCommand();
                    try
                    {
                        cmd.CommandText = "SELECT pg_advisory_unlock(hashtextextended(@key, 0))";
                        cmd.Parameters.Add(new NpgsqlParameter("key", NpgsqlTypes.NpgsqlDbType.Text) { Value = Key });
                        await cmd.ExecuteScalarAsync().ConfigureAwait(false);
                    }
                    finally
                    { await cmd.DisposeAsync(); }
                }
                catch (Exception ex)
                {
                    // The failure is only logged: the finally below still closes the connection,
                    // and ending the session drops its advisory locks.
                    Logger.LogWarning(ex, "pg_advisory_unlock threw for key {Key}; session close will release.", Key);
                }
            }
            finally
            {
                await Connection.DisposeAsync().ConfigureAwait(false);
            }
        }
    }
}
