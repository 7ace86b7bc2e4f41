/*
 * Keeps one process-wide store of posts keyed by PostId, with every read and write made under one
 * lock. Posts go in as CacheItem snapshots and come out as fresh copies, so callers can change
 * what they get without touching the cache. GetPosts gathers all cached posts of one page and
 * orders them newest first, by creation time or by update time.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Caching;

internal static class FacebookPostPool
{
    private static readonly object Locker;
    private static readonly HybridDictionary Cache;
    static FacebookPostPool()
    {
        Locker = new object();
        lock (Locker)
        {
            Cache ??= new HybridDictionary();
        }
    }

    public static void CachePost(FacebookPost post)
    {
        lock (Locker)
        {
            // A null post is ignored.
            if (post == null)
            {
                return;
            }

            // Caching the same PostId again replaces the older snapshot.
            if (Cache.Contains(post.PostId))
            {
                Cache[post.PostId] = CacheItem.Create(post);
            }
            else
            {
                Cache.Add(post.PostId, CacheItem.Create(post));
            }
        }
    }

    public static FacebookPost GetPost(string postId)
    {
        lock (Locker)
        {
            CacheItem item = null;
            if (Cache.Contains(postId))
            {
                item = Cache[postId] as CacheItem;
            }

            // An unknown ID yields null.
            return item?.GetPost();
        }
    }

    public static ObservableCollection<FacebookPost> GetPosts(string pageId, bool isTopMost)
    {
        lock (Locker)
        {
            List<FacebookPost> posts = [];
            foreach (DictionaryEntry cacheItem in Cache)
            {
                if (cacheItem.Value is CacheItem item)
                {
                    FacebookPost p = item.GetPost();
                    // Page IDs are compared ignoring case.
                    if (p != null && string.Equals(p.PageId, pageId, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        posts.Add(p);
                    }
                }
            }

            // When isTopMost is true the posts are sorted by Created_Time, otherwise by
            // Updated_Time, in both cases newest first.
            posts = isTopMost ? posts.OrderByDescending(p => p.Created_Time).ToList() : posts.OrderByDescending(p => p.Updated_Time).ToList();
            return [.. posts];
        }
    }
}
