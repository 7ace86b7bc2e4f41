/*
 * Names the fulfillment states as string constants.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold;

public static class MarigoldFulfillmentStateNames
{
    public const string Opened = "Opened";
    public const string SoftBounced = "SoftBounced";
    public const string HardBounced = "HardBounced";
    public const string ClickThrough = "ClickThrough";
    public const string Unsubscribed = "Unsubscribed";
    /// <summary>
    /// Only this value is lowercase, so a case-sensitive comparison with "Sent" will not match it.
    /// </summary>
    public const string Sent = "sent";
    public const string Targeted = "Targeted";
};
