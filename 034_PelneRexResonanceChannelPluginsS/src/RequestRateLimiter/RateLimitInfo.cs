/*
 * Reads the three X-Ratelimit response headers into an immutable snapshot of the limit, the
 * remaining requests and the reset value. Callers check CanTrackRateLimit first, which requires
 * all three headers, and only then call Create to parse them.
 */
using System.Linq;
using System.Net.Http;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.RequestRateLimiter;

public class RateLimitInfo
{
    public const string XRateLimitRemaining = "X-Ratelimit-Remaining";
    public const string XRateLimitLimit = "X-Ratelimit-Limit";
    public const string XRateLimitReset = "X-Ratelimit-Reset";

    private RateLimitInfo(int rateLimit, int remainingRequest, long rateLimitReset)
    {
        RateLimit = rateLimit;
        RequestRemaining = remainingRequest;
        RateLimitReset = rateLimitReset;
    }

    public static RateLimitInfo Create(HttpResponseMessage httpResponse)
    {
        int remainingRequest = 0;
        int limit = 0;
        long reset = 0;

        // A missing header or a value that fails to parse leaves its field at 0, and only the
        // first value of a repeated header is read. For example, Limit "600" with Remaining "n/a"
        // gives RateLimit 600 and RequestRemaining 0.
        if (httpResponse.Headers.Contains(XRateLimitRemaining))
        {
            int.TryParse(httpResponse.Headers.GetValues(XRateLimitRemaining).FirstOrDefault(), out remainingRequest);
        }

        if (httpResponse.Headers.Contains(XRateLimitLimit))
        {
            int.TryParse(httpResponse.Headers.GetValues(XRateLimitLimit).FirstOrDefault(), out limit);
        }

        if (httpResponse.Headers.Contains(XRateLimitReset))
        {
            long.TryParse(httpResponse.Headers.GetValues(XRateLimitReset).FirstOrDefault(), out reset);
        }

        return new RateLimitInfo(limit, remainingRequest, reset);
    }

    /// <summary>
    /// A null response gives false rather than throwing, unlike Create, which has no null check.
    /// </summary>
    public static bool CanTrackRateLimit(HttpResponseMessage httpResponse)
    {
        if (httpResponse == null)
        {
            return false;
        }

        return httpResponse.Headers.Contains(XRateLimitRemaining) &&
               httpResponse.Headers.Contains(XRateLimitLimit) &&
               httpResponse.Headers.Contains(XRateLimitReset);
    }

    public int RateLimit { get; }
    public int RequestRemaining { get; }
    public long RateLimitReset { get; }
}
