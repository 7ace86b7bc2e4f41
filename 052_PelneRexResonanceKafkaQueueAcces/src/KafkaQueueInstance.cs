/*
 * Adapts one Kafka topic to the queue-instance contract. Reads pull from the shared consumer
 * worker that Initialize registers for the topic, and sends go through a producer owned by this
 * instance. ReadNextAsync never waits: it takes at most one buffered message and otherwise reports
 * an empty queue. CloseAsync disposes only the producer, and the consumer keeps running until
 * CancelConsumer removes it. Two static helpers turn the configured region enum into an AWS
 * RegionEndpoint or its system name, and both fall back to us-east-1.
 */
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using System.Collections.Generic;
using Amazon;

namespace PelneRex.Resonance.KafkaQueueAccess
{
    public class KafkaQueueInstance : QueueInstanceBase
    {
        /// <summary>
        /// Null after CloseAsync, which makes SendMessageAsync return without sending.
        /// </summary>
        private KafkaQueueProducer _producer;
        private KafkaQueueConfig _kafkaConfig;
        private string _queuePath;
        private string _groupId;

        /// <summary>
        /// A fixed limit of 1,000,000 bytes reported to callers.
        /// </summary>
        public override long? MaxMessageSizeBytes => 1000000L;

        /// <summary>
        /// Must run before reads or sends, and the factory calls it right after construction.
        /// Instances that share a queue path share one worker, so they compete for the same
        /// buffered messages.
        /// </summary>
        public void Initialize(string queuePath, string groupId, KafkaQueueConfig kafkaConfig)
        {
            _kafkaConfig = kafkaConfig;
            _queuePath = queuePath;
            _groupId = groupId;

            // Create one consumer worker per topic
            KafkaQueueConsumerManager.TryAddConsumer(_queuePath, _groupId, _kafkaConfig);
            // Each instance gets its own producer, even when the consumer worker is shared.
            _producer = new KafkaQueueProducer(queuePath, groupId, _kafkaConfig);
        }

        public override Task CloseAsync()
        {
            _producer?.Dispose();
            _producer = null;
            return Task.CompletedTask;
        }

        public void CancelConsumer(bool isWait = false)
        {
            // Stops the worker for every instance on this path, since the worker is shared; a
            // later Initialize on the same path creates a fresh one.
            KafkaQueueConsumerManager.Cancel(_queuePath, isWait);
        }

        /// <summary>
        /// Returns an already completed task, because the message comes from the in-memory buffer
        /// that the consumer tasks fill and no broker call happens here.
        /// </summary>
        public override Task<QueueMessage> ReadNextAsync(int timeout)
        {
            var queueMessage = new QueueMessage
            {
                IsQueueEmpty = false,
                IsParsedOK = false
            };

            // Null when the buffer is empty or no worker exists for the path, for example after
            // CancelConsumer.
            var nextMessage = KafkaQueueConsumerManager.TryGetData(_queuePath);

            // An empty-string message counts as no message: it has already been dequeued, so it is
            // dropped and the queue is reported empty.
            if (!string.IsNullOrEmpty(nextMessage))
            {
                // Get the next message.
                queueMessage.Parse(nextMessage);
            }
            else
            {
                queueMessage.IsQueueEmpty = true;
            }

            return Task.FromResult(queueMessage);
        }

        /// <summary>
        /// Sends the message to Kafka
        /// </summary>
        public override async Task SendMessageAsync(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string> queueProperties = null)
        {
            // After CloseAsync the message is dropped without an error.
            if (_producer == null)
            {
                return;
            }

            // ConfigureAwait(false) lets the continuation run on any thread.
            await _producer.ProduceAsync(messageBody).ConfigureAwait(false);
        }


