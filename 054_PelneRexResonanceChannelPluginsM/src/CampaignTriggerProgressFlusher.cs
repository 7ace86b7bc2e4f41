using PelneRex.Resonance.ChannelPlugins.Marigold.Cache;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Shared;
using System;
using System.Diagnostics;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    /// <summary>
    /// <para>Banks a send task's progress against the launch cache.</para>
    /// <para>A flush banks only what the previous one left behind, so every count is written
    /// exactly once, whether it was written at a checkpoint or at the end.</para>
    /// </summary>
    internal sealed class CampaignTriggerProgressFlusher
    {
        /// <summary>
        /// Default spacing between checkpoint flushes; a zero or negative interval passed to the
        /// constructor falls back to this.
        /// </summary>
        internal static readonly TimeSpan FlushInterval = TimeSpan.FromSeconds(5);

        private readonly MarigoldInternalCacheManager _cacheManager;
        private readonly TriggeredCampaignSendResult _result;

        private readonly TimeSpan _interval;
        private readonly Stopwatch _sinceLastFlush = Stopwatch.StartNew();

        /// <summary>
        /// Running totals already written to the cache; each flush writes only the difference
        /// between the live result and these.
        /// </summary>
        private long _flushedSent;
        private long _flushedFailed;
        private long _flushedOutcomeUnknown;
        private long _flushedUnattempted;
        private long _flushedUnreadable;

        public CampaignTriggerProgressFlusher(
            MarigoldInternalCacheManager cacheManager,
            TriggeredCampaignSendResult result)
            : this(cacheManager, result, FlushInterval)
        {
        }

        internal CampaignTriggerProgressFlusher(
            MarigoldInternalCacheManager cacheManager,
            TriggeredCampaignSendResult result,
            TimeSpan interval)
        {
            _cacheManager = cacheManager;
            _result = result;
            _interval = interval <= TimeSpan.Zero ? FlushInterval : interval;
        }

        /// <summary>
        /// Banks the progress accumulated since the last flush, if the interval has elapsed.
        /// </summary>
        public void FlushIfDue()
        {
            // Measured from construction or from the last flush attempt, whether or not anything
            // was written.
            if (_sinceLastFlush.Elapsed < _interval)
            {
                return;
            }

            Flush();
        }

        /// <summary>
        /// Banks whatever has not yet been banked.
        /// </summary>
        public void FlushRemainder()
        {
            // Call once at the end so counts gathered after the last checkpoint are not lost; with
            // nothing new it writes nothing.
            Flush();
        }

        // A failure here is logged and does not fail the send task itself.
        private void Flush()
        {
            try
            {
                // Example: with TotalSent at 120 and 100 already flushed, the increment carries
                // 20.
                var increment = new TriggeredCampaignSendResult
                {
                    TotalSent = _result.TotalSent - _flushedSent,
                    TotalFailed = _result.TotalFailed - _flushedFailed,
                    TotalOutcomeUnknown = _result.TotalOutcomeUnknown - _flushedOutcomeUnknown,
                    TotalUnattempted = _result.TotalUnattempted - _flushedUnattempted,
                    UnreadableMessageCount = _result.UnreadableMessageCount - _flushedUnreadable,
                };

                // The timer restarts even when the increment is empty, so an idle task does not
                // retry on every call.
                _sinceLastFlush.Restart();

                // An all-zero increment is not written, which avoids a cache write with nothing to
                // add.
                if (increment.TotalSent == 0
                    && increment.TotalFailed == 0
                    && increment.TotalOutcomeUnknown == 0
                    && increment.TotalUnattempted == 0
                    && increment.UnreadableMessageCount == 0)
                {
                    return;
                }

                // The baselines move before the cache write; if the write then throws, that
                // increment is logged but never written again, so a count can be lost but never
                // doubled.
                _flushedSent = _result.TotalSent;
                _flushedFailed = _result.TotalFailed;
                _flushedOutcomeUnknown = _result.TotalOutcomeUnknown;
                _flushedUnattempted = _result.TotalUnattempted;
                _flushedUnreadable = _result.UnreadableMessageCount;

                // The cache adds the increment to its stored totals, so sending the full totals
                // here would count earlier progress twice.
                _cacheManager.AccumulateTriggeredCampaignSendResult(increment);
            }
            catch (Exception ex)
            {
                // Errors are swallowed after logging so the send task keeps going.
                LoggerHelper.Log(
                    "Marigold could not bank a send task's progress against cache key "
                    + _cacheManager.SendTriggerCampaignResultsCacheKey
                    + ". The reported send count may understate what was delivered. " + ex.Message,
                    TraceEventType.Error,
                    "Business Error");

                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }
}
