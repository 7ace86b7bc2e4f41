/*
 * Runs the Acoustic channel plugin, loaded by name, against a local HTTP server that answers the
 * OAuth token call with a fixed token and each XML API call by its operation name. The tests check
 * three things: that creating mailing fields adds only the list columns that are missing, that an
 * expired session leads to a new sign-in and a repeat of the failed call, and that a service fault
 * fails the connectivity test with the service's own message.
 */
using System.Xml.Linq;
using PelneRex.Resonance.ChannelPlugins.Acoustic;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class AcousticChannelTests
{
    /// <summary>
    /// Reply envelope for a successful call; string.Format puts the operation's result elements in
    /// place of {0}.
    /// </summary>
    private const string Ok = "<Envelope><Body><RESULT><SUCCESS>TRUE</SUCCESS>{0}</RESULT></Body></Envelope>";

    private static ChannelAcoustic Channel(string url)
    {
        var channel = Assert.IsType<ChannelAcoustic>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Acoustic", "PelneRex.Resonance.ChannelPlugins.Acoustic.ChannelAcoustic"));
        channel.WebServiceAddress = url + "XMLAPI";
        channel.ClientID = "client";
        channel.ClientSecret.ClearTextPassword = "secret";
        channel.RefreshToken.ClearTextPassword = "refresh";
        channel.GroupId = "77";
        return channel;
    }

    /// <summary>
    /// The operation a request asks for is the local name of the single element inside its
    /// envelope's Body.
    /// </summary>
    private static string Operation(LoopbackServer.Request request) => XElement.Parse(request.Body).Element("Body")!.Elements().Single().Name.LocalName;

    [Fact]
    public void Send_adds_the_columns_it_saves_with_each_message_to_the_group_list_when_missing()
    {
        using var server = new LoopbackServer(r => r.PathAndQuery == "/oauth/token" ? (200, "{\"access_token\":\"T\"}") : Operation(r) switch
        {
            "GetMessageGroupDetails" => (200, string.Format(Ok, "<LIST_ID>55</LIST_ID>")),
            "GetListMetaData" => (200, string.Format(Ok, "<COLUMNS><COLUMN><NAME>rpcontactid</NAME></COLUMN></COLUMNS>")),
            _ => (200, string.Format(Ok, "")),
        });

        AcousticHelper.TryCreateMailingFields(Channel(server.Url), new[] { "RPContactID", "ChannelExecutionID" });

        // The first request is always the token refresh, form-encoded from the channel's client
        // id, client secret and refresh token.
        Assert.Equal("grant_type=refresh_token&client_id=client&client_secret=secret&refresh_token=refresh", server.Requests[0].Body);
        // List 55 already has rpcontactid, which matches RPContactID without regard to case, so
        // only ChannelExecutionID is added before the session logs out.
        Assert.Equal(new[] { "GetMessageGroupDetails", "GetListMetaData", "AddListColumn", "Logout" }, server.Requests.Skip(1).Select(Operation));
        Assert.All(server.Requests.Skip(1), r => Assert.Equal(("POST", "/XMLAPI", "Bearer T"), (r.Method, r.PathAndQuery, r.Headers["Authorization"])));
        var add = XElement.Parse(server.Requests[3].Body).Descendants("AddListColumn").Single();
        // Requests[3] is the AddListColumn call; its list id 55 comes from the group details
        // reply, and the column type is 0.
        Assert.Equal(("55", "ChannelExecutionID", "0"), ((string)add.Element("LIST_ID")!, (string)add.Element("COLUMN_NAME")!, (string)add.Element("COLUMN_TYPE")!));
    }

    [Fact]
    public void Expired_session_is_signed_in_again_and_the_call_repeated()
    {
        // Only the first GetMessageGroupDetails call gets the expired-session fault (error 145);
        // once faults reaches 0, later calls succeed.
        var faults = 1;
        using var server = new LoopbackServer(r => r.PathAndQuery == "/oauth/token" ? (200, "{\"access_token\":\"T\"}")
            : Operation(r) == "GetMessageGroupDetails" && faults-- > 0
                ? (200, "<Envelope><Body><RESULT><SUCCESS>false</SUCCESS></RESULT><Fault><FaultString>Session has expired</FaultString><detail><error><errorid>145</errorid></error></detail></Fault></Body></Envelope>")
                : (200, string.Format(Ok, "<LIST_ID>55</LIST_ID>")));

        Channel(server.Url).GetConnectivityTester().PerformConnectivityTest((PelneRex.Shared.ClientAccess.ConnectionStrings?)null, out var overall);

        Assert.Equal(eConnectivityResult.SUCCESS, overall);
        // The expected order is token, the faulted call, a new token, the repeated call, then one
        // more API call.
        Assert.Equal(new[] { "/oauth/token", "/XMLAPI", "/oauth/token", "/XMLAPI", "/XMLAPI" }, server.Requests.Select(r => r.PathAndQuery));
    }

    [Fact]
    public void Fault_fails_the_connectivity_test_with_the_service_message()
    {
        using var server = new LoopbackServer(r => r.PathAndQuery == "/oauth/token" ? (200, "{\"access_token\":\"T\"}")
            : (200, "<Envelope><Body><RESULT><SUCCESS>false</SUCCESS></RESULT><Fault><FaultString>Group 77 not found</FaultString><detail><error><errorid>51</errorid></error></detail></Fault></Body></Envelope>"));

        var tests = Channel(server.Url).GetConnectivityTester().PerformConnectivityTest((PelneRex.Shared.ClientAccess.ConnectionStrings?)null, out var overall);

        Assert.Equal(eConnectivityResult.FAIL, overall);
        // The fault string from the reply must reach the message of the single test result.
        Assert.Contains("Group 77 not found", Assert.Single(tests).Message);
    }
}
