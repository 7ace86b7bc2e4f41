/*
 * Runs an OpenID Connect authorization-code login against a configured provider. The constructor
 * creates a random state and, when PKCE is enabled, a code verifier and its SHA-256 challenge.
 * ClientLoginEndpoint builds the URL the user is sent to. HandleAuthenticationRedirectAsync checks
 * the code and state on the returning URL and exchanges the code through GetTokenAsync, which
 * RefreshAccessToken also uses with a refresh grant; both store their results in the token
 * properties. The static UpdateURLsFromWellKnownConfig fills the endpoint settings from the
 * provider's discovery document.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

namespace PelneRex.Shared.Security;

public class OpenIDLoginHelper
{
    private static readonly RandomNumberGenerator Rng = RandomNumberGenerator.Create();

    private readonly LoginSettings? _loginSettings;
    private readonly string _state;
    private readonly string? _codeChallenge;
    private readonly string? _codeVerifier;

    /// <summary>
    /// State and verifier are generated once per instance, so the instance that produced
    /// ClientLoginEndpoint must also handle the redirect; another instance would reject the
    /// returned state and send a verifier that does not match the challenge.
    /// </summary>
    public OpenIDLoginHelper(LoginSettings? loginSettings)
    {
        _loginSettings = loginSettings;
        _state = CryptoRandom.CreateUniqueId(32, CryptoRandom.OutputFormat.Base64Url);
        if (_loginSettings?.OpenIDUsePKCE ?? false)
        {
            _codeVerifier = CryptoRandom.CreateUniqueId(32, CryptoRandom.OutputFormat.Base64Url);
            using (var sha256 = SHA256.Create())
            {
                // The challenge is the SHA-256 of the UTF-8 verifier in base64url form, which is
                // what the S256 method in the login URL declares.
                byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(_codeVerifier));
                _codeChallenge = CryptoRandom.EncodeBase64URL(hash);
            }
        }
    }

    public string? AuthenticationServer => _loginSettings?.AuthorizationHost?.Trim().TrimEnd('/');
    /// <summary>
    /// A blank or missing issuer setting falls back to AuthenticationServer.
    /// </summary>
    public string? ValidIssuer => !string.IsNullOrWhiteSpace(_loginSettings?.OpenIDIssuer)
            ? _loginSettings.OpenIDIssuer
            : AuthenticationServer;

    private string? AuthenticationScope
    {
        get
        {
            // Scopes always start with "openid email"; each custom scope is trimmed and appended
            // with a space, e.g. ["profile ", " api"] gives "openid email profile api".
            string scope = "openid email";
            if (_loginSettings?.OpenIDCustomScopes?.Any() == true)
            {
                foreach (var s in _loginSettings.OpenIDCustomScopes)
                {
                    scope += " " + s.Trim();
                }
            }
            return scope;
        }
    }

    /// <summary>
    /// Appended to the login URL only under PKCE; otherwise it adds nothing.
    /// </summary>
    private string? AuthenticationQueryParameters => (_loginSettings?.OpenIDUsePKCE ?? false)
            ? $"&code_challenge={_codeChallenge}&code_challenge_method=S256"
            + $"&audience={_loginSettings?.Audience}"
            : string.Empty;

    /// <summary>
    /// The state placed here is the value HandleAuthenticationRedirectAsync later compares against
    /// the redirect.
    /// </summary>
    public string ClientLoginEndpoint => $"{AuthenticationEndpoint}" +
        $"?response_type=code" +
        $"&client_id={_loginSettings?.ClientID}" +
        $"&redirect_uri={_loginSettings?.RedirectUri}" +
        $"&scope={AuthenticationScope}" +
        $"&state={_state}" +
        AuthenticationQueryParameters;

    private string? AuthenticationEndpoint => _loginSettings?.AuthorizationEndpoint;

    private string? TokenEndpoint => _loginSettings?.TokenEndpoint;

    /// <summary>
    /// Returns null when no logout endpoint is set; the token is added as a URL-encoded query
    /// parameter only when both the token and the parameter name are non-blank, e.g. parameter
    /// "id_token_hint" gives "...?id_token_hint=abc".
    /// </summary>
    public string? GetClientLogoutEndpoint(string? accessToken) => string.IsNullOrWhiteSpace(_loginSettings?.LogoutEndpoint)
            ? null
            : _loginSettings?.LogoutEndpoint
            + ((string.IsNullOrWhiteSpace(accessToken) || string.IsNullOrWhiteSpace(_loginSettings.OpenIDLogOutIdTokenParameter))
                    ? string.Empty
                    : "?" + _loginSettings.OpenIDLogOutIdTokenParameter + "=" + System.Net.WebUtility.UrlEncode(accessToken));

    public bool IsLogoutEnabled => !string.IsNullOrWhiteSpace(_loginSettings?.LogoutEndpoint);

    public string? AccessToken { get; set; }
    public string? RefreshToken { get; set; }
    public DateTime AccessTokenExpiry { get; set; }

    /// <summary>
    /// Under PKCE the token request must carry the verifier whose hash was sent as the challenge,
    /// or the provider refuses the code.
    /// </summary>
    private void AddTokenBodyParameters(List<KeyValuePair<string, string?>> body)
    {
        if (_loginSettings?.OpenIDUsePKCE ?? false)
        {
            body.Add(new KeyValuePair<string, string?>("code_verifier", _codeVerifier));
            body.Add(new KeyValuePair<string, string?>("audience", _loginSettings?.Audience));
        }
    }

    /// <summary>
    /// Serves both grants: a non-blank refreshToken selects the refresh grant, otherwise the
    /// authorization code is exchanged. It returns true on success and throws on every failure.
    /// </summary>
    private async Task<bool> GetTokenAsync(string authenticationCode = "", string refreshToken = "")
    {
        using (var client = new HttpClient())
        {
            client.DefaultRequestHeaders.Add("Accept", "application/json");
            var body = new List<KeyValuePair<string, string?>> { new KeyValuePair<string, string?>("client_id", _loginSettings?.ClientID) };
            if (string.IsNullOrWhiteSpace(refreshToken))
            {
                body.Add(new KeyValuePair<string, string?>("grant_type", "authorization_code"));
                body.Add(new KeyValuePair<string, string?>("code", authenticationCode));
                body.Add(new KeyValuePair<string, string?>("redirect_uri", _loginSettings?.RedirectUri));

                AddTokenBodyParameters(body);
            }
            else
            {
                body.Add(new KeyValuePair<string, string?>("grant_type", "refresh_token"));
                body.Add(new KeyValuePair<string, string?>("refresh_token", refreshToken));
                body.Add(new KeyValuePair<string, string?>("scope", AuthenticationScope));
            }
            // Captured before the request, so expiry counts from before the round trip; expires_in
            // 3600 gives currentTime plus one hour.
            DateTime currentTime = DateTime.Now;
            client.DefaultRequestHeaders.ExpectContinue = false;
            var response = await client.PostAsync(TokenEndpoint, new FormUrlEncodedContent(body)).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                await using (var stream = await response.Content.ReadAsStreamAsync())
                using (var reader = new StreamReader(stream))
                {
                    var s = await reader.ReadToEndAsync();
                    TokenResponseSuccess tokenResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<TokenResponseSuccess>(s);
                    // A refresh token is stored only when refreshes are enabled and one is
                    // returned; otherwise any earlier RefreshToken is left unchanged.
                    if (!string.IsNullOrWhiteSpace(tokenResponse.access_token))
                    {
                        AccessToken = tokenResponse.access_token;
                        if (_loginSettings!.EnableRefreshTokens && !string.IsNullOrWhiteSpace(tokenResponse.refresh_token))
                        {
                            RefreshToken = tokenResponse.refresh_token;
                        }
                        AccessTokenExpiry = currentTime.AddSeconds(tokenResponse.expires_in);
                    }
                    else
                    {
                        throw Exceptions.PelneRexException.WithMessage("Unable to login. Unexpected token response");
                    }
                }
            }
            else
            {
                // The failure body is read as error and error_description; the resulting
                // UserException passes through unchanged, while any other failure here, such as a
                // body that can't be parsed, is replaced by a message with the HTTP status and
                // reason.
                try
                {
                    await using (var stream = await response.Content.ReadAsStreamAsync())
                    using (var reader = new StreamReader(stream))
                    {
                        var content = await reader.ReadToEndAsync();
                        var tokenResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<TokenResponseFailure>(content);
                        throw new Exceptions.UserException($"Unable to login. {tokenResponse.error} - {tokenResponse.error_description}");
                    }
                }
                catch (Exceptions.UserException) { throw; }
                catch (Exception)
                {
                    throw Exceptions.PelneRexException
                        .WithMessage($"Unable to login. {response.StatusCode} {response.ReasonPhrase}");
                }
            }
        }
        return true;
    }

    public async Task<bool> HandleAuthenticationRedirectAsync(string url)
    {
        try
        {
            var uri = new Uri(url);
            var queryParams = HttpUtility.ParseQueryString(uri.Query);
            var code = queryParams.Get("code");

            // Without a code, the message prefers error_description with the error code in
            // parentheses, falls back to the error code alone, and otherwise includes the whole
            // URL.
            if (string.IsNullOrEmpty(code))
            {
                var error = queryParams.Get("error");
                var errorDescription = queryParams.Get("error_description");
                if (!string.IsNullOrEmpty(error))
                {
                    throw Exceptions.PelneRexException.WithMessage($"Unable to login. {(string.IsNullOrWhiteSpace(errorDescription) ? error : errorDescription + " (" + error + ")")}");
                }
                else
                {
                    throw Exceptions.PelneRexException.WithMessage($"Unable to login, unexpected response ({url})");
                }
            }

            var returnedState = queryParams.Get("state");
            // Ordinal comparison with the state made in the constructor; a missing state also
            // fails.
            if (!string.Equals(returnedState, _state, StringComparison.Ordinal))
            {
                throw Exceptions.PelneRexException.WithMessage("Unable to login. Unexpected state in response");
            }

            var result = await GetTokenAsync(code);
            return result;
        }
        catch (Exception exc)
        {
            // Logs and then rethrows the original exception, so callers still see the failure.
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    public async Task<bool> RefreshAccessToken()
    {
        try
        {
            // Returns false without any request when there is no refresh token or refreshes are
            // disabled.
            if (string.IsNullOrWhiteSpace(RefreshToken) || _loginSettings?.EnableRefreshTokens != true)
            {
                return false;
            }

            var result = await GetTokenAsync(refreshToken: RefreshToken);
            return result;
        }
        catch (Exception exc)
        {
            LoggerHelper.HandleException(exc, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Only external settings are touched. The discovery document at host +
    /// "/.well-known/openid-configuration" is fetched synchronously, and only keys it contains
    /// overwrite endpoints; fetch or parse errors are logged and swallowed, leaving the earlier
    /// values.
    /// </summary>
    public static void UpdateURLsFromWellKnownConfig(LoginSettings settings)
    {
        try
        {
            if (settings.IsExternal)
            {
                string wellKnownURL = settings.AuthorizationHost.TrimEnd('/') + "/.well-known/openid-configuration";
                try
                {
                    using (var client = new HttpClient())
                    {
                        var jo = Newtonsoft.Json.Linq.JObject.Parse(client.GetStringAsync(wellKnownURL).Result);
                        if (jo.TryGetValue("authorization_endpoint", out var authEndpoint))
                            settings.AuthorizationEndpoint = authEndpoint?.ToString();
                        if (jo.TryGetValue("token_endpoint", out var tokenEndpoint))
                            settings.TokenEndpoint = tokenEndpoint?.ToString();
                        if (jo.TryGetValue("end_session_endpoint", out var logoutEndpoint))
                            settings.LogoutEndpoint = logoutEndpoint?.ToString();
                    }
                }
                catch (Exception exc)
                {
                    LoggerHelper.LogException($"[{settings.Name}] Unable to load OpenId configuration from "
                        + wellKnownURL, exc);
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

}

/// <summary>
/// Property names match the JSON fields of the token response so they deserialize without mapping.
/// </summary>
class TokenResponseSuccess
{
    public string? access_token { get; set; }
    public string? refresh_token { get; set; }
    public string? id_token { get; set; }
    public int expires_in { get; set; }
}

/// <summary>
/// Matches the error fields a provider returns on a failed token request.
/// </summary>
class TokenResponseFailure
{
    public string? error { get; set; }
    public string? error_description { get; set; }
}
