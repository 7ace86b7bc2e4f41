using Microsoft.Azure.NotificationHubs;
using Newtonsoft.Json.Linq;
using PelneRex.Azure.Shared.AzurePushDirect;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The direct push channel as the Spring offer activity runs it after the sample's Cork customers' audience, with offer
/// history on: each customer's message goes through the client's send queue (RabbitMQ) to the direct push service that
/// the program loads from the execution assembly, which sends it through the Notification Hubs stand-in (a hub in the
/// process) to the devices registered under the customer's tag (the warehouse's DeviceTag column; Burke has none).
/// </summary>
public class AzurePushDirectChannelTests
{
    private static readonly Guid Sent = Guid.Parse("73EBD6FD-454F-4207-9973-B3DA0693DC0C");
    private static readonly Guid Failed = Guid.Parse("200B4D46-6AAF-49CF-8D96-5843D7FBB23D");
    private static readonly Guid Invalid = Guid.Parse("03BD1BB8-B7B7-44D1-9E42-4E178C05C4C4");

    private static SampleAudience Audience(string sql = "") => new("ALTER TABLE \"Customers\" ADD \"DeviceTag\" varchar(50); UPDATE \"Customers\" SET \"DeviceTag\" = 'customer-' || \"CustomerID\" WHERE \"Name\" <> 'Burke';" + sql);

    /// <summary>The channel on a hub of its own, its send queue (a queue of its own) on the client's saved RabbitMQ connector.</summary>
    private static (ChannelAzurePushDirect, NotificationHubClient) Channel(SampleAudience audience)
    {
        var channel = Assert.IsType<ChannelAzurePushDirect>(PluginHelper.GetClass("PelneRex.Azure.Shared", "PelneRex.Azure.Shared.AzurePushDirect.ChannelAzurePushDirect"));
        channel.Name = "Push";
        channel.NotificationHubName = "offers-" + Guid.NewGuid().ToString("N");
        channel.ConnectionString = "Endpoint=sb://offers.servicebus.windows.net/;SharedAccessKeyName=DefaultFullSharedAccessSignature;SharedAccessKey=a2V5";
        channel.RecipientAddressKeyField = new AttributeColumn(new DatabaseTable { TableName = "Customers", Schema = "public" }.AddColumn("DeviceTag", ColumnDataType.String, 50));
        channel.PersonalizeContentSendQueueConnector = audience.SaveSendQueue();
        channel.PersonalizeContentSendQueuePath = "push-" + Guid.NewGuid().ToString("N");
        return (channel, NotificationHubClient.CreateClientFromConnectionString(channel.ConnectionString, channel.NotificationHubName));
    }

