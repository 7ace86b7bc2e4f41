using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Housekeeping;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public class DataflowHousekeeperTests
{
    [Fact]
    public void Housekeeper_removes_the_expired_files_of_the_output_folder_and_keeps_its_subfolders_recent_files()
    {
        using var tenant = new TestTenant();
        using var logging = new TestDatabase("Pulse_Logging");
        // the PostgreSQL adapter on the client's warehouse, its operational database
        tenant.SetDatabaseAdapter(DatabaseProvider.PostgreSQL, tenant.Operational.ConnectionString["PostgreSQL:".Length..]);
        var output = Directory.CreateTempSubdirectory().FullName;
        using (var context = ContextHelper.GetClientOpsContext(tenant.Connections.OperationDatabase))
        {
            // the client's own file output directory, in place of the cluster's that a new client takes
            context.ConfigValues.Single(c => c.Name == "FileOutputDirectoryUseGlobal").Value = "False";
            // and the settings of the run's steps that a new client has not
            foreach (var (name, value) in new[] { ("FileOutputDirectory", output), ("FileOutputDirectoryFileLifetime", "7"), ("AudienceAuditDaysToPersistTempTables", "7") })
            {
                context.ConfigValues.Add(new ConfigValue { Name = name, Description = name, Group = "Test", Value = value });
            }
            context.SaveChanges();
        }
        var old = Path.Combine(output, "old.txt");
        System.IO.File.WriteAllText(old, "old");
        System.IO.File.SetLastWriteTime(old, DateTime.Now.AddDays(-30));
        var recent = Path.Combine(Directory.CreateDirectory(Path.Combine(output, "Exports")).FullName, "recent.txt");
        System.IO.File.WriteAllText(recent, "recent");

        // the client's run as the housekeeper task makes it, with the logging database that the task manager passes
        var connections = tenant.Connections;
        connections.SystemLoggingDatabase = logging.ConnectionString;
        new DataflowHousekeeper().PerformHousekeeping(connections, tenant.ClientID, new HousekeeperTask());

        Assert.False(System.IO.File.Exists(old));
        Assert.True(System.IO.File.Exists(recent));
    }
}
