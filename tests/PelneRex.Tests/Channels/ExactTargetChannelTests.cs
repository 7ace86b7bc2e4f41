/*
 * Exercises the ExactTarget email and data transfer channels against a loopback HTTP server. The
 * server records each request and answers every one with a fixed status and JSON body. The shared
 * Channel helper places an OAuth email channel's service address under the given base URL, so its
 * token request reaches the same server at /v2/token. Two tests reach non-public members by
 * reflection: the link personaliser, and the email builder, whose half-built email is read from
 * its _email field after the call throws. The credential tests check both what is sent and what is
 * held back before a login exists.
 */
using System.Text.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class ExactTargetChannelTests
{
    private static ChannelExactTargetEmail Channel(string url)
    {
        // PluginHelper loads the channel by assembly and type name; IsType fails the test if the
        // loaded object is of another type.
        var channel = Assert.IsType<ChannelExactTargetEmail>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.ExactTarget", "PelneRex.Resonance.ChannelPlugins.ExactTarget.ChannelExactTargetEmail"));
        // The base URL must end in a slash, because the service path is appended as it stands.
        channel.ServiceAddress = url + "Service.asmx";
        channel.APIProxy = ExactTargetAPIProxy.Custom;
        channel.UseOAuthAuthentication = true;
        // A fresh GUID gives each channel a different client id; the first test reads it back from
        // the request body to show it was sent.
        channel.OauthClientId = "client" + Guid.NewGuid().ToString("N");
        channel.OauthClientSecret.ClearTextPassword = "secret";
        channel.AccountMid = "7001";
        return channel;
    }

    [Fact]
    public void Soap_client_of_an_OAuth_channel_takes_its_token_from_the_service_first()
    {
        // Every request to this server gets the same 200 reply carrying a token.
        using var server = new LoopbackServer(_ => (200, "{\"access_token\":\"TOKEN\",\"expires_in\":1080}"));
        var channel = Channel(server.Url);

        // Only building the client is done here, and the single request the server records is the
        // token request, so no SOAP call was made.
        var client = ExactTargetHelper.GetExactTargetClient(channel);

        var request = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/v2/token"), (request.Method, request.PathAndQuery));
        using var body = JsonDocument.Parse(request.Body);
        // The four body fields carry the channel's client id, its clear-text secret and its
        // account MID under a client_credentials grant.
        Assert.Equal(("client_credentials", channel.OauthClientId, "secret", "7001"), (body.RootElement.GetProperty("grant_type").GetString(), body.RootElement.GetProperty("client_id").GetString(),
            body.RootElement.GetProperty("client_secret").GetString(), body.RootElement.GetProperty("account_id").GetString()));
        // The SOAP endpoint stays the configured service address; fetching the token does not
        // change it.
        Assert.Equal(new Uri(channel.ServiceAddress), client.Endpoint.Address.Uri);
    }

    [Fact]
    public void Personalised_link_keeps_a_parameter_its_address_already_has_and_appends_the_others()
    {
        var instance = Assert.IsType<ActionInstanceExactTargetEmail>(Channel("https://localhost/").GetActionInstance());
        var link = new EmbeddedLink("https://example.com/offer?utm_source=news") { OriginalAddress = "https://example.com/offer?utm_source=news" };
        var attributes = new List<URLAttribute>
        {
            new() { ParameterName = "utm_source", Attribute = new AttributeConstant("mail", ColumnDataType.String) },
            new() { ParameterName = "cid", Attribute = new AttributeConstant("42", ColumnDataType.String) }
        };

        // The method is non-public, so it is found with instance and non-public binding flags; the
        // argument array must follow its parameter order, the link first, then the URL attributes.
        var personalised = typeof(ActionInstanceExactTargetEmail).GetMethod("GetPersonalizedLink", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
            .Invoke(instance, new object[] { link, attributes });

        // Worked case: utm_source is already in the address, so it keeps "news" and the constant
        // "mail" is dropped; cid is absent, so '&cid=' and '42' are concatenated after the
        // unchanged address and the whole is wrapped for encoding and redirect.
        Assert.Equal("%%=RedirectTo(URLEncode(CONCAT('https://example.com/offer?utm_source=news','&cid=','42')))=%%", personalised);
    }

    [Fact]
    public void Refused_token_request_fails_with_the_service_error()
    {
        // A 401 with an OAuth error body, as a token service answers a rejected secret.
        using var server = new LoopbackServer(_ => (401, "{\"error\":\"invalid_client\",\"error_description\":\"Bad secret\"}"));

        var error = Assert.Throws<ExactTargetPelneRexException>(() => ExactTargetHelper.GetExactTargetClient(Channel(server.Url)));

        // The exception message carries both the error code and the description taken from the
        // reply body.
        Assert.Contains("Error Code: invalid_client, Error Description: Bad secret", error.Message);
    }

    [Fact]
    public void Credentials_check_of_the_data_transfer_channel_asks_for_the_login_before_calling_the_service_and_with_OAuth_asks_the_token_service()
    {
        using var server = new LoopbackServer(_ => (401, "{\"error\":\"invalid_client\",\"error_description\":\"Bad secret\"}"));
        var channel = Assert.IsType<global::PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer.ChannelEmailDataTransfer>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.ExactTarget",
            "PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer.ChannelEmailDataTransfer"));
        channel.ServiceAddress = server.Url + "Service.asmx";
        channel.APIProxy = ExactTargetAPIProxy.Custom;

        // This channel has neither a username nor OAuth set, so the check stops at the missing
        // login.
        var missing = Assert.Throws<ExactTargetUserException>(() => ExactTargetHelper.ValidateServiceCredentials(channel));

        Assert.Equal("PleaseProvideServiceUsername", missing.ResourceKey);
        // The empty request list shows the check threw before making any network call.
        Assert.Empty(server.Requests);

        // With OAuth switched on and its client id, secret and MID set, the check moves on to the
        // token service, which this server refuses.
        channel.UseOAuthAuthentication = true;
        channel.OauthClientId = "client" + Guid.NewGuid().ToString("N");
        channel.OauthClientSecret.ClearTextPassword = "secret";
        channel.AccountMid = "7001";

        var refused = Assert.Throws<ExactTargetPelneRexException>(() => ExactTargetHelper.ValidateServiceCredentials(channel));

        Assert.Contains("Error Code: invalid_client, Error Description: Bad secret", refused.Message);
        // Exactly one request reached the server, and it was the token POST.
        Assert.Equal(("POST", "/v2/token"), (Assert.Single(server.Requests).Method, server.Requests[0].PathAndQuery));
    }

    [Fact]
    public void Open_counter_goes_whole_before_a_closing_body_that_follows_another_tag()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var channel = Channel("https://localhost/");
        var template = new EmailTemplate { HTMLContent = new HTMLContent { IsRawHTML = true, Content = "<html><head></head><body><p>Hi</p></body></html>" } };
        var action = new ActionChannelExecution { Channel = channel, OfferTemplate = template, Name = "Mail", ActivityName = "Spring" };
        var process = new ProcessInteractionAction { Name = "Spring" };
        process.AddAction(action);
        var run = (ProcessInteractionActionInstance)process.GetInstance();
        run.ClientID = db.Tenant.ClientID;
        run.Initialise(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections });
        // The audience is set straight from a template on the Customers table at customer level,
        // without being run, so the action can give its instance.
        run.SetAudience(new DataflowTemplate("Cork", new DataflowTemplateDefinition("Customers") { ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID) }));
        var instance = Assert.IsType<ActionInstanceExactTargetEmail>(action.GetInstance(run));
        var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

        // no service client: the call fails once the email is built
        var ex = Assert.ThrowsAny<Exception>(() => typeof(ActionInstanceExactTargetEmail).GetMethod("CreateEmail", flags)!.Invoke(instance, new object?[] { null, channel, template, true, action, null }));

        var email = typeof(ActionInstanceExactTargetEmail).GetField("_email", flags)!.GetValue(instance) as global::PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Email;
        Assert.True(email != null, ex.InnerException!.ToString());
        // Worked case: the body ends "</p></body>", and the open-counter tag goes whole between
        // those two tags without splitting either one.
        Assert.Contains("<p>Hi</p><custom name=\"opencounter\" type=\"tracking\"/></body>", email.HTMLBody);
    }
}
