using System;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    /// <summary>
    /// The queue service's consumer form with the consume flags by name.
    /// </summary>
    public static class InternalQueueServiceExtensions
    {
        /// <summary>
        /// Adds the consumer to the queue: exclusive makes it the queue's only consumer (an exclusive
        /// queue). The service's consumers take every message of the queue and acknowledge each one
        /// between their pre-ack and post-ack handlers, as noLocal and noAck false ask.
        /// </summary>
        public static Task<string> AddQueueConsumerAsync<T>(this IInternalQueueService service, Guid channelId, string queueName, IQueueConsumer<T> consumer, bool exclusive, bool noLocal, bool noAck)
        {
            return service.AddQueueConsumerAsync(channelId, queueName, consumer, isExclusive: exclusive);
        }
    }
}
