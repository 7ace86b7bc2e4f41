/*
 * Tracks one message being handled by a BackgroundWorker, together with its thread id, expiry time
 * and completion flag.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    public class QueueMessageThread
    {
        public DateTime ExpiryDate { get; set; }
        public bool HasCompleted { get; set; }
        public Int64 ThreadID { get; set; }
        public BackgroundWorker Worker { get; set; }
        public OperationalTriggerMessages Message { get; set; }
    }
}
