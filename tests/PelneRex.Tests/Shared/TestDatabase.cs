using System.Xml.Linq;
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;

namespace PelneRex.Tests.Shared;

/// <summary>
/// A system database of one test's own (Pulse, Pulse_Logging, Interaction or InteractionAudit, with a unique suffix),
/// made as the installer makes it: by 067's CreateDatabaseJob from the shipped PostgreSQL scripts, on the server that the
/// PELNEREX_TEST_POSTGRES connection string names (by default 127.0.0.1:5432 as pelnerex). The program reaches it through
/// ContextHelper with <see cref="ConnectionString"/>; Dispose drops it.
/// </summary>
public sealed class TestDatabase : IDisposable
{
    private static readonly NpgsqlConnectionStringBuilder Server =
        new(Environment.GetEnvironmentVariable("PELNEREX_TEST_POSTGRES") ?? "Host=127.0.0.1;Port=5432;Username=pelnerex;Password=pelnerex");

    /// <summary>
    /// The installer's setting for the whole test run: the system databases are PostgreSQL (the jobs reach them by plain
    /// connection strings). Set once as the tests load, since tests run side by side.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void SetOperationalDatabaseType() =>
        PelneRex.Shared.AppSettingsConfig.OperationalDatabaseType = PelneRex.Shared.Configuration.Core.OperationalDatabaseTypes.PostgreSQL;

    public TestDatabase(string database = "Interaction")
    {
        var suffix = Guid.NewGuid().ToString("N");
        Job = new CreateDatabaseJob
        {
            ConfigurationParameters = new ConfigurationParameters
            {
                CoreDatabaseType = OpDatabaseType.PostgreSQL,
                SourceRootFolder = AppContext.BaseDirectory,
                OperationalDatabase =
                {
                    ConnectionParameters = { Server = Server.Host, Port = Server.Port, IsUsingCredentials = true, Username = Server.Username, Password = Server.Password },
                    DeploymentSettings = { DatabaseNameSuffix = suffix }
                }
            },
            RootConfigurationElement = new XElement("Job", new XElement("RunScripts", new XAttribute("databaseName", database), new XAttribute("type", "install")))
        };
        Job.Execute();
        Name = database + "_" + suffix;
        ConnectionString = "PostgreSQL:" + new NpgsqlConnectionStringBuilder(Server.ConnectionString) { Database = Name }.ConnectionString;
    }

    public CreateDatabaseJob Job { get; }

    public string Name { get; }

    /// <summary>The database's connection string, with the "PostgreSQL:" prefix that selects PostgreSQL.</summary>
    public string ConnectionString { get; }

    public void Dispose()
    {
        using var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(Server.ConnectionString) { Database = "postgres" }.ConnectionString);
        connection.Open();
        using var command = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{Name}\" WITH (FORCE)", connection);
        command.ExecuteNonQuery();
    }
}
