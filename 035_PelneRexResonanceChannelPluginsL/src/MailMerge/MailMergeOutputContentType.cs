/*
 * String keys naming the text, HTML and text-subject outputs of a mail merge.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge;

public static class MailMergeOutputContentType
{
    public const string Text = "Text";
    public const string Html = "Html";
    public const string TextSubject = "TextSubject";
}
