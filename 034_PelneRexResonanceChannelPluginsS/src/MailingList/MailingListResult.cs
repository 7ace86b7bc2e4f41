/*
 * Nullable warnings are off, so Contents can stay null without a warning.
 */
#nullable disable

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;

public record MailingListResult
{
    public IEnumerable<string> Contents { get; set; }
}
