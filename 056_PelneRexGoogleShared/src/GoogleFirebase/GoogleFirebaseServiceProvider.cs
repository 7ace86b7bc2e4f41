/*
 * Runs the Google OAuth 2.0 flow for a Firebase channel. CreateAuthorizationUrl builds the consent
 * URL. RequestAccessToken then exchanges the returned authorization code for access and refresh
 * tokens. Later, GetAccessToken or CheckRefreshTokenValidity trade the refresh token for a fresh
 * access token. The client ID, decrypted client secret, redirect URI and project ID are copied
 * from the channel once, in the constructor, so later edits to the channel need a new instance
 * from Create. Both token calls POST form data to the same token endpoint through a single
 * RetryableHttpClient and block until the result arrives.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Google.Shared.GoogleCloudStorage;
using PelneRex.Plugins.Extensions;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Google.Shared.GoogleFirebase;

internal sealed class GoogleFirebaseServiceProvider
{
    private GoogleFirebaseServiceProvider(
        IChannelGoogleFirebase channel)
    {
        this.ClientID = channel.ClientId;
        this.ClientSecret = channel.ClientSecret.GetDecryptedPassword();
        this.RedirectUri = channel.RedirectUri;
        this.ProjectId = channel.ProjectId;

        // This one client is shared by every request made through the instance.
        this.ClientInstance = RetryableHttpClient.Create(
            channel.TraceEnabled,
            10,
            channel.Name,
            TimeSpan.FromSeconds(120));
    }

    public static GoogleFirebaseServiceProvider Create(
        IChannelGoogleFirebase channel)
    {
        return new GoogleFirebaseServiceProvider(channel);
    }

    public const string AccountScheme = "https";

    public const string AccountHostName = "accounts.google.com";

    public const string OAuthEndpoint = "/o/oauth2/auth";

    private RetryableHttpClient ClientInstance { get; }

    public string ClientID { get; }

    public string ClientSecret { get; }

    public string RedirectUri { get; }

    public string ProjectId { get; }

    [Localizable(false)]
    public string CreateAuthorizationUrl()
    {
        var scopes = new[]
        {
            // Scope for Google Cloud Platform
            "https://www.googleapis.com/auth/cloud-platform",

            // Scope for firebase messaging
            "https://www.googleapis.com/auth/firebase.messaging"
        };
        // %20 is the encoded space that separates OAuth scopes. It is inserted already encoded
        // because the query is assembled as raw text.
        var scopeString = string.Join("%20", scopes);

        var url = new StringBuilder(128);
        var urlBuilder = new UriBuilder
        {
            Scheme = AccountScheme,
            Host = AccountHostName,
            Path = OAuthEndpoint
        };
        url.AppendFormat("scope={0}", scopeString);
        url.AppendFormat("&redirect_uri={0}", this.RedirectUri);
        url.Append("&response_type=code");
        url.AppendFormat("&client_id={0}", this.ClientID);
        url.Append("&access_type=offline&prompt=consent");

        // UriBuilder adds the leading "?" to the query itself.
        urlBuilder.Query = url.ToString();

        return urlBuilder.ToString();
    }

    /// <summary>
    /// Exchanges the one-time authorization code from the consent redirect for tokens; under OAuth,
    /// redirect_uri must match the one used in the consent URL. The response stream is deserialized
    /// into AccessTokenInfo by its DataMember names. On any failure, accessToken is reset to null
    /// and the exception is rethrown.
    /// </summary>
    [Localizable(false)]
    public void RequestAccessToken(
        string code,
        out AccessTokenInfo? accessToken)
    {
        accessToken = null;
        try
        {
            List<KeyValuePair<string, string>> postData =
            [
                new KeyValuePair<string, string>("code", code),
                new KeyValuePair<string, string>("client_id", this.ClientID),
                new KeyValuePair<string, string>("client_secret", this.ClientSecret),
                new KeyValuePair<string, string>("redirect_uri", this.RedirectUri),
                new KeyValuePair<string, string>("grant_type", "authorization_code"),
            ];

            using var reqMessage = new HttpRequestMessage(
                HttpMethod.Post,
                new Uri("https://www.googleapis.com/oauth2/v4/token"));
            using var content = new FormUrlEncodedContent(postData);
            reqMessage.Content = content;

            // Blocks the calling thread until the retrying client returns the response body as a
            // stream.
            using var stream = this.ClientInstance.ProcessRequestAsync(reqMessage)
                .ConfigureAwait(false)
                .GetAwaiter()
                .GetResult();
            var serr = new DataContractJsonSerializer(typeof(AccessTokenInfo));
            accessToken = (AccessTokenInfo)serr.ReadObject(stream);
        }
        catch (Exception)
        {
            accessToken = null;
            throw;
        }
    }

    /// <summary>
    /// Tests a refresh token by requesting an access token with it. Returns the new access token,
    /// or an empty string when the call fails and throwException is false. In that case error holds
    /// the exception, which is logged either way.
    /// </summary>
    [Localizable(false)]
    public string CheckRefreshTokenValidity(
        string refreshToken,
        bool throwException,
        out Exception? error)
    {
        error = null;
        string accessToken = string.Empty;
        try
        {
            this.GetAccessToken(refreshToken, out accessToken);
        }
        catch (Exception exp)
        {
            error = exp;
            LoggerHelper.HandleException(exp, "Business Error");
            if (throwException)
            {
                throw;
            }
        }

        return accessToken;
    }

    /// <summary>
    /// Uses the refresh-token grant: posts the refresh token with the client credentials and reads
    /// access_token from the JSON reply. A reply with no non-blank access_token leaves
    /// newAccessToken empty instead of throwing. Request and parse failures are logged and
    /// rethrown.
    /// </summary>
    [Localizable(false)]
    public void GetAccessToken(
        string refreshToken,
        out string newAccessToken)
    {
        newAccessToken = string.Empty;
        try
        {
            List<KeyValuePair<string, string>> postData =
            [
                new KeyValuePair<string, string>("refresh_token", refreshToken),
                new KeyValuePair<string, string>("client_id", this.ClientID),
                new KeyValuePair<string, string>("client_secret", this.ClientSecret),
                new KeyValuePair<string, string>("grant_type", "refresh_token"),
            ];

            using (var reqMessage = new HttpRequestMessage(
                HttpMethod.Post,
                new Uri("https://www.googleapis.com/oauth2/v4/token")))
            using (var content = new FormUrlEncodedContent(postData))
            {
                reqMessage.Content = content;

                using var stream = this.ClientInstance.ProcessRequestAsync(reqMessage)
                    .ConfigureAwait(false)
                    .GetAwaiter()
                    .GetResult();
                // The reply is parsed as raw JSON, and every field except access_token is ignored.
                using (var sr = new StreamReader(stream))
                {
                    var rawData = JObject.Parse(sr.ReadToEnd());
                    if (string.IsNullOrWhiteSpace(rawData["access_token"]?.ToString()) == false)
                    {
                        newAccessToken = rawData["access_token"]!.ToString();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
