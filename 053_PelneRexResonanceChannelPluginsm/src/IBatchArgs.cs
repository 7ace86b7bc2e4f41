/*
 * Defines one batch's state (cached contact rows, batch number, error and completion flag) with a
 * cache key and an UpdateCache method that outputs a log message.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse;

public interface IBatchArgs
{
    List<Dictionary<string, object>>? CachedContacts { get; set; }
    int Batch { get; set; }
    System.Exception? Error { get; set; }
    bool IsCompleted { get; set; }
    bool TrackLastRPContactID { get; set; }

    string ExecutionCacheKey { get; set; }

    void UpdateCache(out string logMessage);
}
