/*
 * Counters for one contact export run, plus the set of RPContactID ranges whose batches are still
 * unconfirmed.
 */
using PelneRex.Resonance.ChannelPlugins.Marigold.Cache;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

internal class BatchExportContactResult
{
    public long InvalidRowCount { get; set; }
    public long TotalRowCount { get; set; }
    public long TotalRowSkipped { get; set; }
    public long TotalRowUnconfirmed { get; set; }
    public HashSet<RPContactIDTracker> UnconfirmedBatches { get; } = new HashSet<RPContactIDTracker>();
}
