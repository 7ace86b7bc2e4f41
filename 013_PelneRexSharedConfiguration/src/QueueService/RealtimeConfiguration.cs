/*
 * Mutable queue-service settings: the flags switch distributed mode and form, event, cache and
 * callback processing, and all of them start off.
 */
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Configuration.QueueService;

public record RealtimeConfiguration
{
    public bool IsDistributed { get; set; }

    public bool IsFormProcessingEnabled { get; set; }

    public bool IsEventProcessingEnabled { get; set; }

    public bool IsCacheProcessingEnabled { get; set; }

    public bool IsCallbackServiceProcessingEnabled { get; set; }

    /// <summary>
    /// Starts as an empty list, not null.
    /// </summary>
    public List<Guid> TenantIDs { get; set; } = new();

    public QueueSettingsConfig DistributedQueue { get; set; } = new();

    /// <summary>
    /// Defaults to one day.
    /// </summary>
    public TimeSpan DistributedQueueLifetime { get; set; } = TimeSpan.FromDays(1);
}
