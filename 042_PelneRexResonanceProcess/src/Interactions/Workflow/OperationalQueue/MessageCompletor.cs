/*
 * Completes a queue message by removing it, then forwards its body to an inactive or error queue
 * depending on the completion reason. The forwarded copy is sent with a time-to-live value and a
 * label. RemoveMessage is a blocking wrapper around RemoveMessageAsync. Failures are handled and
 * not rethrown, so callers aren't told whether removal or forwarding succeeded.
 */
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using System;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    public class MessageCompletor
    {
        private readonly IQueueInstance _inactiveQueue;
        private readonly IQueueInstance _errorQueue;
        /// <summary>
        /// Not readonly: a value of zero or less is replaced by 7 on first use, and that default
        /// then stays on this instance.
        /// </summary>
        private int _inactiveTTL;
        private int _errorTTL;

        #region Constructor
        public MessageCompletor(IQueueInstance inactiveQueue, IQueueInstance errorQueue, int inactiveTTL, int errorTTL)
        {
            _inactiveQueue = inactiveQueue;
            _errorQueue = errorQueue;
            _inactiveTTL = inactiveTTL;
            _errorTTL = errorTTL;
        }
        #endregion
        #region Methods
        public void RemoveMessage(QueueMessage message, QLCompletionReason reason)
        {
            // Blocks the calling thread until the async removal and any forwarding finish.
            RemoveMessageAsync(message, reason).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public async Task RemoveMessageAsync(QueueMessage message, QLCompletionReason reason)
        {
            try
            {
                //Get mesage body
                String? msg = message.MessageBodyString;
                
                //Remove the queue message
                await message.RemoveMessageAsync().ConfigureAwait(false);

                // If its a test message skip the rest
                if (msg == "Test message")
                {
                    // Test messages are removed but never forwarded, whatever the reason.
                    return;
                }
                // Any reason other than Inactive or Error only removes the message. A null target
                // queue also skips forwarding.
                switch (reason)
                {
                    case QLCompletionReason.Inactive:
                        if (_inactiveQueue != null)
                        {
                            //Plance a default if its not there already
                            if (_inactiveTTL <= 0)
                            {
                                _inactiveTTL = 7;
                            }

                            //Sends to the inactive queue
                            await _inactiveQueue.SendMessageAsync(msg, _inactiveTTL, "ql-inactive").ConfigureAwait(false);
                        }
                        break;
                    case QLCompletionReason.Error:
                        if (_errorQueue != null)
                        {
                            //Plance a default if its not there already
                            if (_errorTTL <= 0)
                            {
                                _errorTTL = 7;
                            }

                            //Sends to the error queue
                            await _errorQueue.SendMessageAsync(msg, _errorTTL, "ql-error").ConfigureAwait(false);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // If removal succeeded but forwarding failed, the message is gone and no copy is
                // sent.
                ex.HandleException();
            }
        }
        #endregion
    }
}
