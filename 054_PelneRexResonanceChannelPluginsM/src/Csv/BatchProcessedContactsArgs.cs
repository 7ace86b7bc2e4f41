/*
 * Holds one batch of cached rows, an optional error and a completion flag, and works out the
 * RPContactID range that the batch covers.
 */
using PelneRex.Resonance.ChannelPlugins.Marigold.Cache;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

internal class BatchProcessedContactsArgs
{
    public List<CsvDataRow>? CacheDataRows { get; set; }

    public Exception? Error { get; set; }

    public bool IsCompleted { get; set; }

    /// <summary>
    /// Takes the minimum from the first row and the maximum from the last, so the range is only
    /// right if the rows are sorted by RPContactID. Returns null for a null or empty list, or when
    /// either ID isn't a number; rows with IDs 5 to 9 give Min 5 and Max 9.
    /// </summary>
    public RPContactIDTracker? GetRangeRPContactID()
    {
        if (CacheDataRows?.Any() is not true)
        {
            return null;
        }

        var firstRPContactID = CacheDataRows?.First()?.GetRPContactID();

        if (!long.TryParse(firstRPContactID, out var min))
        {
            return null;
        }

        var lastRPContactID = CacheDataRows?.Last()?.GetRPContactID();

        if (!long.TryParse(lastRPContactID, out var max))
        {
            return null;
        }

        return new RPContactIDTracker { MinRPContactID = min, MaxRPContactID = max };
    }

    public int Count => CacheDataRows?.Count ?? 0;
}
