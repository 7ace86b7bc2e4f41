namespace PelneRex.Plugins.Extensions;

using System;
using System.Collections.Generic;
using PelneRex.Shared.Exceptions;

/// <summary> 
/// This implements Decorrelated Jitter Back off strategy. 
/// </summary>
/// <see cref="https://www.awsarchitectureblog.com/2015/03/backoff.html"/>
/// <see cref="https://docs.microsoft.com/en-us/azure/architecture/best-practices/retry-service-specific#general-rest-and-retry-guidelines"/>
/// <see cref="https://discuss.elastic.co/t/does-elastic-net-client-v5-1-1-have-possible-retry-storm-problem/87276"/>
/// <see cref="https://github.com/aws-samples/aws-arch-backoff-simulator/blob/master/src/main/java/com/awslabs/backoff/functions/DecorrelatedJitter.java"/>
public static class RetryBackOffStrategy
{
    /// <summary> 
    /// The Decorrelated Jitter Back Off strategy.
    /// </summary> 
    /// <param name="medianFirstRetryDelay">The median delay to wait before retrying.</param> 
    /// <param name="retryCount">The number of retries; MUST be greater or equal than 0.</param> 
    /// <param name="seed">An optional seed to for repeatable calculations.</param> 
    /// <param name="fastFirst">True to immediately perform the first retry.</param>
    /// <returns>An IEnumerable with the TimeSpan for each retry.</returns>
    /// <exception cref="PelneRexException">
    /// If medianFirstRetryDelay is less than <see cref="TimeSpan.Zero"/>;
    /// or retryCount is less than 0.
    /// </exception> 
    public static IEnumerable<TimeSpan> DecorrelatedJitterBackOff(TimeSpan medianFirstRetryDelay, int retryCount, int? seed = null, bool fastFirst = false)
    {
        if (medianFirstRetryDelay < TimeSpan.Zero)
        {
            throw PelneRexException.ArgumentOutOfRangeException(nameof(medianFirstRetryDelay), medianFirstRetryDelay);
        }

        if (retryCount < 0)
        {
            throw PelneRexException.ArgumentOutOfRangeException(nameof(retryCount), retryCount);
        }

        // With zero retries an empty list is returned and the policy does not retry.
        return retryCount == 0
            ? new List<TimeSpan>()
            : Enumerate(medianFirstRetryDelay, retryCount, fastFirst, new ConcurrentRandomGenerator(seed));
    }

    /// <summary>
    /// The delays are lazy; each enumeration draws new random numbers unless a seed was given.
    /// </summary>
    private static IEnumerable<TimeSpan> Enumerate(TimeSpan scaleFirstTry, int maxRetries, bool fast, ConcurrentRandomGenerator random)
    {
        // Get the maximum size of a TimeSpan as a double to avoid OverflowExceptions
        var maxTimeSpanDouble = TimeSpan.MaxValue.Ticks - 1000d;

        // Calculate the number of ticks that will represent the first delay
        var targetTicksFirstDelay = scaleFirstTry.Ticks;

        // Start the count (and retries)
        var counter = 0;
        // Fast mode uses up one retry for a zero delay, so the remaining delays are one fewer.
        if (fast)
        {
            counter++;
            // Yield an immediate retry
            yield return TimeSpan.Zero;
        }

        // Calculate previous total waiting time. 
        double prevTotalTicks = 0;

        // Create each retry time.
        while (counter < maxRetries)
        {
            // Increase the Counter
            var counterPlusRandom = counter + random.NextDouble();

            // Calculate total time
            var totalTicks = (Math.Pow(2, counterPlusRandom) * Math.Tanh(Math.Sqrt(4 * counterPlusRandom)));

            // Decorrelated Jitter sleep = min(cap, random_between(base, sleep * 3)) 
            // Decorrelated Jitter decouples the contribution of previous sleep duration from the duration of the current sleep duration.

            // Decorrelated sleep = totalTimeChunk = totalTicks - prevTotalTicks
            var totalTimeChunk = totalTicks - prevTotalTicks;
            // Each delay is the step between consecutive values of 2^t·tanh(√(4t)), scaled by
            // 1/1.4 and the median delay. At t=0.5 the curve is about 1.4·0.89≈1.25, so a 1 s
            // median gives roughly 0.89 s for the first delay.
            var scaledTotalTimeChunkTicks = totalTimeChunk * 0.7142857142857143 * targetTicksFirstDelay;

            // Yield
            yield return TimeSpan.FromTicks(
                (long)Math.Min(scaledTotalTimeChunkTicks, maxTimeSpanDouble)
            );

            // Store last total calculated.
            prevTotalTicks = totalTicks;
            counter++;
        }
    }
}
