/*
 * Pairs a read-only value with a lifetime, and Created is set from the local clock when the item
 * is built.
 */
using System;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Api;

public class CacheItem<T>
{
    public CacheItem(T value, TimeSpan expiresAfter)
    {
        Value = value;
        ExpiresAfter = expiresAfter;
    }

    public T Value { get; }
    internal DateTimeOffset Created { get; } = DateTimeOffset.Now;
    internal TimeSpan ExpiresAfter { get; }
}
