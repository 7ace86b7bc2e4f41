/*
 * Contract for a cancellable message processor tied to an IQueueReader type, reporting stats and
 * accepting cancel requests.
 */
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    internal interface IMessageProcessor<T> where T : IQueueReader
    {
        Task ExecuteAsync(CancellationToken cancellationToken);
        QueueCounterStats GetStats();
        Task RegisterInternalQueueConsumer();
        Task RequestCancelAsync();
    }
}
