using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An exception thrown by the RabbitMQ plugin.
    /// </summary>
    public class RabbitMQPelneRexException : global::PelneRex.Shared.Exceptions.PelneRexException
    {
        /// <summary>
        /// Create an exception without a message.
        /// </summary>
        public RabbitMQPelneRexException() 
        {
            // The RabbitMQ type repeats the PostgreSQL pattern under the RabbitMQ resource file,
            // with a generic code ending in 0000000.
            base.ResourceFileName = "RabbitMQ";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-RabbitMQ-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public RabbitMQPelneRexException(string message) : base(message)
        {
            base.ResourceFileName = "RabbitMQ";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-RabbitMQ-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception, if any.</param>
        public RabbitMQPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "RabbitMQ";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-RabbitMQ-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-RabbitMQ-0000000", "0000000", "Plugins", "RabbitMQ", "WithMessage", "RabbitMQPelneRexException")]
        public static RabbitMQPelneRexException WithMessage(string message)
        {
            // AddMetadata is called with the concrete type, so the returned value keeps the
            // RabbitMQ exception type.
            return new RabbitMQPelneRexException(message).AddMetadata<RabbitMQPelneRexException>();
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The inner exception, if any.</param>
        public static RabbitMQPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new RabbitMQPelneRexException(message, exception).AddMetadata<RabbitMQPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when a new RabbitMQ connector object could not be created.
        /// </summary>
        /// <param name="exception">The inner exception.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-RabbitMQ-D14B78A9", "D14B78A9", "Plugins", "RabbitMQ", "FailedToCreateANewRabbitMQConnectorObject", "RabbitMQPelneRexException")]
        public static RabbitMQPelneRexException FailedToCreateANewRabbitMQConnectorObject(System.Exception exception)
        {
            // The connector failure is wrapped as the inner exception, with the localized fixed
            // message on top.
            var ret = new RabbitMQPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.RabbitMQ.FailedToCreateANewRabbitMQConnectorObject, exception);
            // The fixed code replaces the generic one set in the constructor; the attribute above
            // repeats it and must match.
            ret.ExceptionCode = "Plugins-RabbitMQ-D14B78A9";
            ret.ResourceKey = "FailedToCreateANewRabbitMQConnectorObject";
            ret.ResourceFileName = "RabbitMQ";
            ret.ResourceGroupName = "Plugins";
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.RabbitMQ.Culture))
            {
            }
            else
            {
                // As in the other factories, the invariant copy is set only when the resource
                // culture is not already invariant.
                ret.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.RabbitMQ.ResourceManager.GetString("FailedToCreateANewRabbitMQConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return ret.AddMetadata<RabbitMQPelneRexException>();
        }
    }
}
