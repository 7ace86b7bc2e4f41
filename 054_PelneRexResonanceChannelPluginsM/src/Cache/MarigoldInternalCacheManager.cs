using System;
using System.Collections.Generic;
using System.Text.Json;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Cache
{
    /// <summary>
    /// Keeps one channel execution's triggered-campaign progress in the shared internal cache
    /// (AppSettingsConfig.InternalCacheService), so that a resumed or repeated process instance
    /// of the same execution skips the contact batches already queued and reports the totals of
    /// the whole execution: the processed contact-ID ranges, the queue write totals and the
    /// campaign trigger send totals, each as JSON under its own key.
    /// </summary>
    public sealed class MarigoldInternalCacheManager : IDisposable
    {
        /// <summary>
        /// One lock for all managers, since several instances of an execution may share keys.
        /// </summary>
        private static readonly object Locker = new();

        private static readonly TimeSpan CacheLifetime = TimeSpan.FromDays(365);

        private List<RPContactIDTracker>? _processedBatches;
        private bool _isDisposed;

        private MarigoldInternalCacheManager(string channelId, string clientId, int channelExecutionId)
        {
            var suffix = $"{channelId}_{clientId}_{channelExecutionId}";
            ProcessedBatchesCacheKey = $"{CommonNames.Marigold}_ProcessedBatches_{suffix}";
            BatchWriteExportResultCacheKey = $"{CommonNames.Marigold}_BatchWriteExport_{suffix}";
            SendTriggerCampaignResultsCacheKey = $"{CommonNames.Marigold}_SendTriggerCampaignResults_{suffix}";
        }

        public string ProcessedBatchesCacheKey { get; }

        public string BatchWriteExportResultCacheKey { get; }

        public string SendTriggerCampaignResultsCacheKey { get; }

        public static MarigoldInternalCacheManager Create(string channelId, string clientId, int channelExecutionId)
        {
            return new MarigoldInternalCacheManager(channelId, clientId, channelExecutionId);
        }

        /// <summary>
        /// The contact-ID ranges tracked by earlier attempts of this execution, confirmed or not.
        /// </summary>
        public List<RPContactIDTracker> GetLastProcessedBatches()
        {
            lock (Locker)
            {
                return new List<RPContactIDTracker>(LoadProcessedBatches());
            }
        }

        /// <summary>
        /// Records a batch's contact-ID range as processed but unconfirmed, before it is sent.
        /// queueHandlingType says whether the range is new or was already tracked by an earlier
        /// attempt. Null when the batch has no readable range.
        /// </summary>
        internal RPContactIDTracker? TrackBatch(BatchProcessedContactsArgs batch, out string queueHandlingType)
        {
            var range = batch?.GetRangeRPContactID();
            if (range == null)
            {
                queueHandlingType = "untracked (no contact id range)";
                return null;
            }

            lock (Locker)
            {
                var batches = LoadProcessedBatches();
                var existing = batches.Find(b => b.MinRPContactID == range.MinRPContactID && b.MaxRPContactID == range.MaxRPContactID);
                if (existing != null)
                {
                    queueHandlingType = $"re-sending contact ids {range.MinRPContactID} - {range.MaxRPContactID}";
                    return existing;
                }

                batches.Add(range);
                SaveProcessedBatches(batches);
                queueHandlingType = $"tracking contact ids {range.MinRPContactID} - {range.MaxRPContactID}";
                return range;
            }
        }

        /// <summary>
        /// Marks a tracked batch as confirmed onto the queue.
        /// </summary>
        public void ConfirmBatch(RPContactIDTracker? trackedBatch)
        {
            if (trackedBatch == null)
            {
                return;
            }

            lock (Locker)
            {
                var batches = LoadProcessedBatches();
                var stored = batches.Find(b => b.MinRPContactID == trackedBatch.MinRPContactID && b.MaxRPContactID == trackedBatch.MaxRPContactID);
                if (stored == null)
                {
                    stored = trackedBatch;
                    batches.Add(stored);
                }

                stored.IsConfirmed = true;
                trackedBatch.IsConfirmed = true;
                SaveProcessedBatches(batches);
            }
        }

        /// <summary>
        /// Stores the queue write totals of this execution (the totals replace the stored ones).
        /// </summary>
        public void UpdateCache(BatchWriteExportResult result)
        {
            Write(BatchWriteExportResultCacheKey, result);
        }

        public BatchWriteExportResult? GetBatchWriteExportResult()
        {
            return Read<BatchWriteExportResult>(BatchWriteExportResultCacheKey);
        }

        public TriggeredCampaignSendResult? GetTriggeredCampaignSendResult()
        {
            return Read<TriggeredCampaignSendResult>(SendTriggerCampaignResultsCacheKey);
        }

        /// <summary>
        /// Adds a send task's increment to the stored campaign trigger totals.
        /// </summary>
        public void AccumulateTriggeredCampaignSendResult(TriggeredCampaignSendResult increment)
        {
            if (increment == null)
            {
                return;
            }

            lock (Locker)
            {
                var total = Read<TriggeredCampaignSendResult>(SendTriggerCampaignResultsCacheKey) ?? new TriggeredCampaignSendResult();
                total.TotalSent += increment.TotalSent;
                total.TotalFailed += increment.TotalFailed;
                total.TotalUnattempted += increment.TotalUnattempted;
                total.TotalOutcomeUnknown += increment.TotalOutcomeUnknown;
                total.UnreadableMessageCount += increment.UnreadableMessageCount;
                total.FailedRPContactIDs.AddRange(increment.FailedRPContactIDs);
                total.UnattemptedRPContactIDs.AddRange(increment.UnattemptedRPContactIDs);
                total.OutcomeUnknownRPContactIDs.AddRange(increment.OutcomeUnknownRPContactIDs);
                total.LastErrorMessage = increment.LastErrorMessage ?? total.LastErrorMessage;
                Write(SendTriggerCampaignResultsCacheKey, total);
            }
        }

        public void Dispose()
        {
            // The tracked ranges read from the shared cache are dropped; the next manager reads them again.
            _processedBatches = null;
            _isDisposed = true;
        }

        private List<RPContactIDTracker> LoadProcessedBatches()
        {
            ObjectDisposedException.ThrowIf(_isDisposed, this);
            return _processedBatches ??= Read<List<RPContactIDTracker>>(ProcessedBatchesCacheKey) ?? new List<RPContactIDTracker>();
        }

        private void SaveProcessedBatches(List<RPContactIDTracker> batches)
        {
            _processedBatches = batches;
            Write(ProcessedBatchesCacheKey, batches);
        }

        private static T? Read<T>(string key) where T : class
        {
            if (!AppSettingsConfig.InternalCacheService.TryGetValue(key, out var value, true) || string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            try
            {
                return JsonSerializer.Deserialize<T>(value);
            }
            catch (JsonException)
            {
                // A value that is not this type's JSON counts as absent.
                return null;
            }
        }

        private static void Write<T>(string key, T value)
        {
            AppSettingsConfig.InternalCacheService.SetValue(key, JsonSerializer.Serialize(value), true, CacheLifetime);
        }
    }
}
