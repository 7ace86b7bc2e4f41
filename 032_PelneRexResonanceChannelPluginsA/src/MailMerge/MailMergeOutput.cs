/*
 * Holds one merged content string together with its output content type.
 */
namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public sealed record MailMergeOutput
    {
        public string Content { get; set; }

        public string OutputContentType { get; set; }
    }
}
