using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.Execution;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;

namespace PelneRex.Tests.Shared;

/// <summary>
/// A client on a cluster database of its own (Pulse), with its row pointing at its operational database (Interaction),
/// both made by <see cref="TestDatabase"/>; Dispose drops both.
/// </summary>
public sealed class TestTenant : IDisposable
{
    public TestTenant()
    {
        using var context = ContextHelper.GetPulseContext(Cluster.ConnectionString);
        context.NortaliaClients.Add(new NortaliaClients
        {
            ClientID = ClientID,
            Name = "Acme",
            Status = "Installed",
            OperationalConnection = Operational.ConnectionString,
            AuditConnection = Operational.ConnectionString
        });
        context.SaveChanges();
    }

    public TestDatabase Cluster { get; } = new("Pulse");

    public TestDatabase Operational { get; } = new("Interaction");

    public Guid ClientID { get; } = Guid.NewGuid();

    public ConnectionStrings Connections => ClientAccessHelper.GetConnectionStrings(ClientID, Cluster.ConnectionString);

    /// <summary>
    /// The tenant's database adapter, as the installer sets it: the program's plugin rows, and the client's warehouse
    /// and the provider's adapter (067's AddClientJob).
    /// </summary>
    public void SetDatabaseAdapter(DatabaseProvider provider, string warehouseConnection)
    {
        using (var cluster = ContextHelper.GetPulseContext(Cluster.ConnectionString))
        {
            var assemblyID = Guid.NewGuid();
            cluster.OpPlugInAssemblies.Add(new OpPlugInAssembly { ID = assemblyID, AssemblyName = "PelneRex", Name = "PelneRex", FileName = "PelneRex.dll", Version = "1.0" });
            cluster.SaveChanges();
            PluginHelper.AddAssemblyPluginRecords(cluster, typeof(ExecutionHelper).Assembly, assemblyID);
            cluster.SaveChanges();
            cluster.NortaliaClients.Single().DataWarehouseConnection = warehouseConnection;
            cluster.SaveChanges();
        }
        ClusterSharedDatabaseHelper.SetClientDatabaseConfiguration(Connections.OperationDatabase, provider);
    }

    public void Dispose()
    {
        Cluster.Dispose();
        Operational.Dispose();
    }
}
