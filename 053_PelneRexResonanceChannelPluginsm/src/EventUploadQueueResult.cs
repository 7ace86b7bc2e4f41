/*
 * Keeps two running batch counters for event uploads in the internal cache, as a small JSON object
 * under a key the caller gives: eb for queued batches and ef for failed batches. UpdateCache
 * reads, changes and writes back that entry, and GetStats reads it into an instance. Both take the
 * same static lock, so within the process a read never interleaves with an update.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Shared;
using System;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class EventUploadQueueResult
    {
        public long TotalBatchQueued { get; set; }

        public long TotalBatchFailed { get; set; }

        public string[] Errors { get; set; }

        /// <summary>
        /// With no parseable entry the passed counts are stored as given; with an existing entry
        /// each counter grows by one when its passed count is positive, so {eb:3,ef:1} updated with
        /// (key, 50, 0) becomes {eb:4,ef:1}.
        /// </summary>
        public static void UpdateCache(
            string cacheKey,
            long totalBatchProcessed,
            long totalBatchFailed)
        {
            lock (Locker)
            {
                if (string.IsNullOrWhiteSpace(cacheKey))
                {
                    return;
                }

                // First try to read from cache
                AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string responseText, true);

                JObject jsonObject = null;
                try
                {
                    // Cached text that fails to parse is ignored and treated as no entry, so a
                    // fresh object replaces it.
                    if (!string.IsNullOrWhiteSpace(responseText))
                    {
                        jsonObject = JObject.Parse(responseText);
                    }
                }
                catch (Exception)
                {
                }

                if (jsonObject == null)
                {
                    jsonObject = new JObject
                    {
                        ["eb"] = totalBatchProcessed,
                        ["ef"] = totalBatchFailed,
                    };
                }
                else
                {
                    var totalBatchQueued = jsonObject["eb"]?.Value<long>() ?? 0;
                    var totalBatchFailedCount = jsonObject["ef"]?.Value<int>() ?? 0;

                    if (totalBatchProcessed > 0)
                    {
                        totalBatchQueued += 1;
                    }

                    if (totalBatchFailed > 0)
                    {
                        totalBatchFailedCount += 1;
                    }

                    jsonObject["eb"] = totalBatchQueued;
                    jsonObject["ef"] = totalBatchFailedCount;
                }

                var responseData = jsonObject.ToString();

                // The entry is written back with a lifetime of 365 hours.
                AppSettingsConfig.InternalCacheService.SetValue(cacheKey, responseData, true, TimeSpan.FromHours(365));
            }
        }

        private static readonly object Locker = new();

        /// <summary>
        /// Returns null for a blank key or for cached text that fails to parse, and an instance
        /// with both counters at 0 when nothing is cached.
        /// </summary>
        public static EventUploadQueueResult GetStats(string cacheKey)
        {
            lock (Locker) //must
            {
                var eventUploadQueueResult = new EventUploadQueueResult();
                if (string.IsNullOrWhiteSpace(cacheKey))
                {
                    return null;
                }

                AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string responseText, true);

                try
                {
                    if (!string.IsNullOrWhiteSpace(responseText))
                    {
                        var jsonObject = JObject.Parse(responseText);

                        eventUploadQueueResult.TotalBatchQueued = jsonObject["eb"]?.Value<long>() ?? 0;
                        eventUploadQueueResult.TotalBatchFailed = jsonObject["ef"]?.Value<long>() ?? 0;
                    }
                }
                catch (Exception)
                {
                    return null;
                }

                return eventUploadQueueResult;
            }
        }
    }
}
