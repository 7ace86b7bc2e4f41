/*
 * Pairs an unsubscribed address with an optional unsubscribe time, using plain property names.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

public class SendGridUnsubscribe
{
    /// <summary>
    /// Unsubscribe's email address
    /// </summary>
    public string EmailAddress { get; set; }
    
    public DateTime? UnsubscribedDateTime { get; set; }
}
