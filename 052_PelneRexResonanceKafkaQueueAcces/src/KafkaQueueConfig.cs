/*
 * Holds the settings one Kafka queue connection is built from; the factory fills it from key-value
 * settings, and each instance passes it on to its consumer worker and producer.
 */
using Confluent.Kafka;
using PelneRex.Resonance.Web.Shared.Queues;

namespace PelneRex.Resonance.KafkaQueueAccess
{
    public class KafkaQueueConfig
    {
        // key value pair list settings
        public string BootstrapServers { get; set; }
        public bool UseAwsMsk { get; set; }
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        /// <summary>
        /// Integer value of a RegionEndpointEnum member; the factory leaves it at 0 when the region
        /// setting does not parse.
        /// </summary>
        public int MskRegionEndpoint { get; set; }
        /// <summary>
        /// The count of consumer tasks each worker starts; it stays 10 only when the object is
        /// built without the factory, which always sets it.
        /// </summary>
        public int NumberOfConsumers { get; set; } = 10;
        public Acks Acks { get; set; }
        public CompressionType CompressionType { get; set; }
        public int MaxRetryAttempt { get; set; }
        public int BatchSize { get; set; }
        public double LingerTime { get; set; }

        public string IniFilePath { get; set; }
        public string GroupId { get; set; }
    }
}
