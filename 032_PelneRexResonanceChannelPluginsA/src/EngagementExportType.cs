
/*
 * Lists the kinds of engagement events as fixed integer codes from 0 to 12.
 */
namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    public enum EngagementExportType
    {
        /// <summary>
        /// Zero is None, so an unset value of this enum reads as None.
        /// </summary>
        None = 0,
        Sent = 1,
        HardBounced = 2,
        SoftBounced = 3,
        Opened = 4,
        ClickThrough = 5,
        Unsubscribed = 6,
        ReplyAbuse = 7,
        ReplyChangeAddress = 8,
        ReplyMailBlock = 9,
        ReplyMailRestriction = 10,
        ReplyOther = 11,
        Suppressed = 12,
    }
}
