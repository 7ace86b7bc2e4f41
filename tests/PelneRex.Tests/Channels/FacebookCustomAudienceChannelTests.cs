using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The Graph API address is fixed in FacebookConnection and no setting points it elsewhere, so the uploads are not
/// sent here, nor is a run of the channel's action made, since its connectivity test calls that address first: the tests
/// run the real-time fulfilment up to the upload, whose payload files stay in the outgoing folder.
/// </summary>
public class FacebookCustomAudienceChannelTests
{
    /// <summary>
    /// The channel from the plugin loader with its action instance as a real-time activity runs it: its channel execution,
    /// the tenant's file output folder and reporting time zone, and the trigger messages' send addresses with their values for the mapped columns.
    /// </summary>
    internal static (T Instance, Action Fulfil) RealtimeRun<T>(CustomerDatabase db, string channelClass, IOfferTemplate template,
        params (string Address, PreviewParameter[] Values)[] sends) where T : ActionInstanceChannelExecutionBase
    {
        var output = Directory.CreateTempSubdirectory().FullName;
        var channel = (ChannelDataflowBase)PluginHelper.GetClass("PelneRex.Resonance.Interactions.Channels.Facebook", "PelneRex.Resonance.Interactions.Channels.Facebook." + channelClass);
        channel.Name = channelClass;
        var execution = new ChannelExecution
        {
            OfferActivityName = "Audience", OfferChannelSubName = "", ResultsTableName = "", ExecutionDate = DateTime.Now, ExecutionStatus = "Executing",
            ChannelAssemblyName = "PelneRex", ChannelClassName = channel.GetType().FullName!, ChannelID = channel.ID, IsActive = true
        };
        using (var context = ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            context.ConfigValues.Add(new ConfigValue { Name = "FileOutputDirectory", Description = "FileOutputDirectory", Group = "Test", Value = output });
            context.SaveChanges();
        }

        var instance = Assert.IsType<T>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel, OfferTemplate = template };
        instance.ProcessInstance = new ProcessInteractionActionInstance
        {
            ConnectionDetails = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections },
            ClientID = db.Tenant.ClientID,
            OutputWriter = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, output)
        };
        instance.ChannelExecutionID = execution.ChannelExecutionID;
        instance.OfferTemplateInstanceID = 7;

        var messages = new OperationalTriggerMessages();
        foreach (var (address, values) in sends)
        {
            var message = new OperationalTriggerMessage { RecordID = messages.Messages.Count + 1 };
            message.SendDefinitions[execution.ChannelExecutionID] = new TestSendDefinition
            {
                SendAddresses = new List<string> { address },
                PreviewParameters = new PreviewParameterCollection(values.ToList())
            };
            messages.Messages.Add(message);
        }
        var listener = new ListenerChannelExecution { ChannelExecutionID = execution.ChannelExecutionID, Channel = channel };
        return (instance, () => Invoke(instance, "ExecuteFufillment_OperationalActivity", messages, listener));
    }

    /// <summary>The activity's outgoing folder, where the job writes its upload files, as the job names it.</summary>
    internal static string Outgoing(object instance) => (string)Invoke(instance, "GetOutgoingDirectory")!;

    internal static object? Invoke(object instance, string method, params object[] arguments)
    {
        try
        {
            return instance.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(instance, arguments);
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
            throw;
        }
    }

    internal static PreviewParameter Value(CustomerDatabase db, string column, object value) =>
        new(new AttributeColumn(db.Customers.GetColumn(column))) { PreviewValue = value };

    [Fact]
    public void Real_time_fulfilment_writes_each_address_with_its_hashed_mapped_values_as_the_audience_upload_and_needs_the_staged_audience()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var template = new FacebookCustomAudienceTemplate
        {
            UseExisting = true, IsPageIdRequired = true, PageIds = "101, 102",
            CustomerData = new()
            {
                new CustomAudienceData { FieldHeader = "LN", FieldAttribute = new AttributeColumn(db.Customers.GetColumn("Surname")) },
                new CustomAudienceData { FieldHeader = "CT", FieldAttribute = new AttributeColumn(db.Customers.GetColumn("City")) },
                new CustomAudienceData { FieldHeader = "DOBY", FieldAttribute = new AttributeColumn(db.Customers.GetColumn("Joined")) }
            }
        };
        var (instance, fulfil) = RealtimeRun<ActionInstanceFacebookCustomAudience>(db, nameof(ChannelFacebookCustomAudience), template,
            ("ann@example.com", new[] { Value(db, "City", "Cork"), Value(db, "Joined", new DateTime(1984, 7, 3)), Value(db, "Surname", "Kelly") }));

        // with no audience staged for the activity (upload.xml) the upload is refused before any request
        var error = Assert.Throws<FacebookPelneRexException>(fulfil);

        Assert.Equal("Plugins-Facebook-F2A4B9C0", error.ExceptionCode);
        var upload = JObject.Parse(System.IO.File.ReadAllText(Assert.Single(Directory.GetFiles(Outgoing(instance), "*.json"))));
        Assert.Equal(new[] { "EXTERN_ID", "LN", "CT", "DOBY" }, upload["schema"]!.Values<string>());
        Assert.Equal(new[] { "ann@example.com", ActionInstanceFacebookCustomAudience.ToSha256("kelly", true), ActionInstanceFacebookCustomAudience.ToSha256("cork", true),
            ActionInstanceFacebookCustomAudience.ToSha256("1984", true) }, upload["data"]![0]!.Values<string>());
        Assert.Equal(new[] { "101", "102" }, upload["page_ids"]!.Values<string>());
        Assert.Null(upload["app_ids"]);
    }
}
