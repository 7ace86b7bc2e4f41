/*
 * Tests the mPulse channel plugin's HTTP client against a loopback server: the request a member
 * upsert sends and the result it reads, a rejected upload, credentials kept per channel, and a
 * fulfilment state found by its ID. Channel(url) builds each channel through the plugin loader
 * with account 42, user u, password p and audience list 7, all pointed at the given address.
 */
using System.Text.Json;
using PelneRex.Resonance.ChannelPlugins.mPulse;
using PelneRex.Resonance.ChannelPlugins.mPulse.Api;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class MPulseChannelTests
{
    /// <summary>
    /// Account 42 shows up in the request path and list 7 in the request body. u and p make up the
    /// Basic authorization header.
    /// </summary>
    private static ChannelmPulse Channel(string url)
    {
        var channel = Assert.IsType<ChannelmPulse>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.mPulse", "PelneRex.Resonance.ChannelPlugins.mPulse.ChannelmPulse"));
        channel.ApiServiceURL = url;
        channel.AccountID = "42";
        channel.Username = "u";
        channel.Password.ClearTextPassword = "p";
        channel.AudienceListId = "7";
        channel.RequestTimeout = 30;
        return channel;
    }

    /// <summary>
    /// The member's key is written "MobilePhone", while the body is asserted to carry
    /// "mobilephone".
    /// </summary>
    private static List<object> OneMember() => new() { new Dictionary<string, object> { ["MobilePhone"] = "15551230000" } };

    [Fact]
    public void Channel_from_the_plugin_loader_upserts_members_into_its_audience_list()
    {
        using var server = new LoopbackServer(_ => (200, "{\"body\":{\"results\":{\"success\":1,\"failure\":0}}}"));
        var channel = Channel(server.Url);
        Assert.IsType<ActionInstanceMPulse>(channel.GetActionInstance());

        // With asyncRequest false, the request is expected to carry no X-Ms-Async header.
        var result = MPulseHttpClient.Create(channel).UpdateOrInsertMember(OneMember(), HttpMethod.Put, asyncRequest: false);

        var request = Assert.Single(server.Requests);
        Assert.Equal(("PUT", "/accounts/42/members"), (request.Method, request.PathAndQuery));
        // dTpw is the Base64 of "u:p", the channel's username and password.
        Assert.Equal("Basic dTpw", request.Headers["Authorization"]);
        Assert.Null(request.Headers["X-Ms-Async"]);
        using var body = JsonDocument.Parse(request.Body);
        Assert.Equal("15551230000", body.RootElement.GetProperty("body").GetProperty("member")[0].GetProperty("mobilephone").GetString());
        Assert.Equal("7", body.RootElement.GetProperty("body").GetProperty("listid").GetString());
        Assert.Equal(1, result.Result!.ImportResult!.Success);
    }

    [Fact]
    public void Rejected_upload_comes_back_as_a_result_with_its_member_failures()
    {
        // A 400 reply still carries a results body. The client is expected to return it as a
        // result rather than throw, so Failure reads 1.
        using var server = new LoopbackServer(_ => (400, "{\"body\":{\"results\":{\"success\":0,\"failure\":1}}}"));

        var result = MPulseHttpClient.Create(Channel(server.Url)).UpdateOrInsertMember(OneMember(), HttpMethod.Put, asyncRequest: false);

        Assert.Equal(1, result.Result!.ImportResult!.Failure);
    }

    [Fact]
    public void Two_channels_with_different_accounts_each_upload_with_their_own_credentials()
    {
        using var server = new LoopbackServer(_ => (200, "{\"body\":{\"results\":{\"success\":1,\"failure\":0}}}"));
        var first = Channel(server.Url);
        var second = Channel(server.Url);
        // Only the username differs, so the second header should be the Base64 of "v:p" (djpw).
        second.Username = "v";

        foreach (var channel in new[] { first, second })
        {
            MPulseHelper.UpdateOrInsertContact(channel, new MemberListBatchArgs { CachedContacts = new() { new Dictionary<string, object> { ["mobilephone"] = "15551230000" } } }, true, out _);
        }

        // Headers come in channel order, so each upload used its own channel's credentials and not
        // the first channel's.
        Assert.Equal(new[] { "Basic dTpw", "Basic djpw" }, server.Requests.Select(r => r.Headers["Authorization"]));
    }

    [Fact]
    public void Mobile_originated_reply_state_is_found_again_by_its_id()
    {
        var states = Channel("http://127.0.0.1").ChannelFulfillmentStates;
        var reply = states.GetStateOnDBName("MobileOriginated");

        // Assert.Same requires the lookup by ID to return the very object found by database name,
        // not an equal copy.
        Assert.Same(reply, states.GetState(reply.ID));
    }
}
