namespace PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;

using System;

/// <summary>
/// The plain result of one attempt run by ExponentialBackoffRetryManager: what the callback
/// returned, or the exception it threw.
/// </summary>
public class CustomRetryResult : ICustomRetryResult
{
    public object Result { get; set; }

    public Exception Error { get; set; }
}
