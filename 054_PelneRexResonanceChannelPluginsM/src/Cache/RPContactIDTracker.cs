using System.Text.Json.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Cache
{
    /// <summary>
    /// Inclusive range of contact IDs for one batch; a bound of zero or below marks the range as
    /// unset.
    /// </summary>
    public class RPContactIDTracker
    {
        /// <summary>
        /// Short JSON names keep the cached form compact; renaming them breaks reading caches
        /// already written.
        /// </summary>
        [JsonPropertyName("mst")]
        public long MinRPContactID { get; set; }

        [JsonPropertyName("lst")]
        public long MaxRPContactID { get; set; }

        [JsonPropertyName("cnf")]
        public bool IsConfirmed { get; set; }

        public bool Contains(long rpContactID)
        {
            // Both bounds must be positive, so an unset tracker (0..0) never matches, even for ID
            // 0.
            return this.MinRPContactID > 0
                && this.MaxRPContactID > 0
                && this.MinRPContactID <= rpContactID
                && this.MaxRPContactID >= rpContactID;
        }

        /// <summary>
        /// From a collection of candidate batches, return the batch that contains the
        /// given RPContactID. Returns <c>null</c> when no batch covers it.
        ///
        /// A confirmed batch is preferred, but an unconfirmed batch that covers the
        /// requested ID is returned when no confirmed cover exists.
        /// </summary>
        public static RPContactIDTracker FindCovering(
            System.Collections.Generic.IEnumerable<RPContactIDTracker> batches,
            long rpContactID)
        {
            if (batches == null)
            {
                return null;
            }

            // Kept so the first unconfirmed cover in enumeration order wins when no confirmed
            // cover appears.
            RPContactIDTracker firstUnconfirmedCover = null;
            foreach (var b in batches)
            {
                if (b == null || !b.Contains(rpContactID))
                {
                    continue;
                }

                if (b.IsConfirmed)
                {
                    // A confirmed cover ends the scan at once, even after an unconfirmed one was
                    // seen.
                    return b;
                }

                firstUnconfirmedCover ??= b;
            }

            return firstUnconfirmedCover;
        }
    }
}
