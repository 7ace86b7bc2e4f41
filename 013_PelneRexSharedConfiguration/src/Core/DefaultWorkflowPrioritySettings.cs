/*
 * Default workflow priority settings: off by default, with a concurrency cap and a one-day queue
 * limit.
 */
namespace PelneRex.Shared.Configuration.Core;

using System;

public record DefaultWorkflowPrioritySettings
{
    public bool Enabled { get; set; } = false;

    public int MaxConcurrentWorkflowActivities { get; set; } = 100;

    public TimeSpan MaximumQueueTime { get; set; } = TimeSpan.FromDays(1);
}
