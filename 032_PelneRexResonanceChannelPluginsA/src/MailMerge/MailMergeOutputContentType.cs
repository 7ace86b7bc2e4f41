/*
 * Names the mail-merge output content kinds as string constants, each equal to its own name.
 */
namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public static class MailMergeOutputContentType
    {
        public const string Text = nameof(Text);

        public const string Html = nameof(Html);

        public const string TextSubject = nameof(TextSubject);
    }
}
