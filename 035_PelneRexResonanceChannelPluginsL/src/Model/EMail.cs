/*
 * Sealed holder for an email's HTML body, plain-text body and subject text.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    public sealed class Email
    {
        public string HtmlBody { get; set; }
        public string TextBody { get; set; }
        public string TextSubject { get; set; }
    }
}
