/*
 * A record with settable properties, so its equality compares the three strings by value.
 */
namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    /// <summary>
    /// Email content.
    /// </summary>
    public record Email
    {
        public string HtmlBody { get; set; }
        public string TextBody { get; set; }
        public string TextSubject { get; set; }
    }
}
