using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Linq;

namespace PelneRex.Resonance.Web.Shared.Cache
{
    /// <summary>
    /// A service cache implementation for maintaining in-memory state for a runtime instance of the .NET Web service.
    /// 
    /// This in-memory cache is not distributed or serialized by the service grid, so it is best to use this service
    /// for short term in-memory storage of data related to a running instance of the service application.
    /// 
    /// It is recommended to use DistributedCache when possible to allow cached data to be accessed or shared with 
    /// multiple instances on a service grid.
    /// </summary>
    public interface IStatePersistenceCache
    {
        /// <summary>
        /// Caches the value, using the specified expriy date value.
        /// </summary>
        /// <typeparam name="T">The type being cached.</typeparam>
        /// <param name="keyName">The identifier to use for the value.</param>
        /// <param name="obj">The object to cache.</param>
        /// <param name="keyLifetime">
        /// Specifies an absolute expiration date relative to now. Each successive call to cache a value will
        /// the expiry date to be now+keyLifetime.
        /// </param>
        void CacheValue<T>(string keyName, T obj, TimeSpan keyLifetime);

        /// <summary>
        /// Attempts to retrieve the value from the cache.
        /// </summary>
        /// <typeparam name="T">The type being cached</typeparam>
        /// <param name="keyName">The identifier to use for the value.</param>
        /// <param name="result">The object that was cached, or NULL if nothing was found.</param>
        /// <returns>TRUE if the object was found, FALSE otherwise.</returns>
        bool TryGetValue<T>(string keyName, out T result);

        /// <summary>
        /// Performs some housekeeping on the cache to check for keys that are no longer valid and should be removed.
        /// </summary>
        void PerformHousekeeping();
    }
}
