/*
 * Shortens links through the Bitly API and holds the connection settings as serialized properties
 * that raise change notifications. Authorisation runs in a fixed order. GetAuthenticationUrl
 * builds the consent page address. The caller passes the code from the redirect to Authorize and
 * must store the returned token in AccessToken itself, since Authorize never sets it. ShortenURL,
 * HasConnectivity and GetGroupGuid all go through Send, which makes one request per call with the
 * bearer token and turns error statuses and unparsable bodies into plugin exceptions. The group
 * GUID is looked up from the user record on first need and cached in GroupGuid.
 */
using System.Net.Http.Headers;
using System.Web;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.WebAdapters.BitlyClient;

/// <summary>
/// The Bitly URL shortener: authorised once through Bitly's OAuth (the code that the redirect
/// carries is exchanged for an access token), it shortens each link into the account's default
/// group through the v4 API. The API and authorisation addresses are the adaptor's settings.
/// </summary>
public class BitlyAdaptor : WebAdaptorBase
{
    /// <summary>
    /// Base address that every relative path in Send is resolved against; Send adds a trailing
    /// slash when it is missing.
    /// </summary>
    public const string DefaultApiUrl = "https://api-ssl.bitly.com/";
    public const string DefaultAuthorizationUrl = "https://bitly.com/oauth/authorize";

    private string _clientId;
    /// <summary>
    /// Created in the constructor, so ClientSecret is not null unless a caller sets it to null.
    /// </summary>
    private PasswordEncryptor _clientSecret;
    private string _redirectUri;
    private string _accessToken;
    private string _groupGuid;
    private string _apiUrl;
    private string _authorizationUrl;
    private string _verificationUrl;
    /// <summary>
    /// Only written by its setter and by ResetAuthorization; nothing else in this class reads it.
    /// </summary>
    private bool _isRequestingAccessToken;

    /// <summary>
    /// A new adaptor starts with an empty secret and the public default addresses. Only the client
    /// ID, secret and redirect address must be filled in before authorising.
    /// </summary>
    public BitlyAdaptor()
    {
        _clientSecret = new PasswordEncryptor();
        _apiUrl = DefaultApiUrl;
        _authorizationUrl = DefaultAuthorizationUrl;
    }

    /// <summary>
    /// Each setter here and below raises PropertyChanged only when the value actually changes.
    /// </summary>
    [SerializorProperty("cId")]
    public string ClientId
    {
        get => _clientId;
        set { if (_clientId != value) { _clientId = value; RaisePropertyChanged(nameof(ClientId)); } }
    }

    /// <summary>
    /// The plain secret is read through GetDecryptedPassword only while building the token request
    /// in Authorize.
    /// </summary>
    [SerializorProperty("cSe")]
    public PasswordEncryptor ClientSecret
    {
        get => _clientSecret;
        set { if (_clientSecret != value) { _clientSecret = value; RaisePropertyChanged(nameof(ClientSecret)); } }
    }

    [SerializorProperty("rUri")]
    public string RedirectUri
    {
        get => _redirectUri;
        set { if (_redirectUri != value) { _redirectUri = value; RaisePropertyChanged(nameof(RedirectUri)); } }
    }

    /// <summary>
    /// Sent as the bearer token by every authorised Send. When it is empty or whitespace,
    /// ValidationIssues reports the connection as unauthorised.
    /// </summary>
    [SerializorProperty("aTk")]
    public string AccessToken
    {
        get => _accessToken;
        set { if (_accessToken != value) { _accessToken = value; RaisePropertyChanged(nameof(AccessToken)); } }
    }

    /// <summary>The group the links are created in; the account's default group when empty.</summary>
    [SerializorProperty("gGu")]
    public string GroupGuid
    {
        get => _groupGuid;
        set { if (_groupGuid != value) { _groupGuid = value; RaisePropertyChanged(nameof(GroupGuid)); } }
    }

    [SerializorProperty("wAU")]
    public string ApiUrl
    {
        get => _apiUrl;
        set { if (_apiUrl != value) { _apiUrl = value; RaisePropertyChanged(nameof(ApiUrl)); } }
    }

    [SerializorProperty("aAU")]
    public string AuthorizationUrl
    {
        get => _authorizationUrl;
        set { if (_authorizationUrl != value) { _authorizationUrl = value; RaisePropertyChanged(nameof(AuthorizationUrl)); } }
    }

    /// <summary>The address Bitly redirected to after authorisation, pasted by the user (not saved).</summary>
    public string VerificationUrl
    {
        get => _verificationUrl;
        set { if (_verificationUrl != value) { _verificationUrl = value; RaisePropertyChanged(nameof(VerificationUrl)); } }
    }

    public bool IsRequestingAccessToken
    {
        get => _isRequestingAccessToken;
        set { if (_isRequestingAccessToken != value) { _isRequestingAccessToken = value; RaisePropertyChanged(nameof(IsRequestingAccessToken)); } }
    }

    public override string TypeName => "Bitly adapter";

    public override bool IsURLShortener => true;

    public override bool IsConnectivityTestSupported => true;

    /// <summary>
    /// Shortening has no fulfillment flows, so both flows are null and GetMetricResults returns an
    /// empty list.
    /// </summary>
    public override FulfillmentStateFlow FulfillmentMetrics => null;

    public override FulfillmentStateFlow FulfillmentStates => null;

    public override List<string> ValidationIssues
    {
        get
        {
            // Adds to the base list instead of replacing it, so the base checks still appear.
            var issues = base.ValidationIssues;
            if (string.IsNullOrWhiteSpace(AccessToken))
            {
                issues.Add(PluginValidationIssue.TheConnectionToBitlyMustBeAuthorized().Message);
            }
            return issues;
        }
    }

