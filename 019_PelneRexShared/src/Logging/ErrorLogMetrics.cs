using Prometheus;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace PelneRex.Shared.Logging
{
    /// <summary>
    /// Publishes ErrorLogCounter values as a Prometheus gauge labeled by client_id, refreshed just
    /// before each scrape.
    /// </summary>
    public static class ErrorLogMetrics
    {
        public const string MetricName = "nortalia_error_log_current_minute";
        public const string ClientIdLabel = "client_id";

        private static readonly Gauge ErrorLogCurrent = Metrics.CreateGauge(
            MetricName,
            "Error logs in the current one-minute window per client",
            new GaugeConfiguration
            {
                LabelNames = [ClientIdLabel]
            });

        // Track every client_id we've ever seen so we can explicitly
        // write 0 for clients whose window has rolled over and is no
        // longer present in GetCurrentCounts()
        private static readonly ConcurrentDictionary<Guid, byte> _trackedClients = new();

        private static int _callbackRegistered;

        public static void RegisterScrapeCallback()
        {
            // Safe to call multiple times — only registers once
            if (Interlocked.Exchange(ref _callbackRegistered, 1) == 0)
            {
                // Refresh runs on each collection of the default registry. Before this call the
                // gauge holds no values.
                Metrics.DefaultRegistry.AddBeforeCollectCallback(Refresh);
            }
        }

        /// <summary>
        /// Tracked clients are never removed, so the number of label series grows with the count of
        /// distinct tenants ever seen.
        /// </summary>
        private static void Refresh()
        {
            try
            {
                var current = ErrorLogCounter.GetCurrentCounts();

                // Zero out any previously seen client that has now dropped
                // out of the current window — this is what makes it visible
                // in Grafana that a window has ended, rather than the series
                // just going silent (which Grafana renders as a gap, not 0)
                foreach (var knownClient in _trackedClients.Keys)
                {
                    if (!current.ContainsKey(knownClient))
                    {
                        ErrorLogCurrent.WithLabels(knownClient.ToString()).Set(0);
                    }
                }

                // Current counts are set after the zeroing pass, so a client that is still active
                // is never left at 0.
                foreach (var kvp in current)
                {
                    _trackedClients.TryAdd(kvp.Key, 0);
                    ErrorLogCurrent.WithLabels(kvp.Key.ToString()).Set(kvp.Value);
                }
            }
            catch
            {
                // Never let instrumentation throw back into Prometheus.Net — if our
                // callback throws, the entire /metrics scrape fails with a 500
            }
        }
    }
}
