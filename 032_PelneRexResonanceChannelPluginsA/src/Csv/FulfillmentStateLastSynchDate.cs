/*
 * A plain holder with no logic: twelve nullable times, one per engagement state, each null until a
 * caller sets it.
 */
using System;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// The latest event time read for each engagement state while a file is imported.
    /// </summary>
    public class FulfillmentStateLastSynchDate
    {
        public DateTime? OpenLastSynch { get; set; }
        public DateTime? ClickThroughLastSynch { get; set; }
        public DateTime? SentLastSynch { get; set; }
        public DateTime? OptOutLastSynch { get; set; }
        public DateTime? SoftBounceLastSynch { get; set; }
        public DateTime? HardBounceLastSynch { get; set; }
        public DateTime? SuppressedLastSynch { get; set; }
        /// <summary>
        /// The Reply properties split replies by kind: abuse, change of address, mail block, mail
        /// restriction, and any other reply.
        /// </summary>
        public DateTime? ReplyAbuseLastSynch { get; set; }
        public DateTime? ReplyChangeAddressLastSynch { get; set; }
        public DateTime? ReplyMailBlockLastSynch { get; set; }
        public DateTime? ReplyMailRestrictionLastSynch { get; set; }
        public DateTime? ReplyOtherLastSynch { get; set; }
    }
}
