/*
 * Keeps, per client, channel execution and pass, the last processed contact ID in one SQL Server
 * table, so a send can pick up where it stopped. Each public method opens its own connection, runs
 * the schema check first, then one parameterized statement. Reads return null when no row exists,
 * writes upsert the row and stamp UpdatedUtc, and purging deletes rows whose stamp is older than a
 * cutoff. The only state shared between calls is the connection string and the logger.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// SQL Server implementation. Opens a connection per call and lazily creates
/// the progress table if missing so resume support works before the DDL has
/// been deployed.
/// </summary>
public sealed class SqlServerSendProgressStore : ISendProgressStore
{
    public SqlServerSendProgressStore(
        string connectionString,
        ILogger<SqlServerSendProgressStore> logger)
    {
        // The connection string is not checked here; a bad value shows up only when a method first
        // opens a connection.
        ConnectionString = connectionString;
        Logger = logger;
    }

    private string ConnectionString { get; }

    private ILogger<SqlServerSendProgressStore> Logger { get; }

    /// <summary>
    /// The key has three columns, so each pass of the same client and execution keeps its own
    /// progress value independent of the others.
    /// </summary>
    public async Task<long?> GetLastProcessedAsync(
        Guid clientId,
        int channelExecutionId,
        int pass,
        CancellationToken cancellationToken)
    {
        await using var connection = new SqlConnection(ConnectionString);
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);

        // The schema check runs before the SELECT on every call, so the query never meets a
        // missing table or a table without the Pass column.
        await EnsureTableExistsAsync(connection, cancellationToken).ConfigureAwait(false);

        await using var cmd = connection.CreateCommand();
        cmd.CommandText =
            "SELECT [LastProcessedRPContactID] FROM [TwilioSMS_SendProgress] " +
            "WHERE [ClientID] = @clientId AND [ChannelExecutionID] = @executionId AND [Pass] = @pass";
        cmd.Parameters.Add(new SqlParameter("@clientId", SqlDbType.UniqueIdentifier) { Value = clientId });
        cmd.Parameters.Add(new SqlParameter("@executionId", SqlDbType.Int) { Value = channelExecutionId });
        cmd.Parameters.Add(new SqlParameter("@pass", SqlDbType.Int) { Value = pass });

        var result = await cmd.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false);
        // ExecuteScalar gives null when no row matches, and DBNull would come from a NULL column
        // value; both map to null, meaning no progress is recorded.
        if (result is null or DBNull)
        {
            return null;
        }
        // Unboxes the BIGINT column value to long without culture-dependent conversion.
        return Convert.ToInt64(result, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Overwrites the stored value with whatever is passed, even a smaller ID than the one stored,
    /// and inserts the row on first use of a key.
    /// </summary>
    public async Task MarkProcessedAsync(
        Guid clientId,
        int channelExecutionId,
        int pass,
        long lastProcessedRpContactId,
        CancellationToken cancellationToken)
    {
        await using var connection = new SqlConnection(ConnectionString);
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);

        await EnsureTableExistsAsync(connection, cancellationToken).ConfigureAwait(false);

        // MERGE statement — HOLDLOCK ensures atomicity vs. concurrent executions on the same client/execution.
        await using var cmd = connection.CreateCommand();
        cmd.CommandText =
            "MERGE [TwilioSMS_SendProgress] WITH (HOLDLOCK) AS target " +
            "USING (SELECT @clientId AS ClientID, @executionId AS ChannelExecutionID, @pass AS Pass) AS source " +
            "ON target.[ClientID] = source.[ClientID] AND target.[ChannelExecutionID] = source.[ChannelExecutionID] AND target.[Pass] = source.[Pass] " +
            "WHEN MATCHED THEN UPDATE SET [LastProcessedRPContactID] = @lastProcessed, [UpdatedUtc] = SYSUTCDATETIME() " +
            "WHEN NOT MATCHED THEN INSERT ([ClientID], [ChannelExecutionID], [Pass], [LastProcessedRPContactID], [UpdatedUtc]) " +
            "VALUES (@clientId, @executionId, @pass, @lastProcessed, SYSUTCDATETIME());";
        cmd.Parameters.Add(new SqlParameter("@clientId", SqlDbType.UniqueIdentifier) { Value = clientId });
        cmd.Parameters.Add(new SqlParameter("@executionId", SqlDbType.Int) { Value = channelExecutionId });
        cmd.Parameters.Add(new SqlParameter("@pass", SqlDbType.Int) { Value = pass });
        // BigInt matches the LastProcessedRPContactID column type, so contact IDs beyond the int
        // range fit.
        cmd.Parameters.Add(new SqlParameter("@lastProcessed", SqlDbType.BigInt) { Value = lastProcessedRpContactId });

        await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
    }

    public async Task PurgeStaleAsync(TimeSpan olderThan, CancellationToken cancellationToken)
    {
        // Example: olderThan of 7 days taken at 10:00 UTC deletes rows last updated before 10:00
        // UTC seven days earlier; zero deletes every row updated before now, and a negative span
        // puts the cutoff in the future.
        var cutoff = DateTime.UtcNow.Subtract(olderThan);

        await using var connection = new SqlConnection(ConnectionString);
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);

        await EnsureTableExistsAsync(connection, cancellationToken).ConfigureAwait(false);

        await using var cmd = connection.CreateCommand();
        cmd.CommandText = "DELETE FROM [TwilioSMS_SendProgress] WHERE [UpdatedUtc] < @cutoff";
        // DateTime.UtcNow has Kind Utc, so the offset must be zero or the DateTimeOffset
        // constructor throws; this matches the UTC stamps written by SYSUTCDATETIME.
        cmd.Parameters.Add(new SqlParameter("@cutoff", SqlDbType.DateTimeOffset) { Value = new DateTimeOffset(cutoff, TimeSpan.Zero) });

        var rowsAffected = await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
        // Logs only when rows were actually deleted, keeping routine empty purges silent.
        if (rowsAffected > 0)
        {
            Logger.LogDebug("Purged {RowsAffected} stale TwilioSMS_SendProgress rows (older than {Cutoff:o}).", rowsAffected, cutoff);
        }
    }

    private static async Task EnsureTableExistsAsync(SqlConnection connection, CancellationToken cancellationToken)
    {
        // Lazy create + lazy migrate old (ClientID, ChannelExecutionID)-keyed tables to the (ClientID,
        // ChannelExecutionID, Pass) shape. The Pass column is added with DEFAULT 1 so existing rows
        // are kept as pass 1, and the primary key is recreated on the new three-column key.
        // Idempotent: only DDL when the target shape is missing.
        await using var cmd = connection.CreateCommand();
        // The whole batch runs as one command on the caller's open connection. The UpdatedUtc
        // index is created only with a new table and serves the purge filter. Adding Pass as NOT
        // NULL with DEFAULT 1 fills existing rows with 1. The key is rebuilt only when the primary
        // key's index has exactly two columns, so a table already keyed on three columns skips
        // that block.
        cmd.CommandText =
            "IF OBJECT_ID('TwilioSMS_SendProgress', 'U') IS NULL " +
            "BEGIN " +
            "CREATE TABLE [TwilioSMS_SendProgress] (" +
            "[ClientID] UNIQUEIDENTIFIER NOT NULL, " +
            "[ChannelExecutionID] INT NOT NULL, " +
            "[Pass] INT NOT NULL CONSTRAINT [DF_TwilioSMS_SendProgress_Pass] DEFAULT 1, " +
            "[LastProcessedRPContactID] BIGINT NOT NULL, " +
            "[UpdatedUtc] DATETIMEOFFSET NOT NULL, " +
            "CONSTRAINT [PK_TwilioSMS_SendProgress] PRIMARY KEY ([ClientID], [ChannelExecutionID], [Pass])" +
            "); " +
            "CREATE INDEX [IX_TwilioSMS_SendProgress_UpdatedUtc] ON [TwilioSMS_SendProgress] ([UpdatedUtc]); " +
            "END; " +
            "IF COL_LENGTH('TwilioSMS_SendProgress', 'Pass') IS NULL " +
            "ALTER TABLE [TwilioSMS_SendProgress] ADD [Pass] INT NOT NULL CONSTRAINT [DF_TwilioSMS_SendProgress_Pass] DEFAULT 1; " +
            "IF EXISTS (SELECT 1 FROM sys.key_constraints k WHERE k.name = 'PK_TwilioSMS_SendProgress' AND OBJECT_NAME(k.parent_object_id) = 'TwilioSMS_SendProgress' AND (SELECT COUNT(*) FROM sys.index_columns ic WHERE ic.object_id = k.parent_object_id AND ic.index_id = k.unique_index_id) = 2) " +
            "BEGIN " +
            "ALTER TABLE [TwilioSMS_SendProgress] DROP CONSTRAINT [PK_TwilioSMS_SendProgress]; " +
            "ALTER TABLE [TwilioSMS_SendProgress] ADD CONSTRAINT [PK_TwilioSMS_SendProgress] PRIMARY KEY ([ClientID], [ChannelExecutionID], [Pass]); " +
            "END;";

        // Every public method pays this extra round trip before its own statement.
        await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
    }
}
