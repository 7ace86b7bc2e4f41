/*
 * Options for storing a cache entry, defaulting to a one-day lifetime with state store use
 * enabled.
 */
using System;

namespace PelneRex.Shared.Cache
{
    public class CacheSetArguments
    {
        public TimeSpan Ttl { get; set; } = TimeSpan.FromDays(1);

        public bool UseStateStore { get; set; } = true;
    }
}
