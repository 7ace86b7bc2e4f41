using System.Diagnostics;
using System.Text.Json;

using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// Defines the queue service in memory processing cache.
    /// </summary>
    internal interface IProcessingCache
    {
        /// <summary>
        /// Must match the owning reader's BaseKey so both build the same key names.
        /// </summary>
        string BaseKey { get; }
        /// <summary>
        /// Prepares the internal queues for one queue channel.
        /// </summary>
        Task IntializeInternalQueuesAsync(Guid queueChannelId);
        /// <summary>
        /// Checked by processors before reading, so they can pause the queue instead of stopping
        /// it.
        /// </summary>
        bool IsQueuePauseRequired();
        /// <summary>
        /// Returns a lock object for the given name, used to keep work from overlapping.
        /// </summary>
        ServiceLock GetLockObject(string lockName);
    }
}
