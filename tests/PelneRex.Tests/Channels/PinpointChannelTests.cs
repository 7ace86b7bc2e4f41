/*
 * Runs the Amazon Pinpoint and End User Messaging SMS channels against a LoopbackServer, which
 * records every request and answers with a canned status and body. Each channel is built the way
 * the host builds it, through PluginHelper.GetClass, and is then pointed at the loopback URL with
 * fixed credentials and an application. The tests cover a direct send through AwsPinpointClient, a
 * send through an action instance's SendFulfillment, paging over applications, how a refused
 * request surfaces, and the connectivity test against the SMS voice API. Assertions are made on
 * the recorded requests: their method, path, signing headers and JSON body.
 */
using System.Text.Json;
using PelneRex.Amazon.Shared.EndUserMessaging.SMS;
using PelneRex.Amazon.Shared.Pinpoint;
using PelneRex.Amazon.Shared.Pinpoint.Api;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;
using PelneRex.Amazon.Shared.Pinpoint.SMS;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class PinpointChannelTests
{
    /// <summary>
    /// Loads the named class from the PelneRex.Amazon.Shared plugin assembly and asserts it is
    /// exactly T, so a loader that returned some other type fails here rather than later. Both
    /// channel kinds satisfy the ChannelPinpointSms constraint, which is why one helper can set the
    /// access key, secret, service URL and application for either.
    /// </summary>
    private static T Channel<T>(string className, string url) where T : ChannelPinpointSms
    {
        var channel = Assert.IsType<T>(PluginHelper.GetClass("PelneRex.Amazon.Shared", className));
        channel.AccessKey = "AKTEST";
        channel.SecretKey.ClearTextPassword = "secret";
        // Pointing ServiceURL at the loopback server is what makes the calls land in
        // server.Requests instead of going out to AWS.
        channel.ServiceURL = url;
        // ApplicationId app1 becomes the path segment in /v1/apps/app1/messages, which the send
        // tests assert.
        channel.PinpointApplication = new PinpointApplicationInfo { ApplicationId = "app1", ApplicationName = "App" };
        return channel;
    }

    private static ChannelPinpointSms Pinpoint(string url) => Channel<ChannelPinpointSms>("PelneRex.Amazon.Shared.Pinpoint.SMS.ChannelPinpointSms", url);

    /// <summary>
    /// Same helper with T set to ChannelEndUserMessagingSMS, which the generic constraint requires
    /// to be a ChannelPinpointSms; its sends go to the SMS voice API and not to /v1/apps.
    /// </summary>
    private static ChannelEndUserMessagingSMS EndUserMessaging(string url) => Channel<ChannelEndUserMessagingSMS>("PelneRex.Amazon.Shared.EndUserMessaging.SMS.ChannelEndUserMessagingSMS", url);

    [Fact]
    public void Pinpoint_channel_from_the_plugin_loader_sends_a_signed_direct_sms_to_its_application()
    {
        // The canned answer keys Result by the same phone number the request targets, so
        // result.Result can be indexed by it at the end.
        using var server = new LoopbackServer(_ => (200, "{\"ApplicationId\":\"app1\",\"Result\":{\"+15551230000\":{\"DeliveryStatus\":\"SUCCESSFUL\",\"StatusCode\":200}}}"));
        // The test relies on the Sms configuration type leaving MessageConfiguration.SmsMessage
        // non-null, hence the null-forgiving operator on the next line.
        var request = new PinpointMessageRequest(PinpointCampaignConfigurationType.Sms);
        request.MessageConfiguration.SmsMessage!.Body = "Hello";
        request.MessageConfiguration.SmsMessage.MessageType = "TRANSACTIONAL";
        request.Addresses["+15551230000"] = new PinpointAddress(PinpointCampaignConfigurationType.Sms);

        var result = AwsPinpointClient.Create(Pinpoint(server.Url)).SendDirectMessage(request);

        var sent = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/v1/apps/app1/messages"), (sent.Method, sent.PathAndQuery));
        // The regex pins the SigV4 shape: a credential scope of an eight-digit date, region
        // us-east-1 and service mobiletargeting; only content-type, host and x-amz-date signed;
        // and a signature of 64 lowercase hex characters, which is a hex-encoded SHA-256 HMAC.
        Assert.Matches(@"^AWS4-HMAC-SHA256 Credential=AKTEST/\d{8}/us-east-1/mobiletargeting/aws4_request, SignedHeaders=content-type;host;x-amz-date, Signature=[0-9a-f]{64}$", sent.Headers["Authorization"]);
        using var body = JsonDocument.Parse(sent.Body);
        // Serialisation must write ChannelType as the string SMS and put the SmsMessage property
        // under the key SMSMessage.
        Assert.Equal("SMS", body.RootElement.GetProperty("Addresses").GetProperty("+15551230000").GetProperty("ChannelType").GetString());
        Assert.Equal("Hello", body.RootElement.GetProperty("MessageConfiguration").GetProperty("SMSMessage").GetProperty("Body").GetString());
        Assert.Equal("SUCCESSFUL", result.Result["+15551230000"].DeliveryStatus);
    }

    /// <summary>
    /// One contact's message as the send pipeline carries it to SendFulfillment.
    /// </summary>
    private const string ContactMessage = """
        {"Addresses":{"+15551230000":{"ChannelType":"SMS","Substitutions":{"First_Name":["Ann"],"Tier":["Gold"]}}},
         "MessageConfiguration":{"SMSMessage":{"Body":"Hi {{First_Name}}{{#or (eq Tier.[0] \"Gold\")}}, gold{{else}}, standard{{/or}}","MessageType":"PROMOTIONAL"}},
         "TraceId":"7_42"}
        """;

    /// <summary>
    /// The action instance comes from the channel itself and is typed only as the templating base.
    /// The test gives it a ProcessAction that points back to the same channel before
    /// SendFulfillment is called.
    /// </summary>
    private static ActionInstanceChannelExecutionTemplatingBase ActionInstance(ChannelPinpointSms channel)
    {
        var instance = Assert.IsAssignableFrom<ActionInstanceChannelExecutionTemplatingBase>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel };
        return instance;
    }

    [Fact]
    public void Pinpoint_channels_send_posts_each_contacts_direct_message_with_its_substitutions()
    {
        using var server = new LoopbackServer(_ => (200, "{\"ApplicationId\":\"app1\",\"Result\":{\"+15551230000\":{\"DeliveryStatus\":\"SUCCESSFUL\",\"StatusCode\":200}}}"));

        // For the Pinpoint channel the contact message goes out as a direct message. The body
        // keeps its template unrendered, and the per-address Substitutions travel with it.
        ActionInstance(Pinpoint(server.Url)).SendFulfillment(ContactMessage);

        var sent = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/v1/apps/app1/messages"), (sent.Method, sent.PathAndQuery));
        using var body = JsonDocument.Parse(sent.Body);
        var address = body.RootElement.GetProperty("Addresses").GetProperty("+15551230000");
        Assert.Equal("SMS", address.GetProperty("ChannelType").GetString());
        Assert.Equal("Ann", address.GetProperty("Substitutions").GetProperty("First_Name")[0].GetString());
        Assert.StartsWith("Hi {{First_Name}}{{#or", body.RootElement.GetProperty("MessageConfiguration").GetProperty("SMSMessage").GetProperty("Body").GetString());
        // TraceId 7_42 from the contact message must come through unchanged at the top level of
        // the body.
        Assert.Equal("7_42", body.RootElement.GetProperty("TraceId").GetString());
    }

    [Fact]
    public void End_user_messaging_channels_send_renders_the_contacts_text_and_sends_it_with_the_sms_voice_api()
    {
        using var server = new LoopbackServer(_ => (200, "{\"MessageId\":\"m-1\"}"));

        // The End User Messaging channel renders the same contact message locally. First_Name
        // becomes its first substitution value, and the or block takes its gold branch because
        // Tier's first value is Gold, so the text ends in ", gold".
        ActionInstance(EndUserMessaging(server.Url)).SendFulfillment(ContactMessage);

        var sent = Assert.Single(server.Requests);
        // The SMS voice API names the operation in the X-Amz-Target header, not in the path.
        Assert.Equal("PinpointSMSVoiceV2.SendTextMessage", sent.Headers["X-Amz-Target"]);
        using var body = JsonDocument.Parse(sent.Body);
        Assert.Equal("+15551230000", body.RootElement.GetProperty("DestinationPhoneNumber").GetString());
        Assert.Equal("Hi Ann, gold", body.RootElement.GetProperty("MessageBody").GetString());
        Assert.Equal("PROMOTIONAL", body.RootElement.GetProperty("MessageType").GetString());
        // Here the TraceId is carried under Context, whereas the Pinpoint body has it at the top
        // level.
        Assert.Equal("7_42", body.RootElement.GetProperty("Context").GetProperty("TraceId").GetString());
    }

    [Fact]
    public void Pinpoint_applications_are_read_page_by_page_until_no_token_is_left()
    {
        // The stub pages by the token query parameter. Without a token it returns app a plus
        // NextToken p2; with token=p2 it returns app b and no token, which must end the loop.
        using var server = new LoopbackServer(r => (200, r.PathAndQuery.Contains("token=p2")
            ? "{\"Item\":[{\"Id\":\"b\",\"Name\":\"Second\"}]}"
            : "{\"Item\":[{\"Id\":\"a\",\"Name\":\"First\"}],\"NextToken\":\"p2\"}"));

        // ToList enumerates every page. The two requests asserted below show that each NextToken
        // is passed as the next request's token and that reading stops once no token comes back.
        var apps = PinpointHelper.GetAwsPinpointApplications(Pinpoint(server.Url)).ToList();

        Assert.Equal(new[] { "/v1/apps", "/v1/apps?token=p2" }, server.Requests.Select(r => r.PathAndQuery));
        Assert.Equal(new[] { ("a", "First"), ("b", "Second") }, apps.Select(a => (a.ApplicationId, a.ApplicationName)));
    }

    [Fact]
    public void Refused_pinpoint_request_raises_the_services_message_and_status()
    {
        // A 403 whose body carries Message and RequestID.
        using var server = new LoopbackServer(_ => (403, "{\"Message\":\"The security token included in the request is invalid.\",\"RequestID\":\"r1\"}"));

        // There is no enumeration inside the lambda, yet it still throws, so the helper makes its
        // first request before it returns rather than on enumeration.
        var error = Assert.Throws<AmazonPinpointPelneRexException>(() => PinpointHelper.GetAwsPinpointApplications(Pinpoint(server.Url)));

        // The exception message joins the status code in parentheses with the service's Message
        // text.
        Assert.Contains("(403): The security token included in the request is invalid.", error.Message);
    }

    [Fact]
    public void End_user_messaging_channel_from_the_plugin_loader_checks_its_credentials_with_the_sms_voice_api()
    {
        using var server = new LoopbackServer(_ => (200, "{\"AccountAttributes\":[]}"));
        var channel = EndUserMessaging(server.Url);

        // ConnectionStrings is passed as null, which this tester tolerates. The combined result
        // comes back through overall, next to the list of per-check items.
        var items = channel.GetConnectivityTester().PerformConnectivityTest((ConnectionStrings)null!, out var overall);

        Assert.Equal(eConnectivityResult.Successful, overall);
        Assert.Equal(eConnectivityResult.Successful, Assert.Single(items).Result);
        var sent = Assert.Single(server.Requests);
        // The SMS voice call posts to the root path, and its Authorization scope names service
        // sms-voice with x-amz-target among the signed headers, unlike the Pinpoint REST call.
        Assert.Equal(("POST", "/"), (sent.Method, sent.PathAndQuery));
        Assert.Equal("PinpointSMSVoiceV2.DescribeAccountAttributes", sent.Headers["X-Amz-Target"]);
        Assert.Equal("application/x-amz-json-1.0", sent.Headers["Content-Type"]);
        Assert.Contains("/us-east-1/sms-voice/aws4_request, SignedHeaders=content-type;host;x-amz-date;x-amz-target,", sent.Headers["Authorization"]);
    }

    [Fact]
    public void Refused_end_user_messaging_credentials_fail_the_connectivity_test()
    {
        // A 400 in JSON 1.0 error form whose __type is UnrecognizedClientException; it must be
        // reported as Failed both overall and on the single item, not thrown.
        using var server = new LoopbackServer(_ => (400, "{\"__type\":\"UnrecognizedClientException\",\"message\":\"The security token included in the request is invalid.\"}"));

        var items = EndUserMessaging(server.Url).GetConnectivityTester().PerformConnectivityTest((ConnectionStrings)null!, out var overall);

        Assert.Equal(eConnectivityResult.Failed, overall);
        Assert.Equal(eConnectivityResult.Failed, Assert.Single(items).Result);
    }
}
