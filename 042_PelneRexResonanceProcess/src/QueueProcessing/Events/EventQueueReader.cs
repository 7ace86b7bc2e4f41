/*
 * Sets up the realtime events queue reader: it names its queue and setting keys, creates the
 * EventProcessingCache with itself as owner, and builds the workers. A configurable number of
 * EventMessageDrainer instances fill the cache from incoming messages. Four processors are created
 * alongside them, each holding this reader and so able to reach the same cache.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal class EventQueueReader : QueueReaderBase<EventProcessingCache>
    {
        public EventQueueReader(Guid serviceID,
            PelneRex.Shared.Configuration.QueueService.QueueReaderConfiguration serviceConfiguration,
            PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings,
            PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects,
            IQueueServiceCache? serviceCache,
            QueueServiceStatus serviceStatus,
            PelneRex.Resonance.Web.Shared.Metrics.IServiceMetrics serviceMetrics,
            PartitionHandler partitionHandler
            ) : base(serviceID,
            serviceConfiguration,
            connectionStrings,
            databaseObjects,
            serviceCache,
            serviceStatus,
            serviceMetrics,
            partitionHandler)
        {
        }

        /// <summary>
        /// Passing this lets the cache read the reader's service status, which its distributed
        /// dequeue methods check for maintenance mode.
        /// </summary>
        protected override EventProcessingCache CreateCache(IQueueServiceCache serviceCache)
        {
            return new EventProcessingCache(_serviceConfiguration,
                serviceCache,
                this);
        }

        protected override string QueueType
        {
            get
            {
                return "Realtime Events";
            }
        }

        protected override string QueueConfigurationName
        {
            get
            {
                return "WebEventQueuePath";
            }
        }

        public override string KeyName => "events";

        protected override List<string> ConfigurationSettings
        {
            get
            {
                // WebEventProcessorNumReaders is the only one of these names read in this class,
                // in GetMessageDrainers.
                return new List<string> {
                    "WebEventProcessorNumReaders",
					"WebEventProcessorAggregateReferrals",
                    "WebCacheOutputEventData",
                    "WebCacheOutputToDatabase",
                    "WebCacheOutputToFile",
                    "WebCacheOutputToFilePath"
                    };
            }
        }

        /// <summary>
        /// The reader count comes from WebEventProcessorNumReaders only when that value is a boxed
        /// int. Any other value, such as the string "4" or null, leaves the default of 1. A value
        /// of 3 gives three drainers on the same reader and queue, and 0 or a negative number gives
        /// none.
        /// </summary>
        protected override List<IMessageDrainer<IQueueReader>> GetMessageDrainers(string queueName, DateTime? queuesUpdated)
        {
            List<IMessageDrainer<IQueueReader>> results = new List<IMessageDrainer<IQueueReader>>();

            int numReaders = 1;
            object? readersValue = _configValues["WebEventProcessorNumReaders"];
            if (readersValue is int)
            {
                numReaders = (int)readersValue;
            }

            for (int i = 0; i < numReaders; i++)
            {
                results.Add(new EventMessageDrainer(this, queueName, queuesUpdated));
            }

            return results;
        }

        /// <summary>
        /// Builds a new list of the four processors on each call, each given this reader.
        /// </summary>
        protected override List<IMessageProcessor<IQueueReader>> GetMessageProcessors()
        {
            return new List<IMessageProcessor<IQueueReader>>{
                new EventAuditProcessor(this),
                new EventInteractionProcessor(this),
                new RealtimeEventProcessor(this),
                new RealtimeEventResultProcessor(this)
            };
        }
    }
}
