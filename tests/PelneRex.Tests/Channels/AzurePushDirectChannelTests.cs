using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Azure.NotificationHubs;
using Newtonsoft.Json;
using PelneRex.Azure.Shared.AzurePushDirect;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The channel's send hands each message to the direct push service that the program loads from the execution
/// assembly (PelneRex.Azure.Execution.AzurePushDirect.AzurePushDirectService), which sends through the Notification Hubs
/// stand-in, a hub in the process; what runs here is the message the send queue carries to it, what the hub delivers to
/// the devices registered under the recipient's tag, and the counts the send records.
/// </summary>
public class AzurePushDirectChannelTests
{
    private static object? Invoke(object instance, string method, params object[] args)
    {
        try
        {
            return instance.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length && (args.Length < 2 || m.GetParameters()[1].ParameterType == typeof(IPersonalizeContentCachedRecord)))
                .Invoke(instance, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
            throw;
        }
    }

    [Fact]
    public void Send_renders_each_contacts_message_for_the_device_its_recipient_key_names()
    {
        var channel = Assert.IsType<ChannelAzurePushDirect>(PluginHelper.GetClass("PelneRex.Azure.Shared", "PelneRex.Azure.Shared.AzurePushDirect.ChannelAzurePushDirect"));
        var devices = new DatabaseTable { TableName = "Devices", Schema = "public" };
        channel.RecipientAddressKeyField = new AttributeColumn(devices.AddColumn("DeviceHandle", ColumnDataType.String, 200));
        var instance = Assert.IsType<ActionInstanceAzurePushDirect>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel };
        var templates = new List<PersonalizeContentTemplate> { PersonalizeContentTemplate.Create("TEXT", "Hi {{FirstName}}, \\u00a310 off" + Environment.NewLine) };

        string[] Render(string? handle)
        {
            var record = (IPersonalizeContentCachedRecord)Invoke(instance, "GetPersonalizeContentCachedRecord", new List<OfferDataSamplerAttribute>
            {
                new() { DatabaseColumnName = "DeviceHandle", DataType = ColumnDataType.String, Value = (object?)handle ?? DBNull.Value },
                new() { DatabaseColumnName = "FirstName", DataType = ColumnDataType.String, Value = "Zoë" },
            })!;
            return record.InvalidRecord ? [] : ((IEnumerable<string>)Invoke(instance, "RenderPersonalizeContent", new PersonalizeContentConfiguration(templates, new PersonalizeContentConfigurationOptions()), record)!).ToArray();
        }

        var message = JsonConvert.DeserializeObject<AzurePushDirectMessage>(Assert.Single(Render("fcm-handle-1")))!;
        Assert.Equal(("fcm-handle-1", "Hi Zoë, £10 off"), (message.RecipientAddress, message.Content.TrimEnd()));
        Assert.Empty(Render(null));
    }

    [Fact]
    public void Send_pushes_each_contacts_message_through_the_hub_to_their_devices_and_records_sent_failed_and_invalid_counts()
    {
        using var tenant = new TestTenant();
        var channel = Assert.IsType<ChannelAzurePushDirect>(PluginHelper.GetClass("PelneRex.Azure.Shared", "PelneRex.Azure.Shared.AzurePushDirect.ChannelAzurePushDirect"));
        channel.NotificationHubName = "offers-" + Guid.NewGuid().ToString("N");
        channel.ConnectionString = "Endpoint=sb://offers.servicebus.windows.net/;SharedAccessKeyName=DefaultFullSharedAccessSignature;SharedAccessKey=a2V5";
        var hub = NotificationHubClient.CreateClientFromConnectionString(channel.ConnectionString, channel.NotificationHubName);
        var phone = hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "customer-1" } }).GetAwaiter().GetResult();
        var tablet = hub.CreateRegistrationAsync(new FcmRegistrationDescription { Tags = new HashSet<string> { "customer-1" } }).GetAwaiter().GetResult();
        var other = hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "customer-2" } }).GetAwaiter().GetResult();
        var execution = new ChannelExecution
        {
            OfferActivityName = "Push", OfferChannelSubName = "", ResultsTableName = "NA", ExecutionDate = DateTime.UtcNow, ExecutionStatus = "Running",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelAzurePushDirect).FullName!, ChannelID = channel.ID, IsActive = true
        };
        using (var context = ContextHelper.GetClientOpsContext(tenant.Connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            context.SaveChanges();
        }

        var instance = Assert.IsType<ActionInstanceAzurePushDirect>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel };
        instance.ProcessInstance = new ProcessInteractionActionInstance
        {
            ConnectionDetails = new DatabaseConnectionDetails { ConnectionStrings = tenant.Connections },
            ClientID = tenant.ClientID
        };
        instance.ChannelExecutionID = execution.ChannelExecutionID;

        instance.SendFulfillment(JsonConvert.SerializeObject(new AzurePushDirectMessage { RecipientAddress = "customer-1", Content = "Hi Zoë" }));
        Assert.Equal("Hi Zoë", (string?)Newtonsoft.Json.Linq.JObject.Parse(Assert.Single(phone.ReceivedNotifications))["aps"]?["alert"]);
        Assert.Equal("Hi Zoë", (string?)Newtonsoft.Json.Linq.JObject.Parse(Assert.Single(tablet.ReceivedNotifications))["notification"]?["body"]);
        Assert.Empty(other.ReceivedNotifications);
        // Without a recipient the hub would send to every registration: the send is refused and counted as failed.
        Assert.Equal("Plugins-AzurePushDirect-5FC47D2A", Assert.ThrowsAny<PelneRexException>(() =>
            instance.SendFulfillment(JsonConvert.SerializeObject(new AzurePushDirectMessage { RecipientAddress = " ", Content = "Hi" }))).ExceptionCode);
        Invoke(instance, "FinalizeFulfillmentExecution", new FulfillmentExecutionSummary(
            new PersonalizeContentCachedRecordReadResult { InvalidContact = 3, TotalProcessed = 5 }, new QueueContactsPersonalizeContentResult(), new SendFulfillmentFromQueueResult()));

        using var ops = ContextHelper.GetClientOpsContext(tenant.Connections.OperationDatabase);
        var results = ops.ChannelExecutionResults.Where(r => r.ChannelExecutionID == execution.ChannelExecutionID).ToList()
            .Select(r => (r.StateID, r.CurrentValue)).OrderBy(r => r.StateID);
        Assert.Equal(new[]
        {
            (Guid.Parse("73EBD6FD-454F-4207-9973-B3DA0693DC0C"), 1m),
            (Guid.Parse("200B4D46-6AAF-49CF-8D96-5843D7FBB23D"), 1m),
            (Guid.Parse("03BD1BB8-B7B7-44D1-9E42-4E178C05C4C4"), 3m),
        }.OrderBy(r => r.Item1), results);
    }
}
