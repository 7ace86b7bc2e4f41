namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web;

/// <summary>
/// The web access an action instance sends its mail-merge content through: Instance is the
/// channel's SendGrid Web API v3 access (SendGridWebAccessVersion3), which also sends over SMTP
/// when the channel has SMTP enabled.
/// </summary>
public sealed class SendGridWebAccess
{
    public SendGridWebAccess(ChannelSendGrid channel, bool verifyAccount)
    {
        Instance = new SendGridWebAccessVersion3(channel, verifyAccount);
    }

    public ISendGridWebAccess Instance { get; }
}