        /// <summary>
        /// Maps the configured region to an AWS SDK endpoint. The factory stores the region as an
        /// int, and the worker casts it back before calling here.
        /// </summary>
        public static RegionEndpoint GetRegionEndpoint(RegionEndpointEnum region)
        {
            // The starting value is also the default, so an enum member without a case or an
            // out-of-range int yields us-east-1.
            var endpoint = RegionEndpoint.USEast1;
            switch (region)
            {
                case RegionEndpointEnum.US_West_NCalifornia:
                    endpoint = RegionEndpoint.USWest1;
                    break;
                case RegionEndpointEnum.US_West_Oregon:
                    endpoint = RegionEndpoint.USWest2;
                    break;
                case RegionEndpointEnum.EU_West_Ireland:
                    endpoint = RegionEndpoint.EUWest1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Tokyo:
                    endpoint = RegionEndpoint.APNortheast1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Singapore:
                    endpoint = RegionEndpoint.APSoutheast1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Sydney:
                    endpoint = RegionEndpoint.APSoutheast2;
                    break;
                case RegionEndpointEnum.SouthAmerica_SaoPaulo:
                    endpoint = RegionEndpoint.SAEast1;
                    break;
                case RegionEndpointEnum.US_GovCloud_West_Oregon:
                    endpoint = RegionEndpoint.USGovCloudWest1;
                    break;
                case RegionEndpointEnum.US_East_Ohio:
                    endpoint = RegionEndpoint.USEast2;
                    break;
                case RegionEndpointEnum.Africa_CapeTown:
                    // Looked up by system name rather than through a static field.
                    endpoint = RegionEndpoint.GetBySystemName("af-south-1");
                    break;
                case RegionEndpointEnum.Asia_Pacific_HongKong:
                    endpoint = RegionEndpoint.APEast1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Mumbai:
                    endpoint = RegionEndpoint.APSouth1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_OsakaLocal:
                    endpoint = RegionEndpoint.APNortheast3;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Seoul:
                    endpoint = RegionEndpoint.APNortheast2;
                    break;
                case RegionEndpointEnum.Canada_Central:
                    endpoint = RegionEndpoint.CACentral1;
                    break;
                case RegionEndpointEnum.China_Beijing:
                    endpoint = RegionEndpoint.CNNorth1;
                    break;
                case RegionEndpointEnum.China_Ningxia:
                    endpoint = RegionEndpoint.CNNorthWest1;
                    break;
                case RegionEndpointEnum.EU_Frankfurt:
                    endpoint = RegionEndpoint.EUCentral1;
                    break;
                case RegionEndpointEnum.EU_London:
                    endpoint = RegionEndpoint.EUWest2;
                    break;
                case RegionEndpointEnum.EU_Milan:
                    // Looked up by system name rather than through a static field.
                    endpoint = RegionEndpoint.GetBySystemName("eu-south-1");
                    break;
                case RegionEndpointEnum.EU_Paris:
                    endpoint = RegionEndpoint.EUWest3;
                    break;
                case RegionEndpointEnum.EU_Stockholm:
                    endpoint = RegionEndpoint.EUNorth1;
                    break;
                case RegionEndpointEnum.Middle_East_Bahrain:
                    endpoint = RegionEndpoint.MESouth1;
                    break;
                default:
                    break;
            }
            return endpoint;
        }

        /// <summary>
        /// Same mapping as GetRegionEndpoint but returns the system name, so EU_London gives
        /// "eu-west-2"; the two switches must be kept in step when a region is added.
        /// </summary>
        public static string GetRegionEndpointSystemName(RegionEndpointEnum region)
        {
            // As in GetRegionEndpoint, any unmatched value keeps us-east-1.
            var systemName = RegionEndpoint.USEast1.SystemName;
            switch (region)
            {
                case RegionEndpointEnum.US_West_NCalifornia:
                    systemName = RegionEndpoint.USWest1.SystemName;
                    break;
                case RegionEndpointEnum.US_West_Oregon:
                    systemName = RegionEndpoint.USWest2.SystemName;
                    break;
                case RegionEndpointEnum.EU_West_Ireland:
                    systemName = RegionEndpoint.EUWest1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Tokyo:
                    systemName = RegionEndpoint.APNortheast1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Singapore:
                    systemName = RegionEndpoint.APSoutheast1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Sydney:
                    systemName = RegionEndpoint.APSoutheast2.SystemName;
                    break;
                case RegionEndpointEnum.SouthAmerica_SaoPaulo:
                    systemName = RegionEndpoint.SAEast1.SystemName;
                    break;
                case RegionEndpointEnum.US_GovCloud_West_Oregon:
                    systemName = RegionEndpoint.USGovCloudWest1.SystemName;
                    break;
                case RegionEndpointEnum.US_East_Ohio:
                    systemName = RegionEndpoint.USEast2.SystemName;
                    break;
                case RegionEndpointEnum.Africa_CapeTown:
                    // A literal that matches the GetBySystemName lookup in GetRegionEndpoint.
                    systemName = "af-south-1";
                    break;
                case RegionEndpointEnum.Asia_Pacific_HongKong:
                    systemName = RegionEndpoint.APEast1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Mumbai:
                    systemName = RegionEndpoint.APSouth1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_OsakaLocal:
                    systemName = RegionEndpoint.APNortheast3.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Seoul:
                    systemName = RegionEndpoint.APNortheast2.SystemName;
                    break;
                case RegionEndpointEnum.Canada_Central:
                    systemName = RegionEndpoint.CACentral1.SystemName;
                    break;
                case RegionEndpointEnum.China_Beijing:
                    systemName = RegionEndpoint.CNNorth1.SystemName;
                    break;
                case RegionEndpointEnum.China_Ningxia:
                    systemName = RegionEndpoint.CNNorthWest1.SystemName;
                    break;
                case RegionEndpointEnum.EU_Frankfurt:
                    systemName = RegionEndpoint.EUCentral1.SystemName;
                    break;
                case RegionEndpointEnum.EU_London:
                    systemName = RegionEndpoint.EUWest2.SystemName;
                    break;
                case RegionEndpointEnum.EU_Milan:
                    // A literal that matches the GetBySystemName lookup in GetRegionEndpoint.
                    systemName = "eu-south-1";
                    break;
                case RegionEndpointEnum.EU_Paris:
                    systemName = RegionEndpoint.EUWest3.SystemName;
                    break;
                case RegionEndpointEnum.EU_Stockholm:
                    systemName = RegionEndpoint.EUNorth1.SystemName;
                    break;
                case RegionEndpointEnum.Middle_East_Bahrain:
                    systemName = RegionEndpoint.MESouth1.SystemName;
                    break;
                default:
                    break;
            }
            return systemName;
        }
    }
}
