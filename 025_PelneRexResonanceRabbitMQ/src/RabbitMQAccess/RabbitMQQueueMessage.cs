using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;
using RabbitMQ.Client;

namespace PelneRex.Resonance.RabbitMQAccess
{
    /// <summary>
    /// A message read with retain and lock: it stays unacknowledged on its channel until it is
    /// removed (ack) or its lock is abandoned (nack, back to the queue).
    /// </summary>
    public class RabbitMQQueueMessage : QueueMessage
    {
        private IChannel _channel;
        private ulong _deliveryTag;

        internal void SetLock(IChannel channel, ulong deliveryTag)
        {
            _channel = channel;
            _deliveryTag = deliveryTag;
        }

        public override async Task RemoveMessageAsync()
        {
            if (_channel != null)
            {
                await _channel.BasicAckAsync(_deliveryTag, false).ConfigureAwait(false);
                _channel = null;
            }
        }

        public override async Task AbandonLockAsync()
        {
            if (_channel != null)
            {
                await _channel.BasicNackAsync(_deliveryTag, false, true).ConfigureAwait(false);
                _channel = null;
            }
        }
    }
}
