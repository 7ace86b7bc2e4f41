namespace PelneRex.Plugins.Extensions;

using PelneRex.Shared.Exceptions;

/// <summary>
/// Defines an algorithms for calculating a uniformly distributed variable series of back off delays
/// </summary>
public static class RetryBackOffStrategy
{
    /// <summary>
    /// Returns series of uniformly distributed back off delays
    /// </summary>
    /// <param name="medianFirstRetryDelay">The median delay to wait before the first retry. Subsequent retries will take longer.</param>
    /// <param name="retryCount">The maximum number of retries to use.</param>
    /// <param name="seed">An optional seed value for the random number generator.</param>
    /// <param name="fastFirst">Enabling this option will make the first retry take place immediately.</param>
    public static IEnumerable<TimeSpan> DecorrelatedJitterBackOff(
        TimeSpan medianFirstRetryDelay,
        int retryCount,
        int? seed = null,
        bool fastFirst = false)
    {
        // A zero delay is allowed and makes every wait zero; a negative one is rejected.
        if (medianFirstRetryDelay < TimeSpan.Zero)
        {
            throw PelneRexException.ArgumentOutOfRangeException(nameof(medianFirstRetryDelay),
                medianFirstRetryDelay);
        }

        if (retryCount < 0)
        {
            throw PelneRexException.ArgumentOutOfRangeException(nameof(retryCount), retryCount);
        }

        // Zero retries yields an empty series, which means no retry at all.
        return retryCount == 0
            ? new List<TimeSpan>()
            : Enumerate(medianFirstRetryDelay, retryCount, fastFirst, new ConcurrentRandomGenerator(seed));
    }

    /// <summary>
    /// The series is lazy and draws a new random number each time it is enumerated, so each
    /// enumeration gives different delays unless a seed is set.
    /// </summary>
    private static IEnumerable<TimeSpan> Enumerate(TimeSpan scaleFirstTry, int maxRetries, bool fast, ConcurrentRandomGenerator random)
    {
        // Caps each delay just under TimeSpan.MaxValue, so a large attempt count cannot overflow
        // the tick conversion.
        var maxTimeSpanDouble = TimeSpan.MaxValue.Ticks - 1000.0;
        var counter = 0;

        // Yield an immediate retry if fastFirst was selected
        if (fast)
        {
            yield return TimeSpan.Zero;
            counter++;
        }

        var targetTicksFirstDelay = scaleFirstTry.Ticks;
        var prev = 0.0;

        while (counter < maxRetries)
        {
            // increment counter always as we use it in the formula
            var attempt = counter++ + random.NextDouble();

            // DecorrelatedJitterBackOff V2 while loop, but avoid the need for computing TPrev down the chain.
            var next = Math.Pow(2, attempt) * Math.Tanh(Math.Sqrt(4 * attempt));

            // Each delay is the rise of a cumulative curve, so the sum of waits follows the curve.
            // With attempt 0.5 and prev 0, next ≈ 1.41·tanh(1.41) ≈ 1.25, times 1/1.4 gives ≈ 0.89
            // of the first-delay scale.
            var tick = next - prev;

            // A fastFirst zero delay counts as one of maxRetries.
            yield return TimeSpan.FromTicks((long)Math.Min(tick * Tanh1 * targetTicksFirstDelay, maxTimeSpanDouble));

            prev = next;
        }
    }

    /**
     * Tanh1 value
     *
     * Find the scaling factor to multiply firstRetry
     * That would produce a median value of 1 after Tanh
     * So, answer the question: What's Tanh(X) == 1.0
     */
    private const double Tanh1 = 1.0 / 1.4;
}
