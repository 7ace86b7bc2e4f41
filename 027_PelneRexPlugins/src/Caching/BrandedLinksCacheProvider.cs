/*
 * Memoizes branded links in a private MemoryCache keyed by raw URL. Create is the only way to
 * build the provider, and each provider owns its own cache built from the given options. Add
 * returns a cached link when the URL is present; otherwise it runs the supplied builder, stores
 * the result under the URL and returns it.
 */
using System;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;

namespace PelneRex.Plugins.Caching;

public class BrandedLinksCacheProvider
{
    private readonly MemoryCache _memoryCache;

    private BrandedLinksCacheProvider(MemoryCacheOptions options)
    {
        _memoryCache = new MemoryCache(options);
    }

    public static BrandedLinksCacheProvider Create(MemoryCacheOptions options)
    {
        return new BrandedLinksCacheProvider(options);
    }

    public string Add(Func<IBrandedLinkArgs, string> brandedLinkBuilder, IBrandedLinkArgs args)
    {
        if (_memoryCache.TryGetValue(args.RawUrl.AsSpan(), out string brandedLink))
        {
            // A cached null is reported as an empty string, while a freshly built result is
            // returned exactly as the builder produced it.
            return brandedLink ?? string.Empty;
        }

        brandedLink = brandedLinkBuilder(args);
        _memoryCache.Set(args.RawUrl, brandedLink);

        return brandedLink;
    }
}
