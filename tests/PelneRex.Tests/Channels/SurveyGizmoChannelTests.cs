/*
 * Tests the SurveyGizmo channel, loaded through the plugin loader, against a LoopbackServer:
 * surveys are listed as subscription groups with their campaign links, and a refused account read
 * fails the connectivity test. Credentials travel as the api_token and api_token_secret query
 * parameters.
 */
using System.Xml.Linq;
using PelneRex.Resonance.ClientPlugins.SurveyGizmo;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class SurveyGizmoChannelTests
{
    private static ChannelSurveyGizmo Channel(string url)
    {
        var channel = Assert.IsType<ChannelSurveyGizmo>(PluginHelper.GetClass("PelneRex.Resonance.ClientPlugins.SurveyGizmo", "PelneRex.Resonance.ClientPlugins.SurveyGizmo.ChannelSurveyGizmo"));
        channel.ServiceUrl = url + "v5";
        channel.APIToken = "tok";
        // The & in the secret checks that query values are escaped; it must come out as %26.
        channel.APISecretKey.ClearTextPassword = "s&c";
        return channel;
    }

    [Fact]
    public void Channel_lists_its_surveys_with_their_campaign_links_as_subscription_groups()
    {
        // Requests under survey/12/surveycampaign get one campaign link, and every other request,
        // including the survey list, gets survey 12.
        using var server = new LoopbackServer(r => r.PathAndQuery.StartsWith("/v5/survey/12/surveycampaign")
            ? (200, "{\"result_ok\":true,\"total_pages\":1,\"data\":[{\"id\":\"3\",\"name\":\"Web\",\"uri\":\"http://s.example/3\",\"SSL\":\"true\"}]}")
            : (200, "{\"result_ok\":true,\"total_pages\":1,\"data\":[{\"id\":\"12\",\"title\":\"Feedback\",\"statistics\":{\"Complete\":4}}]}"));

        var group = Assert.Single(Channel(server.Url).GetActiveSubscriptionGroups());

        // The survey list is read from page 1 at 500 results per page, and total_pages 1 means no
        // second page is fetched.
        Assert.Equal("/v5/survey?api_token=tok&api_token_secret=s%26c&page=1&resultsperpage=500", server.Requests[0].PathAndQuery);
        Assert.Equal(("12", "Feedback"), (group.SubscriptionGroupID, group.Name));
        // CustomInfo is XML with one child element per campaign link, carrying the link's url in
        // u, its name in n, its id and its ssl flag.
        var link = Assert.Single(XElement.Parse(group.CustomInfo).Elements());
        Assert.Equal(("http://s.example/3", "Web", "3", "true"), (link.Attribute("u")!.Value, link.Attribute("n")!.Value, link.Attribute("id")!.Value, link.Attribute("ssl")!.Value));
    }

    [Fact]
    public void Refused_account_read_fails_the_connectivity_test_with_the_service_message()
    {
        // The HTTP status is 200, but result_ok is false, so the failure must be read from the
        // body.
        using var server = new LoopbackServer(_ => (200, "{\"result_ok\":false,\"code\":401,\"message\":\"Bad token\"}"));

        var tests = Channel(server.Url).GetConnectivityTester().PerformConnectivityTest((PelneRex.Shared.ClientAccess.ConnectionStrings?)null, out var overall);

        Assert.Equal("/v5/account?api_token=tok&api_token_secret=s%26c", Assert.Single(server.Requests).PathAndQuery);
        // A body-level refusal is reported as BUSINESS_FAILURE, and the service's message is
        // passed on to the single item.
        Assert.Equal(eConnectivityResult.BUSINESS_FAILURE, overall);
        Assert.Contains("Bad token", Assert.Single(tests).Message);
    }
}
