/*
 * Covers the SendGrid channel: a channel read back from its own XML sending to the v3 mail send
 * API on a LoopbackServer, how refused messages are reported, parsing of callback events, CSV
 * export of contacts, and the rate limiter's reading of the X-RateLimit headers. Channel rebuilds
 * the channel from GetXML, so each send runs on the deserialized object rather than the one built
 * in code.
 */
using PelneRex.Resonance.ChannelPlugins.SendGrid;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Csv;
using PelneRex.Resonance.ChannelPlugins.SendGrid.RequestRateLimiter;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;
using PelneRex.Shared.Serialization;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class SendGridChannelTests
{
    private static ChannelSendGrid Channel(string url)
    {
        var channel = Deserializor.Deserialize<ChannelSendGrid>(new ChannelSendGrid().GetXML());
        channel.APIKey.ClearTextPassword = "SG.test";
        channel.WebApiUrl = url;
        return channel;
    }

    [Fact]
    public void Channel_read_back_from_its_xml_posts_a_message_to_the_v3_mail_send_api()
    {
        using var server = new LoopbackServer(_ => (202, ""));

        // The JSON payload is forwarded verbatim as the request body, with a Bearer header built
        // from APIKey.
        new SendGridWebAccess(Channel(server.Url), false).Instance.Send("{\"personalizations\":[]}");

        var request = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/v3/mail/send"), (request.Method, request.PathAndQuery));
        Assert.Equal("Bearer SG.test", request.Headers["Authorization"]);
        Assert.Equal("{\"personalizations\":[]}", request.Body);
    }

    [Fact]
    public void Refused_message_raises_the_errors_that_SendGrid_lists()
    {
        using var server = new LoopbackServer(_ => (400, "{\"errors\":[{\"field\":\"from\",\"message\":\"required\"}]}"));

        // ThrowsAny is used because only the message is checked; each listed error appears in it
        // as field: message.
        var error = Assert.ThrowsAny<Exception>(() => new SendGridWebAccess(Channel(server.Url), false).Instance.Send("{}"));

        Assert.Contains("from: required", error.Message);
    }

    [Fact]
    public void Callback_events_are_read_with_their_execution_and_categories()
    {
        // The callback payload is a JSON array. channelExecutionId arrives as a string and is read
        // as the number 7, and a single category string becomes a one-element list.
        var events = new ChannelSendGrid().GetCallbackServiceData(
            "[{\"event\":\"open\",\"email\":\"a@b.c\",\"category\":\"x\",\"channelExecutionId\":\"7\",\"timestamp\":1700000000}]");

        var open = Assert.IsType<SendGridEvent>(Assert.Single(events));
        Assert.Equal(("open", 7), (open.Event, open.ChannelExecutionId));
        Assert.Equal(new[] { "x" }, open.SourceCategory);
    }

    [Fact]
    public void Contacts_csv_written_to_a_folder_keeps_each_value_under_its_header()
    {
        // Headers are declared before any row. A row that leaves a header unset (first) gets an
        // empty field, and a value containing a comma is quoted while plain values are not.
        var generator = CsvFileGenerator.Create();
        generator.AddHeader("first");
        generator.AddHeader("last");
        generator.AddHeader("email");
        var row = generator.CreateCsvRow();
        row.AddDataFieldValue("last", "Murphy, Jr", DataFieldType.Text);
        row.AddDataFieldValue("email", "a@b.c", DataFieldType.Text);
        generator.AddCsvRow(row);
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            // Exactly one file must be written to the folder, as the assertion below requires.
            generator.Export(folder, 1);

            Assert.Equal(new[] { "first,last,email", ",\"Murphy, Jr\",a@b.c" }, File.ReadAllLines(Assert.Single(Directory.GetFiles(folder))));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void Rate_limiter_holds_calls_back_until_the_reset_time_when_none_remain()
    {
        // Builds a response with a limit of 600, 0 remaining and the reset time in Unix seconds.
        // With nothing remaining, a call is allowed only once the reset time has passed: a reset
        // one minute ahead blocks, and one a second ago allows.
        static bool CanPerform(DateTimeOffset reset)
        {
            using var response = new HttpResponseMessage();
            response.Headers.Add(RateLimitInfo.XRateLimitLimit, "600");
            response.Headers.Add(RateLimitInfo.XRateLimitRemaining, "0");
            response.Headers.Add(RateLimitInfo.XRateLimitReset, reset.ToUnixTimeSeconds().ToString());
            return new RateLimiterRequest(RateLimitInfo.Create(response)).CanPerformRequest();
        }

        Assert.False(CanPerform(DateTimeOffset.UtcNow.AddMinutes(1)));
        Assert.True(CanPerform(DateTimeOffset.UtcNow.AddSeconds(-1)));
    }
}
