/*
 * Mutable record pairing an error count with the last error message.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public record MailMergeWriteResult
{
    public int TotalErrors { get; set; }

    public string? LastErrorMessage { get; set; }
}
