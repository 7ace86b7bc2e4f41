using System;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache;

/// <summary>
/// Represents a profile offer that's cached.
/// </summary>
internal record ProfileOffer
{
    /// <summary>
    /// Every member, TS included, takes part in equality, so timestamps must match too.
    /// </summary>
    public int ChannelExecutionID { get; set; }
    public string? RPContactID { get; set; }
    public DateTime TS { get; set; }
    public string? ChannelType { get; set; }
    public string? ActivityName { get; set; }
}
