/*
 * Holds one OAuth access token and fetches it by posting client credentials as JSON to a token
 * endpoint derived from the channel's service address. Generate fills AccessToken, ExpiresIn and
 * GeneratedDateTime from the reply. IsUsable combines HasAccessToken with AccessTokenExpired,
 * which retires the token early by ExpirySafetyFactor.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.OAuth
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Extensions;
    using PelneRex.Shared;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net.Http;
    using System.Text;

    [Localizable(false)]
    internal class AccessTokenInfo
    {
        /// <summary>
        /// A fraction of the "expires_in" value used to safely preemptively expire
        /// the current access token before it actually expires.
        /// </summary>
        private const double ExpirySafetyFactor = 0.85;

        /// <summary>
        /// Access token string
        /// </summary>
        public string AccessToken { get; internal set; }

        /// <summary>
        /// Expiration time in seconds
        /// </summary>
        public int ExpiresIn { get; internal set; }

        /// <summary>
        /// Date/time the token was obtained
        /// </summary>
        public DateTime GeneratedDateTime { get; internal set; }

        public bool HasAccessToken
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.AccessToken);
            }
        }

        public bool AccessTokenExpired
        {
            get
            {
                // Elapsed seconds are compared with only 85% of the lifetime: with expires_in 3600
                // the token counts as expired once 3060 seconds (51 minutes) have passed since
                // GeneratedDateTime.
                return (DateTime.Now - this.GeneratedDateTime).TotalSeconds >= this.ExpiresIn * ExpirySafetyFactor;
            }
        }

        /// <summary>
        /// Indicates whether the token can be used for a subsequent Web service call.
        /// True if it exists and it hasn't expired, false otherwise.
        /// </summary>
        /// <returns>True if the token can be used, false otherwise.</returns>
        public bool IsUsable
        {
            get
            {
                return this.HasAccessToken && !this.AccessTokenExpired;
            }
        }

        public void Generate(IExactTargetChannel channel)
        {
            try {
                // The token endpoint is the service address with ".soap." swapped for ".auth." and
                // its path set to /v2/token; an address without ".soap." keeps its host and only
                // gets the new path.
                var uriBuilder = new UriBuilder(new Uri(channel.ServiceAddress.Replace(".soap.", ".auth.")))
                {
                    Path = "/v2/token"
                };

                using var client = RetryableHttpClient.Create(channel.IsSoapTracingEnabled);
                var request = new HttpRequestMessage(HttpMethod.Post, uriBuilder.Uri);

                var requestContentBody = new JObject
                {
                    ["grant_type"] = "client_credentials",
                    ["client_id"] = channel.OauthClientId,
                    ["client_secret"] = channel.OauthClientSecret.GetDecryptedPassword(),
                    ["account_id"] = channel.AccountMid
                };

                // scope is sent only when configured; a blank value leaves the field out of the
                // body.
                if (!string.IsNullOrWhiteSpace(channel.OauthScope))
                {
                    requestContentBody["scope"] = channel.OauthScope;
                }

                request.Content = new StringContent(requestContentBody.ToString(), Encoding.UTF8, "application/json");

                // The async call is blocked on because Generate is synchronous;
                // ConfigureAwait(false) keeps the continuation off any captured synchronization
                // context. The reply is then read as a JSON stream.
                using var response = client.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
                
                var jsonBody = JObject.Load(new JsonTextReader(new StreamReader(response)));
                // The clock starts after the reply arrives, so the time spent on the request is
                // not counted against the lifetime.
                this.GeneratedDateTime = DateTime.Now;

                if (jsonBody.ContainsKey("expires_in"))
                {
                    this.ExpiresIn = jsonBody.Value<int>("expires_in");
                }

                // A missing expires_in leaves ExpiresIn at its prior value, which is 0 on a fresh
                // instance; such a token is rejected here, since with 0 it would count as expired
                // at once.
                if (this.ExpiresIn == 0)
                {
                    throw new ExactTargetPelneRexException("Invalid access token expires_in value");
                }

                if (jsonBody.ContainsKey("access_token"))
                {
                    this.AccessToken = jsonBody.Value<string>("access_token");
                }

                if (string.IsNullOrWhiteSpace(this.AccessToken))
                {
                    throw new ExactTargetPelneRexException("Access token was not generated successfully");
                }
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                // Failures from the retrying HTTP client are converted to the plugin's error type
                // before being logged and thrown; any other exception is logged and rethrown with
                // throw so its stack trace is kept.
                var exactTargetEx = ExactTargetHelper.CreateError(ex);
                LoggerHelper.HandleException(exactTargetEx, "Business Error");
                throw exactTargetEx;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