    /// <summary>The Spring offer, its message "Hi " and the customer's name (the column named), sent; the channel execution's Sent, Failed and Invalid counts.</summary>
    private static (ActionInstanceAzurePushDirect, Dictionary<Guid, decimal>) Run(SampleAudience audience, ChannelAzurePushDirect channel, string nameColumn = "Name")
    {
        var message = new TextContent();
        message.Content = "Hi " + message.EmbedObject(new AttributeColumn(new DatabaseTable { TableName = "Customers", Schema = "public" }.AddColumn(nameColumn, ColumnDataType.String, 50)));
        var output = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var instance = ChannelRun.Execute<ActionInstanceAzurePushDirect>(audience, channel, new PushNotificationDirectTemplate { Message = message }, output);
            using var ops = ContextHelper.GetClientOpsContext(audience.Tenant.Connections.OperationDatabase);
            return (instance, ops.ChannelExecutionResults.Where(r => r.ChannelExecutionID == instance.ChannelExecutionID && (r.StateID == Sent || r.StateID == Failed || r.StateID == Invalid))
                .ToDictionary(r => r.StateID, r => r.CurrentValue));
        }
        finally
        {
            Directory.Delete(output, true);
            // the queue that the connectivity test sends its test message to
            ChannelRun.Pending(channel, channel.PersonalizeContentSendQueuePath);
        }
    }

    [Fact]
    public void Offer_to_the_cork_customers_pushes_each_their_personalised_message_through_the_hub_to_their_devices_and_counts_those_without_a_tag_invalid()
    {
        using var audience = Audience();
        var (channel, hub) = Channel(audience);
        var phone = hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "customer-1" } }).GetAwaiter().GetResult();
        var tablet = hub.CreateRegistrationAsync(new FcmRegistrationDescription { Tags = new HashSet<string> { "customer-1" } }).GetAwaiter().GetResult();
        var kelly = hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "customer-2" } }).GetAwaiter().GetResult();
        var dublin = hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "customer-11" } }).GetAwaiter().GetResult();

        var (_, counts) = Run(audience, channel);

        Assert.Equal("Hi Murphy", (string?)JObject.Parse(Assert.Single(phone.ReceivedNotifications))["aps"]?["alert"]);
        Assert.Equal("Hi Murphy", (string?)JObject.Parse(Assert.Single(tablet.ReceivedNotifications))["notification"]?["body"]);
        Assert.Equal("Hi Kelly", (string?)JObject.Parse(Assert.Single(kelly.ReceivedNotifications))["aps"]?["alert"]);
        // the Dublin customer is not in the audience
        Assert.Empty(dublin.ReceivedNotifications);
        Assert.Equal(new Dictionary<Guid, decimal> { [Sent] = 9, [Failed] = 0, [Invalid] = 1 }, counts);
    }

    [Fact]
    public void A_personalised_column_whose_name_has_a_space_puts_its_value_in_the_message()
    {
        using var audience = Audience("ALTER TABLE \"Customers\" ADD \"Known As\" varchar(50); UPDATE \"Customers\" SET \"Known As\" = \"Name\";");
        var (channel, hub) = Channel(audience);
        var phone = hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "customer-1" } }).GetAwaiter().GetResult();

        Run(audience, channel, "Known As");

        Assert.Equal("Hi Murphy", (string?)JObject.Parse(Assert.Single(phone.ReceivedNotifications))["aps"]?["alert"]);
    }

    [Fact]
    public void Messages_the_service_cannot_send_are_counted_failed_and_wait_in_the_failed_queue_for_the_next_attempt()
    {
        using var audience = Audience();
        var (channel, hub) = Channel(audience);
        var phone = hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "customer-1" } }).GetAwaiter().GetResult();
        // a JSON payload channel whose message is plain text
        channel.SendMessageAsJsonPayload = true;

        var (instance, counts) = Run(audience, channel);

        Assert.Empty(phone.ReceivedNotifications);
        // the batch stops at its first failed message, and is moved whole to the queue that the next attempt reads first
        Assert.Equal(new Dictionary<Guid, decimal> { [Sent] = 0, [Failed] = 1, [Invalid] = 1 }, counts);
        Assert.Equal(1, ChannelRun.Pending(channel, instance.PersonalizeContentQueuePath + "Failed_1"));
    }

    [Fact]
    public void Message_that_embeds_a_date_and_time_column_is_refused()
    {
        var template = new AzurePushDirectTemplate { MessageContent = new TextContent() };
        var seen = new AttributeColumn(new DatabaseTable { TableName = "Customers", Schema = "public" }.AddColumn("Seen", ColumnDataType.DateTime, "timestamp"));
        template.MessageContent.Content = "Last seen " + template.MessageContent.EmbedObject(seen);

        Assert.Contains(string.Format(PelneRex.Plugins.Globalization.Shared.AttributeIsOfTypeAndIsNotSupportedYetWithinContent, seen.Name, ColumnDataType.DateTime), template.ValidationIssues);
    }

    [Fact]
    public void Template_whose_message_is_not_set_yet_reports_the_missing_message()
    {
        Assert.Contains(PelneRex.Plugins.Validation.PluginValidationIssue.NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided().Message, new AzurePushDirectTemplate().ValidationIssues);
    }
}
