using PelneRex.Resonance.Web.Shared.Agent;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Cache
{
    /// <summary>
    /// Async cache with named locks and deduplication, layered on the synchronous state cache. Lock
    /// calls pair a resource name with a caller token, and the same token must be passed to take,
    /// extend, is-held and release for one lock. LockTimeToLiveAsync has a nullable result, so
    /// callers must handle no remaining time. Take and extend return bool, so callers must check
    /// whether the lock was actually obtained before acting on the resource.
    /// </summary>
    public interface IServiceCache : IStatePersistenceCache
    {
        /// <summary>
        /// Caches the value.
        /// </summary>
        Task CacheValueAsync<T>(string keyName, T obj, TimeSpan keyLifetime);

        /// <summary>
        /// Attempts to retrieve the value from the cache.
        /// </summary>
        Task<T?> TryGetValueAsync<T>(string keyName);

        /// <summary>
        /// Requests an exclusive lock to on this resource by the service instance associated with lockToken. No other
        /// service instances on the same cache should be entrusted with the lockToken variable, and should not request
        /// any locks for that token - unexpected results may occur from mixups in lock tokens. 
        /// 
        /// This function should not be used for non-revokable locks for the resource, for that CacheValue and 
        /// TryGetValue should be used since this cache could itself be removed.
        /// </summary>
        /// <param name="lockName">The name of the resource to lock. Must be globally unique throughout the cluster.</param>
        /// <param name="lockToken">The token used to lock this resource, must be unique from all other services on the grid.</param>
        /// <param name="lockDuration">How long the lock should be taken for.</param>
        Task<bool> LockTakeAsync(string lockName, string lockToken, TimeSpan lockDuration);

        /// <summary>
        /// Extends an existing lock. This resource lock must have been made by the same function class caller, and
        /// release must not have been called in between the acquire and this extend call.
        /// 
        /// This function acts like a "calling TOUCH()" on the specific resource for the calling service grid instance.
        /// </summary>
        /// <param name="lockName">The name of the resource to lock.</param>
        /// <param name="lockToken">Service cluster-unique lock token, must not be used by any other service caller.</param>
        /// <param name="newLockDuration">New length of time the lock should be held for.</param>
        /// <returns>If the lock was taken, TRUE, or FALSE otherwise.</returns>
        Task<bool> LockExtendAsync(string lockName, string lockToken, TimeSpan newLockDuration);

        /// <summary>
        /// Check how long a lock has to live for.
        /// </summary>
        /// <param name="lockName">The name of the resource to lock.</param>
        Task<TimeSpan?> LockTimeToLiveAsync(string lockName);

        /// <summary>
        /// Checks if this lock is currently held.
        /// </summary>
        /// <param name="lockName">The name of the resource to lock.</param>
        /// <param name="lockToken">The token to use to lock the resource, must be unique from any other service instance.</param>
        Task<bool> IsLockHeldAsync(string lockName, string lockToken);

        /// <summary>
        /// Releases a lock taken on a resource by a service instance.
        /// </summary>
        /// <param name="lockName">The name of the resource to lock.</param>
        /// <param name="lockToken">
        /// The token used to lock the resource. Must be the same token as was passed to LockTakeAsync and same for LockExtendAsync.
        /// </param>
        Task LockReleaseAsync(string lockName, string lockToken);
        /// <summary>
        /// Checks a record against those kept under the key for deduplication. The answer comes
        /// back as a bool.
        /// </summary>
        Task<bool> TestIsDeduplicateRecord(string key, string record);
        /// <summary>
        /// Trims the deduplication records under the key. The TimeSpan argument bounds how much
        /// history is kept.
        /// </summary>
        Task PurgeDeduplicationCache(string key, TimeSpan recordsToKeep);
    }
}
