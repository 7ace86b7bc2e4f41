/*
 * Keeps an in-process, static cache of JSON strings keyed by a hash of a token and a scope. Each
 * entry expires at a per-entry time computed as UtcNow plus its TTL when it is stored. BuildKey
 * produces the key, Set stores or overwrites an entry, and TryGet returns an entry only while it
 * is unexpired. Expired entries are removed only when TryGet finds them.
 */
using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    internal static class FacebookReadCache
    {
        private sealed class CacheEntry
        {
            public CacheEntry(String json, DateTime expiresUtc)
            {
                this.Json = json;
                this.ExpiresUtc = expiresUtc;
            }

            public String Json { get; }

            public DateTime ExpiresUtc { get; }
        }

        private static readonly ConcurrentDictionary<String, CacheEntry> Entries = new ConcurrentDictionary<String, CacheEntry>();

        public static String BuildKey(String token, String scope)
        {
            // The key is the uppercase hex form of SHA-256 over the scope, "|" and the token,
            // which is always 64 characters whatever the input lengths.
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(scope + "|" + token));
            return Convert.ToHexString(hash);
        }

        public static Boolean TryGet(String key, out String json)
        {
            json = null;

            if (!Entries.TryGetValue(key, out var entry))
            {
                return false;
            }

            // An expiry equal to the current time already counts as expired, so Set with a zero or
            // negative TTL stores an entry that TryGet never returns and removes on first lookup.
            if (entry.ExpiresUtc <= DateTime.UtcNow)
            {
                Entries.TryRemove(key, out _);
                return false;
            }

            json = entry.Json;
            return true;
        }

        public static void Set(String key, String json, TimeSpan ttl)
        {
            // The indexer overwrites an existing entry for the same key, which also restarts its
            // expiry.
            Entries[key] = new CacheEntry(json, DateTime.UtcNow.Add(ttl));
        }

        internal static void Clear()
        {
            Entries.Clear();
        }
    }
}
