/*
 * Counts processed queue events per queue type, process and client. It feeds an optional external
 * metrics counter and keeps its own per-second and per-minute buckets for rolling minute, hour and
 * day totals. The properties must be set before Initialize builds the metric key, and Register is
 * then called per event or batch. Each update prunes old buckets and writes a JSON summary to the
 * log at most once a minute. GetStats runs the same pruning without counting.
 */
using System.Collections.Concurrent;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.QueueProcessing;

public class QueueEventCounter
{
    private readonly IServiceMetrics? _ServiceMetrics;

    public Guid ClientID { get; set; }
    public string? TenantName { get; set; }

    public string QueueType { get; set; } = string.Empty;

    public string ProcessName { get; set; } = string.Empty;

    private DateTime? _lastLog;
    /// <summary>
    /// Stays empty unless Initialize runs with metrics present.
    /// </summary>
    private string _metricKey = string.Empty;
    /// <summary>
    /// Per-second buckets kept for 60 seconds; used only for the last-minute count.
    /// </summary>
    private ConcurrentDictionary<DateTime, long> _secondTracker = [];
    /// <summary>
    /// Per-minute buckets kept for one day; used for the hour and day counts.
    /// </summary>
    private ConcurrentDictionary<DateTime, long> _minuteTracker = [];

    public QueueEventCounter(IServiceMetrics? serviceMetrics)
    {
        _ServiceMetrics = serviceMetrics;
    }

    public void Initialize()
    {
        if (_ServiceMetrics is not null)
        {
            // Example: QueueType "Order Sync", ProcessName "Read" and an empty ClientID give
            // "order_sync_read". A non-empty ClientID appends its value with hyphens turned into
            // underscores.
            _metricKey = $"{QueueType.Replace(" ", "_")}_{ProcessName.Replace(" ", "_")}{(ClientID == Guid.Empty ? string.Empty : "_" + ClientID.ToString().Replace("-", "_"))}".ToLower();
            _ServiceMetrics.AddCustomCounter(_metricKey, $"{(string.IsNullOrWhiteSpace(TenantName) ? string.Empty : $"Tenant = {TenantName} - ")}Queue type = {QueueType} - Process type = {ProcessName}");
        }
    }

    public void Register(long increment = 1)
    {
        Update(true, increment);
    }

    private void Update(bool applyIncrement, long increment = 1)
    {
        if (_ServiceMetrics is not null)
        {
            _ServiceMetrics.IncrementCounter(_metricKey, increment);
        }

        DateTime now = DateTime.UtcNow;

        // create minute key, and trim off count
        var minuteKey = now.Date.AddHours(now.Hour).AddMinutes(now.Minute);
        IncrementTracker(_minuteTracker, minuteKey, TimeSpan.FromDays(1), applyIncrement, increment);

        // create second key, and trim off count
        var secondsKey = minuteKey.AddSeconds(now.Second);
        IncrementTracker(_secondTracker, secondsKey, TimeSpan.FromSeconds(60), applyIncrement, increment);

        // logg every minute
        if (_lastLog is null || _lastLog < DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(1)))
        {
            _lastLog = DateTime.UtcNow;
            LogOutput();
        }
    }

    public void LogOutput()
    {
        var doc = new JObject
        {
            { "ClientID", ClientID },
            { "TenantName", TenantName },
            { "QueueType", QueueType },
            { "Function", ProcessName },
            { "CountLastMinute", CountLastMinute },
            { "CountLastHour", CountLastHour },
            { "CountLastDay", CountLastDay }
        };


        LoggerHelper.Log("Queue Processing Log", doc, System.Diagnostics.TraceEventType.Information);
    }

    public QueueCounterStats GetStats()
    {
        // Passing false prunes expired buckets and may log, without adding an event.
        Update(false);

        return new QueueCounterStats()
        {
            Function = ProcessName,
            CountLastDay = CountLastDay,
            CountLastHour = CountLastHour,
            CountLastMinute = CountLastMinute,
        };
    }

    private void IncrementTracker(ConcurrentDictionary<DateTime, long> tracker, DateTime nowKey, TimeSpan expiryLimit, bool applyIncrement, long increment = 1)
    {
        /*The first time the DateTime key in the ConcurrentDictionary is reached we save this count as 1.  The second time the Datetime key is reached we increment the count by one*/

        if (applyIncrement)
        {
            _ = tracker.AddOrUpdate(nowKey, increment, (key, oldValue) => oldValue + increment);
        }

        // remove old event keys
        foreach (var tracked in tracker.Where(e => e.Key < nowKey.Subtract(expiryLimit)))
        {
            _ = tracker.TryRemove(tracked);
        }
    }

    public long CountLastMinute => _secondTracker.Where(e => e.Key >= DateTime.UtcNow.Subtract(TimeSpan.FromSeconds(60))).Sum(e => e.Value);

    /// <summary>
    /// At 10:15:42 the cutoff is 09:15:42. The 09:15 bucket is excluded and the 09:16 to 10:15
    /// buckets are summed: 59 whole minutes plus the current partial one.
    /// </summary>
    public long CountLastHour => _minuteTracker.Where(e => e.Key >= DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(60))).Sum(e => e.Value);

    public long CountLastDay => _minuteTracker.Where(e => e.Key >= DateTime.UtcNow.Subtract(TimeSpan.FromDays(1))).Sum(e => e.Value);
}
