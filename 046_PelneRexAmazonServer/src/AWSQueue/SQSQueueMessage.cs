/*
 * Holds one received SQS message along with what is needed to act on it later.
 * SetMessageDetailsAsync parses the body and either deletes the message at once or keeps its
 * receipt handle. The lock and remove methods then pass that handle back to the owning
 * SQSQueueInstance.
 */
using PelneRex.Resonance.Web.Shared.Queues;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace PelneRex.Amazon.Server.AWSQueue
{
    /// <summary>
    /// The queue message defination for AWS messages.
    /// </summary>
    public class SQSQueueMessage : QueueMessage
    {
        private string _receiptHandle;
        private SQSQueueInstance _instance;

        /// <summary>
        /// Set the message details.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="retainAndLock"></param>
        /// <returns></returns>
        public async Task SetMessageDetailsAsync(SQSQueueInstance instance, global::Amazon.SQS.Model.Message message, bool retainAndLock)
        {
            _instance = instance;
            string receptHandle = message.ReceiptHandle;
            base.Parse(message.Body);
            // Unparseable messages are deleted even in retain mode, so they are not redelivered
            // after the visibility timeout.
            if (!retainAndLock || !IsParsedOK)
            {
                await _instance.RemoveMessageAsync(receptHandle).ConfigureAwait(false);
            }
            else
            {
                // Only retained messages keep a handle; for all others the lock and remove methods
                // below do nothing.
                _receiptHandle = receptHandle;
            }
        }

        /// <inheritdoc />
        public override async Task AbandonLockAsync()
        {
            if (_instance != null && !String.IsNullOrWhiteSpace(_receiptHandle))
            {
                await _instance.AbandonLockAsync(_receiptHandle).ConfigureAwait(false);
            }
        }

        /// <inheritdoc />
        public override async Task RefreshLockAsync()
        {
            if (_instance != null && !String.IsNullOrWhiteSpace(_receiptHandle))
            {
                await _instance.RefreshLockAsync(_receiptHandle).ConfigureAwait(false);
            }
        }

        /// <inheritdoc />
        public override async Task RemoveMessageAsync()
        {
            try
            {
                // Errors here are traced rather than thrown, unlike the two lock methods, which
                // let them propagate.
                if (_instance != null && !string.IsNullOrWhiteSpace(_receiptHandle))
                {
                    await _instance.RemoveMessageAsync(_receiptHandle).ConfigureAwait(false);
                }
            }
            catch (Exception exception)
            {
                Trace.TraceError(exception.ToString());
            }
        }
    }
}
