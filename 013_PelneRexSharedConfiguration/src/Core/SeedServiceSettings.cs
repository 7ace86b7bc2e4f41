/*
 * Record holding retry and memory cache limits, with constructor defaults of 10 for cache size,
 * 100 retries and a 60 second maximum retry delay.
 */
using System;

namespace PelneRex.Shared.Configuration.Core;

public record SeedServiceSettings
{
    public SeedServiceSettings()
    {
        this.MemoryCacheSize = 10;
        this.MaxNumberRetries = 100;
        this.MaxRetryDelay = TimeSpan.FromSeconds(60);
    }

    public int MemoryCacheSize { get; set; }
    public int MaxNumberRetries { get; set; }
    public TimeSpan MaxRetryDelay { get; set; }
}
