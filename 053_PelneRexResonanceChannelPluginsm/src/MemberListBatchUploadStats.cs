using Newtonsoft.Json.Linq;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Accumulates statistics for a batch of uploads to the member list.
    /// </summary>
    public class MemberListBatchUploadStats
    {
        /// <summary>
        /// One lock shared by every instance, so read-modify-write of any cache key is serialized
        /// within this process only.
        /// </summary>
        private static readonly object Locker = new object();

        /// <summary>
        /// This instance's totals as last written to the cache. The caller keeps running totals on
        /// one instance and writes after every batch, so only the growth since then is added.
        /// </summary>
        private (long Success, long Failure, long FailureIgnored, int Invalid, int BatchFailed, int BatchProcessed) _written;

        public MemberListBatchUploadStats(string cacheKey)
        {
            CacheKey = cacheKey;
        }

        /// <summary>
        /// Leaves CacheKey null, so UpdateCache on such an instance writes nothing.
        /// </summary>
        public MemberListBatchUploadStats()
        {            
        }

        /// <summary>
        /// Identity of Stats Cache Key
        /// </summary>
        public string CacheKey { get; }

        /// <summary>
        /// Count of successes
        /// </summary>
        public long TotalSuccess { get; set; }

        /// <summary>
        /// Count of failures
        /// </summary>
        public long TotalFailure { get; set; }

        /// <summary>
        /// Count of failures that were ignored (permission error, etc.)
        /// </summary>
        public long TotalFailureIgnored { get; set; }

        /// <summary>
        /// Count of invalid (no valid delivery method in RPC profile)
        /// </summary>
        public int TotalInvalid { get; set; }

        /// <summary>
        /// Count of failed batches that were recorded
        /// </summary>
        public int TotalBatchFailed { get; set; }

        /// <summary>
        /// Count of successful batches that were recorded
        /// </summary>
        public int TotalBatchProcessed { get; set; }

        /// <summary>
        /// Contains sample of errors.
        /// </summary>
        public string[] Errors { get; set; }

        /// <summary>
        /// Records the upload stats in the cache
        /// </summary>
        public void UpdateCache()
        {
            // The read, merge and write must stay under one lock, or two concurrent updates can
            // both read the same totals and one increment is lost.
            lock (Locker)
            {
                // Without a key there is nowhere to store totals, so the update is skipped
                // silently.
                if (string.IsNullOrWhiteSpace(CacheKey))
                {
                    return;
                }

                AppSettingsConfig.InternalCacheService.TryGetValue(CacheKey, out string? jsonString, isPerHost: true);

                JObject? jsonObject = null;
                try
                {
                    if (!string.IsNullOrWhiteSpace(jsonString))
                    {
                        jsonObject = JObject.Parse(jsonString);
                    }
                }
                catch (System.Exception)
                {
                    // Don't care, the cache data may be corrupt so we'll just create a new object.
                }

                // An absent, blank or unparsable entry is replaced by this instance's own totals,
                // taken as they are rather than as increments.
                if (jsonObject == null)
                {
                    jsonObject = new JObject()
                    {
                        ["ts"] = TotalSuccess,
                        ["tf"] = TotalFailure,
                        ["ti"] = TotalFailureIgnored,
                        ["td"] = TotalInvalid,
                        ["tl"] = TotalBatchFailed,
                        ["tp"] = TotalBatchProcessed
                    };
                }
                else
                {
                    // Missing fields count as zero, so entries lacking a field still merge.
                    long currentSuccessCount = jsonObject["ts"]?.Value<long>() ?? 0;
                    long currentFailedCount = jsonObject["tf"]?.Value<long>() ?? 0;
                    long currentFailedCountIgnored = jsonObject["ti"]?.Value<long>() ?? 0;
                    int currentInvalidCount = jsonObject["td"]?.Value<int>() ?? 0;
                    int currentBatchFailedCount = jsonObject["tl"]?.Value<int>() ?? 0;
                    int currentBatchProcessedCount = jsonObject["tp"]?.Value<int>() ?? 0;

                    // An existing entry grows by what this instance has counted since its last
                    // write. For example, a stored "ts" of 10 becomes 510 when TotalSuccess has
                    // grown by 500, and stays 10 when it has not grown.
                    if (TotalSuccess > 0)
                    {
                        currentSuccessCount += TotalSuccess - _written.Success;
                    }
                    if (TotalFailure > 0)
                    {
                        currentFailedCount += TotalFailure - _written.Failure;
                    }
                    if (TotalFailureIgnored > 0)
                    {
                        currentFailedCountIgnored += TotalFailureIgnored - _written.FailureIgnored;
                    }
                    if (TotalInvalid > 0)
                    {
                        currentInvalidCount += TotalInvalid - _written.Invalid;
                    }
                    if (TotalBatchFailed > 0)
                    {
                        currentBatchFailedCount += TotalBatchFailed - _written.BatchFailed;
                    }
                    if (TotalBatchProcessed > 0)
                    {
                        currentBatchProcessedCount += TotalBatchProcessed - _written.BatchProcessed;
                    }

                    jsonObject["ts"] = currentSuccessCount;
                    jsonObject["tf"] = currentFailedCount;
                    jsonObject["ti"] = currentFailedCountIgnored;
                    jsonObject["td"] = currentInvalidCount;
                    jsonObject["tl"] = currentBatchFailedCount;
                    jsonObject["tp"] = currentBatchProcessedCount;
                }

                _written = (TotalSuccess, TotalFailure, TotalFailureIgnored, TotalInvalid, TotalBatchFailed, TotalBatchProcessed);
                var json = jsonObject.ToString();
                // The entry expires 365 hours after this write, and each update restarts that
                // period.
                AppSettingsConfig.InternalCacheService.SetValue(CacheKey, json, isPerHost: true, absoluteExpiration: TimeSpan.FromHours(365 * 1));
            }
        }

        /// <summary>
        /// Returns null for a blank key or unparsable cache data. A missing or blank entry instead
        /// gives an object with all totals zero.
        /// </summary>
        public static MemberListBatchUploadStats? GetStats(string cacheKey)
        {
            lock (Locker)
            {
                // Errors is never filled here and CacheKey stays null on the returned object.
                var toReturn = new MemberListBatchUploadStats();
                if (string.IsNullOrWhiteSpace(cacheKey)) 
                {
                    return null;
                }

                AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string? jsonString, isPerHost: true);

                try
                {
                    if (!string.IsNullOrWhiteSpace(jsonString))
                    {
                        var jsonObject = JObject.Parse(jsonString);
                        // These short field names must match the ones written by UpdateCache, or
                        // the values read back as zero.
                        toReturn.TotalSuccess = jsonObject["ts"]?.Value<long>() ?? 0;
                        toReturn.TotalFailure = jsonObject["tf"]?.Value<long>() ?? 0;
                        toReturn.TotalFailureIgnored = jsonObject["ti"]?.Value<long>() ?? 0;
                        toReturn.TotalInvalid = jsonObject["td"]?.Value<int>() ?? 0;
                        toReturn.TotalBatchFailed = jsonObject["tl"]?.Value<int>() ?? 0;
                        toReturn.TotalBatchProcessed = jsonObject["tp"]?.Value<int>() ?? 0;
                    }
                }
                catch (System.Exception)
                {
                    // The cache data may be corrupt, so no stats are returned.
                    return null;
                }

                return toReturn;
            }
        }
    }    
}
