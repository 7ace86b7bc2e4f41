/*
 * Obtains Facebook access tokens and sends HTTP requests that carry them. The token methods build
 * query strings from the consumer key, secret and redirect address and send them through
 * WebRequest. They then store the returned access_token in Token, which later requests read.
 * WebGetRequest adds waits with growing delays for rate-limit errors. All traffic passes through
 * WebResponseGet, which reads bodies from the RetryableHttpClient built in the constructor and
 * turns error bodies into FacebookPelneRexException messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class OAuthFacebook
    {
        #region Private Fields

        /// <summary>
        /// Number of send attempts RunWithRateLimitRetry makes before it rethrows a rate-limit
        /// error; set once in the constructor.
        /// </summary>
        private readonly int _rateLimitRetryLimit;

        #endregion

        /// <summary>
        /// Current access token: it starts empty, each token-getting method overwrites it, and
        /// requests append it to their URLs.
        /// </summary>
        public string Token { get; set; } = string.Empty;
        public OAuthFacebook(string consumerKey, string consumerSecret, string redirectURI, string permissionScope, int? requestTimeout = null, ChannelBase? channel = null, int rateLimitRetryLimit = 0)
        {
            ConsumerKey = consumerKey;
            ConsumerSecret = consumerSecret;
            RedirectURI = redirectURI;
            UseImpersonation = false;
            RequestTimeout = requestTimeout;
            // A limit of 0 or less falls back to the configured Facebook retry limit.
            _rateLimitRetryLimit = rateLimitRetryLimit > 0 ? rateLimitRetryLimit : AppSettingsConfig.Plugins.Facebook.RetryLimit;
            PermissionScope = string.IsNullOrWhiteSpace(permissionScope) ? "public_profile,email,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,pages_manage_posts,pages_manage_engagement" : permissionScope;
            // This assignment decides RedirectURI: a blank value is replaced by the login-success
            // page.
            RedirectURI = string.IsNullOrWhiteSpace(redirectURI) ? "https://www.facebook.com/connect/login_success.html" : redirectURI;
            var timeout = (TimeSpan?)null;
            if (requestTimeout != null)
            {
                timeout = TimeSpan.FromSeconds((double)requestTimeout);
            }
            // With a channel, the tracing flag, retry count and name come from it. Without one,
            // tracing is off and the client gets 5 retries under this class's name. requestTimeout
            // is given in seconds.
            HttpClientInstance = channel != null ? RetryableHttpClient.Create(channel.TraceEnabled, Convert.ToInt32(channel.ApiCallMaxRetry), channel.Name, timeout) : RetryableHttpClient.Create(false, 5, nameof(OAuthFacebook), timeout);
        }

        protected RetryableHttpClient HttpClientInstance { get; }

        #region Public Properties
        public string ConsumerKey
        {
            get;
            set;
        }

        public string ConsumerSecret
        {
            get;
            set;
        }

        public string RedirectURI
        {
            get;
            set;
        }

        public string PermissionScope
        {
            get;
            set;
        }

        public bool UseImpersonation
        {
            get;
            set;
        }

        public string? ImpersonationToken
        {
            get;
            set;
        }

        public int? RequestTimeout
        {
            get;
            set;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// This method will get the Authorization link.
        /// </summary>
        public string AuthorizationLinkGet()
        {
            // Values are joined into the query as they are, with no URL encoding.
            return FacebookConstants.AuthorizeUrl + "?client_id=" + ConsumerKey + "&redirect_uri=" + RedirectURI + "&type=user_agent&display=popup&scope=" + PermissionScope;
        }

        /// <summary>
        /// This method will get the access token from OAuth
        /// </summary>
        /// <returns>Access token</returns>
        public string AccessTokenGet(string authToken)
        {
            // First convert the given token into short lived user access token.
            this.Token = authToken;

            // Now fire the access token request with the shortlived token to get the long lived user access token
            string url = FacebookConstants.AccessTokenUrl + "?client_id=" + ConsumerKey + "&redirect_uri=" + RedirectURI + "&client_secret=" + ConsumerSecret + "&grant_type=fb_exchange_token&fb_exchange_token=" + authToken;

            // Because includeToken is true, the current Token, now authToken, is also sent as
            // access_token. An empty response leaves Token as authToken and returns it.
            string response = WebRequest(HttpMethod.Get, url, string.Empty, true);
            if (response.Length > 0)
            {
                //Store the returned access_token
                var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
                // A null result or a null access_token ends in FacebookPelneRexException; an
                // absent key makes the dictionary indexer throw.
                if (result?["access_token"] == null)
                {
                    throw new FacebookPelneRexException("Access token could not be generated");
                }
                // Serializing a string wraps it in quotes, which are then stripped: abc becomes
                // "abc", then abc.
                string serializedResult = JsonConvert.SerializeObject(result?["access_token"]);
                Token = serializedResult.Replace("\"", string.Empty);
            }

            return this.Token;
        }

        /// <summary>
        /// This method is used to exchange authentication code with an access token.
        /// </summary>
        /// <param name="code">Coming authentication code</param>
        /// <returns>Returns a string value</returns>
        public string ExchangeAuthenticationCodeForAccessToken(string code)
        {
            string url = FacebookConstants.AccessTokenUrl + "?client_id=" + ConsumerKey + "&redirect_uri=" + RedirectURI + "&client_secret=" + ConsumerSecret + "&code=" + code;
            // The current Token is appended to this request as well.
            var response = WebRequest(HttpMethod.Get, url, string.Empty, true);

            if (response.Length > 0)
            {
                //Store the returned access_token
                var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
                if (result?["access_token"] == null)
                {
                    throw new FacebookPelneRexException("Access token could not be generated");
                }
                string serializedResult = JsonConvert.SerializeObject(result["access_token"]);
                Token = serializedResult.Replace("\"", string.Empty);
            }

            return Token;
        }

        /// <summary>
        /// This method will get the app customize access token
        /// </summary>
        public string AppTokenGet()
        {
            // Requests an app token with the client-credentials grant and reads the response as
            // string pairs.
            string url = FacebookConstants.AccessTokenUrl + "?client_id=" + ConsumerKey + "&client_secret=" + ConsumerSecret + "&grant_type=client_credentials";
            string response = WebRequest(HttpMethod.Get, url, string.Empty, true);
            if (response.Length > 0)
            {
                //Store the returned access_token
                var result = JsonConvert.DeserializeObject<Dictionary<string, string>>(response);
                if (result == null)
                {
                    throw new FacebookPelneRexException("App token could not be generated");
                }
                // The key is matched ignoring case; if nothing matches, Token keeps its previous
                // value.
                foreach (var r in result)
                {
                    if (string.Equals(r.Key, "access_token", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Token = r.Value;
                        break;
                    }
                }
            }

            return Token;
        }

        /// <summary>
        /// This method will process an HTTP/HTTPS request.
        /// </summary>
        public string WebRequest(HttpMethod method, string url, string postData, bool includeToken)
        {
            try
            {
                var uri = new Uri(url);
                var nameValues = new List<string>();
                // Only whether the query has keys matters here: it decides whether access_token is
                // joined with ? or &.
                if (!string.IsNullOrWhiteSpace(uri.Query))
                {
                    var nameValueCollection = HttpUtility.ParseQueryString(uri.Query);
                    nameValues = nameValueCollection.AllKeys.ToList();
                }

                string tokenForRequest;
                // The impersonation token is used only when UseImpersonation is on and the token
                // is not blank; otherwise Token is sent.
                if (UseImpersonation == true && !string.IsNullOrWhiteSpace(this.ImpersonationToken))
                {
                    tokenForRequest = this.ImpersonationToken;
                }
                else
                {
                    tokenForRequest = this.Token;
                }

                if (includeToken)
                {
                    url = string.Format((nameValues.Count == 0) ? "{0}?access_token={1}" : "{0}&access_token={1}", url, HttpUtility.UrlEncode(tokenForRequest));
                }

                using (var httpRequest = new HttpRequestMessage(method, url))
                {
                    // Only POST and DELETE carry postData, encoded as UTF-8 bytes; other methods
                    // send no body.
                    if (method == HttpMethod.Post || method == HttpMethod.Delete)
                    {
                        byte[] data = System.Text.Encoding.UTF8.GetBytes(postData);
                        httpRequest.Content = new ByteArrayContent(data);
                    }

                    return WebResponseGet(httpRequest);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an invalid URL, is logged and rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method will process an HTTP/HTTPS GET request with rate limit retry.
        /// </summary>
        public string WebGetRequest(string url)
        {
            try
            {
                var uri = new Uri(url);
                var nameValues = new List<string>();
                if (!string.IsNullOrWhiteSpace(uri.Query))
                {
                    var nameValueCollection = HttpUtility.ParseQueryString(uri.Query);
                    nameValues = nameValueCollection.AllKeys.ToList();
                }

                // Unlike WebRequest, this method always sends Token, never the impersonation
                // token.
                url = string.Format((nameValues.Count == 0) ? "{0}?access_token={1}" : "{0}&access_token={1}", url, HttpUtility.UrlEncode(this.Token));
                return ExecuteGetWithRateLimitRetry(url);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private string ExecuteGetWithRateLimitRetry(string requestUrl)
        {
            return RunWithRateLimitRetry(() =>
            {
                // Each attempt builds a new request message and disposes of it after its response
                // is read.
                using (var httpRequest = new HttpRequestMessage(HttpMethod.Get, requestUrl))
                {
                    return WebResponseGet(httpRequest);
                }
            }, System.Threading.Thread.Sleep);
        }

        private static readonly TimeSpan RateLimitBackoffBase = TimeSpan.FromSeconds(2);
        private static readonly TimeSpan RateLimitBackoffCap = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Calls send until it returns. Errors that FacebookExceptionHelper reports as rate limits
        /// are counted, and all other errors propagate at once. With a limit of 3, the first two
        /// rate-limit failures wait 2 and 4 seconds and the third is rethrown, so send runs at most
        /// 3 times. Each wait goes to sleep, which ExecuteGetWithRateLimitRetry supplies as
        /// Thread.Sleep.
        /// </summary>
        internal string RunWithRateLimitRetry(Func<string> send, Action<TimeSpan> sleep)
        {
            var retryCount = 0;
            while (true)
            {
                try
                {
                    return send();
                }
                catch (Exception ex) when (FacebookExceptionHelper.IsRateLimitError(ex))
                {
                    retryCount++;
                    if (retryCount >= _rateLimitRetryLimit)
                    {
                        throw;
                    }
                    sleep(GetRateLimitBackoff(retryCount));
                }
            }
        }

        private static TimeSpan GetRateLimitBackoff(int attempt)
        {
            // The wait doubles from 2 seconds with each attempt and is capped at 60: attempts 1 to
            // 5 wait 2, 4, 8, 16 and 32 seconds, and attempt 6 waits 60 instead of 64.
            var seconds = RateLimitBackoffBase.TotalSeconds * Math.Pow(2, attempt - 1);
            return TimeSpan.FromSeconds(Math.Min(seconds, RateLimitBackoffCap.TotalSeconds));
        }

        public string WebResponseGet(HttpRequestMessage httpRequest)
        {
            try
            {
                // A null request yields an empty string rather than an exception.
                if (httpRequest == null)
                {
                    return string.Empty;
                }

                // Blocks on the asynchronous call, then buffers the body in memory and reads it as
                // text.
                using (var responseStream = HttpClientInstance.ProcessRequestAsync(httpRequest).ConfigureAwait(false).GetAwaiter().GetResult())
                using (var contentStream = new System.IO.MemoryStream())
                {
                    StreamHelper.CopyStream(responseStream, contentStream);
                    contentStream.Position = 0;
                    using (var reader = new System.IO.StreamReader(contentStream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                // The error body becomes the message of a FacebookPelneRexException. If the
                // exception has no content or the body is blank, the original exception is
                // rethrown. Exceptions thrown inside this catch are not caught by the catch below,
                // so this method does not log them.
                string retryErrorText;
                using (var errorStream = new System.IO.MemoryStream())
                {
                    using (var exceptionContentStream = ex.Content)
                    {
                        if (exceptionContentStream == null)
                        {
                            throw;
                        }

                        StreamHelper.CopyStream(exceptionContentStream, errorStream);
                    }

                    errorStream.Position = 0;
                    using (var reader = new System.IO.StreamReader(errorStream))
                    {
                        retryErrorText = reader.ReadToEnd();
                    }
                }

                if (string.IsNullOrWhiteSpace(retryErrorText))
                {
                    throw;
                }

                throw FacebookPelneRexException.WithMessage(retryErrorText);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
    }
}
