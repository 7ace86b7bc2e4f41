using System;

namespace PelneRex.Shared.Cache
{
    /// <summary>
    /// The process-wide cache that the host hands in through <see cref="AppSettingsConfig.InternalCacheService"/>.
    /// Values are strings (callers store JSON); a per-host value is kept apart for each machine.
    /// </summary>
    public interface IInternalCacheService
    {
        bool TryGetValue(string key, out string value, bool isPerHost = false);

        void SetValue(string key, string value, bool isPerHost = false, TimeSpan? absoluteExpiration = null);

        void SetValue(string key, string value, TimeSpan expirationTime);

        void SetValue(string key, string value, CacheSetArguments arguments);

        /// <summary>
        /// Removes the entries that have expired.
        /// </summary>
        void PerformHousekeeping();
    }
}
