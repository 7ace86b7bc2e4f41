using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;
using RabbitMQ.Client;

namespace PelneRex.Resonance.RabbitMQAccess
{
    /// <summary>
    /// One RabbitMQ queue, reached through the default exchange: messages are published with the
    /// queue name as routing key and read one at a time with basic.get. The queue is declared
    /// durable when the instance is created, and messages are sent persistent.
    /// </summary>
    public class RabbitMQQueueInstance : QueueInstanceBase
    {
        private IConnection _connection;
        private IChannel _channel;
        private string _queueName;

        /// <summary>
        /// RabbitMQ's default largest message (max_message_size) is 128 MiB.
        /// </summary>
        public override long? MaxMessageSizeBytes => 134217728L;

        public void Initialize(string hostName, string virtualHost, string userName, string password, string queuePath)
        {
            var factory = new ConnectionFactory
            {
                HostName = hostName,
                VirtualHost = string.IsNullOrWhiteSpace(virtualHost) ? "/" : virtualHost,
                UserName = userName,
                Password = password
            };
            _queueName = queuePath;
            _connection = factory.CreateConnectionAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            _channel = _connection.CreateChannelAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            _channel.QueueDeclareAsync(_queueName, true, false, false, null).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Polls the queue until a message arrives or timeout seconds have passed. Without retain
        /// and lock the message is acknowledged as it is read; with it, it stays locked until the
        /// message is removed (ack) or its lock abandoned (back to the queue), or this instance is
        /// closed (back to the queue).
        /// </summary>
        public override async Task<QueueMessage> ReadNextAsync(int timeout)
        {
            var queueMessage = new RabbitMQQueueMessage
            {
                IsQueueEmpty = false,
                IsParsedOK = false
            };
            var stopAt = DateTime.UtcNow.AddSeconds(Math.Max(timeout, 0));
            while (true)
            {
                var result = await _channel.BasicGetAsync(_queueName, !RetainAndLock).ConfigureAwait(false);
                if (result != null)
                {
                    queueMessage.Parse(Encoding.UTF8.GetString(result.Body.Span));
                    if (RetainAndLock)
                    {
                        queueMessage.SetLock(_channel, result.DeliveryTag);
                    }
                    return queueMessage;
                }
                if (DateTime.UtcNow >= stopAt)
                {
                    queueMessage.IsQueueEmpty = true;
                    return queueMessage;
                }
                await Task.Delay(100).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Publishes the body persistent to the queue; daysExpiry above 0 becomes the message's
        /// time to live, the label its type and the queue properties its headers. Blank bodies are
        /// not sent.
        /// </summary>
        public override async Task SendMessageAsync(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string> queueProperties = null)
        {
            if (string.IsNullOrWhiteSpace(messageBody))
            {
                return;
            }
            var properties = new BasicProperties
            {
                Persistent = true,
                Type = messageLabel
            };
            if (daysExpiry > 0)
            {
                properties.Expiration = ((long)TimeSpan.FromDays(daysExpiry).TotalMilliseconds).ToString(CultureInfo.InvariantCulture);
            }
            if (queueProperties != null && queueProperties.Count > 0)
            {
                properties.Headers = new Dictionary<string, object>();
                foreach (var property in queueProperties)
                {
                    properties.Headers[property.Key] = property.Value;
                }
            }
            await _channel.BasicPublishAsync(string.Empty, _queueName, false, properties, Encoding.UTF8.GetBytes(messageBody)).ConfigureAwait(false);
        }

        public override async Task<long?> GetPendingMessageCountAsync(string queueName)
        {
            return await _channel.MessageCountAsync(string.IsNullOrWhiteSpace(queueName) ? _queueName : queueName).ConfigureAwait(false);
        }

        public override async Task DeleteQueueAsync(string queueName, QueueFunction action)
        {
            await _channel.QueueDeleteAsync(string.IsNullOrWhiteSpace(queueName) ? _queueName : queueName, false, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Closes the channel and the connection; messages still locked go back to the queue.
        /// </summary>
        public override async Task CloseAsync()
        {
            try
            {
                if (_channel != null)
                {
                    await _channel.CloseAsync().ConfigureAwait(false);
                    _channel.Dispose();
                    _channel = null;
                }
                if (_connection != null)
                {
                    await _connection.CloseAsync().ConfigureAwait(false);
                    _connection.Dispose();
                    _connection = null;
                }
            }
            catch (Exception exception)
            {
                Trace.TraceError(typeof(RabbitMQQueueInstance).FullName + Environment.NewLine + exception);
            }
        }
    }
}
