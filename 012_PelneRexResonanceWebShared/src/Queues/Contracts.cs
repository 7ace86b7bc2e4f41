/*
 * Defines the contract for a queue factory that takes key-value configuration settings through
 * Initialize and creates queue instances for a path, function and lock duration, with an error
 * handler attached. It also reports its queue type and whether it offers a connectivity tester.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public interface IQueueInstanceFactory
    {
        void Initialize(List<PelneRex.Shared.Configuration.Core.KeyValueConfig> settings);

        /// <summary>
        /// The async and sync forms take the same arguments; the partition handler defaults to null
        /// and retain-and-lock defaults to false.
        /// </summary>
        Task<IQueueInstance> GetInstanceAsync(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler partitionHandler = null, bool retainAndLock = false);

        IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler partitionHandler = null, bool retainAndLock = false);

        string QueueType { get; }

        bool IsConnectivityTestSupported { get; }

        PelneRex.Resonance.Web.Shared.Base.IWebConnectivityTester GetConnectivityTester();
    }
}
