/*
 * Keeps a resume watermark (the last processed rpContactId) for each client, channel execution and
 * pass in a Postgres table. Each public method opens its own connection from Ops, runs the schema
 * check, then runs one parameterized statement on that connection. GetLastProcessedAsync reads the
 * watermark and returns null when no row exists. MarkProcessedAsync upserts it and stamps
 * UpdatedUtc. PurgeStaleAsync deletes rows whose UpdatedUtc is older than a cutoff, so rows
 * written by MarkProcessedAsync age out over time.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Npgsql;
using NpgsqlTypes;
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// Postgres-backed implementation of <see cref="ISendProgressStore"/>. Persists
/// one row per <c>(ClientID, ChannelExecutionID, Pass)</c> in the
/// <c>TwilioSMS_SendProgress</c> table under the ServiceOps database, so a
/// long-running send that is killed mid-pass can resume past the contacts it
/// already enqueued instead of re-walking the whole table from rpContactId 0.
///
/// The <c>Pass</c> column discriminates between passes of the same execution,
/// so each pass gets its own independent resume watermark while all of them
/// share the same <c>ChannelExecutionID</c>.
/// </summary>
public sealed class PostgresSendProgressStore : ISendProgressStore
{
    /// <summary>
    /// Source of connections; NewConnection casts whatever GetConnection returns to
    /// NpgsqlConnection, so any other connection type makes every method throw
    /// InvalidCastException.
    /// </summary>
    internal OpsDatabaseContextHelperPostgreSQL Ops { get; }
    private ILogger<PostgresSendProgressStore> Logger { get; }

    public PostgresSendProgressStore(
        OpsDatabaseContextHelperPostgreSQL ops,
        ILogger<PostgresSendProgressStore> logger)
    {
        Ops = ops;
        Logger = logger;
    }

    /// <inheritdoc />
    public async Task<long?> GetLastProcessedAsync(Guid clientId, int channelExecutionId, int pass, CancellationToken cancellationToken)
    {
        // The connection is created, opened and disposed within this call, so no connection state
        // is shared between calls or threads.
        await using var connection = NewConnection();
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
        // Runs before the query on every call, so the first read against a fresh database creates
        // the table instead of failing; the cost is an extra round trip each time.
        await EnsureTableExistsAsync(connection, cancellationToken).ConfigureAwait(false);

        await using var cmd = connection.CreateCommand();
        cmd.CommandText = "SELECT \"LastProcessedRPContactID\" FROM \"TwilioSMS_SendProgress\" "
            + "WHERE \"ClientID\" = @clientId AND \"ChannelExecutionID\" = @executionId AND \"Pass\" = @pass";
        cmd.Parameters.Add(new NpgsqlParameter("clientId", NpgsqlDbType.Uuid) { Value = clientId });
        cmd.Parameters.Add(new NpgsqlParameter("executionId", NpgsqlDbType.Integer) { Value = channelExecutionId });
        cmd.Parameters.Add(new NpgsqlParameter("pass", NpgsqlDbType.Integer) { Value = pass });

        var scalar = await cmd.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false);
        // ExecuteScalar yields null when no row matches, meaning no watermark has been recorded
        // for this pass; the DBNull check is defensive since the column is NOT NULL.
        if (scalar is null || scalar is DBNull)
        {
            return null;
        }
        // The BIGINT column comes back as a long; Convert keeps the result independent of the
        // exact boxed numeric type.
        return Convert.ToInt64(scalar, CultureInfo.InvariantCulture);
    }

    /// <inheritdoc />
    public async Task MarkProcessedAsync(Guid clientId, int channelExecutionId, int pass, long lastProcessedRpContactId, CancellationToken cancellationToken)
    {
        await using var connection = NewConnection();
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
        await EnsureTableExistsAsync(connection, cancellationToken).ConfigureAwait(false);

        await using var cmd = connection.CreateCommand();
        // Upsert on the three-column primary key: a first mark inserts, later marks overwrite. The
        // stored value is replaced as given, with no max check, so passing a smaller id moves the
        // watermark back. UpdatedUtc takes the server's NOW(), which PurgeStaleAsync compares
        // against.
        cmd.CommandText = "INSERT INTO \"TwilioSMS_SendProgress\" "
            + "(\"ClientID\", \"ChannelExecutionID\", \"Pass\", \"LastProcessedRPContactID\", \"UpdatedUtc\") "
            + "VALUES (@clientId, @executionId, @pass, @lastProcessed, NOW()) "
            + "ON CONFLICT (\"ClientID\", \"ChannelExecutionID\", \"Pass\") DO UPDATE SET "
            + "\"LastProcessedRPContactID\" = EXCLUDED.\"LastProcessedRPContactID\", "
            + "\"UpdatedUtc\" = EXCLUDED.\"UpdatedUtc\"";
        cmd.Parameters.Add(new NpgsqlParameter("clientId", NpgsqlDbType.Uuid) { Value = clientId });
        cmd.Parameters.Add(new NpgsqlParameter("executionId", NpgsqlDbType.Integer) { Value = channelExecutionId });
        cmd.Parameters.Add(new NpgsqlParameter("pass", NpgsqlDbType.Integer) { Value = pass });
        cmd.Parameters.Add(new NpgsqlParameter("lastProcessed", NpgsqlDbType.Bigint) { Value = lastProcessedRpContactId });

        await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task PurgeStaleAsync(TimeSpan olderThan, CancellationToken cancellationToken)
    {
        // The cutoff uses this process's UTC clock while UpdatedUtc is written by the database
        // clock, so skew between them shifts what counts as stale. With olderThan of 7 days at
        // 12:00 UTC, rows last updated before 12:00 seven days earlier are deleted.
        var cutoff = DateTime.UtcNow.Subtract(olderThan);

        await using var connection = NewConnection();
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
        await EnsureTableExistsAsync(connection, cancellationToken).ConfigureAwait(false);

        await using var cmd = connection.CreateCommand();
        cmd.CommandText = "DELETE FROM \"TwilioSMS_SendProgress\" WHERE \"UpdatedUtc\" < @cutoff";
        cmd.Parameters.Add(new NpgsqlParameter("cutoff", NpgsqlDbType.TimestampTz) { Value = cutoff });

        var rowsAffected = await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
        // Logs only when rows were removed, so routine no-op purges stay silent.
        if (rowsAffected > 0)
        {
            Logger.LogDebug(
                "Purged {RowsAffected} stale TwilioSMS_SendProgress rows (older than {Cutoff:o}).",
                rowsAffected,
                cutoff);
        }
    }

    private NpgsqlConnection NewConnection() => (NpgsqlConnection)Ops.GetConnection();

    // Lazily creates the table (CREATE TABLE IF NOT EXISTS) and upgrades an older
    // two-column primary key to include "Pass". Idempotent.
    private static async Task EnsureTableExistsAsync(NpgsqlConnection connection, CancellationToken cancellationToken)
    {
        // Runs as one multi-statement batch. ADD COLUMN fills Pass with 1 on rows from the older
        // layout, so their watermarks count as pass 1. The DO block rebuilds the key only when it
        // still has two columns, so later runs change nothing. The UpdatedUtc index serves the
        // purge's range delete.
        await using var cmd = connection.CreateCommand();
        cmd.CommandText = @"
CREATE TABLE IF NOT EXISTS ""TwilioSMS_SendProgress"" (
    ""ClientID"" UUID NOT NULL,
    ""ChannelExecutionID"" INTEGER NOT NULL,
    ""Pass"" INTEGER NOT NULL DEFAULT 1,
    ""LastProcessedRPContactID"" BIGINT NOT NULL,
    ""UpdatedUtc"" TIMESTAMPTZ NOT NULL,
    CONSTRAINT ""PK_TwilioSMS_SendProgress"" PRIMARY KEY (""ClientID"", ""ChannelExecutionID"", ""Pass"")
);
ALTER TABLE ""TwilioSMS_SendProgress"" ADD COLUMN IF NOT EXISTS ""Pass"" INTEGER NOT NULL DEFAULT 1;
DO $tms$ BEGIN
    IF EXISTS (
        SELECT 1 FROM pg_constraint c
        JOIN pg_class t ON t.oid = c.conrelid
        WHERE t.relname = 'TwilioSMS_SendProgress'
          AND c.conname = 'PK_TwilioSMS_SendProgress'
          AND array_length(c.conkey, 1) = 2
    ) THEN
        ALTER TABLE ""TwilioSMS_SendProgress"" DROP CONSTRAINT ""PK_TwilioSMS_SendProgress"";
        ALTER TABLE ""TwilioSMS_SendProgress"" ADD CONSTRAINT ""PK_TwilioSMS_SendProgress""
            PRIMARY KEY (""ClientID"", ""ChannelExecutionID"", ""Pass"");
    END IF;
END $tms$;
CREATE INDEX IF NOT EXISTS ""IX_TwilioSMS_SendProgress_UpdatedUtc"" ON ""TwilioSMS_SendProgress"" (""UpdatedUtc"");";
        await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
    }
}