    /// <summary>
    /// Each call builds a new tester bound to this adaptor; its test runs through HasConnectivity.
    /// </summary>
    public override IConnectivityTester GetConnectivityTester() => new ConnectivityTesterBitly(this);

    public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;

    /// <summary>
    /// A shortener contributes no campaign URL attributes, export attributes or dependent objects,
    /// so these members return empty results or do nothing.
    /// </summary>
    public override List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRpContactId, Guid clientId, bool isTest) => new List<URLAttribute>();

    public override void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IChannel channel, IAttribute attrRpContactId)
    {
    }

    public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution) => new List<FulfillmentMetricResult>();

    /// <summary>The page where the user grants the app access; it redirects with a code.</summary>
    public string GetAuthenticationUrl()
    {
        // The client secret is not part of this address; it is sent only later, in Authorize.
        if (string.IsNullOrWhiteSpace(ClientId) || string.IsNullOrWhiteSpace(RedirectUri))
        {
            throw BitlyPelneRexException.FailedToRetrieveTheAuthenticationURLForTheBitlyChannel();
        }
        return $"{AuthorizationUrl}?client_id={HttpUtility.UrlEncode(ClientId)}&redirect_uri={HttpUtility.UrlEncode(RedirectUri)}";
    }

    /// <summary>Exchanges the redirect's code for an access token.</summary>
    public string Authorize(string code)
    {
        // Posted without a bearer header (authorize: false) because no token exists yet. Null
        // settings are sent as empty strings rather than left out.
        var form = new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["client_id"] = ClientId ?? string.Empty,
            ["client_secret"] = ClientSecret?.GetDecryptedPassword() ?? string.Empty,
            ["code"] = code,
            ["redirect_uri"] = RedirectUri ?? string.Empty
        });
        var json = Send(HttpMethod.Post, "oauth/access_token", form, authorize: false);
        // A success reply without access_token still fails. The error field, or the whole JSON
        // when that field is absent, becomes the exception text.
        var token = (string)json["access_token"];
        if (string.IsNullOrWhiteSpace(token))
        {
            throw BitlyPelneRexException.AutorizationError((string)json["error"] ?? json.ToString());
        }
        return token;
    }

    /// <summary>
    /// Clears the token and the cached group, so the next shorten looks the group up again under
    /// the new authorisation.
    /// </summary>
    public void ResetAuthorization()
    {
        AccessToken = null;
        GroupGuid = null;
        VerificationUrl = string.Empty;
        IsRequestingAccessToken = false;
    }

    public override string ShortenURL(string url, string opsConnectionString = "")
    {
        try
        {
            // GetGroupGuid may make its own v4/user call first, so one shorten can take two
            // requests until a group is cached.
            var body = new JObject { ["long_url"] = url, ["group_guid"] = GetGroupGuid() };
            var json = Send(HttpMethod.Post, "v4/shorten", new StringContent(body.ToString(), System.Text.Encoding.UTF8, "application/json"));
            return (string)json["link"] ?? throw BitlyPelneRexException.ShortenedUrlNotFoundInResponseFromBitly();
        }
        catch (Exception ex)
        {
            // Every failure, including those from Send and GetGroupGuid, is logged and then
            // rethrown with throw; so its stack is kept.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>Checks the access token by reading the authorised user.</summary>
    public bool HasConnectivity()
    {
        // The reply is ignored. Any failure surfaces as an exception from Send, so this never
        // returns false and callers must catch.
        Send(HttpMethod.Get, "v4/user", null);
        return true;
    }

    private string GetGroupGuid()
    {
        // GroupGuid is written through its property, so a group found here raises PropertyChanged
        // and is reused by later calls.
        if (string.IsNullOrWhiteSpace(GroupGuid))
        {
            var user = Send(HttpMethod.Get, "v4/user", null);
            GroupGuid = (string)user["default_group_guid"];
            // If the user record has no default group, GroupGuid stays empty and the next call
            // asks again.
            if (string.IsNullOrWhiteSpace(GroupGuid))
            {
                throw BitlyPelneRexException.FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount();
            }
        }
        return GroupGuid;
    }

    /// <summary>
    /// One call to the API; an error status is raised with Bitly's message and description.
    /// </summary>
    private JObject Send(HttpMethod method, string path, HttpContent content, bool authorize = true)
    {
        using var client = new HttpClient { BaseAddress = new Uri(ApiUrl.EndsWith('/') ? ApiUrl : ApiUrl + "/") };
        using var request = new HttpRequestMessage(method, path) { Content = content };
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        if (authorize)
        {
            // An empty AccessToken is not checked here; any rejection comes back as an error
            // status below.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", AccessToken);
        }
        // The send is synchronous, and the body is read by blocking on the asynchronous read.
        using var response = client.Send(request);
        var text = response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        JObject json;
        try
        {
            // The body is parsed before the status is checked, so error replies can supply message
            // and description. An empty body gives an empty object. A non-JSON body raises the
            // unexpected-response error, even when the status is an error.
            json = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
        }
        catch (Newtonsoft.Json.JsonException)
        {
            throw BitlyPelneRexException.UnexpectedResponseReceivedFromBitlyAPI();
        }
        if (!response.IsSuccessStatusCode)
        {
            // Missing fields are passed as null. For example, a 403 reply with only
            // {"message":"FORBIDDEN"} gives message FORBIDDEN, status 403 and a null description.
            throw BitlyPelneRexException.BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason((string)json["message"], (int)response.StatusCode, (string)json["description"]);
        }
        return json;
    }
}
