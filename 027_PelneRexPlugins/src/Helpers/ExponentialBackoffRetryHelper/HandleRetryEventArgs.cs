/*
 * Carries a failed attempt's error; handlers set CanRetry to ask for another attempt.
 */
namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using System;

public sealed class HandleRetryEventArgs(Exception? error) : EventArgs
{
    public Exception? Error { get; set; } = error;
    public bool CanRetry { get; set; }
}
