using PelneRex.Resonance.Process.Triggers;
using System;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Tracks the lock, progress and trigger of one thread firing triggers.
    /// </summary>
    public class TriggerFireThread
    {
        /// <summary>
        /// The UUID of the current lock that exists on the thread.
        /// </summary>
        public Guid LockID { get; set; }

        /// <summary>
        /// When the lock on this thread will expire.
        /// </summary>
        public DateTime LockExpiry { get; set; }

        /// <summary>
        /// If the work on this thread has completed.
        /// </summary>
        public bool HasCompleted { get; set; }

        /// <summary>
        /// The trigger that the thread is currently executing.
        /// </summary>
        public ITrigger? Trigger { get; set; }
    }
}
