/*
 * Supplies MSMQ queue instances through the shared factory base. It reports its queue type as
 * MSMQ, supports no connectivity testing and returns a null tester, reads no settings, and opens a
 * new QueueInstanceMSMQ on every GetInstance call.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.Security;

namespace PelneRex.Shared.Queues
{
    public class QueueInstanceFactoryMSMQ : QueueInstanceFactoryBase
    {
        public override string QueueType
        {
            get
            {
                return "MSMQ";
            }
        }

        public override bool IsConnectivityTestSupported
        {
            get { return false; }
        }

        public override IWebConnectivityTester GetConnectivityTester()
        {
            return null;
        }

        public override IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, bool retainAndLock)
        {
            QueueInstanceMSMQ queueInstance = new QueueInstanceMSMQ();
            // The queue is opened here, so if the open produces no queue, GetInstance throws.
            queueInstance.InitializeQueue(queuePath, function);

            return queueInstance;
        }

        public override void Initialize(List<KeyValueConfig> settings)
        {
        }
    }
}
