/*
 * Keeps a process-wide table of rate-limit state per key, with every read and write under one
 * lock. CanPerformRequest runs before a send and hands out the key. TrackRateLimit takes that key
 * with the response, so that response's headers decide later requests with the same key.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.RequestRateLimiter;

public static class RateLimiterRequestManager
{
    private static readonly object Locker = new object();

    private static Dictionary<string, RateLimiterRequest>? _requestLimiters;

    public static bool CanPerformRequest(HttpRequestMessage httpRequest, out string? actionKey)
    {
        lock (Locker)
        {
            var actionName = !string.IsNullOrEmpty(httpRequest.Headers.Authorization?.Parameter)
                ? httpRequest.Headers.Authorization.Parameter
                : httpRequest.RequestUri!.ToString();

            // The key is the uppercase hex SHA-256 of the Authorization parameter, or of the full
            // URI when there is none. Every request with the same credentials therefore shares one
            // entry, whatever URL it targets.
            actionKey = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(actionName)));

            if (_requestLimiters?.ContainsKey(actionKey) != true)
            {
                return true;
            }

            if (!_requestLimiters[actionKey].CanPerformRequest())
            {
                return false;
            }

            // Once an entry allows a request it is dropped, so later requests pass unchecked until
            // TrackRateLimit stores a new response.
            _requestLimiters.Remove(actionKey);
            return true;
        }
    }

    public static void TrackRateLimit(string? actionKey, HttpResponseMessage httpResponse)
    {
        lock (Locker)
        {
            if (string.IsNullOrWhiteSpace(actionKey) ||
                !RateLimitInfo.CanTrackRateLimit(httpResponse))
            {
                return;
            }

            _requestLimiters ??= [];

            if (!_requestLimiters.ContainsKey(actionKey))
            {
                // RateLimiterRequest throws when the parsed limit is 0 or less, for example when
                // X-Ratelimit-Limit is present but not a number. That exception leaves this
                // method, and either branch otherwise stores the newest values.
                _requestLimiters.Add(actionKey, new RateLimiterRequest(RateLimitInfo.Create(httpResponse)));
            }
            else
            {
                _requestLimiters[actionKey] = new RateLimiterRequest(RateLimitInfo.Create(httpResponse));
            }
        }
    }
}
