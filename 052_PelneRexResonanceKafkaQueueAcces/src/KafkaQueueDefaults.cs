/*
 * Fallback compression and acknowledgement settings the factory uses when none are configured.
 */
using Confluent.Kafka;

namespace PelneRex.Resonance.KafkaQueueAccess
{
    public static class KafkaQueueDefaults
    {
        public static CompressionType CompressionType = CompressionType.Snappy;
        public static Acks Acks = Acks.None;
    }
}
