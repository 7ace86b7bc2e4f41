/*
 * Turns a list of key/value settings into credentials, a region index and a visibility timeout,
 * then passes them to each SQSQueueInstance it builds. Initialize must run before GetInstance,
 * because GetInstance reads only the properties that Initialize fills. The decrypted secret key
 * and the region index are stored on the factory and shared by every instance it creates. It also
 * supplies an SQSQueueTester bound to itself, so connectivity checks use the same settings.
 */
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Collections.Generic;

namespace PelneRex.Amazon.Server.AWSQueue
{
    /// <summary>
    /// The factory for AWS SQS queue instances.
    /// </summary>
    public class SQSQueueFactory : QueueInstanceFactoryBase
    {
        /// <summary>
        /// Access key id.
        /// </summary>
        /// <returns></returns>
        public string AccessKey { get; set; }

        /// <summary>
        /// Secret key for the user.
        /// </summary>
        /// <returns></returns>
        public string SecretKey { get; set; }

        /// <summary>
        /// The configured region endpoint.
        /// </summary>
        /// <returns></returns>
        public int RegionEndPointInt { get; set; }

        /// <summary>
        /// The duration of a lock to hide messages from other readers when using
        /// retain and lock.
        /// </summary>
        /// <returns></returns>
        public int VisibilityTimeout { get; set; }

        /// <inheritdoc />
        public override string QueueType
        {
            get { return "AWS SQS Connector"; }
        }

        /// <inheritdoc />
        public override bool IsConnectivityTestSupported
        {
            get { return true; }
        }

        /// <inheritdoc />
        public override IWebConnectivityTester GetConnectivityTester()
        {
            // The tester calls back into this factory's GetInstance, so it tests with whatever
            // settings the factory holds at that moment.
            return new SQSQueueTester { Factory = this };
        }

        /// <inheritdoc />
        public override IQueueInstance GetInstance(
            string queuePath, 
            QueueFunction function, 
            int lockDuration, 
            IQueueErrorHandler errorHandler, 
            IPartitionHandler partitionHander = null, 
            bool retainAndLock = false)
        {
            var instance = new SQSQueueInstance();
            instance.RetainAndLock = retainAndLock;
            instance.QueueErrorHandler = errorHandler;
            // Any RegionEndPointInt below 0 or above 8, such as -1 or 12, leaves the region at
            // US_East_Virginia.
            var region = RegionEndpointEnum.US_East_Virginia;
            if (RegionEndPointInt >= 0 && RegionEndPointInt <= 8)
            {
                region = (RegionEndpointEnum)RegionEndPointInt;
            }
            // The VisibilityTimeout setting becomes the instance's lock duration in seconds. The
            // instance connects here and may create the queue, so GetInstance can throw on network
            // or credential errors.
            instance.Initialize(AccessKey, SecretKey, region, queuePath, VisibilityTimeout);
            return instance;
        }

        /// <inheritdoc />
        public override void Initialize(List<KeyValueConfig> settings)
        {
            AccessKey = WebConfigurationHelper.GetKeyValue<string>("AccessKey", settings, string.Empty);
            SecretKey = WebConfigurationHelper.GetDecryptedKeyValue("SecretKey", settings, string.Empty);
            RegionEndpointEnum region;
            // Enum.TryParse accepts either a member name or a numeric string; a missing or
            // unrecognised value falls back to index 0.
            if (Enum.TryParse<RegionEndpointEnum>(WebConfigurationHelper.GetKeyValue<string>("RegionEndpoint", settings, string.Empty), out region))
            {
                RegionEndPointInt = (int)region;
            }
            else
            {
                RegionEndPointInt = 0;
            }
            // Defaults to 300 seconds when the setting is absent.
            VisibilityTimeout = WebConfigurationHelper.GetKeyValue<int>("VisibilityTimeout", settings, 300);
        }
    }
}
