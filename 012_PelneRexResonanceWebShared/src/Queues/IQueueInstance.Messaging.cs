using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public partial interface IQueueInstance : IAsyncDisposable
    {
        /// <summary>
        /// Gets or sets the retain and lock state of messages in the queue. If retained, messages that are not
        /// delt with or failed to be dealt with prior to this getting disposed are rolled back to the start and
        /// released for other readers.
        /// </summary>
        bool RetainAndLock { get; set; }

        /// <summary>
        /// Reads next message in the bus.
        /// </summary>
        /// <param name="timeout">How long to wait for the next message to arrive, in seconds.</param>
        /// <returns>Next message or NULL if there was no next message to read.</returns>
        Task<QueueMessage?> ReadNextAsync(int timeout);

        /// <summary>
        /// Check IsSingleBatchReadSupported before relying on a batch read. The result may be null.
        /// </summary>
        Task<QueueMessageBatch?> ReadBatchAsync(int batchSize, int timeout);
        bool IsSingleBatchReadSupported { get; }
        bool IsSendQueueResultSupported { get; }
        /// <summary>
        /// Nullable, so callers must handle a queue that reports no size limit.
        /// </summary>
        long? MaxMessageSizeBytes { get; }

        /// <summary>
        /// Gets the number of messages in the specified queue that are pending for consumption. Returns NULL
        /// if this queue doesn't support the operation of detail message count functions.
        /// </summary>
        Task<long?> GetPendingMessageCountAsync(string queueName);

        Task CloseAsync();
        /// <summary>
        /// daysExpiry is given in days; queue properties are optional.
        /// </summary>
        Task SendMessageAsync(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string>? queueProperties = null);

        /// <summary>
        /// Blocking send; unlike SendMessage, it takes no queue properties.
        /// </summary>
        void SendMessageAndWait(string messageBody, int daysExpiry, string messageLabel);

        /// <summary>
        /// The action argument selects how the queue is deleted.
        /// </summary>
        Task DeleteQueueAsync(string queueName, QueueFunction action);

        ISendQueueResults? GetSendQueueResults(string queueName);

        /// <summary>
        /// The tenant ID is settable after the instance is created.
        /// </summary>
        Guid TenantID { get; set; }
        /// <summary>
        /// Synchronous counterparts of the async calls above, with the same arguments.
        /// </summary>
        void Close();
        QueueMessage? ReadNext(int timeout);
        QueueMessage? ReadNext() => ReadNext(0);
        QueueMessageBatch? ReadBatch(int batchSize, int timeout);
        QueueMessageBatch? ReadBatch(int batchSize) => ReadBatch(batchSize, 0);

        void DeleteQueue(string queueName, QueueFunction action);
        void SendMessage(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string>? queueProperties = null);
    }
}
