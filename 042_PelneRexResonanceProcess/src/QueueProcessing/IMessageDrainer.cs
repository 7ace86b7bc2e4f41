using PelneRex.Shared.Queues;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// The type parameter ties a drainer to a specific IQueueReader implementation.
    /// </summary>
    internal interface IMessageDrainer<T> where T : IQueueReader
    {
        /// <summary>
        /// Bootstrap the drainer - this must be called before any other methods.
        /// </summary>
        /// <param name="queueConnector"></param>
        /// <returns></returns>
        Task InitializeAsync(IQueueConnector queueConnector);
        /// <summary>
        /// Drain the queue. This method returns once there's nothing left to be drained.
        /// </summary>
        Task ReadQueueAsync(CancellationToken cancellationToken);
        /// <summary>
        /// Return the event counter
        /// </summary>
        /// <returns></returns>
        QueueCounterStats GetStats();
    }

}
