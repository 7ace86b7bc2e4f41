/*
 * Keeps cache entries as strings with a UTC expiry in a concurrent dictionary inside the process.
 * Expired entries are removed lazily by Read, which every getter goes through. Counters are stored
 * as decimal strings, so the increment methods share the same entries as Put and Get.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Cache
{
    /// <summary>
    /// A web cache held in this process's memory, for a server that runs without a cache service.
    /// Durations are in days, as in SQLServerCache: zero or less keeps an item for one day.
    /// </summary>
    public class MemoryWebCache : IWebCache
    {
        private readonly ConcurrentDictionary<string, (string Value, DateTime Expires)> _items = new ConcurrentDictionary<string, (string, DateTime)>();

        /// <summary>
        /// Durations are in days; for example, 0 or -5 gives one day from now and 3 gives three
        /// days.
        /// </summary>
        private static DateTime Expiry(int duration) => DateTime.UtcNow.AddDays(duration <= 0 ? 1 : duration);

        /// <summary>
        /// The settings are ignored, since nothing needs to be set up.
        /// </summary>
        public Task InitializeAsync(List<KeyValueConfig> settings)
        {
            return Task.CompletedTask;
        }

        public bool SupportsMGET => true;

        public Task PutAsync(string key, string value, int duration)
        {
            // Overwrites any existing entry and resets its expiry.
            _items[key] = (value, Expiry(duration));
            return Task.CompletedTask;
        }

        public Task<string> GetAsync(string key)
        {
            return Task.FromResult(Read(key));
        }

        public Task<Dictionary<string, string>> MGetAsync(List<string> keys)
        {
            var found = new Dictionary<string, string>();
            // Repeated keys are read once, and missing or expired keys are left out of the result.
            foreach (var key in keys.Distinct())
            {
                var value = Read(key);
                if (value != null)
                {
                    found[key] = value;
                }
            }
            return Task.FromResult(found);
        }

        public Task<long> GetIncrementAsync(string key)
        {
            // A missing, expired or non-numeric value reads as 0.
            return Task.FromResult(long.TryParse(Read(key), out var value) ? value : 0L);
        }

        public Task<long> InitializeIncrementAsync(string key, long value, int duration)
        {
            _items[key] = (value.ToString(), Expiry(duration));
            return Task.FromResult(value);
        }

        public Task<long> IncrementAsync(string key, int increment, int duration)
        {
            // The value and expiry are replaced together. An expired or non-numeric current value
            // counts from 0, and every increment resets the expiry; for example, an expired 7 plus
            // 2 gives 2.
            var entry = _items.AddOrUpdate(key,
                _ => (increment.ToString(), Expiry(duration)),
                (_, current) => (((current.Expires > DateTime.UtcNow && long.TryParse(current.Value, out var count) ? count : 0L) + increment).ToString(), Expiry(duration)));
            return Task.FromResult(long.Parse(entry.Value));
        }

        public Task DeleteAsync(string key)
        {
            _items.TryRemove(key, out _);
            return Task.CompletedTask;
        }

        public Task<string> GetStatusStatsAsync()
        {
            // The count includes expired entries that no read has removed yet.
            return Task.FromResult($"memory cache: {_items.Count} items");
        }

        private string Read(string key)
        {
            if (!_items.TryGetValue(key, out var entry))
            {
                return null;
            }
            // An entry expires exactly at its Expires time and is removed on the first read at or
            // after it.
            if (entry.Expires <= DateTime.UtcNow)
            {
                _items.TryRemove(key, out _);
                return null;
            }
            return entry.Value;
        }
    }
}
