/*
 * Tests the LuxSci channel plugin against a loopback HTTP service: signing in and reading a user
 * profile with a signed request, a connectivity test on a profile that lists no services, reading
 * a report row by its header, and the plugin's decoding of escaped characters. Each test that
 * calls the service builds a channel whose Host is the loopback server. That server answers auth
 * paths with the code CODE and every other path with a profile body.
 */
using System.Security.Cryptography;
using System.Text;
using PelneRex.Resonance.ChannelPlugins.LuxSci;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Shared.HealthCheck;
using Newtonsoft.Json;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class LuxSciChannelTests
{
    [Fact]
    public async Task Channel_signs_in_and_reads_its_user_profile_with_a_signed_request()
    {
        // Any path starting with /perl/api/v2/auth gets the auth code CODE. Every other request,
        // the profile read among them, gets a profile whose services list smtp.
        using var server = new LoopbackServer(r => r.PathAndQuery.StartsWith("/perl/api/v2/auth")
            ? (200, "{\"success\":1,\"auth\":\"CODE\"}")
            : (200, "{\"success\":1,\"data\":{\"services\":[\"smtp\"]}}"));
        // The user name is part of the profile path asserted below.
        string user = "u" + Guid.NewGuid().ToString("N");
        // The loopback URL ends in a slash, so the host is set without it.
        var channel = new ChannelLuxSci { Host = server.Url.TrimEnd('/'), UserName = user };
        channel.Password.ClearTextPassword = "p";
        channel.ApiToken.ClearTextPassword = "token";
        channel.SecretKey.ClearTextPassword = "secret";
        Assert.IsType<ActionInstanceLuxSci>(channel.GetActionInstance());

        var profile = await new UserApiWrapper(channel).GetUserProfile();

        Assert.Contains("smtp", profile.Services!);
        var read = server.Requests.Last();
        string path = $"/perl/api/v2/user/{user}/profile";
        Assert.Equal(("GET", path), (read.Method, read.PathAndQuery));
        // Expected signature: HMAC-SHA256 keyed with the secret over "CODE\nGET\n", then the path,
        // then three newlines. Convert.ToHexString gives it as uppercase hex, and the request must
        // carry it in its Cookie header as credential=CODE:<hex>.
        string signature = Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes("secret"), Encoding.UTF8.GetBytes("CODE\nGET\n" + path + "\n\n\n")));
        Assert.Contains("credential=CODE:" + signature, read.Headers["Cookie"]);
    }

    [Fact]
    public void Connectivity_test_passes_a_profile_that_lists_no_services()
    {
        using var server = new LoopbackServer(r => r.PathAndQuery.StartsWith("/perl/api/v2/auth")
            ? (200, "{\"success\":1,\"auth\":\"CODE\"}")
            : (200, "{\"success\":1,\"data\":{}}"));
        var channel = new ChannelLuxSci { Host = server.Url.TrimEnd('/'), UserName = "u" + Guid.NewGuid().ToString("N") };
        channel.Password.ClearTextPassword = "p";
        channel.ApiToken.ClearTextPassword = "token";
        channel.SecretKey.ClearTextPassword = "secret";

        // No connection strings are passed. Only the first result item is checked.
        var items = channel.GetConnectivityTester().PerformConnectivityTest((PelneRex.Shared.ClientAccess.ConnectionStrings?)null, out _);

        Assert.Equal(eConnectivityResult.OK, items[0].Result);
    }

    [Fact]
    public void Report_rows_read_the_spam_flag_and_machine_open_code_as_LuxSci_sends_them()
    {
        // The header names the row's columns in order, so the row's 1 is the spam value and
        // "apple-mpp" is the automated open code.
        var report = JsonConvert.DeserializeObject<EmailReport>("{\"header\":[\"spam\",\"automated_open_code\"],\"rows\":[[1,\"apple-mpp\"]]}")!;

        var row = new EmailReportData("fbl", report.Header, report.Rows[0]);

        Assert.Equal((true, "apple-mpp"), (row.Spam, row.MachineOpens));
    }

    [Fact]
    public void Decoding_leaves_a_backslash_u_without_four_hex_digits_as_it_is()
    {
        // Utils is found by name and its method is invoked through reflection.
        var decode = typeof(ChannelLuxSci).Assembly.GetType("PelneRex.Resonance.ChannelPlugins.LuxSci.Utils")!.GetMethod("DecodeNonAsciiCharacters")!;

        Assert.Equal(@"C:\users\café", decode.Invoke(null, new object[] { @"C:\users\caf\u00e9" }));
    }
}
