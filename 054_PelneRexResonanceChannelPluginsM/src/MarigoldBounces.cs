/*
 * Gives each bounce kind a number. Most step by 100 from 1100 to 2600, and the two cm- kinds sit
 * at 9001 and 9002.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold;

/// <summary>
/// Possible bounces returned from the Marigold API
/// </summary>
internal enum MarigoldBounces
{
    /// <summary>
    /// No category string matches this member, and its value falls between BadDomain and
    /// BadMailBox.
    /// </summary>
    HardBounce = 1350,
    BadDomain = 1300,
    BadMailBox = 1400,
    CmHardBounce = 9001,
    BadConfiguration = 1100,
    BadConnection = 1200,
    ContentRelated = 1500,
    InactiveMailBox = 1600,
    MessageExpired = 1700,
    NoAnswerFromHost = 1800,
    Other = 1900,
    PolicyRelated = 2000,
    ProtocolErrors = 2100,
    QuotaIssues = 2200,
    RelayingIssues = 2300,
    RoutingErrors = 2400,
    SpamRelated = 2500,
    VirusRelated = 2600,
    CmSoftBounce = 9002
}
