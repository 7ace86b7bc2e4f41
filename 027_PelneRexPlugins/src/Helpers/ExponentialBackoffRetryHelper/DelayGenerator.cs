namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using System;
using System.Collections.Generic;

/// <summary>
/// Builds a fixed schedule of retry delays: the first is initialDelay, each later one is the one
/// before it times scaleFactor, and none is longer than maxDelay. One delay per allowed retry.
/// </summary>
public class DelayGenerator
{
    private readonly int _maxDelayCount;
    private readonly TimeSpan _initialDelay;
    private readonly TimeSpan _maxDelay;
    private readonly double _scaleFactor;

    public DelayGenerator(int maxDelayCount, TimeSpan initialDelay, TimeSpan maxDelay, double scaleFactor)
    {
        _maxDelayCount = maxDelayCount;
        _initialDelay = initialDelay;
        _maxDelay = maxDelay;
        _scaleFactor = scaleFactor;
    }

    /// <summary>
    /// Returns maxDelayCount delays (none when it is zero or less), for example 60s, 66s, 72.6s
    /// for a 60 second start and a factor of 1.1.
    /// </summary>
    public IEnumerable<TimeSpan> GetDelays()
    {
        var delay = _initialDelay;

        for (var i = 0; i < _maxDelayCount; i++)
        {
            yield return delay < _maxDelay ? delay : _maxDelay;

            var nextTicks = delay.Ticks * _scaleFactor;
            delay = nextTicks >= _maxDelay.Ticks ? _maxDelay : TimeSpan.FromTicks((long)nextTicks);
        }
    }
}
