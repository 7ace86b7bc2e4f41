/*
 * Keeps string values in one process-wide dictionary keyed by string, each with its own lifetime.
 * Store adds an entry. GetCacheItem returns an entry only while it is still fresh, and it removes
 * the entry on the first read after it expires. DeleteCacheItem drops an entry. Every method logs
 * any exception and then rethrows it.
 */
using System;
using System.Collections.Concurrent;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Api;

public static class AuthCache
{
    public static CacheItem<string> Store(string key, string value, TimeSpan expiresAfter)
    {
        try
        {
            lock (StoreLock)
            {
                // GetOrAdd keeps an existing entry. Storing under a key that is already present,
                // even an expired entry not yet read, returns the old item and discards the new
                // value.
                var cacheItem = Cache.GetOrAdd(key, new CacheItem<string>(value, expiresAfter));
                return cacheItem;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public static CacheItem<string>? GetCacheItem(string key)
    {
        try
        {
            lock (GetCacheItemLock)
            {
                if (!Cache.ContainsKey(key))
                {
                    return null;
                }

                var cacheItem = Cache[key];
                // Expiry is checked only on read. Take an item with a 600-second lifetime that is
                // read exactly 600 seconds after it was created: it counts as expired, so it is
                // removed and null is returned.
                if (DateTimeOffset.Now - cacheItem.Created >= cacheItem.ExpiresAfter)
                {
                    Cache.TryRemove(key, out _);
                    return null;
                }

                return cacheItem;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public static void DeleteCacheItem(string key)
    {
        try
        {
            lock (GetCacheItemLock)
            {
                if (!Cache.ContainsKey(key))
                {
                    return;
                }

                Cache.TryRemove(key, out var cacheItem);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }


    private static readonly object GetCacheItemLock = new ();
    private static readonly object StoreLock = new ();
    private static readonly ConcurrentDictionary<string, CacheItem<string>> Cache = new ConcurrentDictionary<string, CacheItem<string>>();
}
