using Npgsql;
using PelneRex.Resonance.ClusterShared;
using PelneRex.Server;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Tests.Shared;

/// <summary>
/// A client added by the server's addclient command (<see cref="ServerInstall.AddClient"/>) on a cluster database of its
/// own (Pulse) made by <see cref="TestDatabase"/>, as the installer makes it. The client's operational database
/// (Interaction_&lt;suffix&gt;) is made first by <see cref="TestDatabase"/> and the client is named by its suffix, so the
/// command finds that database and leaves it, and makes the audit one beside it. Its warehouse is its operational
/// database (PostgreSQL, schema public). Dispose drops the three.
/// </summary>
public sealed class TestTenant : IDisposable
{
    public TestTenant()
    {
        ClientID = ServerInstall.AddClient(Cluster.ConnectionString, Suffix, Operational.ConnectionString["PostgreSQL:".Length..], "public");
    }

    public TestDatabase Cluster { get; } = new("Pulse");

    public TestDatabase Operational { get; } = new("Interaction");

    private string Suffix => Operational.Name["Interaction_".Length..];

    public Guid ClientID { get; }

    public ConnectionStrings Connections => ClientAccessHelper.GetConnectionStrings(ClientID, Cluster.ConnectionString);

    /// <summary>
    /// The tenant's warehouse and database adapter: the installer's plugin upload (the program's plugin rows), the
    /// warehouse saved as the client administration saves a client's details, and the provider's adapter turned on for
    /// the client as AddClientJob turns it on.
    /// </summary>
    public void SetDatabaseAdapter(DatabaseProvider provider, string warehouseConnection)
    {
        ServerInstall.UploadPlugins(Cluster.ConnectionString, TextWriter.Null);
        using (var cluster = ContextHelper.GetPulseContext(Cluster.ConnectionString))
        {
            var client = ClientAccessHelper.GetFullClientDetails(Cluster.ConnectionString, cluster, ClientID);
            client.DataWarehouseConnection = new KeyVaultDatabaseConnection(warehouseConnection);
            // the new warehouse's writes and imports go to its main schema
            client.DatabaseWriteSchema = client.DataImportSchema = null;
            client.UpdateFullClientDetails(cluster);
        }
        ClusterSharedDatabaseHelper.SetClientDatabaseConfiguration(Connections.OperationDatabase, provider);
    }

    public void Dispose()
    {
        Cluster.Dispose();
        Operational.Dispose();
        // the audit database that the command made beside the operational one
        var server = new NpgsqlConnectionStringBuilder(Operational.ConnectionString["PostgreSQL:".Length..]) { Database = "postgres" };
        using var connection = new NpgsqlConnection(server.ConnectionString);
        connection.Open();
        using var command = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"InteractionAudit_{Suffix}\" WITH (FORCE)", connection);
        command.ExecuteNonQuery();
    }
}
