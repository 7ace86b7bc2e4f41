/*
 * Describes one scheduled retry: attempt number, delay before it, duration of the attempt and the
 * outcome that triggered it; Error stays null unless passed.
 */
namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using Polly;

using System;

public sealed class RetryEventArgs<T>(int attempt, TimeSpan retryDelay, TimeSpan duration, Outcome<T> outcome,
    Exception error = null) : EventArgs
{
    public int Attempt { get; } = attempt;
    public TimeSpan RetryDelay { get; } = retryDelay;
    public TimeSpan Duration { get; } = duration;
    public Outcome<T> Outcome { get; } = outcome;
    public Exception Error { get; } = error;
}
