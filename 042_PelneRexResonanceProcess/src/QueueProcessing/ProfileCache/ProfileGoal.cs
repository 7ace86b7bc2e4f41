using System;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache;

/// <summary>
/// Represents a profile goal that's cached.
/// </summary>
internal record ProfileGoal
{
    public string? Name { get; set; }
    /// <summary>
    /// Null and zero are distinct values here under record equality.
    /// </summary>
    public int? PublishedPageInstanceID { get; set; }
    public DateTime TS { get; set; }
}
