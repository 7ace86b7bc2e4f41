/*
 * Mutable record of four integer counters: three invalid-value counts and a processed row count.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public record MailMergeResult
{
    public int InvalidContact { get; set; }

    public int InvalidSender { get; set; }

    public int InvalidBccEmailAddress { get; set; }

    public int ProcessedRowCount { get; set; }
}
