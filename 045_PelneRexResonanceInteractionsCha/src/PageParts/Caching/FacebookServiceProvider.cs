/*
 * Hands out one FacebookService for each channel and page pair. Each service is created on first
 * use and kept in a static dictionary, so every pair has its own one-minute throttle. Example: a
 * channel with ID 7 and page 123 uses the key 7_123.
 */
using System.Collections.Specialized;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Caching;

internal sealed class FacebookServiceProvider
{
    private static readonly object Locker = new object();
    private static HybridDictionary _cache;

    public static bool CallService(IChannel channel, string pageId, FacebookServiceArgsInfo argsInfo, out string rawJSon)
    {
        rawJSon = null;

        // A null channel returns false without touching the cache.
        if (channel == null)
        {
            return false;
        }

        // The lock is held through TryCall, so calls for all pairs run one at a time.
        lock (Locker)
        {
            string key = channel.ID + "_" + pageId;
            _cache ??= new HybridDictionary();
            FacebookService service;
            if (!_cache.Contains(key))
            {
                service = FacebookService.Create(channel);
                _cache.Add(key, service);
            }
            else
            {
                service = _cache[key] as FacebookService;
            }

            return service?.TryCall(argsInfo, out rawJSon) ?? false;
        }
    }
}
