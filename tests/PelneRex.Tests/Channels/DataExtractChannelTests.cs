using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.TextBuilder;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Channels;

public class DataExtractChannelTests
{
    [Fact]
    public void Real_time_extract_writes_each_trigger_as_a_row_of_the_template_columns_and_delivers_the_file_to_the_channels_network_folder()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var output = Directory.CreateTempSubdirectory().FullName;
        var deliveries = Path.Combine(output, "Deliveries");
        var channel = Assert.IsType<ChannelDataExtract>(PluginHelper.GetClass("PelneRex", "PelneRex.Resonance.Process.Interactions.Channels.ChannelDataExtract"));
        channel.Name = "Extract";
        channel.ExportTemplate = new ExportTemplate();
        channel.ExportTemplate.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")), false);
        channel.ExportTemplate.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("CustomerID")), false);
        // a network folder, taken as written while the cluster allows all server locations (its default)
        channel.TargetFileConfiguration.ExtractLocationType = eExtractLocation.NetworkPath;
        channel.TargetFileConfiguration.ExportPathTextBuilder.TextParts!.Add(new TextPartString { StringValue = deliveries });
        var instance = Assert.IsType<ActionInstanceExport>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel, Name = "Extract", ActivityName = "Spring" };
        instance.ProcessInstance = new ProcessInteractionActionInstance
        {
            ConnectionDetails = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections },
            ClientID = db.Tenant.ClientID,
            OutputWriter = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, output)
        };
        instance.ChannelExecutionID = 7;
        var message = new OperationalTriggerMessage { RecordID = 1 };
        message.SendDefinitions[7] = new TestSendDefinition
        {
            PreviewParameters = new PreviewParameterCollection(new List<PreviewParameter>
            {
                new(new AttributeConstant("Surname", "Kelly", ColumnDataType.String)), new(new AttributeConstant("CustomerID", "3", ColumnDataType.String))
            })
        };

        try
        {
            typeof(ActionInstanceExportBase).GetMethod("ExecuteFufillment_OperationalActivity", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .Invoke(instance, new object[] { new OperationalTriggerMessages { Messages = { message } }, new ListenerChannelExecution { ChannelExecutionID = 7, Channel = channel, ThreadID = 5 } });
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
        }

        var file = Path.Combine(deliveries, "NORTALIA_Export_7.txt");
        // the trigger's text for the integer column is written as a number
        Assert.Equal(new[] { "\"Surname\",\"CustomerID\"", "\"Kelly\",3" }, File.ReadAllLines(file));
        var asset = Assert.Single(instance.Assets);
        Assert.Equal(("Full export file", deliveries, "NORTALIA_Export_7.txt", AssetLocation.ResonanceServer), (asset.Name, asset.FolderPath, asset.FileName, asset.LocationType));
        Assert.Empty(Directory.GetFiles(Path.Combine(output, "Spring"), "*", SearchOption.AllDirectories));
        Directory.Delete(output, true);
    }
}
