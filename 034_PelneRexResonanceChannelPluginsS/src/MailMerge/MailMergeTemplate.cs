/*
 * Record pairing template content with the content type its output should have.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge
{
    public sealed record MailMergeTemplate
    {
        public string Content { get; set; } = null!;
        public string OutputContentType { get; set; } = null!;
    }
}
