/*
 * Runs the OAuth flow for a Google Ads Customer Match channel. It builds the consent URL,
 * exchanges an authorization code for a token object, and checks or renews access tokens from a
 * refresh token. Create copies the channel's client ID, decrypted client secret, redirect URI and
 * project ID into read-only properties and builds one retrying HTTP client that every request of
 * the instance shares. CheckAccessTokenValidity falls back to GetAccessToken when the token is
 * blank or the token-info probe throws. GetAccessToken records the refresh-token lifetime on the
 * instance when Google returns one.
 */
namespace PelneRex.Google.Shared.GoogleAds;

using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Extensions;
using PelneRex.Shared;

internal sealed class GoogleAuthServiceProvider
{
    public const string AccountScheme = "https";

    public const string AccountHostName = "accounts.google.com";

    public const string OAuthEndpoint = "/o/oauth2/auth";

    /// <summary>
    /// Private, so instances come only through Create. The secret is decrypted once here and kept
    /// for all later token requests.
    /// </summary>
    private GoogleAuthServiceProvider(ChannelGoogleAdsCustomerMatch channel)
    {
        this.ClientID = channel.ClientId;
        this.ClientSecret = channel.ClientSecret.GetDecryptedPassword();
        this.RedirectUri = channel.RedirectUri;
        this.ProjectId = channel.ProjectId;

        // Uses the channel's trace flag, retry limit and name, and a 120-second timeout for every
        // call this instance makes.
        this.ClientInstance = RetryableHttpClient.Create(
            channel.TraceEnabled,
            channel.MaxApiCallRetryAttempts,
            channel.Name,
            TimeSpan.FromSeconds(120));
    }

    private RetryableHttpClient ClientInstance { get; }

    public string ClientID { get; }

    public string ClientSecret { get; }

    public string RedirectUri { get; }

    public string ProjectId { get; }

    /// <summary>
    /// Stays null until a GetAccessToken reply carries a parsable refresh_token_expires_in. Later
    /// replies overwrite it only when that field is present.
    /// </summary>
    public long? RefreshTokenExpiresInSeconds { get; private set; }

    public static GoogleAuthServiceProvider Create(ChannelGoogleAdsCustomerMatch channel)
    {
        return new GoogleAuthServiceProvider(channel);
    }

    /// <summary>
    /// Builds the consent URL from the fixed scheme, host and path. The query holds the scope,
    /// redirect URI, response type code, client ID and offline access. Scopes are joined with %20,
    /// an encoded space, so a second entry in the array would yield one space-separated scope
    /// value.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public string CreateCustomerMatchAuthorizationUrl()
    {
        string[] scopes = new string[] { GoogleAdsCustomerMatchSettings.GoogleAdsScope };

        var parametersStringBuilder = new System.Text.StringBuilder(128);

        var url = new UriBuilder
        {
            Scheme = AccountScheme,
            Host = AccountHostName,
            Path = OAuthEndpoint
        };

        parametersStringBuilder.AppendFormat("scope={0}", string.Join("%20", scopes));
        parametersStringBuilder.AppendFormat("&redirect_uri={0}", this.RedirectUri);
        parametersStringBuilder.Append("&response_type=code");
        parametersStringBuilder.AppendFormat("&client_id={0}", this.ClientID);
        // Offline access with a forced consent prompt asks Google to return a refresh token, which
        // GetAccessToken and CheckAccessTokenValidity depend on later.
        parametersStringBuilder.Append("&access_type=offline&prompt=consent");

        // The query text starts directly with scope=, without a question mark, because UriBuilder
        // inserts the separator itself.
        url.Query = parametersStringBuilder.ToString();

        return url.ToString();
    }

