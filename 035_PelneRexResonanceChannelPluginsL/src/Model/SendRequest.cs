namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using System.Collections.Generic;

/// <summary>
/// SendRequest
/// </summary>
public record SendRequest
{
    /// <summary>
    /// IsCancelled
    /// </summary>
    public bool IsCancelled { get; set; }

    /// <summary>
    /// ErrorCount
    /// </summary>
    public int ErrorCount { get; set; }

    /// <summary>
    /// SuccessCount
    /// </summary>
    public int SuccessCount { get; set; }

    /// <summary>
    /// Logs
    /// </summary>
    public List<string> Logs { get; set; } = new List<string>();

    /// <summary>
    /// RecipientCounter
    /// </summary>
    public int RecipientCounter { get; set; }

    /// <summary>
    /// IsCompleted
    /// </summary>
    public bool IsCompleted { get; set; }
}
