/*
 * Gives the base retryable HTTP client Marigold's lists of transient response and request errors,
 * and tallies retries. Each call of the Retry override first runs the base behaviour. It then
 * atomically counts the attempt, counts a first retry, and keeps the last non-blank reason.
 * ApiRetrySummary formats these shared counters on demand.
 */
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api
{
    public partial class MarigoldRetryableHttpClient : RetryableHttpClient
    {
        /// <summary>
        /// Counts every Retry call across all requests made through this client.
        /// </summary>
        private int _retryAttempts;
        /// <summary>
        /// Counts requests retried at least once. It is bumped only when retryAttempt is 1 or
        /// below.
        /// </summary>
        private int _retriedCalls;
        /// <summary>
        /// Last non-blank failure text. It is written and read through Volatile so that other
        /// threads see the latest string.
        /// </summary>
        private string? _lastRetryReason;

        public MarigoldRetryableHttpClient(ChannelDataflowBase channel, TimeSpan? defaultRequestTimeout = null)
            : base(channel, defaultRequestTimeout)
        {
        }

        /// <summary>
        /// Replaces the base list rather than extending it, and builds a new list on each read.
        /// </summary>
        protected override IReadOnlyList<HttpStatusCode> HttpResponseTransientErrorCodes => new List<HttpStatusCode>()
        {
            HttpStatusCode.GatewayTimeout,
            HttpStatusCode.BadGateway,
            HttpStatusCode.ExpectationFailed,
            HttpStatusCode.RequestTimeout,
            HttpStatusCode.ServiceUnavailable,
            HttpStatusCode.TooManyRequests
        };

        /// <summary>
        /// Starts from the base list and adds three request errors, so the base entries stay
        /// transient too.
        /// </summary>
        protected override IReadOnlyList<HttpRequestError> HttpRequestTransientErrorCodes => new List<HttpRequestError>(base.HttpRequestTransientErrorCodes)
        {
            HttpRequestError.NameResolutionError,
            HttpRequestError.VersionNegotiationError,
            HttpRequestError.UserAuthenticationError
        };

        public string ApiRetrySummary => FormatRetrySummary(
            Volatile.Read(ref _retriedCalls),
            Volatile.Read(ref _retryAttempts),
            base.MaximumRetryCount,
            Volatile.Read(ref _lastRetryReason));

        /// <summary>
        /// Returns empty when no attempts were counted. For example, 2 calls, 5 attempts, limit 3
        /// and reason Service Unavailable give "2 Marigold API call(s) were retried after a
        /// transient failure, 5 attempt(s) in total (limit 3 per call). Last reason:- 'Service
        /// Unavailable'".
        /// </summary>
        internal static string FormatRetrySummary(int retriedCalls, int totalAttempts, int retryLimit, string? lastReason)
        {
            if (totalAttempts <= 0)
            {
                return string.Empty;
            }
            var summary = $"{retriedCalls} Marigold API call(s) were retried after a transient failure, {totalAttempts} attempt(s) in total (limit {retryLimit} per call).";
            if (!string.IsNullOrWhiteSpace(lastReason))
            {
                return $"{summary} Last reason:- '{lastReason}'";
            }
            return summary;
        }

        protected override void Retry(Polly.DelegateResult<HttpResponseMessage>? responseMessage, int retryAttempt)
        {
            // Base behaviour runs first, so the counting below cannot change the retry itself.
            base.Retry(responseMessage, retryAttempt);
            try
            {
                Interlocked.Increment(ref _retryAttempts);
                if (retryAttempt <= 1)
                {
                    Interlocked.Increment(ref _retriedCalls);
                }
                // An exception message is preferred over the HTTP reason phrase. A blank reason
                // leaves the earlier one in place.
                var reason = responseMessage?.Exception?.Message ?? responseMessage?.Result?.ReasonPhrase;
                if (!string.IsNullOrWhiteSpace(reason))
                {
                    Volatile.Write(ref _lastRetryReason, reason);
                }
            }
            catch (Exception)
            {
                // The retry decision and its instrumentation must never disrupt the actual request retry.
            }
        }
    }
}
