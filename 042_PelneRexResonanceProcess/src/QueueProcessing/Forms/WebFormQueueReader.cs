/*
 * Configures the web form queue reader. It creates its WebFormProcessingCache, names its queue
 * type, configuration path and settings, and supplies one drainer together with the processors
 * that consume the cache. The event, submission and notification processors are always created,
 * while a file processor is added only when WebFormOutputToFile holds true.
 */
namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Web.Shared.Metrics;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.Configuration.QueueService;
    using System.Collections.Generic;
    using System;

    internal class WebFormQueueReader : QueueReaderBase<WebFormProcessingCache>
    {
        public WebFormQueueReader(Guid serviceID, QueueReaderConfiguration serviceConfiguration, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, IQueueServiceCache serviceCache, QueueServiceStatus serviceStatus, IServiceMetrics serviceMetrics, PartitionHandler partitionHandler)
            : base(serviceID, serviceConfiguration, connectionStrings, databaseObjects, serviceCache, serviceStatus, serviceMetrics, partitionHandler)
        {
        }

        /// <summary>
        /// The cache is given this reader so it can check ServiceStatus before reading in
        /// distributed mode.
        /// </summary>
        protected override WebFormProcessingCache CreateCache(IQueueServiceCache serviceCache)
        {
            return new WebFormProcessingCache(_serviceConfiguration, serviceCache, this);
        }

        protected override string QueueType => "Web Form";

        protected override string QueueConfigurationName => "FormSubmissionQueuePath";

        public override string KeyName => "form";

        /// <summary>
        /// Two of these names, WebFormOutputToFile and FormSubmissionPersistFieldsAsJSON, are
        /// looked up in _configValues further down this class.
        /// </summary>
        protected override List<string> ConfigurationSettings => new List<string>()
        {
            "WebFormOutputToFile",
            "WebFormOutputToFilePath",
            "FormSubmissionPersistFieldsAsJSON",
        };

        protected override List<IMessageDrainer<IQueueReader>> GetMessageDrainers(string queueName, DateTime? queuesUpdated)
        {
            return new List<IMessageDrainer<IQueueReader>>()
            {
                new WebFormMessageDrainer(this, queueName, queuesUpdated)
            };
        }

        protected override List<IMessageProcessor<IQueueReader>> GetMessageProcessors()
        {
            var ret = new List<IMessageProcessor<IQueueReader>>()
            {
                new WebFormEventProcessor(this),
                new WebFormSubmissionProcessor(this),
                new WebFormNotificationProcessor(this),
            };

            // The "as bool?" cast yields null for a null or non-bool value, and the ?? operator
            // turns that null into false, so only a stored true adds the file processor.
            if ((this._configValues["WebFormOutputToFile"] as bool?) ?? false)
            {
                ret.Add(new WebFormFileProcessor(this));
            }

            return ret;
        }

        /// <summary>
        /// Same rule as above: only a stored true turns on JSON persistence of the fields.
        /// </summary>
        internal bool PersistFieldsAsJSON => (_configValues["FormSubmissionPersistFieldsAsJSON"] as bool?) ?? false;
    }
}
