/*
 * Defines KafkaUserException, which tags caller-supplied messages with the Kafka resource file,
 * the Plugins group, the DynamicMessage key and one zero-suffixed code. It has no named-message
 * factories, so the two WithMessage overloads are its only paths that call AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class KafkaUserException : UserException
    {
        public KafkaUserException()
        {
            ResourceFileName = "Kafka";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Kafka-0000000";
        }

        public KafkaUserException(string message) : base(message)
        {
            ResourceFileName = "Kafka";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Kafka-0000000";
        }

        public KafkaUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Kafka";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Kafka-0000000";
        }

        /// <summary>
        /// The code in ExceptionDisplay matches the constructor default ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-Kafka-0000000", "0000000", "Plugins", "Kafka", nameof(WithMessage), "KafkaUserException")]
        public static KafkaUserException WithMessage(string message)
        {
            return new KafkaUserException(message).AddMetadata<KafkaUserException>();
        }

        /// <summary>
        /// Attaches the original exception as the inner cause under the same generic code.
        /// </summary>
        public static KafkaUserException WithMessage(string message, System.Exception exception)
        {
            return new KafkaUserException(message, exception).AddMetadata<KafkaUserException>();
        }
    }
}
