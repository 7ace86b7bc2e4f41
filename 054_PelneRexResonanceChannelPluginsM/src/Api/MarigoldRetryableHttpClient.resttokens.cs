/*
 * Adds a token pool bound to the operational database, and a blocking request path that sets a
 * fresh bearer token after 401 responses. AccessTokenPoolInstance stays null until Initialize has
 * run.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Security;
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;

using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api
{
    public partial class MarigoldRetryableHttpClient
    {
        internal APIAccessTokenPool? AccessTokenPoolInstance
        {
            get;
            private set;
        }

        /// <summary>
        /// Throws MarigoldPelneRexException for a null, empty or whitespace connection string, and
        /// in that case leaves any earlier pool in place.
        /// </summary>
        internal void Initialize(string opsConnectionString)
        {
            if (string.IsNullOrWhiteSpace(opsConnectionString))
            {
                throw new MarigoldPelneRexException("Operational database connectionString is missing");
            }

            AccessTokenPoolInstance = new APIAccessTokenPool(opsConnectionString);
        }

        public Stream? ProcessRequest(HttpRequestMessage httpRequest, Func<MarigoldApiProvider, string> acquireTokenFunc, MarigoldApiProvider provider)
        {
            var shouldProceed = true;
            var retry = 0;
            while (shouldProceed)
            {
                try
                {
                    // Blocks the calling thread until the async send completes.
                    var stream = ProcessRequestAsync(httpRequest).ConfigureAwait(false).GetAwaiter().GetResult();
                    shouldProceed = false;
                    return stream;
                }
                catch (RetryableHttpClientPelneRexException ex)
                {
                    // Only 401 is handled here. Any other status, and any other exception type,
                    // goes straight to the caller.
                    if (ex.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        throw;
                    }
                    // The post-increment compares the old count. A 401 seen with a count of 0 to 3
                    // fetches a new token, so after four refreshes the fifth 401 is rethrown,
                    // making five sends in all.
                    if (retry++ > 3)
                    {
                        throw;
                    }
                    LoggerHelper.Log($"Either access token is expired or destroyed. Acquiring new access token. Retry attempt.. {retry}", TraceEventType.Warning, "Business Error");
                    // Replaces the Authorization header on the same request message, then loops to
                    // send it again.
                    httpRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", acquireTokenFunc(provider));
                }
            }
            return null;
        }
    }
}
