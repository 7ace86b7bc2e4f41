using System.Xml.Linq;
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;

namespace PelneRex.Server;

/// <summary>
/// The installer step (`--install`): the system databases (Pulse, Pulse_Logging, Interaction, InteractionAudit) made
/// by 067's CreateDatabaseJob from the scripts that ship beside the program, on the server that the operational
/// connection string names. Run again, the scripts report the tables that exist and leave them.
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
    }
}
