using System;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache;

/// <summary>
/// Represents a profile score that's cached.
/// </summary>
internal record ProfileScore
{
    public string? Name { get; set; }
    /// <summary>
    /// Record equality uses the default comparer, so two NaN scores still compare equal.
    /// </summary>
    public double Score { get; set; }
    public DateTime TS { get; set; }
    public string? PublishID { get; set; }
}
