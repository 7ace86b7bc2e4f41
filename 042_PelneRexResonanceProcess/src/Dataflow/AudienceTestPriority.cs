using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Process.Dataflow;

/// <summary>
/// Resolves the scheduling priority for an Audience Test workflow from the value of the
/// custom "AudienceTestPriority" system configuration.
///
/// The value is expected to be Urgent, Normal or Low. It is applied to a workflow event as
/// its scheduling hint.
/// </summary>
public static class AudienceTestPriority
{
    public const string ConfigName = "AudienceTestPriority";

    /// <summary>
    /// Maps a configured value onto a scheduling priority band. Any recognised priority
    /// takes effect; an unrecognised value is reported back via
    /// <paramref name="recognised"/> so the caller can log it, and falls back to the same
    /// Normal default as an unset configuration.
    /// </summary>
    public static SchedulePriority Parse(string? value, out bool recognised)
    {
        recognised = true;
        // Null, empty or whitespace counts as unset: Normal, and recognised stays true, so nothing
        // is logged.
        if (string.IsNullOrWhiteSpace(value))
        {
            return SchedulePriority.Normal;
        }
        // Matching ignores case and surrounding spaces, e.g. " low " gives Low.
        switch (value.Trim().ToUpperInvariant())
        {
            case "URGENT":
                return SchedulePriority.Urgent;
            case "NORMAL":
                return SchedulePriority.Normal;
            case "LOW":
                return SchedulePriority.Low;
            default:
                recognised = false;
                return SchedulePriority.Normal;
        }
    }

    /// <summary>
    /// Applies the configured priority to an Audience Test workflow's scheduling hint.
    /// Returns false when the workflow is not an Audience Test, leaving it untouched.
    /// </summary>
    /// <param name="association">The workflow event whose scheduling hint is set.</param>
    /// <param name="workflowType">The workflow to test, as matched by the workflow system.</param>
    /// <param name="configValue">The "AudienceTestPriority" value, if one is set.</param>
    public static bool Apply(WorkflowAssociation association, string? workflowType, string? configValue)
    {
        // The workflow type match is exact and case-sensitive; any other type returns false
        // untouched.
        if (association == null || workflowType != "Audience Test")
        {
            return false;
        }

        var priority = Parse(configValue, out var recognised);

        // An unrecognised value falls back to the Normal default. Log it rather than failing
        // the build, so a typo cannot stop the test from running.
        if (!recognised)
        {
            LoggerHelper.Log(
                $"System Configuration value '{AudienceTestPriority.ConfigName}' is '{configValue}', which is not Urgent, Normal or Low; the audience test '{association.Name}' is submitted at Normal priority",
                System.Diagnostics.TraceEventType.Warning,
                "Business Error");
        }

        (association.PrioritizationSettings ??= new TriggerPrioritizationSettings())
            .Priority = priority;
        return true;
    }
}
