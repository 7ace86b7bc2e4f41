/*
 * Settings record for a distributed cache: provider choice, Redis settings, key lifetime, retry
 * limits, error handling and state persistence. The constructor fills in defaults, so a new
 * instance has non-null nested settings objects.
 */
namespace PelneRex.Shared.Configuration.QueueService;

using System;

public record DistributionCacheConfiguration
{
    /// <summary>
    /// Defaults: keys live one day, up to 100 retries with a maximum retry delay of one minute, and
    /// a cache connection error counts as a failure.
    /// </summary>
    public DistributionCacheConfiguration()
    {
        RedisSettings = new RedisCacheSettings();
        KeyLifetime = TimeSpan.FromDays(1);
        MaxNumberRetries = 100;
        MaxRetryDelay = TimeSpan.FromMinutes(1);
        FailOnCacheConnectionError = true;
        StatePersistence = new StateTrackingStoreConfiguration();
    }

    public CacheProviders Provider
    {
        get;
        set;
    }

    public RedisCacheSettings RedisSettings
    {
        get;
        set;
    }

    public TimeSpan KeyLifetime
        {
            get;
            set;
        }

    /// <summary>
    /// Not set by the constructor, so it starts false and the cache is off unless configuration
    /// turns it on.
    /// </summary>
    public bool IsEnabled
        {
            get;
            set;
        }

    public int MaxNumberRetries
        {
            get;
            set;
        }

    public TimeSpan MaxRetryDelay
        {
            get;
            set;
        }

    public bool FailOnCacheConnectionError
        {
            get;
            set;
        }

    public StateTrackingStoreConfiguration StatePersistence
        {
            get;
            set;
        }
}
