using System.Xml.Linq;
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.TaskManager;

namespace PelneRex.Server;

/// <summary>
/// The installer step (`--install`): the system databases (Pulse, Pulse_Logging, Interaction, InteractionAudit) made
/// by 067's CreateDatabaseJob from the scripts that ship beside the program, on the server that the operational
/// connection string names, then the plugin upload. Run again, the scripts report the tables that exist and leave them.
/// </summary>
public static class ServerInstall
{
    public static void Run(string operationalConnectionString, TextWriter output)
    {
        var server = new NpgsqlConnectionStringBuilder(operationalConnectionString.Replace("PostgreSQL:", string.Empty));
        var job = new CreateDatabaseJob
        {
            ConfigurationParameters = new ConfigurationParameters
            {
                CoreDatabaseType = OpDatabaseType.PostgreSQL,
                SourceRootFolder = AppContext.BaseDirectory,
                OperationalDatabase =
                {
                    ConnectionParameters = { Server = server.Host, Port = server.Port, IsUsingCredentials = true, Username = server.Username, Password = server.Password }
                }
            },
            RootConfigurationElement = new XElement("Job",
                new[] { "Pulse", "Pulse_Logging", "Interaction", "InteractionAudit" }
                    .Select(database => new XElement("RunScripts", new XAttribute("databaseName", database), new XAttribute("type", "install"))))
        };
        job.Execute();
        output.WriteLine($"system databases installed on {server.Host}:{server.Port}");
        UploadPlugins(operationalConnectionString, output);
    }

    /// <summary>
    /// The installer's plugin upload (019's PluginUpdateProcessor) from the program's folder into the cluster database:
    /// the library that the parts are built into (PelneRex.dll), with a plugin row for each plugin it holds (the
    /// database adapters, the channels). An upload of the same version again leaves the stored one.
    /// </summary>
    public static void UploadPlugins(string clusterConnectionString, TextWriter output)
    {
        foreach (var result in new PluginUpdateProcessor().UploadPlugins(clusterConnectionString, AppContext.BaseDirectory, new List<string> { "PelneRex.dll" }))
        {
            output.WriteLine($"plugin upload {result.FileName}: {(result.IsLoaded ? "loaded" : result.ErrorMessage)}");
        }
    }

    /// <summary>
    /// Adds a client as the API host's route api/Cluster/Deployment/AddClient does (067's
    /// ClusterService.AddDeploymentClient asks it with a NortaliaDeploymentClient): the client's row in the cluster
    /// database, named and with its database suffix as given, and its default task rows (067's ClientTaskHelper); its
    /// operational and audit databases (Interaction_&lt;suffix&gt;, InteractionAudit_&lt;suffix&gt;, made by 067's
    /// CreateDatabaseJob on the cluster's server); then 067's AddClientJob, which records the warehouse (a PostgreSQL
    /// database, by its Npgsql connection string) and its schema, turns the PostgreSQL database adapter on for the
    /// client and marks it Ready. Returns the new client's ID.
    /// </summary>
    public static Guid AddClient(string clusterConnectionString, string name, string warehouseConnection, string schema)
    {
        var cluster = new NpgsqlConnectionStringBuilder(clusterConnectionString.Replace("PostgreSQL:", string.Empty));
        var client = new NortaliaDeploymentClient { ClientName = name, ClientDescription = name, ClientDatabaseSuffix = name, ClientDataWarehouseSchema = schema ?? "public" };
        using (var context = ContextHelper.GetPulseContext(clusterConnectionString))
        {
            context.NortaliaClients.Add(new NortaliaClients
            {
                ClientID = client.ClientID,
                Name = client.ClientName,
                Description = client.ClientDescription,
                DatabaseSuffix = client.ClientDatabaseSuffix,
                DataWarehouseSchema = client.ClientDataWarehouseSchema,
                DatabaseMode = client.ClientDatabaseMode,
                Status = ClientStatus.New.ToString()
            });
            context.SaveChanges();
            TaskManagerHelper.AddTasks(context, ClientTaskHelper.GetTasks(client.ClientID, Enum.Parse<ClientDatabaseMode>(client.ClientDatabaseMode)));
        }

        var parameters = new ConfigurationParameters
        {
            CoreDatabaseType = OpDatabaseType.PostgreSQL,
            SourceRootFolder = AppContext.BaseDirectory,
            ClientID = client.ClientID,
            OperationalDatabase =
            {
                ConnectionParameters = { Server = cluster.Host, Port = cluster.Port, IsUsingCredentials = true, Username = cluster.Username, Password = cluster.Password },
                DeploymentSettings = { DatabaseNameSuffix = client.ClientDatabaseSuffix }
            }
        };
        new CreateDatabaseJob
        {
            ConfigurationParameters = parameters,
            RootConfigurationElement = new XElement("Job",
                new[] { "Interaction", "InteractionAudit" }
                    .Select(database => new XElement("RunScripts", new XAttribute("databaseName", database), new XAttribute("type", "install"))))
        }.Execute();

        var warehouse = new NpgsqlConnectionStringBuilder(warehouseConnection.Replace("PostgreSQL:", string.Empty));
        parameters.MainDatabase = new() { Provider = DatabaseProvider.PostgreSQL, Server = $"{warehouse.Host}:{warehouse.Port}", DatabaseName = warehouse.Database, IsUsingCredentials = true, Username = warehouse.Username, Password = warehouse.Password };
        parameters.MainDatabaseSchema = parameters.WriteSchema = client.ClientDataWarehouseSchema;
        var job = new AddClientJob { Name = "Add client", PulseDatabaseNameOverride = cluster.Database, ConfigurationParameters = parameters };
        job.Execute();
        if (job.CompletedStepCount != 1)
        {
            throw new InvalidOperationException(job.LastErrorMessage);
        }
        return client.ClientID;
    }
}
