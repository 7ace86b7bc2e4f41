/*
 * Holds the refresh and lock state of an attribute's values: a pending flag, a lock with its
 * timestamp, and the last refresh time.
 */
using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    public class AttributeValuesStateInfo
    {
        public bool PendingRefresh { get; set; }

        public bool IsLocked { get; set; }

        public DateTime? LockTimestamp { get; set; }

        /// <summary>
        /// Can serialize null
        /// </summary>
        public DateTime? LastRefresh { get; set; }
    }
}
