/*
 * Tests the Bitly shortening adaptor as the plugin loader builds it, against a loopback server
 * that answers by request path. A link is shortened only after the account's default group is
 * looked up, and that group goes into the shorten request. A refused request surfaces as an
 * exception carrying the service's message and status.
 */
using System.Text.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.WebAdapters.BitlyClient;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class BitlyAdaptorTests
{
    /// <summary>
    /// Loads the adaptor by assembly and type name, so plugin loading is covered too, then points
    /// it at the given server with a fixed access token.
    /// </summary>
    private static BitlyAdaptor Adaptor(string url)
    {
        var adaptor = Assert.IsType<BitlyAdaptor>(PluginHelper.GetClass("PelneRex.Resonance.WebAdapters.BitlyClient", "PelneRex.Resonance.WebAdapters.BitlyClient.BitlyAdaptor"));
        adaptor.ApiUrl = url;
        adaptor.AccessToken = "tok";
        return adaptor;
    }

    [Fact]
    public void Adaptor_from_the_plugin_loader_shortens_a_link_into_the_account_default_group()
    {
        // Only the user lookup path gets the group answer; every other request, the shorten call
        // included, gets the short link.
        using var server = new LoopbackServer(r => r.PathAndQuery == "/v4/user"
            ? (200, "{\"default_group_guid\":\"Bg1\"}")
            : (200, "{\"link\":\"https://bit.ly/abc\"}"));

        var shortUrl = Adaptor(server.Url).ShortenURL("https://example.com/offer?x=1");

        Assert.Equal("https://bit.ly/abc", shortUrl);
        // The group lookup must come first, since its group id is needed in the shorten body.
        Assert.Equal(new[] { ("GET", "/v4/user"), ("POST", "/v4/shorten") }, server.Requests.Select(r => (r.Method, r.PathAndQuery)));
        var shorten = server.Requests[1];
        Assert.Equal("Bearer tok", shorten.Headers["Authorization"]);
        using var body = JsonDocument.Parse(shorten.Body);
        Assert.Equal("https://example.com/offer?x=1", body.RootElement.GetProperty("long_url").GetString());
        Assert.Equal("Bg1", body.RootElement.GetProperty("group_guid").GetString());
    }

    [Fact]
    public void Refused_request_raises_Bitly_message_and_status()
    {
        using var server = new LoopbackServer(_ => (403, "{\"message\":\"FORBIDDEN\",\"description\":\"bad token\"}"));
        var adaptor = Adaptor(server.Url);
        // The group is set directly here, and every request the server sees gets the 403 answer.
        adaptor.GroupGuid = "Bg1";

        var error = Assert.Throws<BitlyPelneRexException>(() => adaptor.ShortenURL("https://example.com/"));

        Assert.Contains("FORBIDDEN", error.Message);
        Assert.Contains("403", error.Message);
    }
}
