using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

/// <summary>
/// Decides whether a recurring failure — one that can fire on every single message, once per retry attempt —
/// should be logged, rather than logged each time it recurs.
/// </summary>
internal sealed class FailureLogThrottle(TimeSpan interval, TimeProvider timeProvider)
{
    private readonly object _gate = new();

    private TimeSpan Interval { get; } = interval;
    private TimeProvider TimeProvider { get; } = timeProvider;

    private DateTimeOffset? LastLogged { get; set; }
    private long Suppressed { get; set; }

    /// <summary>
    /// The first call always logs; later calls within Interval of the last logged one are counted
    /// and suppressed.
    /// </summary>
    public FailureLogDecision Next()
    {
        // Reading the time outside the lock means a slightly older value can win the race; the
        // result is at most one extra logged or suppressed entry.
        var now = TimeProvider.GetUtcNow();

        lock (_gate)
        {
            if (LastLogged is { } last && now - last < Interval)
            {
                Suppressed++;
                return new FailureLogDecision.Suppress();
            }

            var suppressed = Suppressed;
            LastLogged = now;
            Suppressed = 0;
            // Example: with a 1-minute interval and failures every 10 seconds, the log a minute
            // after the previous one carries a count of 5.
            return new FailureLogDecision.Log(suppressed);
        }
    }
}

internal abstract record FailureLogDecision
{
    private FailureLogDecision()
    {
    }

    public sealed record Log(long SuppressedSinceLast) : FailureLogDecision;

    public sealed record Suppress : FailureLogDecision;
}
