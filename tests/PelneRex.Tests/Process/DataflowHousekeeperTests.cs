using System.Reflection;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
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
        var output = Directory.CreateTempSubdirectory().FullName;
        using (var context = ContextHelper.GetClientOpsContext(tenant.Connections.OperationDatabase))
        {
            // the client's own file output directory, in place of the cluster's that a new client takes
            context.ConfigValues.Single(c => c.Name == "FileOutputDirectoryUseGlobal").Value = "False";
            context.ConfigValues.Add(new ConfigValue { Name = "FileOutputDirectory", Description = "FileOutputDirectory", Group = "Test", Value = output });
            context.ConfigValues.Add(new ConfigValue { Name = "FileOutputDirectoryFileLifetime", Description = "FileOutputDirectoryFileLifetime", Group = "Test", Value = "7" });
            context.SaveChanges();
        }
        var old = Path.Combine(output, "old.txt");
        System.IO.File.WriteAllText(old, "old");
        System.IO.File.SetLastWriteTime(old, DateTime.Now.AddDays(-30));
        var recent = Path.Combine(Directory.CreateDirectory(Path.Combine(output, "Exports")).FullName, "recent.txt");
        System.IO.File.WriteAllText(recent, "recent");

        // the housekeeper's file output step alone (its run's other steps want settings that a new client has not)
        typeof(DataflowHousekeeper).GetMethod("CleanFileOutputDirectory", BindingFlags.NonPublic | BindingFlags.Static)!
            .Invoke(null, new object[] { tenant.Connections, new HousekeepingLogger(logging.ConnectionString, new DataflowHousekeeper(), tenant.ClientID) });

        Assert.False(System.IO.File.Exists(old));
        Assert.True(System.IO.File.Exists(recent));
    }
}
