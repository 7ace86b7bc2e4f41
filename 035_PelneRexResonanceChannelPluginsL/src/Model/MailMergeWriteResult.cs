namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

/// <summary>
/// MailMergeWriteResult
/// </summary>
public class MailMergeWriteResult
{
    /// <summary>
    /// ProcessedCount
    /// </summary>
    public int ProcessedCount { get; set; }

    /// <summary>
    /// TotalErrors
    /// </summary>
    public int TotalErrors { get; set; }

    /// <summary>
    /// LastErrorMessage
    /// </summary>
    public string? LastErrorMessage { get; set; }
}
