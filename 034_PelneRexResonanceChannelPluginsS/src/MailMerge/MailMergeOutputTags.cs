namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

/// <summary>
/// The tags of the mail merge outputs of one email: its HTML body, plain body and subject
/// (the output content types they are written under).
/// </summary>
public static class MailMergeOutputTags
{
    public const string HTML_EMAIL = MailMergeOutputContentType.Html;
    public const string PLAIN_EMAIL = MailMergeOutputContentType.Text;
    public const string EMAIL_SUBJECT = MailMergeOutputContentType.TextSubject;
}
