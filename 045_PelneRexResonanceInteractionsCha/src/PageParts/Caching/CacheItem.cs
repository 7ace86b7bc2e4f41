/*
 * Holds a cloned snapshot of a post marked IsCached. Every GetPost returns a new clone with
 * InitializeWorker called on it, so the stored snapshot is never handed to callers.
 */
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Caching;

internal sealed class CacheItem
{
    private readonly FacebookPost _currentPost;
    private CacheItem(FacebookPost post)
    {
        _currentPost = (FacebookPost)post.Clone();
        _currentPost.IsCached = true;
    }

    public static CacheItem Create(FacebookPost post) => new(post);

    public FacebookPost GetPost()
    {
        if (_currentPost == null)
        {
            return _currentPost;
        }

        FacebookPost post = (FacebookPost)_currentPost.Clone();
        post.InitializeWorker();
        return post;
    }
}
