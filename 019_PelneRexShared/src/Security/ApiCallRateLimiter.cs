using System;
using System.Collections.Concurrent;
using System.Linq;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Shared.Security;

/// <summary>
/// A named bucket of RequestCount tokens that refills every IntervalInSeconds and also spaces
/// granted calls at least IntervalInSecondsPerRequest apart. When a connection string is given,
/// tokens and timestamps are saved after every granted call and restored on creation.
/// </summary>
public class TokenBucketRateLimiter
{
    #region Fields and properties

    public string Name { get; }
    public long RequestCount { get; }
    public long IntervalInSeconds { get; }
    public long IntervalInSecondsPerRequest { get; }
    public string OperationalConnectionString { get; }
    public DateTime LastCheckUtcTimestamp { get; private set; }
    public DateTime NextResetUtcTimestamp { get; private set; }

    private readonly object _syncRoot = new object();
    private long _availableTokens;
    /// <summary>
    /// Counts calls granted since the spacing window last restarted. It is kept only in memory, so
    /// it starts at zero after a restart.
    /// </summary>
    private long _usedTokenCount;

    #endregion

    #region Constructor

    private TokenBucketRateLimiter(string name, long requestCount, long intervalInSeconds, string operationalConnectionString)
    {
        _usedTokenCount = 0;
        _availableTokens = requestCount;

        Name = name;
        RequestCount = requestCount;
        IntervalInSeconds = intervalInSeconds;
        OperationalConnectionString = operationalConnectionString;
        LastCheckUtcTimestamp = DateTime.UtcNow;
        NextResetUtcTimestamp = LastCheckUtcTimestamp.AddSeconds(intervalInSeconds);
        
        // Gives the whole-second spacing between calls, with the remainder dropped: 60 seconds
        // over 7 requests gives 8. A request count of zero throws DivideByZeroException. A count
        // above the interval gives 0, which turns the spacing check off.
        IntervalInSecondsPerRequest = Math.DivRem(intervalInSeconds, requestCount, out var _);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Creates new <see cref="TokenBucketRateLimiter"/>.
    /// </summary>
    /// <param name="name">Name for cached token bucket rate limiter.</param>
    /// <param name="requestCount">Total available request count for the <see cref="TokenBucketRateLimiter"/>.</param>
    /// <param name="intervalInSeconds">How many seconds to wait before resetting available requests.</param>
    /// <param name="operationalConnectionString">Rate Limiter operational database connection string.</param>
    /// <returns>New <see cref="TokenBucketRateLimiter"/></returns>
    public static TokenBucketRateLimiter Create(string name, long requestCount, long intervalInSeconds, string operationalConnectionString)
    {
        var tokenBucketRateLimiter = new TokenBucketRateLimiter(name, requestCount, intervalInSeconds, operationalConnectionString);
        // Initialize may replace the token count and both timestamps with the stored row, so the
        // caller gets the persisted state rather than fresh values.
        tokenBucketRateLimiter.Initialize();
        return tokenBucketRateLimiter;
    }

    /// <summary>
    /// Returns the available tokens.
    /// </summary>
    /// <returns>Available tokens.</returns>
    public long GetAvailableTokens()
    {
        return _availableTokens;
    }

    /// <summary>
    /// Determines if the limiter can be performed.
    /// </summary>
    /// <returns>True or False.</returns>
    public bool CanPerformAction()
    {
        lock (_syncRoot)
        {
            // The elapsed time is truncated to whole seconds, so 6.9 seconds counts as 6.
            var intervalInSecondsFromLastCheckUtcTimestamp = (long)(DateTime.UtcNow - LastCheckUtcTimestamp).TotalSeconds;

            // Once at least the spacing has passed, the spacing window restarts from now.
            // LastCheckUtcTimestamp moves only here, so the refill test below also waits for such a
            // call.
            if (intervalInSecondsFromLastCheckUtcTimestamp >= IntervalInSecondsPerRequest)
            {
                _usedTokenCount = 0;
                LastCheckUtcTimestamp = DateTime.UtcNow;
            }

            // A refill happens only when the bucket is empty and the last restart is past the reset
            // time. The reset time moves on by one interval from its previous value, or from the
            // last restart when that would still leave it in the past.
            if (_availableTokens <= 0 && LastCheckUtcTimestamp > NextResetUtcTimestamp)
            {
                _usedTokenCount = 0;
                _availableTokens = RequestCount;
                var nextResetUtcTimestamp = NextResetUtcTimestamp.AddSeconds(IntervalInSeconds);
                NextResetUtcTimestamp = nextResetUtcTimestamp > LastCheckUtcTimestamp ? nextResetUtcTimestamp : LastCheckUtcTimestamp.AddSeconds(IntervalInSeconds);
            }
            else if (_availableTokens <= 0 || (_usedTokenCount > 0 && intervalInSecondsFromLastCheckUtcTimestamp < IntervalInSecondsPerRequest))
            {
                // The call is denied when the bucket is empty, or when a call was already granted less
                // than the spacing ago. An elapsed time exactly equal to the spacing is let through.
                return false;
            }

            // The token is taken before saving. If the save throws, the in-memory count stays lowered
            // and the caller gets the exception rather than true.
            _availableTokens--;
            _usedTokenCount += 1;
            UpdateCallRateLimitingConfiguration();

            return true;
        }
    }

    /// <summary>
    /// Initializes the <see cref="TokenBucketRateLimiter"/>.
    /// </summary>
    private void Initialize()
    {
        try
        {
            // Without a connection string the bucket lives only in memory and starts full on every
            // restart.
            if (string.IsNullOrWhiteSpace(OperationalConnectionString))
            {
                return;
            }
            
            using var dbContext = ContextHelper.GetClientOpsContext(OperationalConnectionString, false, false);

            // Rows are matched by Name only. RequestCount and IntervalInSeconds always come from
            // the arguments, so changing them keeps the stored token count and times.
            var existingRateLimiter = dbContext.ApiCallRateLimiters.FirstOrDefault(t => t.Name == Name);

            if (existingRateLimiter != null)
            {
                _availableTokens = existingRateLimiter.AvailableTokens;
                LastCheckUtcTimestamp = existingRateLimiter.LastCheckUtcTimestamp;
                NextResetUtcTimestamp = existingRateLimiter.NextResetUtcTimestamp;
            }
            else
            {
                existingRateLimiter = new ApiCallRateLimiter
                {
                    Name = Name,
                    LastCheckUtcTimestamp = LastCheckUtcTimestamp,
                    NextResetUtcTimestamp = NextResetUtcTimestamp,
                    AvailableTokens = _availableTokens
                };
                dbContext.ApiCallRateLimiters.Add(existingRateLimiter);
                dbContext.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Exception Policy");
            // Rethrowing makes Create fail, so the manager caches no bucket for this name and a
            // later Create tries again.
            throw;
        }
    }

    /// <summary>
    /// Saves the <see cref="TokenBucketRateLimiter"/> configuration to the database.
    /// </summary>
    private void UpdateCallRateLimitingConfiguration()
    {
        try
        {
            if (string.IsNullOrWhiteSpace(OperationalConnectionString))
            {
                return;
            }
            using var dbContext = ContextHelper.GetClientOpsContext(OperationalConnectionString, false, false);

            var existingRateLimiter = dbContext.ApiCallRateLimiters.FirstOrDefault(t => t.Name == Name);

            // A row removed after startup is not recreated, and the bucket then runs on its
            // in-memory state alone.
            if (existingRateLimiter == null) return;

            existingRateLimiter.AvailableTokens = _availableTokens;
            existingRateLimiter.LastCheckUtcTimestamp = LastCheckUtcTimestamp;
            existingRateLimiter.NextResetUtcTimestamp = NextResetUtcTimestamp;
            dbContext.SubmitChanges();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Exception Policy");
            throw;
        }
    }

    #endregion
}

public static class ApiCallRateLimiterManager
{
    private static readonly object Locker = new object();
    private static ConcurrentDictionary<string, TokenBucketRateLimiter> _cachedTokenBucketRateLimiters;

    public static ConcurrentDictionary<string, TokenBucketRateLimiter> CachedTokenBucketRateLimiters
    {
        get
        {
            // The dictionary is created lazily under the lock so concurrent first reads share one
            // instance.
            lock (Locker)
            {
                if (_cachedTokenBucketRateLimiters == null)
                {
                    _cachedTokenBucketRateLimiters = new ConcurrentDictionary<string, TokenBucketRateLimiter>();
                }
                return _cachedTokenBucketRateLimiters;
            }
        }
    }
    
    /// <summary>
    /// Creates and caches a new <see cref="TokenBucketRateLimiter"/>.
    /// </summary>
    /// <param name="name">Name for cached token bucket rate limiter.</param>
    /// <param name="requestCount">Total available request count for the <see cref="TokenBucketRateLimiter"/>.</param>
    /// <param name="intervalInSeconds">How many seconds to wait before resetting available requests.</param>
    /// <param name="operationalConnectionString">Rate Limiter operational database connection string.</param>
    public static void Create(string name, long requestCount, long intervalInSeconds, string operationalConnectionString)
    {
        lock (Locker)
        {
            // The check and the add happen under one lock, which also covers the database work in
            // Initialize. A second Create with the same name is ignored, even when it passes other
            // limits.
            if (CachedTokenBucketRateLimiters.ContainsKey(name)) return;

            var tokenBucketRateLimiter = TokenBucketRateLimiter.Create(name, requestCount, intervalInSeconds, operationalConnectionString);
            CachedTokenBucketRateLimiters.TryAdd(name, tokenBucketRateLimiter);
        }
    }
    
    /// <summary>
    /// Determines if the limiter for a given token can be performed.
    /// </summary>
    /// <param name="name">Token to check.</param>
    /// <returns>True or False</returns>
    public static bool CanPerformAction(string name)
    {
        // An unknown name is denied, so a bucket must be created before calls are checked.
        return (CachedTokenBucketRateLimiters.TryGetValue(name, out var tokenBucketRateLimiter) && tokenBucketRateLimiter.CanPerformAction());
    }

    /// <summary>
    /// Gets the available token count for a given cached token.
    /// </summary>
    /// <param name="name">Token to check.</param>
    /// <returns>Available token count.</returns>
    public static long? GetAvailableTokens(string name)
    {
        if (CachedTokenBucketRateLimiters.TryGetValue(name, out var tokenBucketRateLimiter))
        {
            return tokenBucketRateLimiter.GetAvailableTokens();
        }

        // Null marks an unknown name, as distinct from a known bucket with zero tokens.
        return null;
    }
}
