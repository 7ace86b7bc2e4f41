/*
 * Plugs MSMQ into the queue factory scheme as a placeholder type that reports no connectivity
 * testing and takes no settings. Only the async path yields an instance, whose reads report
 * NotSupportedException; the sync path throws.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Queues
{
    public class QueueInstanceFactoryMSMQ : QueueInstanceFactoryBase
    {
        public override string QueueType => "MSMQ";

        /// <summary>
        /// Callers should check this flag, since GetConnectivityTester below returns null.
        /// </summary>
        public override bool IsConnectivityTestSupported => false;

        public override IWebConnectivityTester GetConnectivityTester()
        {
            return null;
        }

        /// <summary>
        /// Only GetInstanceAsync produces an instance; this sync overload always throws.
        /// </summary>
        public override IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler partitionHander = null, bool retainAndLock = false)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Every argument is ignored; each call returns a new QueueInstanceMSMQ.
        /// </summary>
        public override async Task<IQueueInstance> GetInstanceAsync(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler partitionHander = null, bool retainAndLock = false)
        {
            return await Task.FromResult(new QueueInstanceMSMQ());
        }

        /// <summary>
        /// Settings are accepted and discarded, so Initialize may be called in any order.
        /// </summary>
        public override void Initialize(List<KeyValueConfig> settings) { }
    }
}
