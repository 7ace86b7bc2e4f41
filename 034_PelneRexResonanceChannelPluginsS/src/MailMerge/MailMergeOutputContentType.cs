/*
 * Names three kinds of mail merge output content as string constants.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

public static class MailMergeOutputContentType
{
    public const string Text = "Text";
    public const string Html = "Html";
    public const string TextSubject = "TextSubject";
}
