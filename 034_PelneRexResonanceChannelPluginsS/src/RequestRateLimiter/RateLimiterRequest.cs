using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.RequestRateLimiter;

public class RateLimiterRequest
{
    public RateLimitInfo RateLimit { get; }

    /// <summary>
    /// Throws when the info is null or its limit is not positive. A response whose limit header is
    /// unparsable therefore fails here.
    /// </summary>
    public RateLimiterRequest(RateLimitInfo rateLimit)
    {
        this.RateLimit = rateLimit;

        if (this.RateLimit == null)
        {
            throw PelneRexException.ArgumentNullException(nameof(rateLimit));
        }

        if (this.RateLimit.RateLimit <= 0)
        {
            throw PelneRexException.ArgumentOutOfRangeException(nameof(this.RateLimit.RateLimit),
                                                                PelneRex.Plugins.Globalization.Shared.NumberOfOccurrencesMustBeAPositiveInteger);
        }
    }

    /// <summary>
    /// Allowed while requests remain. When none remain, RateLimitReset is taken as the Unix time
    /// (seconds) at which the limit resets, and the call is refused until that time has passed.
    /// </summary>
    public bool CanPerformRequest()
    {
        if (this.RateLimit.RequestRemaining > 0)
        {
            return true;
        }

        var diffTime = Utils.UnixTimestampToDateTime(this.RateLimit.RateLimitReset) - DateTime.UtcNow;
        return diffTime.TotalMinutes <= 0;
    }
}
