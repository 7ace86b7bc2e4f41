using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.LockProvider;

/// <summary>
/// Holding ends when the lock is disposed asynchronously.
/// </summary>
public interface IAdvisoryLock : IAsyncDisposable
{
    /// <summary>
    /// Logical name of the lock — useful for log correlation.
    /// </summary>
    string Key { get; }
}
