/*
 * Models a non-blocking lock attempt as one of two outcomes: a held lock or contention.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.LockProvider;

/// <summary>Outcome of one non-blocking advisory-lock acquire attempt.</summary>
public abstract record AcquireAdvisoryLockResult
{
    /// <summary>
    /// A private constructor means only nested records can derive, so pattern matches see a closed
    /// set.
    /// </summary>
    private AcquireAdvisoryLockResult()
    {
    }

    public sealed record Acquired(IAdvisoryLock Lock) : AcquireAdvisoryLockResult;

    public sealed record Contended : AcquireAdvisoryLockResult;
}
