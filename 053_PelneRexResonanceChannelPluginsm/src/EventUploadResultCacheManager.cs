/*
 * Tracks event upload progress in the internal cache as JSON under a key the caller gives: tp
 * counts processed uploads, tf holds failed batches and te holds the upload error count.
 * IncrementProcessedEventUploadFromCache and UpdateEventUploadFromCache each read, change and
 * write the whole entry under one static lock. Each touches only its own keys, so the other's
 * values survive. The two readers take no lock and report 0 for a missing key, a missing entry or
 * text that fails to parse. Exceptions outside parsing are logged and swallowed rather than
 * thrown.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using System;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public static class EventUploadResultCacheManager
    {
        /// <summary>
        /// Returns the tp value, for example 5 after five increments on a fresh key.
        /// </summary>
        public static long GetProcessedEventUploadFromCache(string cacheKey)
        {
            try
            {
                // First try to read from cache
                AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string responseText, true);

                JObject jsonObject = null;
                // A parse failure is swallowed here, and execution falls through to the final
                // return of 0.
                try
                {
                    if (!string.IsNullOrWhiteSpace(responseText))
                    {
                        jsonObject = JObject.Parse(responseText);
                    }

                    if (jsonObject == null)
                    {
                        return 0;
                    }

                    var totalEventUploads = 0L;

                    if (jsonObject.ContainsKey("tp"))
                    {
                        totalEventUploads = jsonObject["tp"]?.Value<long>() ?? 0;
                    }

                    return totalEventUploads;
                }
                catch (Exception)
                {
                }
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            return 0;
        }

        /// <summary>
        /// Both outputs are zeroed first, so callers see 0 for any absent key, for a missing entry,
        /// or when an exception is logged.
        /// </summary>
        public static void GetEventUploadFromCache(string cacheKey, out long totalBatchFailed, out long totalEventUploadsErrorCount)
        {
            totalBatchFailed = 0;
            totalEventUploadsErrorCount = 0;

            try
            {
                // First try to read from cache
                AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string responseText, true);

                JObject jsonObject = null;
                try
                {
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
                    return;
                }

                if (jsonObject.ContainsKey("tf"))
                {
                    totalBatchFailed = jsonObject["tf"]?.Value<long>() ?? 0;
                }

                if (jsonObject.ContainsKey("te"))
                {
                    totalEventUploadsErrorCount = jsonObject["te"]?.Value<long>() ?? 0;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Shared by both writers, so within this process an increment of tp and an overwrite of tf
        /// and te on the same entry cannot lose each other's changes.
        /// </summary>
        private static object _locker = new object();

        /// <summary>
        /// A missing or unparseable entry is replaced by {tp:1,tf:0,te:0}; otherwise tp grows by
        /// one and tf and te are kept, so tp 4 becomes 5.
        /// </summary>
        public static long IncrementProcessedEventUploadFromCache(
            this QueueMessageBatch queueMessageBatch,
            string cacheKey)
        {
            try
            {
                lock (_locker) //must
                {
                    // First try to read from cache
                    AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string responseText, true);

                    JObject jsonObject = null;
                    try
                    {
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
                            ["tp"] = 1,
                            ["tf"] = 0,
                            ["te"] = 0
                        };
                    }
                    else
                    {
                        long totalEventUploads = 0;

                        if (jsonObject.ContainsKey("tp"))
                        {
                            totalEventUploads = jsonObject["tp"]?.Value<long>() ?? 0;
                        }

                        totalEventUploads = totalEventUploads + 1;

                        jsonObject["tp"] = totalEventUploads;
                    }

                    var responseData = jsonObject.ToString();

                    // Each increment resets the entry's lifetime to 24 hours, while
                    // UpdateEventUploadFromCache sets 365 hours, so the expiry follows whichever
                    // writer ran last.
                    AppSettingsConfig.InternalCacheService.SetValue(cacheKey, responseData, true, TimeSpan.FromHours(24));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            return 0;
        }

        /// <summary>
        /// Overwrites tf and te with the passed values instead of adding to them and leaves tp as
        /// it is, so {tp:5,tf:1,te:2} updated with (key, 3, 7) becomes {tp:5,tf:3,te:7}. A missing
        /// or unparseable entry is replaced by an object holding only tf and te.
        /// </summary>
        public static long UpdateEventUploadFromCache(string cacheKey, long totalBatchFailed, long totalEventUploadsErrorCount)
        {
            try
            {
                lock (_locker) //must
                {
                    // First try to read from cache
                    AppSettingsConfig.InternalCacheService.TryGetValue(cacheKey, out string responseText, true);

                    JObject jsonObject = null;
                    try
                    {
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
                            ["tf"] = totalBatchFailed,
                            ["te"] = totalEventUploadsErrorCount,
                        };
                    }
                    else
                    {
                        jsonObject["tf"] = totalBatchFailed;
                        jsonObject["te"] = totalEventUploadsErrorCount;
                    }

                    var responseData = jsonObject.ToString();

                    AppSettingsConfig.InternalCacheService.SetValue(cacheKey, responseData, true, TimeSpan.FromHours(365));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            return 0;
        }
    }
}
