/*
 * Consumer contract for a typed queue. It carries a consumer tag and receives each delivery
 * through separate pre-acknowledgement and post-acknowledgement handlers, plus notifications for
 * channel shutdown, cancellation and cancel requests.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public interface IQueueConsumer<T>
    {
        string ConsumerTag { get; set; }

        Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, T message);

        Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, T message);

        Task OnChannelShutdownAsync();

        Task OnCancelAsync();

        Task RequestCancelAsync();
    }
}
