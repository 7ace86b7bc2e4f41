/*
 * Lists the bounce categories as lowercase hyphenated strings. Each constant has a member of the
 * same name in MarigoldBounces, which gives that category a number. MarigoldBounces also has
 * HardBounce, which has no string here.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold;

/// <summary>
/// The names of the bounce categories that get sent back from Marigold.
/// </summary>
internal static class MarigoldBounceCategoryNames
{
    public const string BadDomain = "bad-domain";
    public const string BadMailBox = "bad-mailbox";
    /// <summary>
    /// The two cm- names map to enum values 9001 and 9002, outside the 1100 to 2600 range of the
    /// other categories.
    /// </summary>
    public const string CmHardBounce = "cm-hard-bounce";
    public const string BadConfiguration = "bad-configuration";
    public const string BadConnection = "bad-connection";
    public const string ContentRelated = "content-related";
    public const string InactiveMailBox = "inactive-mailbox";
    public const string MessageExpired = "message-expired";
    public const string NoAnswerFromHost = "no-answer-from-host";
    public const string Other = "other";
    public const string PolicyRelated = "policy-related";
    public const string ProtocolErrors = "protocol-errors";
    public const string QuotaIssues = "quota-issues";
    public const string RelayingIssues = "relaying-issues";
    public const string RoutingErrors = "routing-errors";
    public const string SpamRelated = "spam-related";
    public const string VirusRelated = "virus-related";
    public const string CmSoftBounce = "cm-soft-bounce";
}
