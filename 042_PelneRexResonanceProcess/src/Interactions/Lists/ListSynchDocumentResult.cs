/*
 * Plain data holders that report list-synchronisation totals and per-name metric counts separately
 * for outbound and inbound directions, each flagged as supported or not.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Lists
{
    public class ListSynchCumulativeResults
    {
        public Boolean SupportsOutboundResults { get; set; }
        public Boolean SupportsInboundResults { get; set; }

        public ListSynchCumulativeResult OutboundResults { get; set; }
        public ListSynchCumulativeResult InboundResults { get; set; }
    }

    public class ListSynchCumulativeResult
    {
        /// <summary>
        /// Nullable, so a missing total can be told apart from a total of zero.
        /// </summary>
        public Int64? TotalCount { get; set; }
        public List<ListSyncMetric> Metrics { get; set; }
    }

    public class ListSyncMetric
    {
        public String Name { get; set; }
        public Int64 Count { get; set; }
    }
}
