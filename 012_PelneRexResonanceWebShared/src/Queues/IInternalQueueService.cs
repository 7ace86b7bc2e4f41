using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    /// <summary>
    /// Interface for a generic queue service within the resonance grid.
    /// </summary>
    public interface IInternalQueueService
    {
        /// <summary>
        /// Read-only configuration for this queue service.
        /// </summary>
        InternalQueueConfig Configuration { get; }

        /// <summary>
        /// Initializes a new queue within the grid.
        /// </summary>
        Task IntializeQueue(Guid channelId, string queueName, bool isDurable = false, bool isExclusive = false, bool isAutoDelete = false);

        /// <summary>
        /// Closes the specified channel.
        /// </summary>
        /// <param name="channelId">Channel identifier previously provided during PublishMessage or AddQueueListenerAsync.</param>
        Task CloseChannelAsync(Guid channelId);

        /// <summary>
        /// The string overload defaults the content type to application/json; the generic overload
        /// takes no content type.
        /// </summary>
        Task PublishMessage(Guid channelId, string queueName, string message, string contentType = "application/json");
        Task PublishMessage<T>(Guid channelId, string queueName, T message);

        /// <summary>
        /// Durable, exclusive and auto-delete default to false, as in IntializeQueue. The returned
        /// string pairs with the consumerTag argument of CancelConsumer.
        /// </summary>
        Task<string> AddQueueConsumerAsync<T>(Guid channelId, string queueName, IQueueConsumer<T> queueSubscriber, bool isDurable = false, bool isExclusive = false, bool isAutoDelete = false);

        Task DeleteQueue(Guid channelId, string queueName);

        /// <summary>
        /// Takes the tag string returned when the consumer was added.
        /// </summary>
        Task CancelConsumer(Guid channelId, string consumerTag);
    }
}
