/*
 * Reports whether any message removal passed and lists the messages that failed.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    public record RemoveAllMessagesResult
    {
        public bool AnyPasses { get; set; }

        public List<OperationalTriggerMessage> Failures { get; set; }

        /// <summary>
        /// Failures starts as an empty list, not null.
        /// </summary>
        public RemoveAllMessagesResult()
        {
            Failures = new List<OperationalTriggerMessage>();
        }
    }
}
