/*
 * Supplies the retrying HTTP client configured from RebrandlyApiOptions and the static helpers
 * that build endpoint URLs. The helpers derive the OAuth host from the API URL and assemble the
 * authorization URL with its query. They also normalize the redirect URI so the authorize and
 * token requests send the same value, and compose request URIs from a base URL, a path and an
 * optional query.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using PelneRex.Plugins.Extensions;
using PelneRex.Shared.Exceptions;


namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api
{
    internal class RebrandlyRetryableHttpClient : RetryableHttpClient
    {
        public const string LinksEndpoint = "v1/links";
        public const string DomainsEndpoint = "v1/domains";
        public const string UserEndpoint = "v1/account";
        public const string AccessTokenEndpoint = "connect/token";
        public const string AuthorizationEndpoint = "connect/authorize";
        public const string WorkspacesEndpoint = "v1/workspaces";

        /// <summary>
        /// Protected, so instances come from Create; each option maps directly to a base
        /// constructor argument.
        /// </summary>
        protected RebrandlyRetryableHttpClient(RebrandlyApiOptions options)
            : base(options.ContextName, options.TraceEnabled, options.MaximumRetryCount, options.DefaultRequestTimeout)
        {
        }

        internal static RebrandlyRetryableHttpClient Create(RebrandlyApiOptions options)
        {
            return new RebrandlyRetryableHttpClient(options);
        }

        public static Uri GetAuthorizationUrl(RebrandlyAdaptor webAdaptor)
        {
            var authUrl = GetOAuthUri(webAdaptor);

            // Path replaces any path in the OAuth URI, leaving only its scheme, host and port.
            var uriBuilder = new UriBuilder(authUrl)
            {
                Path = AuthorizationEndpoint
            };

            // Checked after GetOAuthUri, so a missing service URL is reported before a missing
            // redirect URL.
            if (string.IsNullOrWhiteSpace(webAdaptor?.RedirectUri))
            {
                throw new PelneRexException("Redirect URL is not supplied");
            }

            var redirectUri = FixRedirectUri(webAdaptor.RedirectUri);

            // Values are escaped here because the join below adds no escaping; the space in the
            // scope becomes %20.
            var queryVars = new NameValueCollection
            {
                { "client_id", WebUtility.UrlEncode(webAdaptor.ClientId) },
                { "response_type", "code" },
                { "scope", Uri.EscapeDataString ("rbapi offline_access") },
                { "redirect_uri", WebUtility.UrlEncode(redirectUri) }
            };
            var query = string.Join("&", queryVars.AllKeys.Select(x => $"{x}={queryVars[x]}"));

            uriBuilder.Query = query;

            return uriBuilder.Uri;
        }

        internal static Uri GetOAuthUri(RebrandlyAdaptor webAdaptor)
        {
            if (string.IsNullOrWhiteSpace(webAdaptor?.WebApiUrl))
            {
                throw new PelneRexException("Service URL is not supplied");
            }

            var uriBuilder = new UriBuilder(webAdaptor.WebApiUrl);
            // Only a host starting with "api" is rewritten, e.g. api.example.com becomes
            // oauth.example.com; other hosts pass through unchanged.
            if (uriBuilder.Host.StartsWith("api"))
            {
                uriBuilder.Host = uriBuilder.Host.Replace("api", "oauth");
            }

            return uriBuilder.Uri;
        }

        internal static string FixRedirectUri(string uri)
        {
            uri = uri?.Trim() ?? string.Empty;
            if (uri.EndsWith("/"))
            {
                uri = uri.TrimEnd('/');
            }

            return uri;

        }

        /// <summary>
        /// path replaces any path in apiServiceUrl; a blank queryStrings keeps the base URL's own
        /// query.
        /// </summary>
        internal static Uri BuildRequestUri(string apiServiceUrl, string path, string queryStrings = null)
        {
            var urlBuilder = new UriBuilder(apiServiceUrl)
            {
                Path = path,
            };

            if (!string.IsNullOrWhiteSpace(queryStrings))
            {
                urlBuilder.Query = queryStrings;
            }

            return urlBuilder.Uri;
        }
    }
}
