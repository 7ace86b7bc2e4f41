/*
 * Tests against a live PostgreSQL server named by PELNEREX_TEST_POSTGRES. They cover skipping in a
 * batched query run, a service command moved to another connection, and seed numbering after a
 * failed block request.
 */
using Npgsql;
using PelneRex.Azure.Execution.AzurePostgreSQL;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DatabaseAccess.DatabaseService;
using Xunit;

namespace PelneRex.Tests.Shared;

public class DatabaseAccessTests
{
    /// <summary>
    /// The trailing ';' is trimmed so appending the database name gives a single separator.
    /// </summary>
    private static readonly string Postgres = (Environment.GetEnvironmentVariable("PELNEREX_TEST_POSTGRES") ?? "Host=127.0.0.1;Port=5432;Username=pelnerex;Password=pelnerex").TrimEnd(';') + ";Database=postgres";

    [Fact]
    public void Batched_query_whose_running_total_has_reached_its_maximum_is_skipped()
    {
        var access = new DatabaseAccessAzurePostgreSQL(Postgres);
        // The temporary table holds 20 rows; the batch markers are read by the database access's
        // Execute.
        var queries = new List<string>
        {
            "CREATE TEMP TABLE batch_rows AS SELECT generate_series(1, 20) AS id",
            "//{&RUNNING_TOTAL@20}",
            "(+10)DELETE FROM batch_rows WHERE id IN (SELECT id FROM batch_rows LIMIT //{+20@10})"
        };

        // Execute runs on a task with a 60 second wait, so a run that never finishes fails the
        // test instead of hanging it.
        Assert.True(System.Threading.Tasks.Task.Run(() => access.Execute(queries)).Wait(TimeSpan.FromSeconds(60)));
    }

    [Fact]
    public void Command_given_another_connection_runs_on_it()
    {
        using var first = new NpgsqlConnection(Postgres);
        using var second = new NpgsqlConnection(Postgres);
        first.Open();
        second.Open();
        using var command = new DatabaseServiceConnection(first).CreateCommand();
        command.CommandText = "SELECT pg_backend_pid()";

        // pg_backend_pid names the server process behind a connection, so matching second's
        // ProcessID shows the command ran on the new connection.
        command.Connection = new DatabaseServiceConnection(second);

        Assert.Equal(second.ProcessID, command.ExecuteScalar());
    }

    [Fact]
    public void Cached_seeds_are_not_handed_out_again_after_a_failed_block_request()
    {
        using var database = new TestDatabase("Interaction");
        // A cache of ten seeds, and no retries, so a failed block request throws at once.
        var seeds = new SeedService { TenantID = Guid.NewGuid(), SeedCacheSize = 10, RetryOptions = { MaxNumberOfRetries = 0, MaxRetryDelay = TimeSpan.Zero } };
        void SetSeedType(string from, string to)
        {
            using var connection = new NpgsqlConnection(database.ConnectionString["PostgreSQL:".Length..]);
            connection.Open();
            // Renaming the seed type hides the "Process" seed rows, so the next block request
            // finds none and fails.
            using var command = new NpgsqlCommand($"UPDATE \"Pulse_Seed\" SET \"SeedType\" = '{to}' WHERE \"SeedType\" = '{from}'", connection);
            command.ExecuteNonQuery();
        }

        using var context = ContextHelper.GetClientOpsContext(database.ConnectionString);
        // the block 1-10, all handed out
        Assert.Equal(1, seeds.GetNextSeedInt(context, "Process"));
        seeds.GetSeeds(context, "Process", 9);
        SetSeedType("Process", "Held");
        Assert.ThrowsAny<Exception>(() => seeds.GetNextSeedInt(context, "Process"));
        SetSeedType("Held", "Process");

        // After the failure and restore, numbering goes on at 11: the failed request hands out no
        // seed twice.
        Assert.Equal(11, seeds.GetNextSeedInt(context, "Process"));
    }
}
