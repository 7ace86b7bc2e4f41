/*
 * Exercises the Eloqua channel plugin. The tests cover OAuth token refresh and email deployment
 * against a loopback server, campaign activation, saving the channel to XML and loading it back,
 * and the JSON shape of campaign canvases and folder trees. Tests that call the service first
 * build a signed-in channel whose access tokens are stored in a throwaway tenant's operational
 * database. Stored tokens and the in-memory session pool therefore decide which token requests the
 * server sees.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Eloqua;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Tests.Plugins;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// Tests in one xUnit collection run one at a time, so the global configuration and thread client
/// id set here are never shared with concurrent tests.
/// </summary>
[Collection("Server")]
public class EloquaChannelTests
{
    /// <summary>
    /// A channel from the plugin loader whose service and login addresses are the loopback server, signed in with a
    /// refresh token, for the tenant's client (its access tokens are pooled in the tenant's operational database).
    /// </summary>
    private static ChannelEloqua SignedInChannel(TestTenant tenant, string url)
    {
        // Points the app settings at the tenant's operational database before any token is stored
        // or read.
        AppSettingsConfig.Initialize(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = tenant.Cluster.ConnectionString,
        }).Build());
        // Sets the client id for the current thread, so tokens are stored under this tenant's
        // client.
        ClientDetails.ThreadClientID = tenant.ClientID;
        var channel = Assert.IsType<ChannelEloqua>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Eloqua", "PelneRex.Resonance.ChannelPlugins.Eloqua.ChannelEloqua"));
        channel.ServiceUrl = url;
        channel.LoginUrl = url;
        channel.ClientId = Guid.NewGuid().ToString();
        channel.ClientSecret.ClearTextPassword = "secret";
        channel.RefreshToken = "refresh-1";
        return channel;
    }

    /// <summary>
    /// Token endpoint answer: a new access token and a rotated refresh token, refresh-2, which
    /// later refreshes must send.
    /// </summary>
    private static (int, string) Token(LoopbackServer.Request request) =>
        (200, "{\"access_token\":\"at-1\",\"refresh_token\":\"refresh-2\",\"token_type\":\"bearer\",\"expires_in\":28800}");

    /// <summary>
    /// One email deployed to two contacts, 101 and 102, which the send body must list.
    /// </summary>
    private static EmailDeploymentObject Deployment() =>
        EmailDeploymentObject.Create("NORTALIA-Send-7", new Email { Id = "34", Name = "Spring" }, new[] { "101", "102" });

    [Fact]
    public void Channel_from_the_plugin_loader_deploys_its_email_to_the_contacts_with_a_refreshed_token()
    {
        using var tenant = new TestTenant();
        // Token requests get the token answer; anything else gets a 201 with deployment id 55 and
        // a normal status.
        using var server = new LoopbackServer(r => r.PathAndQuery == "/auth/oauth2/token" ? Token(r) : (201, "{\"id\":\"55\",\"status\":\"normal\"}"));
        var channel = SignedInChannel(tenant, server.Url);

        // The channel holds only a refresh token, so deploying needs a refresh first.
        EloquaHelper.DeployTransactionalEmail(channel, Deployment(), out var deploymentId);

        Assert.Equal("55", deploymentId);
        // Exactly two requests are made: one refresh, then the deployment.
        Assert.Equal(new[] { "/auth/oauth2/token", "/api/rest/2.0/assets/email/deployment" }, server.Requests.Select(r => r.PathAndQuery));
        var token = JObject.Parse(server.Requests[0].Body);
        // The refresh body is JSON carrying the refresh_token grant and the channel's stored
        // token.
        Assert.Equal(("refresh_token", "refresh-1"), ((string?)token["grant_type"], (string?)token["refresh_token"]));
        var send = server.Requests[1];
        // The deployment is sent with the access token just obtained.
        Assert.Equal(("POST", "Bearer at-1"), (send.Method, send.Headers["Authorization"]));
        var body = JObject.Parse(send.Body);
        Assert.Equal(("EmailInlineDeployment", "34"), ((string?)body["type"], (string?)body["email"]!["id"]));
        // Each contact of the deployment appears by id, in the order given.
        Assert.Equal(new[] { "101", "102" }, body["contacts"]!.Select(c => (string?)c["id"]));
    }

    [Fact]
    public void Deployment_the_service_marks_failed_raises_the_send_error()
    {
        using var tenant = new TestTenant();
        // Same as the first test, except that the deployment answer reports status failed.
        using var server = new LoopbackServer(r => r.PathAndQuery == "/auth/oauth2/token" ? Token(r) : (201, "{\"id\":\"56\",\"status\":\"failed\"}"));
        var channel = SignedInChannel(tenant, server.Url);

        var error = Assert.Throws<EloquaPelneRexException>(() => EloquaHelper.DeployTransactionalEmail(channel, Deployment(), out _));

        // A 201 answer with a failed status still becomes an exception naming the deployment.
        Assert.Contains("Email deployment 'NORTALIA-Send-7' failed", error.Message);
    }

    [Fact]
    public void Stored_refresh_token_is_used_again_after_a_token_refresh_that_failed()
    {
        using var tenant = new TestTenant();
        // The server's handler reads this variable, so changing it between calls changes how later
        // token requests are answered.
        var refreshFails = false;
        using var server = new LoopbackServer(r => r.PathAndQuery != "/auth/oauth2/token" ? (201, "{\"id\":\"55\",\"status\":\"normal\"}")
            : refreshFails ? (400, "{}") : Token(r));
        var channel = SignedInChannel(tenant, server.Url);
        // The first deployment stores the rotated refresh token, refresh-2, along with the access
        // token in the tenant database.
        EloquaHelper.DeployTransactionalEmail(channel, Deployment(), out _);
        using (var ops = ContextHelper.GetClientOpsContext(tenant.Connections.OperationDatabase, false))
        {
            // Expiring the single stored token forces the next deployment to refresh again.
            ops.APIAccessTokens.Single().Expiry = DateTime.Now.AddMinutes(-1);
            ops.SaveChanges();
        }
        // Otherwise the in-memory session pool would still hand out the old access token without a
        // refresh.
        APIAccessTokenPool.SessionTokens.Clear();

        refreshFails = true;
        // The refused refresh makes this deployment fail; the test only needs it to throw.
        Assert.ThrowsAny<Exception>(() => EloquaHelper.DeployTransactionalEmail(channel, Deployment(), out _));
        refreshFails = false;
        // Tries again with token requests answered normally.
        EloquaHelper.DeployTransactionalEmail(channel, Deployment(), out _);

        // The second-to-last request is the last refresh, and it still sends refresh-2, so the
        // stored token outlived the failed refresh.
        Assert.Equal("refresh-2", (string?)JObject.Parse(server.Requests[^2].Body)["refresh_token"]);
    }

    [Fact]
    public void Campaign_is_activated_now_or_at_its_scheduled_time_by_the_activation_query()
    {
        using var tenant = new TestTenant();
        // Only activation paths for campaign 12 with a query string get a 200; anything else is a
        // 404, so a wrong path fails the call.
        using var server = new LoopbackServer(r => r.PathAndQuery == "/auth/oauth2/token" ? Token(r)
            : r.PathAndQuery.StartsWith("/api/rest/2.0/assets/campaign/active/12?") ? (200, "{\"id\":\"12\"}") : (404, "{}"));
        var channel = SignedInChannel(tenant, server.Url);
        var schedule = new DateTime(2030, 5, 1, 9, 0, 0, DateTimeKind.Utc);

        // Without a schedule, the activation asks for activateNow=1 and the answer's id is
        // returned.
        Assert.Equal("12", EloquaHelper.ActivateCampaign(channel, "12").Id);
        // With a schedule, the UTC time is sent as Unix seconds in scheduledFor, which gives
        // 1903856400 for the time above.
        EloquaHelper.ActivateCampaign(channel, "12", schedule);

        // Token requests are filtered out, so the number of refreshes does not affect the check.
        var activations = server.Requests.Where(r => r.PathAndQuery != "/auth/oauth2/token").ToList();
        Assert.Equal(new[] { ("POST", "/api/rest/2.0/assets/campaign/active/12?activateNow=1"), ("POST", "/api/rest/2.0/assets/campaign/active/12?scheduledFor=1903856400") },
            activations.Select(r => (r.Method, r.PathAndQuery)));
    }

    [Fact]
    public void Channel_from_the_plugin_loader_keeps_its_email_groups_in_its_saved_xml()
    {
        // Loaded without signing in, because this test needs no server.
        var channel = Assert.IsType<ChannelEloqua>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Eloqua", "PelneRex.Resonance.ChannelPlugins.Eloqua.ChannelEloqua"));
        Assert.IsType<ActionInstanceEloqua>(channel.GetActionInstance());
        channel.EmailGroupId = "7";
        // The group list comes from a JSON page whose elements become the channel's items.
        channel.EmailGroups = JsonConvert.DeserializeObject<EmailGroupResult>("{\"elements\":[{\"type\":\"EmailGroup\",\"id\":\"7\",\"name\":\"News\"}]}")!.Items;

        // Saves the channel to XML and loads it back; both the group list and the chosen group id
        // must survive.
        var back = Deserializor.Deserialize<ChannelEloqua>(channel.GetXML());

        var group = Assert.Single(back.EmailGroups);
        Assert.Equal(("7", "News", "7"), (group.Id, group.Name, back.EmailGroupId));
    }

    [Fact]
    public void Campaign_canvas_is_sent_and_read_back_with_its_typed_steps()
    {
        // A canvas with a segment step followed by an email step; the segment's single output
        // terminal is created empty.
        var campaign = new Campaign
        {
            Name = "NORTALIA-Campaign-1",
            Elements = new ICampaignObject[]
            {
                new CampaignSegment { Id = "-1", SegmentId = "12", OutputTerminals = new CampaignOutputTerminal[] { new() } },
                new CampaignEmail { Id = "-4", EmailId = "34" }
            }
        };

        var sent = JObject.Parse(JsonConvert.SerializeObject(campaign));
        // Serialisation writes each step's type name and fills the segment's terminal with the
        // next step's id, -4.
        Assert.Equal("CampaignSegment", (string?)sent["elements"]![0]!["type"]);
        Assert.Equal("-4", (string?)sent["elements"]![0]!["outputTerminals"]![0]!["connectedId"]);
        // An unset folder id is left out of the JSON rather than sent as null.
        Assert.Null(sent["folderId"]);

        using var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sent.ToString()));
        // Reading back uses each element's type field to build the matching step class.
        var back = EloquaHelper.Deserialize<Campaign>(stream);

        Assert.Equal("12", Assert.IsType<CampaignSegment>(back.Elements[0]).SegmentId);
        Assert.Equal("34", Assert.IsType<CampaignEmail>(back.Elements[1]).EmailId);
    }

    [Fact]
    public void Folder_pages_become_trees_and_a_chosen_folder_names_its_path()
    {
        // Four folders, out of order: Leaf under Spring under Emails, and Shared, whose parent 100
        // is not in the list.
        var pages = JsonConvert.DeserializeObject<List<Folder>>(
            "[{\"id\":\"3\",\"name\":\"Leaf\",\"folderId\":\"2\"},{\"id\":\"1\",\"name\":\"Emails\"}," +
            "{\"id\":\"2\",\"name\":\"Spring\",\"folderId\":\"1\"},{\"id\":\"9\",\"name\":\"Shared\",\"folderId\":\"100\"}]")!;

        // A folder whose parent is missing from the list becomes a root, so both Emails and Shared
        // come out as roots.
        var roots = EloquaHelper.GetDataFolders(new ChannelEloqua(), pages).ToList();

        Assert.Equal(new[] { "Emails", "Shared" }, roots.Select(r => r.Name));
        Assert.All(roots, r => Assert.True(r.IsRootFolder));
        // Wrapping a root in a root data folder makes it the parent site of every folder below it.
        var root = new PelneRex.Resonance.ChannelPlugins.Eloqua.Folders.RootDataFolder(roots[0]);
        // Finds the folder with id 3 anywhere in the tree; here it is two levels down.
        var leaf = root.RootFolder.GetFolder(3)!;
        // The path joins folder names from the root down, separated by slashes.
        Assert.Equal("Emails/Spring/Leaf", leaf.GetCurrentFolderPath());
        Assert.Same(root, leaf.ParentSite);
    }
}
