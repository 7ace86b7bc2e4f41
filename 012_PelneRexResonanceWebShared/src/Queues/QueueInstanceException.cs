/*
 * Passed to the queue error handler, carrying the tenant, the occurrence count and the tracking
 * duration taken from LogError.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public class QueueInstanceException(string message, Exception innerException) : Exception(message, innerException)
    {
        public Guid ClientID { get; set; }
        public int ErrorCount { get; set; }
        public TimeSpan ErrorLogDuration { get; set; }
    }
}
