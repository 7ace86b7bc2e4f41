/*
 * Holds the result of one batch read. The Messages list starts empty, so a read that finds nothing
 * still returns a usable list.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public class QueueMessageBatch
    {
        public QueueMessageBatch()
        {
            Messages = new List<QueueMessage>();
        }

        public bool IsQueueEmpty { get; set; }
        public Exception QueueException { get; set; }
        public List<QueueMessage> Messages { get; set; }
    }
}
