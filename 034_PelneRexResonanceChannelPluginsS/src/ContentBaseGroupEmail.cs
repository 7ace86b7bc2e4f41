/*
 * Carries email content together with its data rows and a string-keyed asset map, without
 * validation.
 */
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public sealed class ContentBaseGroupEmail
{
    public Email EmailContent { get; set; }
    public List<DataSourceRow> Rows { get; set; }
    public Dictionary<string, string> Assets { get; set; }
}
