/*
 * Carries an email's HTML body, plain-text body and subject together.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    /// <summary>
    /// As a record, instances with equal property values compare equal.
    /// </summary>
    public record Email
    {
        public string HtmlBody { get; set; }
        public string TextBody { get; set; }
        public string TextSubject { get; set; }
    }
}
