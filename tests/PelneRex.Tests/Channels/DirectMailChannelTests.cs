using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Channels;

public class DirectMailChannelTests
{
    private static object? Step(ActionInstanceExport instance, string name, params object[] args)
    {
        try
        {
            var member = typeof(ActionInstanceExport).GetMember(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).First();
            return member is System.Reflection.PropertyInfo property ? property.GetValue(instance) : ((System.Reflection.MethodInfo)member).Invoke(instance, args);
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
            throw;
        }
    }

    [Fact]
    public void Fulfilment_leaves_the_exported_file_in_the_output_folder_records_it_and_completes_the_execution()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var output = Directory.CreateTempSubdirectory().FullName;
        var channel = Assert.IsType<ChannelDirectMail>(PluginHelper.GetClass("PelneRex", "PelneRex.Resonance.Process.Interactions.Channels.ChannelDirectMail"));
        channel.Name = "Letters";
        var execution = new ChannelExecution
        {
            OfferActivityName = "Spring", OfferChannelSubName = "", ResultsTableName = "", ExecutionDate = DateTime.Now, ExecutionStatus = "Executing",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelDirectMail).FullName!, ChannelID = channel.ID, IsActive = true
        };
        using (var context = ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            context.SaveChanges();
        }
        var instance = Assert.IsType<ActionInstanceExport>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel, Name = "Letters", ActivityName = "Spring" };
        var writer = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, output);
        instance.ProcessInstance = new ProcessInteractionActionInstance
        {
            ConnectionDetails = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections },
            ClientID = db.Tenant.ClientID,
            OutputWriter = writer
        };
        instance.ChannelExecutionID = execution.ChannelExecutionID;

        // the export that comes before the fulfilment, in its steps: the file named, its folder made, the rows written
        var surname = new AttributeColumn(db.Customers.GetColumn("Surname"));
        var template = new ExportTemplate();
        template.AddNewExportAttribute(surname, false);
        Step(instance, "SetExportFileName");
        Step(instance, "CreateExportFilePath", template);
        var kelly = new Seed();
        kelly.Values.Add(new SeedValue { Attribute = new SeedAttribute { Attribute = surname }, CurrentValue = "Kelly" });
        instance.DataExport = new DataExport(template, (string)Step(instance, "ExportFileName")!, (string)Step(instance, "RelativeExportFilePath")!);
        instance.DataExport.ExportSeedsOnly(writer, new List<Seed> { kelly });

        Assert.True((bool)Step(instance, "ExecuteFufillment")!);

        var folder = Path.Combine(output, "Spring", "Letters");
        var file = $"NORTALIA_Export_{execution.ChannelExecutionID}.txt";
        Assert.Equal(new[] { "\"Surname\"", "\"Kelly\"" }, System.IO.File.ReadAllLines(Path.Combine(folder, file)));
        var asset = Assert.Single(instance.Assets, a => a.Name == "Full export file");
        Assert.Equal((file, AssetLocation.ResonanceServer), (asset.FileName, asset.LocationType));
        Assert.Equal(Path.GetFullPath(folder), Path.GetFullPath(asset.FolderPath));
        using (var context = ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase))
        {
            Assert.Equal("Completed", context.ChannelExecutions.Single(c => c.ChannelExecutionID == execution.ChannelExecutionID).ExecutionStatus);
        }
        Directory.Delete(output, true);
    }
}
