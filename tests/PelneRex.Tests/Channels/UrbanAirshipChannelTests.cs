using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class UrbanAirshipChannelTests
{
    /// <summary>
    /// The channel's action instance as a fulfilment runs it on the tenant's warehouse: Android targeted by channel id,
    /// the offer titled "Sale", its send started (InitializeFulfillmentExecution) as ExecuteFufillment starts it.
    /// </summary>
    private static ActionInstanceUrbanAirshipPushDirect Send(CustomerDatabase db, string url)
    {
        var channel = Assert.IsType<ChannelUrbanAirshipPushDirect>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.UrbanAirship", "PelneRex.Resonance.ChannelPlugins.UrbanAirship.ChannelUrbanAirshipPushDirect"));
        channel.BaseUrl = url;
        channel.AppKey = "app-key";
        channel.AppMasterSecret.ClearTextPassword = "master-secret";
        channel.TargetAndroid = true;
        channel.SelectedAudience = AudienceSelectorEnum.ChannelID;
        channel.ApiCallMaxRetry = 0;

        var instance = Assert.IsType<ActionInstanceUrbanAirshipPushDirect>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel, OfferTemplate = new PushNotificationDirectTemplate { Title = "Sale" } };
        instance.ProcessInstance = new ProcessInteractionActionInstance
        {
            ConnectionDetails = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections },
            ClientID = db.Tenant.ClientID
        };
        instance.ChannelExecutionID = 42;
        Invoke(instance, "InitializeFulfillmentExecution");
        return instance;
    }

    /// <summary>What the send queue hands SendFulfillment for the contact whose channel id is ch-1 and Surname Kelly.</summary>
    private static string[] Rendered(ActionInstanceUrbanAirshipPushDirect instance)
    {
        var templates = new List<PersonalizeContentTemplate> { PersonalizeContentTemplate.Create("Text", "Hi {{Surname}}") };
        var record = new AirshipPersonalizeContentCachedRecord("ch-1", "1", new[] { PersonalizeContentCacheField.Create("Surname", "Kelly") });
        return ((IEnumerable<string>)Invoke(instance, "RenderPersonalizeContent", new PersonalizeContentConfiguration(templates, new PersonalizeContentConfigurationOptions()), record)!).ToArray();
    }

    private static object? Invoke(object instance, string method, params object[] args)
    {
        try
        {
            return instance.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length && (args.Length == 0 || m.GetParameters()[1].ParameterType == typeof(IPersonalizeContentCachedRecord)))
                .Invoke(instance, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
            throw;
        }
    }

    private static System.Data.DataTable Tracked(CustomerDatabase db) => db.Objects.DatabaseAccess.GetDatatable(
        $"SELECT \"PushID\", \"ChannelID\", \"ChannelExecutionID\" FROM \"{db.Objects.QueryGenerator.WriteSchema}\".\"OfferHistory_AirshipTracking\"");

    [Fact]
    public void Send_posts_the_contacts_personalised_push_to_its_channel_id_and_tracks_the_push_id()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var server = new LoopbackServer(_ => (202, "{\"ok\":true,\"operation_id\":\"op-1\",\"push_ids\":[\"push-1\"]}"));
        var instance = Send(db, server.Url);

        foreach (var message in Rendered(instance))
        {
            instance.SendFulfillment(message);
        }

        var request = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/api/push"), (request.Method, request.PathAndQuery));
        Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("app-key:master-secret")), request.Headers["Authorization"]);
        Assert.Equal("application/vnd.urbanairship+json; version=3", request.Headers["Accept"]);
        var push = JObject.Parse(request.Body);
        Assert.Equal("ch-1", (string)push["audience"]!["OR"]![0]!["android_channel"]![0]!);
        Assert.Equal(("Hi Kelly", "Sale"), ((string)push["notification"]!["alert"]!, (string)push["notification"]!["android"]!["title"]!));
        Assert.Equal(new[] { "android" }, push["device_types"]!.Select(t => (string)t!));
        var tracked = Tracked(db);
        Assert.Equal(("push-1", ((ActionChannelExecution)instance.ProcessAction).Channel.ID.ToString(), 42),
            ((string)tracked.Rows[0][0], (string)tracked.Rows[0][1], Convert.ToInt32(tracked.Rows[0][2])));
    }

    [Fact]
    public void Refused_push_raises_the_services_error_and_tracks_nothing()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var server = new LoopbackServer(_ => (400, "{\"ok\":false,\"error\":\"Could not parse request body.\",\"error_code\":40001,\"details\":{\"error\":\"No configured device_types could be resolved from request\"}}"));
        var instance = Send(db, server.Url);

        var error = Assert.ThrowsAny<PelneRexException>(() => instance.SendFulfillment(Rendered(instance).Single()));

        Assert.Contains("40001", error.Message);
        Assert.Contains("No configured device_types could be resolved from request", error.Message);
        Assert.ThrowsAny<Exception>(() => Tracked(db));
    }
}