    /// <summary>
    /// Posts the code, client credentials, redirect URI and grant type authorization_code as form
    /// data to the token endpoint. It then deserializes the response stream into AccessTokenInfo
    /// with DataContractJsonSerializer. On any exception the out value is null when the exception
    /// reaches the caller.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public void RequestAccessToken(string code, out AccessTokenInfo accessToken)
    {
        accessToken = null;

        try
        {
            var content = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>
            {
                new("code", code),

                // client ID and secret from the Google Cloud Console
                new("client_id", this.ClientID),
                new("client_secret", this.ClientSecret),

                // the redirect URI that you specified in the Google Cloud Console
                // when you created the app
                new("redirect_uri", this.RedirectUri),

                // hard-coded to "authorization_code"
                new("grant_type", "authorization_code"),
            };

            using var request = new HttpRequestMessage(HttpMethod.Post, new Uri(GoogleAdsCustomerMatchSettings.OAuthTokenEndpoint));
            using var encodedContent = new FormUrlEncodedContent(content);
            request.Content = encodedContent;

            // Blocks on the async call; the response stream is disposed at method exit, after
            // ReadObject has consumed it.
            using var data = this.ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
            var js = new DataContractJsonSerializer(typeof(AccessTokenInfo));
            accessToken = (AccessTokenInfo)js.ReadObject(data);
        }
        catch (Exception)
        {
            accessToken = null;
            throw;
        }
    }

    /// <summary>
    /// Returns a usable access token. A blank token goes straight to a refresh. Otherwise the token
    /// is probed against the token-info endpoint, and any exception from that probe is treated as
    /// expiry and triggers a refresh. Exceptions outside the probe, including those rethrown by
    /// GetAccessToken, are logged here and rethrown.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public string CheckAccessTokenValidity(
        string accessToken,
        string refreshToken,
        out Exception error)
    {
        error = null;

        try
        {
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                this.GetAccessToken(refreshToken, out var newAccessToken, out error);
                return newAccessToken;
            }
            else
            {
                // The token goes both in the query string and in a Bearer header. The reply body
                // is discarded; only whether the call throws decides the outcome.
                Uri requestUri = new(GoogleAdsCustomerMatchSettings.TokenInfoEndpoint + "?access_token=" + accessToken);

                using var request = new HttpRequestMessage(HttpMethod.Get, requestUri);

                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                request.Content = new FormUrlEncodedContent(new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>());

                try
                {
                    this.ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
                }
                catch (Exception)
                {
                    // Access Token Has Expired, Request New One.
                    this.GetAccessToken(refreshToken, out accessToken, out error);
                }

                // Holds the original token when the probe succeeded, or the refreshed one, which
                // is empty if the refresh reply lacked access_token.
                return accessToken;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Posts the refresh token, client credentials and grant type refresh_token, parses the reply
    /// as JSON, and copies out a non-blank access_token. Without one, newAccessToken stays empty
    /// rather than null. A numeric refresh_token_expires_in, for example 604800, is stored as
    /// 604800 in RefreshTokenExpiresInSeconds. A missing or non-numeric value leaves the previous
    /// one unchanged.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public void GetAccessToken(
        string refreshToken,
        out string newAccessToken,
        out Exception error)
    {
        error = null;
        newAccessToken = string.Empty;

        try
        {
            var content = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>
            {
                new("refresh_token", refreshToken),

                // client ID and secret from the Google Cloud Console
                new("client_id", this.ClientID),
                new("client_secret", this.ClientSecret),

                // hard-coded to "refresh_token"
                new("grant_type", "refresh_token"),
            };

            using var request = new HttpRequestMessage(HttpMethod.Post, new Uri(GoogleAdsCustomerMatchSettings.OAuthTokenEndpoint));
            using var encodedContent = new FormUrlEncodedContent(content);
            request.Content = encodedContent;

            using var data = this.ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
            using var stream = new StreamReader(data);
            JObject responseGoogle = JObject.Parse(stream.ReadToEnd());

            if (!string.IsNullOrWhiteSpace(responseGoogle["access_token"]?.ToString()))
            {
                newAccessToken = responseGoogle["access_token"].ToString();
            }

            if (long.TryParse(responseGoogle["refresh_token_expires_in"]?.ToString(), out var expiresInSeconds))
            {
                RefreshTokenExpiresInSeconds = expiresInSeconds;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
