/*
 * Adds bearer tokens to outgoing requests and handles request and response bodies for the API
 * calls. SetAuthorizationHeader asks a token pool, keyed by the adaptor's client id and opened on
 * the operational connection string, for a token, passing GenerateAccessToken as the factory. That
 * factory posts a form to the OAuth token endpoint, either exchanging an authorization code or
 * redeeming a refresh token, and converts the reply into AccessTokenInfo. Deserialize turns a
 * response stream into a typed object, and BuildJsonContent wraps a serialized payload as request
 * content.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;


namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api
{
    internal static class RebrandlyApiExtensions
    {
        public static void SetAuthorizationHeader(this HttpRequestMessage httpRequest, AccessTokenArgs args)
        {
            var accessToken = GetAccessToken(args);
            httpRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        }

        internal static string GetAccessToken(AccessTokenArgs args)
        {
            // Overwrites TokenKey on the caller's args with the client id, so the pool lookup and
            // the generated token carry the same key.
            args.TokenKey = args.WebAdaptor.ClientId;
            var tokenPool = new APIAccessTokenPool(args.OperationalConnectionString);
            var accessTokenInfo = tokenPool.Get(args.TokenKey, GenerateAccessToken, args);

            return accessTokenInfo.AccessToken;
        }

        static AccessTokenInfo GenerateAccessToken(ITokenArgs args)
        {
            // Any other ITokenArgs lacks the adaptor and HTTP client used below, so it is
            // rejected.
            if (args is not AccessTokenArgs tokenArgs)
            {
                throw new PelneRexException("Invalid access token parameters");
            }

            var url = RebrandlyRetryableHttpClient.FixRedirectUri(tokenArgs.WebAdaptor.RedirectUri);

            var formUrlContent = new NameValueCollection();
            // An empty Code selects the authorization_code grant; a non-empty Code is sent as a
            // refresh token under the refresh_token grant.
            if (string.IsNullOrEmpty(args.Code))
            {
                // With neither a refresh token nor an authorization code there is nothing to
                // exchange.
                if (string.IsNullOrWhiteSpace(tokenArgs.AuthorizationCode))
                {
                    throw new PelneRexException("Either Authorization code not found or refresh token has been destroyed. Please re-authorize.");
                }

                formUrlContent.Add("code", tokenArgs.AuthorizationCode);
                formUrlContent.Add("client_id", tokenArgs.WebAdaptor.ClientId);
                formUrlContent.Add("client_secret", tokenArgs.WebAdaptor.ClientSecret);
                formUrlContent.Add("grant_type", "authorization_code");
                formUrlContent.Add("redirect_uri", url);
            }
            else
            {
                formUrlContent.Add("refresh_token", args.Code);
                formUrlContent.Add("client_id", tokenArgs.WebAdaptor.ClientId);
                formUrlContent.Add("client_secret", tokenArgs.WebAdaptor.ClientSecret);
                formUrlContent.Add("grant_type", "refresh_token");
            }
            // Values are URL encoded before joining, so a secret or code containing '&' or '='
            // keeps the form body intact.
            var content = string.Join("&", formUrlContent.AllKeys.Select(x => $"{x}={Uri.EscapeDataString(formUrlContent[x] ?? string.Empty)}"));
            // Wraps the form-encoded string as UTF-8 content with the form media type, not JSON.
            var formContent = BuildJsonContent(content, "application/x-www-form-urlencoded");

            var tokenEndpoint = RebrandlyRetryableHttpClient.BuildRequestUri(RebrandlyRetryableHttpClient.GetOAuthUri(tokenArgs.WebAdaptor).ToString(),
                                            RebrandlyRetryableHttpClient.AccessTokenEndpoint);

            using var httpRequest = new HttpRequestMessage(HttpMethod.Post, tokenEndpoint);
            httpRequest.Content = formContent;
            // GenerateAccessToken returns synchronously, so it blocks on the async request here.
            using var resultStream = tokenArgs.ClientService.ProcessRequestAsync(httpRequest).ConfigureAwait(false).GetAwaiter().GetResult();

            var data = resultStream.Deserialize<AuthorizeData>();
            // The expiry is fixed here as ExpiresIn seconds after now, in local time like
            // TokenAcquired.
            return new AccessTokenInfo
            {
                AccessToken = data.AccessToken,
                RefreshToken = data.RefreshToken,
                TokenExpiry = data.DateExpires,
                TokenKey = tokenArgs.TokenKey,
                TokenAcquired = DateTime.Now
            };
        }

        /// <summary>
        /// Reads the whole stream, then tries it as a JSON object and, failing that, as an array.
        /// If both attempts throw, in parsing or conversion, it returns null. Only a failure
        /// reading the stream is logged and rethrown. Disposing the reader also closes
        /// resultStream.
        /// </summary>
        internal static T Deserialize<T>(this Stream resultStream) where T : class
        {
            try
            {
                using var streamReader = new StreamReader(resultStream);
                var jsonText = streamReader.ReadToEnd();
                try
                {
                    return JObject.Parse(jsonText).ToObject<T>();
                }
                catch (Exception) {}
                try
                {
                    return JArray.Parse(jsonText).ToObject<T>();
                }
                catch (Exception) {}
                return default;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Serializes with default Json.NET settings; contentType defaults to application/json.
        /// </summary>
        public static void BuildJsonContent<T>(this HttpRequestMessage httpRequest, T payload, string contentType = "application/json") where T : class
        {
            var json = JsonConvert.SerializeObject(payload);
            httpRequest.Content = BuildJsonContent(json, contentType);
        }

        /// <summary>
        /// Replaces the text/plain type set by the constructor with contentType; the new header
        /// carries no charset parameter.
        /// </summary>
        static StringContent BuildJsonContent(string payload, string contentType)
        {
            return new StringContent(payload, Encoding.UTF8)
            {
                Headers =
                {
                    ContentType = new MediaTypeHeaderValue(contentType)
                }
            };
        }
    }
}
