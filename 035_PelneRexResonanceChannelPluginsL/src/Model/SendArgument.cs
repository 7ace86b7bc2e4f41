namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System;

/// <summary>
/// SendArgument
/// </summary>
public record SendArgument
{
    /// <summary>
    /// Outcome
    /// </summary>
    public SendOutcome Outcome { get; set; }

    /// <summary>
    /// TrackingIdSample
    /// </summary>
    public string? TrackingIdSample { get; set; }

    /// <summary>
    /// FirstAttemptUtc
    /// </summary>
    public DateTime? FirstAttemptUtc { get; set; }

    /// <summary>
    /// IsCompleted
    /// </summary>
    public bool IsCompleted { get; set; }
    /// <summary>
    /// Contact
    /// </summary>
    public Contact? ContactData { get; set; }

    /// <summary>
    /// BatchNumber
    /// </summary>
    public int BatchNumber { get; set; }
}
