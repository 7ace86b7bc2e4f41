/*
 * Defines the exception thrown by the RabbitMQ plugin. Constructors stamp the RabbitMQ resource
 * file, the Plugins group, the key DynamicMessage and the code Plugins-RabbitMQ-0000000. The keyed
 * factory overrides the code and key in an object initializer, which runs after the constructor
 * body. It keeps the caught exception as the inner exception and adds an invariant-culture copy of
 * the message. Every factory returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class RabbitMQPelneRexException : PelneRexException
    {
        public RabbitMQPelneRexException()
        {
            this.ResourceFileName = "RabbitMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-RabbitMQ-0000000";
        }

        public RabbitMQPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "RabbitMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-RabbitMQ-0000000";
        }

        public RabbitMQPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "RabbitMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-RabbitMQ-0000000";
        }

        [ExceptionDisplay("Plugins-RabbitMQ-0000000", "0000000", "Plugins", "RabbitMQ", "WithMessage", "RabbitMQPelneRexException")]
        public static RabbitMQPelneRexException WithMessage(string message)
        {
            return new RabbitMQPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same default code as the overload above, with the given exception kept as the inner
        /// exception.
        /// </summary>
        public static RabbitMQPelneRexException WithMessage(string message, Exception exception)
        {
            return new RabbitMQPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The wrapped exception becomes InnerException. The attribute code must equal the
        /// ExceptionCode set in the initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-RabbitMQ-D14B78A9", "D14B78A9", "Plugins", "RabbitMQ", "FailedToCreateANewRabbitMQConnectorObject", "RabbitMQPelneRexException")]
        public static RabbitMQPelneRexException FailedToCreateANewRabbitMQConnectorObject(Exception exception)
        {
            var message = PelneRexExceptions.RabbitMQ.FailedToCreateANewRabbitMQConnectorObject;
            // InvariantMessage is null when the resource culture counts as invariant. Otherwise
            // the key is read again with CultureInfo.InvariantCulture.
            return new RabbitMQPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-RabbitMQ-D14B78A9",
                ResourceKey = "FailedToCreateANewRabbitMQConnectorObject",
                ResourceFileName = "RabbitMQ",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.RabbitMQ.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.RabbitMQ.ResourceManager.GetString("FailedToCreateANewRabbitMQConnectorObject", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }
    }
}
