/*
 * Builds Kafka queue instances from key-value settings. Initialize reads the settings into one
 * KafkaQueueConfig, and each GetInstance call hands that config and a consumer group id to a new
 * instance. Settings left out fall back to KafkaQueueDefaults or to the application's Kafka plugin
 * settings. The factory also supplies a connectivity tester that points back to it.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PelneRex.Resonance.KafkaQueueAccess
{
    public class KafkaQueueFactory : QueueInstanceFactoryBase
    {
        public override bool IsConnectivityTestSupported => true;
        public override string QueueType => "Kafka Queue";
        public KafkaQueueConfig Config { get; set; }

        public override PelneRex.Resonance.Web.Shared.Base.IWebConnectivityTester GetConnectivityTester()
        {
            return new KafkaQueueTester
            {
                Factory = this
            };
        }

        /// <summary>
        /// Config must be set by Initialize first, because the consumer worker reads it in its
        /// constructor. The instance's Initialize starts or reuses the worker for queuePath, so
        /// reads can begin as soon as this returns.
        /// </summary>
        public override IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler partitionHander = null, bool retainAndLock = false)
        {
            var ret = new KafkaQueueInstance
            {
                RetainAndLock = retainAndLock,
                QueueErrorHandler = errorHandler
            };

            // Without a configured GroupId the id comes from the hash of the assembly path. For
            // example, a hash of -4211 gives "nortalia-group-4211".
            var groupId = Config?.GroupId;
            if (string.IsNullOrWhiteSpace(groupId))
            {
                groupId = $"nortalia-group{Assembly.GetExecutingAssembly().Location.GetHashCode()}";
            }
            ret.Initialize(queuePath, groupId, Config);

            return ret;
        }

        public override void Initialize(List<KeyValueConfig> settings)
        {
            // RegionEndPoint is parsed as an enum member name or a numeric string; a missing or
            // unknown value leaves mskRegionEndpoint at 0.
            var regionEndPoint = WebConfigurationHelper.GetKeyValue("RegionEndPoint", settings, string.Empty);
            var mskRegionEndpoint = 0;
            RegionEndpointEnum regionToParse;
            if (Enum.TryParse(regionEndPoint, out regionToParse))
            {
                mskRegionEndpoint = (int)regionToParse;
            }

            // Plugin-wide Kafka settings supply the defaults for retry count, batch size, linger
            // time and consumer count.
            var kafka = AppSettingsConfig.Plugins.Kafka;

            // SecretKey is read through the decrypting accessor, and every other value is taken as
            // stored. A second Initialize replaces Config, which affects only instances created
            // after it.
            Config = new KafkaQueueConfig
            {
                BootstrapServers = WebConfigurationHelper.GetKeyValue("BootstrapServers", settings, string.Empty),
                Acks = WebConfigurationHelper.GetKeyValue("Acks", settings, KafkaQueueDefaults.Acks),
                CompressionType = WebConfigurationHelper.GetKeyValue("CompressionType", settings, KafkaQueueDefaults.CompressionType),
                MaxRetryAttempt = WebConfigurationHelper.GetKeyValue("MaxRetryAttempt", settings, kafka.MaxRetryAttempt),
                BatchSize = WebConfigurationHelper.GetKeyValue("BatchSize", settings, kafka.BatchSize),
                LingerTime = WebConfigurationHelper.GetKeyValue("LingerTime", settings, kafka.LingerTime),
                AccessKey = WebConfigurationHelper.GetKeyValue("AccessKey", settings, string.Empty),
                SecretKey = WebConfigurationHelper.GetDecryptedKeyValue("SecretKey", settings, string.Empty),
                MskRegionEndpoint = mskRegionEndpoint,
                UseAwsMsk = WebConfigurationHelper.GetKeyValue("UseAwsMsk", settings, false),
                IniFilePath = WebConfigurationHelper.GetKeyValue("IniFilePath", settings, string.Empty),
                NumberOfConsumers = WebConfigurationHelper.GetKeyValue("NumberOfConsumers", settings, kafka.NumberOfConsumers),
                GroupId = WebConfigurationHelper.GetKeyValue("GroupId", settings, string.Empty)
            };
        }
    }
}
