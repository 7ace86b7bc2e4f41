/*
 * Tries to take an advisory lock by key and returns an AcquireAdvisoryLockResult describing the
 * attempt.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.LockProvider;

public interface IAdvisoryLockProvider
{
    Task<AcquireAdvisoryLockResult> TryAcquireAsync(string key, CancellationToken cancellationToken);
}
