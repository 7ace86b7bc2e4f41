using PelneRex.Resonance.Web.Shared.Queues;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    /// <summary>
    /// Use when determining trigger options(filter, batch etc)
    /// </summary>
    public class BatchTriggerQueueMessages
    {
        /// <summary>
        /// The actual queue msg.
        /// </summary>
        public QueueMessage? QueueMsg { get; set; }

        /// <summary>
        /// Uses to store qoperational trigger and tags tied to the trigger so we could identify similar trigger
        /// </summary>
        public List<OperationalTriggerDetails> TriggerDetails { get; set; }
    }


}
