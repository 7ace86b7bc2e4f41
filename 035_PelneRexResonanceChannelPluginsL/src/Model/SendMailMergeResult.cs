namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System;
using System.Collections.Generic;

/// <summary>
/// SendMailMergeResult
/// </summary>
public record SendMailMergeResult
{
    /// <summary>
    /// ContactSent
    /// </summary>
    public int ContactSent { get; set; }

    /// <summary>
    /// BatchCount
    /// </summary>
    public int BatchCount { get; set; }

    /// <summary>
    /// TotalErrors
    /// </summary>
    public int TotalErrors { get; set; }

    /// <summary>
    /// LastErrorMessage
    /// </summary>
    public string? LastErrorMessage { get; set; }

    /// <summary>
    /// SendTaskErrorLogMessages
    /// </summary>
    public List<string> SendTaskErrorLogMessages { get; set; } = [];

    /// <summary>
    /// Exception
    /// </summary>
    public Exception? Exception { get; set; }
}
