/*
 * Holds the outcome of one drain of the send buffer. SendMessages counts failures, keeps the last
 * error text and marks completion, and ExtendedResults is a thread-safe map for extra values.
 */
using System.Collections.Concurrent;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public class SendQueueResults : ISendQueueResults
    {
        public SendQueueResults()
        {
        }

        public bool IsSendingCompleted { get; set; } = false;
        public int ErrorCount { get; set; } = 0;
        public string? LastErrorMessage { get; set; }
        public ConcurrentDictionary<string, object> ExtendedResults { get; set; } = new();
    }
}
