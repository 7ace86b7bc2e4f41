/*
 * Keeps string values in a concurrent in-memory dictionary, each with an optional absolute expiry
 * in UTC. Expired entries are dropped lazily when they are read, and in bulk by
 * PerformHousekeeping. The two shorter SetValue overloads always store under the plain key, never
 * the per-host one.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace PelneRex.Shared.Cache
{
    /// <summary>
    /// The process-wide cache held in this process's memory. A per-host value is kept under the
    /// machine's name; an entry set with no expiry stays until it is replaced.
    /// </summary>
    public class InternalCacheService : IInternalCacheService
    {
        private readonly ConcurrentDictionary<string, (string Value, DateTime? Expires)> _entries = new ConcurrentDictionary<string, (string, DateTime?)>();

        /// <summary>
        /// A per-host key gains the machine-name prefix, so "k" on host A is stored as "A:k" and
        /// never collides with the shared "k".
        /// </summary>
        private static string Key(string key, bool isPerHost) => isPerHost ? Environment.MachineName + ":" + key : key;

        public bool TryGetValue(string key, out string value, bool isPerHost = false)
        {
            value = null;
            if (!_entries.TryGetValue(Key(key, isPerHost), out var entry))
            {
                return false;
            }
            // An entry whose expiry equals the current time already counts as expired; it is
            // removed and reported as missing.
            if (entry.Expires.HasValue && entry.Expires.Value <= DateTime.UtcNow)
            {
                _entries.TryRemove(Key(key, isPerHost), out _);
                return false;
            }
            value = entry.Value;
            return true;
        }

        public void SetValue(string key, string value, bool isPerHost = false, TimeSpan? absoluteExpiration = null)
        {
            // Setting a key replaces both its value and its expiry. A 5-minute TTL stores now plus
            // 5 minutes, and a null TTL stores no expiry at all.
            _entries[Key(key, isPerHost)] = (value, absoluteExpiration.HasValue ? DateTime.UtcNow.Add(absoluteExpiration.Value) : null);
        }

        public void SetValue(string key, string value, TimeSpan expirationTime)
        {
            SetValue(key, value, false, expirationTime);
        }

        public void SetValue(string key, string value, CacheSetArguments arguments)
        {
            SetValue(key, value, false, arguments?.Ttl);
        }

        public void PerformHousekeeping()
        {
            var now = DateTime.UtcNow;
            // The expired keys are collected into a list before any of them is removed.
            foreach (var expired in _entries.Where(e => e.Value.Expires.HasValue && e.Value.Expires.Value <= now).Select(e => e.Key).ToList())
            {
                _entries.TryRemove(expired, out _);
            }
        }
    }
}
