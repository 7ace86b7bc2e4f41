/*
 * Per-workflow scheduling settings: a priority level, an optional urgent deadline, and opt-in
 * overrides for the maximum wait and the maintenance-mode buffer times.
 */
namespace PelneRex.Shared.Configuration.Core;

using System;

public record WorkflowPrioritySettings
{
    public SchedulePriority Priority { get; set; } = SchedulePriority.Normal;

    public DateTime? UrgentDeadlineUTC { get; set; } = null;

    public bool OverrideMaximumWaitTime { get; set; } = false;

    public TimeSpan MaximumWaitTimeOverride { get; set; } = TimeSpan.FromDays(1);

    public bool OverrideMaintenanceModeBufferTime { get; set; } = false;

    public TimeSpan MaintenanceModeBufferTimeOverride { get; set; } = TimeSpan.FromMinutes(5);
}

/// <summary>
/// Declaration order gives Urgent the underlying value 0, Normal 1 and Low 2.
/// </summary>
public enum SchedulePriority
{
    Urgent,
    Normal,
    Low
}
