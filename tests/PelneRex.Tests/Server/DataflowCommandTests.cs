/*
 * Runs the server's dataflow command end to end against a throwaway PostgreSQL warehouse. The
 * constructor configures the server with the tenant's cluster database and the queue listener off.
 * It creates a uniquely named database, loads the sample customers script into it and points the
 * tenant's adapter at it. Dispose drops that database and the tenant, and the test reads
 * Dataflow_1 to check how the customers were split.
 */
using Microsoft.Extensions.Configuration;
using Npgsql;
using PelneRex.Server;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Server;

/// <summary>
/// The server's dataflow command on the shipped sample: the CorkSplit template run for a client whose PostgreSQL
/// warehouse holds the sample's Customers table.
/// </summary>
[Collection("Server")]
public sealed class DataflowCommandTests : IDisposable
{
    /// <summary>
    /// The PELNEREX_TEST_POSTGRES environment variable overrides the default local connection
    /// string, which names no database, so each use appends its own Database part.
    /// </summary>
    private static readonly string Server = Environment.GetEnvironmentVariable("PELNEREX_TEST_POSTGRES") ?? "Host=127.0.0.1;Port=5432;Username=pelnerex;Password=pelnerex";
    private readonly TestTenant _tenant = new();
    private readonly IConfiguration _configuration;
    /// <summary>
    /// Twelve hex characters of a new GUID keep the database name unique for each test instance;
    /// the full name is 31 characters.
    /// </summary>
    private readonly string _warehouse = "pelnerex_warehouse_" + Guid.NewGuid().ToString("N")[..12];

    public DataflowCommandTests()
    {
        _configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = _tenant.Cluster.ConnectionString,
            ["QueueService:QueueListener:IsEnabled"] = "false",
        }).Build();
        // Initializes the static app settings that the server code reads; because those settings
        // are shared, these tests run in the non-parallel Server collection.
        AppSettingsConfig.Initialize(_configuration);
        // CREATE DATABASE is issued through the postgres maintenance database, since the new
        // database does not exist yet.
        Run(Server + ";Database=postgres", "CREATE DATABASE " + _warehouse);
        // The sample script from the build output fills the new warehouse with the Customers
        // table.
        Run(Warehouse, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "samples", "customers.sql")));
        _tenant.SetDatabaseAdapter(DatabaseProvider.PostgreSQL, Warehouse);
    }

    /// <summary>
    /// Connection string of this instance's warehouse database.
    /// </summary>
    private string Warehouse => Server + ";Database=" + _warehouse;

    public void Dispose()
    {
        // Pooled connections to the warehouse are cleared before the drop, and WITH (FORCE) ends
        // any that remain.
        NpgsqlConnection.ClearAllPools();
        Run(Server + ";Database=postgres", "DROP DATABASE IF EXISTS " + _warehouse + " WITH (FORCE)");
        _tenant.Dispose();
    }

    private static void Run(string connectionString, string sql)
    {
        using var connection = new NpgsqlConnection(connectionString);
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }

    [Fact]
    public void Sample_data_flow_splits_the_cork_customers_of_the_warehouse_into_its_outputs()
    {
        var typed = new StringWriter();
        // The command writes its result lines to the StringWriter, which the assertion then reads.
        new ServerCommands(new ServerHost(_configuration), typed).Run($"dataflow {_tenant.ClientID} {Path.Combine(AppContext.BaseDirectory, "samples", "cork-split.xml")}");

        // The run is the client's first process seed; its outputs stand in its contact table, Dataflow_<run>.
        Assert.Equal("data flow CorkSplit run 1: Completed", typed.ToString().Trim());
        var outputs = new List<(string Output, int Customer)>();
        using var connection = new NpgsqlConnection(Warehouse);
        connection.Open();
        // Only the rows of data flow run 1 are read, as output name and customer ID pairs.
        using var command = new NpgsqlCommand("SELECT \"OutputName\", \"CustomerID\" FROM \"Dataflow_1\" WHERE \"DataflowID\" = 1", connection);
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                outputs.Add((reader.GetString(0), reader.GetInt32(1)));
            }
        }
        // 60 % of the 10 Cork customers (1 to 10) in A, the rest in B, each customer once.
        Assert.Equal(6, outputs.Count(o => o.Output == "A"));
        Assert.Equal(4, outputs.Count(o => o.Output == "B"));
        // Every customer from 1 to 10 appears exactly once across the two outputs.
        Assert.Equal(Enumerable.Range(1, 10), outputs.Select(o => o.Customer).OrderBy(c => c));
    }
}
