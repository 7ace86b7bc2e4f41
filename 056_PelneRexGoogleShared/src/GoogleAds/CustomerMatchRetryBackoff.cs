using System;

namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// The delay between attempts to deliver Customer Match data.
    /// </summary>
    /// <remarks>
    /// The growth is exponential rather than fixed. The wait Google Ads itself asks for overrides the computed delay
    /// when it asks for longer, up to the honoured limit.
    /// </remarks>
    public static class CustomerMatchRetryBackoff
    {
        /// <summary>
        /// Fraction of the computed delay added at random so concurrent uploads do not retry in lockstep.
        /// </summary>
        private const double JitterShare = 0.25;

        /// <summary>
        /// Attempt is 1-based, so attempt 1 yields the minimum before jitter.
        /// </summary>
        public static int ComputeDelayMilliseconds(
            int attempt,
            int minimumMilliseconds,
            int maximumMilliseconds,
            TimeSpan? retryAfter,
            double jitterSample)
        {
            // A negative minimum becomes 0, and a maximum below the minimum is raised to it.
            var minimum = Math.Max(0, minimumMilliseconds);
            var maximum = Math.Max(minimum, maximumMilliseconds);

            // The exponent is capped at 30 so the power stays finite before the Min cap applies.
            var exponent = Math.Clamp(attempt - 1, 0, 30);
            var exponential = Math.Min(maximum, minimum * Math.Pow(2, exponent));

            // The jitter sits inside the cap rather than after it, so the longest computed wait is the cap itself.
            var jittered = Math.Clamp(exponential * (1 - JitterShare + (2 * JitterShare * Math.Clamp(jitterSample, 0d, 1d))), minimum, maximum);

            // A longer requested wait replaces the computed one, up to the larger of the maximum
            // and five minutes. With a maximum of 60000 and a request of 120 s, the result is
            // 120000.
            if (retryAfter is not null && retryAfter.Value.TotalMilliseconds > jittered)
            {
                jittered = Math.Min(retryAfter.Value.TotalMilliseconds, HonouredLimitMilliseconds(maximum));
            }

            // Rounding up means a fractional wait is never shortened.
            return (int)Math.Ceiling(jittered);
        }

        /// <summary>
        /// Whether the wait Google asked for is one this client will not honour.
        /// </summary>
        public static bool IsBeyondHonouredLimit(TimeSpan? retryAfter, int maximumMilliseconds)
        {
            return retryAfter is not null && retryAfter.Value.TotalMilliseconds > HonouredLimitMilliseconds(maximumMilliseconds);
        }

        public static int SecondsToMilliseconds(int seconds)
        {
            // Multiplying in long avoids int overflow. Negative seconds give 0, and large values
            // saturate at int.MaxValue.
            return (int)Math.Clamp((long)seconds * 1000, 0, int.MaxValue);
        }

        /// <summary>
        /// Wait Google asked for that is honoured even when it is longer than the configured maximum delay.
        /// </summary>
        public static readonly TimeSpan MaximumHonouredRetryDelay = TimeSpan.FromMinutes(5);

        private static double HonouredLimitMilliseconds(int maximumMilliseconds)
        {
            return Math.Max(Math.Max(0, maximumMilliseconds), MaximumHonouredRetryDelay.TotalMilliseconds);
        }
    }
}
