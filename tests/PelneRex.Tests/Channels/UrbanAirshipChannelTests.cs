/*
 * Runs the Urban Airship push channel plugin end to end against a sample warehouse and a
 * LoopbackServer standing in for the push API, then inspects the recorded HTTP requests, the send
 * queues and the offer-history tracking table. Channel configures the plugin with a queue path of
 * its own on the audience's saved RabbitMQ connector. Run builds a message of "Hi " plus an
 * embedded column and executes it through ChannelRun, deleting its output folder afterwards.
 * Audience adds an AirshipChannel column valued ch- plus the customer ID, and Tracked reads back
 * the push IDs stored against channel executions.
 */
using System.Text;
using Newtonsoft.Json.Linq;
using Npgsql;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The push channel as the Spring offer activity runs it after the sample's Cork customers' audience, with offer history on:
/// each customer's message goes through the client's send queue (RabbitMQ) to the service's push API at a loopback
/// address (the channel's BaseUrl), to their channel id (the warehouse's AirshipChannel column).
/// </summary>
public class UrbanAirshipChannelTests
{
    /// <summary>
    /// A bare table descriptor; each call returns a new one, onto which a column is added to form
    /// an attribute.
    /// </summary>
    private static DatabaseTable Customers() => new() { TableName = "Customers", Schema = "public" };

    /// <summary>The channel on the loopback server, its send queue (a queue of its own) on the client's saved RabbitMQ connector.</summary>
    private static ChannelUrbanAirshipPushDirect Channel(SampleAudience audience, LoopbackServer server)
    {
        // Loaded through PluginHelper by assembly and type name, asserting the type.
        var channel = Assert.IsType<ChannelUrbanAirshipPushDirect>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.UrbanAirship", "PelneRex.Resonance.ChannelPlugins.UrbanAirship.ChannelUrbanAirshipPushDirect"));
        channel.Name = "Airship";
        channel.BaseUrl = server.Url;
        channel.AppKey = "app-key";
        channel.AppMasterSecret.ClearTextPassword = "master-secret";
        channel.TargetAndroid = true;
        // Audience by channel ID, read from the column set as AudienceId below.
        channel.SelectedAudience = AudienceSelectorEnum.ChannelID;
        // No retries, matching the single refused POST that the failure test asserts.
        channel.ApiCallMaxRetry = 0;
        // The channel ID of each push comes from the warehouse's AirshipChannel column, for
        // example ch-3 for customer 3.
        channel.AudienceId = new AttributeColumn(Customers().AddColumn("AirshipChannel", ColumnDataType.String, 50));
        channel.PersonalizeContentSendQueueConnector = audience.SaveSendQueue();
        // A fresh GUID per channel, so no test reads messages that another test left on the
        // connector.
        channel.PersonalizeContentSendQueuePath = "airship-" + Guid.NewGuid().ToString("N");
        return channel;
    }

    /// <summary>The Spring offer titled "Sale", its message "Hi " and the customer's name (or the column named).</summary>
    private static ActionInstanceUrbanAirshipPushDirect Run(SampleAudience audience, ChannelUrbanAirshipPushDirect channel, string column = "Name",
        Action<ActionChannelExecution>? configure = null)
    {
        var message = new TextContent();
        // EmbedObject returns the placeholder that personalisation replaces with the column's
        // value, so a customer whose name column holds X is sent "Hi X".
        message.Content = "Hi " + message.EmbedObject(new AttributeColumn(Customers().AddColumn(column, ColumnDataType.String, 50)));
        var output = Directory.CreateTempSubdirectory().FullName;
        // The finally block deletes the output folder even when the run throws, as it does in the
        // refusal test.
        try
        {
            return ChannelRun.Execute<ActionInstanceUrbanAirshipPushDirect>(audience, channel, new PushNotificationDirectTemplate { Title = "Sale", Message = message }, output, configure);
        }
        finally
        {
            Directory.Delete(output, true);
        }
    }

