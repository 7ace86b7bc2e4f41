/*
 * Configures the realtime profile queue reader. It names its queue, key and configuration
 * settings, creates the profile processing cache bound to itself, and builds its drainers and
 * processors from the configuration values. The drainer count comes from WebCacheDataNumReaders.
 * The two output flags decide which processors run, so a reader can write to a database, to files,
 * to both or to neither.
 */
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.DatabaseMapping;
using System;
using System.Collections.Generic;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    internal class ProfileCacheQueueReader : QueueReaderBase<ProfileCacheProcessingCache>
    {
        public ProfileCacheQueueReader(Guid serviceID, QueueReaderConfiguration serviceConfiguration, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, IQueueServiceCache serviceCache, QueueServiceStatus serviceStatus, IServiceMetrics serviceMetrics, PartitionHandler partitionHandler) : base(serviceID, serviceConfiguration, connectionStrings, databaseObjects, serviceCache, serviceStatus, serviceMetrics, partitionHandler)
        {
        }

        protected override ProfileCacheProcessingCache CreateCache(IQueueServiceCache serviceCache)
        {
            // The cache gets this reader so it can check the service status when dequeuing
            // visitors.
            return new ProfileCacheProcessingCache(_serviceConfiguration, serviceCache, this);
        }

        protected override string QueueType
        {
            get
            {
                return "Realtime Profile";
            }
        }

        protected override string QueueConfigurationName
        {
            get
            {
                return "WebCacheQueuePath";
            }
        }

        public override string KeyName
        {
            get
            {
                return "profile";
            }
        }

        /// <summary>
        /// Names of the settings whose values the members below read from _configValues.
        /// </summary>
        protected override List<string> ConfigurationSettings
        {
            get
            {
                return new List<string>
                {
                    "WebCacheDataNumReaders",
                    "WebCacheOutputToDatabase",
                    "WebCacheOutputToFile",
                    "WebCacheOutputToFilePath",
                };
            }
        }

        internal bool OutputToDatabase
        {
            get
            {
                // Only a boxed true counts; false, null or a value of any other type gives false.
                return (_configValues["WebCacheOutputToDatabase"] as bool?) == true;
            }
        }

        internal bool OutputToFile
        {
            get
            {
                // Follows the same rule as OutputToDatabase: anything but a boxed true turns file
                // output off.
                return (_configValues["WebCacheOutputToFile"] as bool?) == true;
            }
        }

        protected override List<IMessageDrainer<IQueueReader>> GetMessageDrainers(string queueName, DateTime? queuesUpdated)
        {
            List<IMessageDrainer<IQueueReader>> drainers = new List<IMessageDrainer<IQueueReader>>();
            int drainerCount = 1;
            int readerCount;
            // A non-int value, including null, keeps one drainer; for example, 4 yields four
            // drainers on the same queue, and 0 yields none.
            if (_configValues["WebCacheDataNumReaders"] is int)
            {
                readerCount = (int)_configValues["WebCacheDataNumReaders"];
                drainerCount = readerCount;
            }

            for (int i = 0; i < drainerCount; i++)
            {
                drainers.Add(new ProfileCacheMessageDrainer(this, queueName, queuesUpdated));
            }

            return drainers;
        }

        protected override List<IMessageProcessor<IQueueReader>> GetMessageProcessors()
        {
            List<IMessageProcessor<IQueueReader>> processors = new List<IMessageProcessor<IQueueReader>>();
            // Each flag adds its processor independently; with both flags off, the list is empty.
            if (OutputToDatabase)
            {
                processors.Add(new ProfileCacheDatabaseProcessor(this));
            }

            if (OutputToFile)
            {
                processors.Add(new ProfileCacheFileProcessor(this));
            }

            return processors;
        }
    }
}
