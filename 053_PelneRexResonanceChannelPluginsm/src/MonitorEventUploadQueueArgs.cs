/*
 * Bundles the upload tasks, the queue path and an optional stats cache key into one argument
 * object, with no behavior of its own.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class MonitorEventUploadQueueArgs
    {
        public ICollection<Task<EventUploadQueueResults>> UploadEventQueueTasks { get; set; } = null!;
        public string EventUploadQueuePath { get; set; } = null!;
        public string? EventUploadQueueStatsCacheKey { get; set; }
    }
}