    /// <summary>
    /// The SQL given to the sample warehouse: customer 1 gets channel ch-1, and so on.
    /// </summary>
    private static SampleAudience Audience() => new("ALTER TABLE \"Customers\" ADD \"AirshipChannel\" varchar(50); UPDATE \"Customers\" SET \"AirshipChannel\" = 'ch-' || \"CustomerID\";");

    private static List<(string PushID, int ChannelExecutionID)> Tracked(SampleAudience audience)
    {
        using var connection = new NpgsqlConnection(audience.Warehouse);
        connection.Open();
        using var command = new NpgsqlCommand("SELECT \"PushID\", \"ChannelExecutionID\" FROM \"OfferHistory_AirshipTracking\"", connection);
        using var reader = command.ExecuteReader();
        var rows = new List<(string, int)>();
        while (reader.Read())
        {
            // The execution ID is read with GetValue and Convert.ToInt32, which accepts any
            // integer column type.
            rows.Add((reader.GetString(0), Convert.ToInt32(reader.GetValue(1))));
        }
        return rows;
    }

    /// <summary>
    /// Ten customers, ten pushes: each carries its own channel ID and personalised alert, and each
    /// push ID the service returns is written to the tracking table.
    /// </summary>
    [Fact]
    public void Offer_to_the_cork_customers_pushes_each_their_personalised_message_through_the_send_queue_to_their_channel_id()
    {
        using var audience = Audience();
        // GET answers 200 and POST 202. The push ID echoes the first Android channel in the body,
        // so a push to ch-3 returns push-ch-3, which lets the tracked rows be matched to
        // customers.
        using var server = new LoopbackServer(r => (r.Method == "GET" ? 200 : 202,
            $"{{\"ok\":true,\"operation_id\":\"op-1\",\"push_ids\":[\"push-{(r.Method == "GET" ? "" : JObject.Parse(r.Body)["audience"]!["OR"]![0]!["android_channel"]![0])}\"]}}"));

        var instance = Run(audience, Channel(audience, server));

        // the channel's connectivity test, then one push a customer, each with their name and channel id
        Assert.Equal(("GET", "/api/apids"), (server.Requests[0].Method, server.Requests[0].PathAndQuery));
        // Every request after the connectivity check is a push.
        var pushes = server.Requests.Skip(1).ToList();
        Assert.All(pushes, request =>
        {
            Assert.Equal(("POST", "/api/push"), (request.Method, request.PathAndQuery));
            // Basic authentication over app key and master secret, joined by a colon.
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("app-key:master-secret")), request.Headers["Authorization"]);
            Assert.Equal("application/vnd.urbanairship+json; version=3", request.Headers["Accept"]);
        });
        var sent = pushes.Select(r => JObject.Parse(r.Body)).ToList();
        // Customer 1 gets its own channel ID and its own name in the alert.
        Assert.Contains(sent, push => (string?)push["audience"]!["OR"]![0]!["android_channel"]![0] == "ch-1" && (string?)push["notification"]!["alert"] == "Hi Murphy");
        Assert.All(sent, push => Assert.Equal(("Sale", "android"), ((string)push["notification"]!["android"]!["title"]!, (string)push["device_types"]![0]!)));
        // Sorted, the channel IDs pushed equal ch-1 to ch-10, so each customer is pushed exactly
        // once.
        Assert.Equal(Enumerable.Range(1, 10).Select(id => "ch-" + id).Order(), sent.Select(push => (string)push["audience"]!["OR"]![0]!["android_channel"]![0]!).Order());
        // each push id the service gave is tracked against the channel execution
        Assert.Equal(Enumerable.Range(1, 10).Select(id => ("push-ch-" + id, instance.ChannelExecutionID)).Order(), Tracked(audience).Order());
    }

    /// <summary>
    /// A push refused with 400 must fail the run with an UrbanAirshipPelneRexException, and the
    /// refused batch must wait in a failed queue.
    /// </summary>
    [Fact]
    public void Pushes_the_service_refuses_fail_the_send_and_wait_in_the_failed_queue_for_the_next_attempt()
    {
        using var audience = Audience();
        // The connectivity check succeeds, and every POST is refused with a 400 error body.
        using var server = new LoopbackServer(r => r.Method == "GET" ? (200, "{\"ok\":true}") :
            (400, "{\"ok\":false,\"error\":\"Could not parse request body.\",\"error_code\":40001,\"details\":{\"error\":\"No configured device_types could be resolved from request\"}}"));
        var channel = Channel(audience, server);

        var error = Assert.Throws<UrbanAirshipPelneRexException>(() => Run(audience, channel));

        // The exception text reports that no mail merge has been generated.
        Assert.Contains("No mail merge has been generated", error.Message);
        // the batch stops at its refused push, and is moved whole to the queue that the next attempt reads first
        Assert.Single(server.Requests, r => r.Method == "POST");
        using var ops = ContextHelper.GetClientOpsContext(audience.Tenant.Connections.OperationDatabase);
        // The failed queue name is the send path, an underscore, the execution ID and Failed_1:
        // path airship-x with execution 7 gives airship-x_7Failed_1. Exactly one message waits
        // there.
        Assert.Equal(1, ChannelRun.Pending(channel, $"{channel.PersonalizeContentSendQueuePath}_{ops.ChannelExecutions.Single().ChannelExecutionID}Failed_1"));
    }

    /// <summary>
    /// A seed row must be personalised through a column whose name holds a space, which the message
    /// below embeds by name.
    /// </summary>
    [Fact]
    public void A_seed_gets_the_message_personalised_by_a_column_whose_name_has_a_space()
    {
        // Nick Name is filled from Name for every customer, and each customer gets a channel ID as
        // in Audience.
        using var audience = new SampleAudience("ALTER TABLE \"Customers\" ADD \"AirshipChannel\" varchar(50), ADD \"Nick Name\" varchar(50); UPDATE \"Customers\" SET \"AirshipChannel\" = 'ch-' || \"CustomerID\", \"Nick Name\" = \"Name\";");
        using var server = new LoopbackServer(r => (r.Method == "GET" ? 200 : 202, "{\"ok\":true,\"operation_id\":\"op-1\",\"push_ids\":[\"push-1\"]}"));
        // the offer's seed group, sent to at the end of the run
        var seeds = new SeedGroup { Name = "Seeds", SeedAttributes = { new AttributeColumn(Customers().AddColumn("AirshipChannel", ColumnDataType.String, 50)), new AttributeColumn(Customers().AddColumn("Nick Name", ColumnDataType.String, 50)) } };
        // Values follow the order of SeedAttributes: channel ch-seed, then the nick name Seedy.
        seeds.AddSeedRow(new[] { "ch-seed", "Seedy" });

        // The configure callback adds the seed group to the activity before the run.
        Run(audience, Channel(audience, server), "Nick Name", action => action.SeedGroups.Add(seeds));

        // Of all the pushes, exactly one goes to the seed's channel.
        var push = server.Requests.Where(r => r.Method == "POST").Select(r => JObject.Parse(r.Body)).Single(p => (string?)p["audience"]!["OR"]![0]!["android_channel"]![0] == "ch-seed");
        Assert.Equal("Hi Seedy", (string?)push["notification"]!["alert"]);
    }

    [Fact]
    public void Decoding_leaves_a_backslash_u_without_four_hex_digits_as_it_is()
    {
        // Utils.DecodeNonAsciiCharacters is reached by reflection and invoked as a static method.
        var decode = typeof(ChannelUrbanAirshipPushDirect).Assembly.GetType("PelneRex.Resonance.ChannelPlugins.UrbanAirship.Utils")!.GetMethod("DecodeNonAsciiCharacters")!;

        Assert.Equal(@"C:\users\café", decode.Invoke(null, new object[] { @"C:\users\caf\u00e9" }));
    }
}
