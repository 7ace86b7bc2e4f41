/*
 * Carries one queue message with its thread id and channel execution data. Clone copies Message
 * through Message's own Clone, so a null Message stays null, and assigns
 * ListenerChannelExecutionArgs directly.
 */
using System;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    public class QueueMessageArguments
    {
        public Int64 ThreadID { get; set; }
        public OperationalTriggerMessages Message { get; set; }
        public ListenerChannelExecution ListenerChannelExecutionArgs { get; set; }

        public QueueMessageArguments Clone()
        {
            return new QueueMessageArguments
            {
                ThreadID = this.ThreadID,
                ListenerChannelExecutionArgs = this.ListenerChannelExecutionArgs,
                Message = Message?.Clone(),
            };
        }
    }
}
