namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

/// <summary>
/// Truncated exponential back-off for a failed message-plane operation. The Nth consecutive
/// failure waits <c>Initial</c> doubled N-1 times, capped at <c>Max</c>. The wait is exactly
/// what makes a consumer cheap against a dead service: one small attempt per <c>Max</c> rather
/// than one per empty page.
/// </summary>
public sealed record RetryBackoff(TimeSpan Initial, TimeSpan Max)
{
    /// <summary>One second doubling to a one-minute cap.</summary>
    public static RetryBackoff Default { get; } = new(Initial: TimeSpan.FromSeconds(1), Max: TimeSpan.FromMinutes(1));

    /// <summary>
    /// The delay before the attempt that follows the <paramref name="attempt"/>-th consecutive
    /// failure. The 30-failure clamp is on the exponent, where it belongs: it keeps the
    /// multiplication finite over a run of failures long enough to run the counter into its
    /// int32 ceiling.
    /// </summary>
    public TimeSpan Delay(int attempt)
    {
        // Attempt 1 or below waits exactly Initial; with a one-second Initial, attempt 4 waits 8
        // seconds and attempt 7 would be 64 seconds, held to a one-minute Max.
        var exponent = Math.Clamp(attempt - 1, 0, 30);
        // The product is computed in double and compared against Max before the cast back to
        // ticks, so a huge exponent result is clamped rather than cast out of range.
        return TimeSpan.FromTicks((long)Math.Min(Initial.Ticks * Math.Pow(2, exponent), Max.Ticks));
    }
}
