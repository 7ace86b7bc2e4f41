/*
 * Queue connector for MSMQ. It has no factory settings, creates a new QueueInstanceFactoryMSMQ on
 * each call, and reports that connectivity testing is unsupported.
 */
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Globalization;
using System.Collections.Generic;

namespace PelneRex.Shared.Queues
{
    public class QueueConnectorMSMQ : QueueConnectorBase
    {
        /// <summary>
        /// An empty list makes the configuration JSON carry an empty Settings array.
        /// </summary>
        protected override List<KeyValueConfig> GetFactorySettings()
        {
            return new List<KeyValueConfig>();
        }

        public override IQueueInstanceFactory GetInstanceFactory()
        {
            return new QueueInstanceFactoryMSMQ();
        }

        public override string SubTypeName
        {
            get
            {
                return "MSMQ";
            }
        }
        public override string DisplayName
        {
            get
            {
                return Globalization.Shared.MicrosoftMessageQueueing;
            }
        }

        /// <summary>
        /// The base GetConnectivityTester does not read this property. It checks the factory's flag
        /// instead.
        /// </summary>
        public override bool IsConnectivityTestSupported
        {
            get
            {
                return false;
            }
        }
    }
}
