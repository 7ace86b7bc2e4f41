/*
 * Queue instance with no working transport: reads report NotSupportedException inside the message,
 * sends throw it, and closing does nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;

namespace PelneRex.Shared.Queues
{
    public class QueueInstanceMSMQ : QueueInstanceBase
    {
        /// <summary>
        /// The failure is returned in QueueException rather than thrown, so a polling loop must
        /// check that property.
        /// </summary>
        public override async Task<QueueMessage> ReadNextAsync(int timeout)
        {
            return await Task.FromResult(new QueueMessage
            {
                QueueException = new NotSupportedException(),
            });
        }

        public override Task SendMessageAsync(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string> queueProperties)
        {
            throw new NotSupportedException();
        }

        public override Task CloseAsync()
        {
            return Task.CompletedTask;
        }
    }
}
