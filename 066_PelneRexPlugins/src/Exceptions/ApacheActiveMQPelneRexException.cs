namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Exception that can be thrown when a given situation has occured.
    /// </summary>
    public class ApacheActiveMQPelneRexException : PelneRexException
    {
        /// <summary>
        /// Creates a new instance of an exception.
        /// </summary>
        public ApacheActiveMQPelneRexException() : base()
        {
            // Same as the Analysis defaults, but with "ApacheActiveMQ" as the resource file and
            // the all-zero code under that prefix.
            this.ResourceFileName = "ApacheActiveMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheActiveMQ-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        public ApacheActiveMQPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "ApacheActiveMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheActiveMQ-0000000";
        }

        /// <summary>
        /// Creates a new instance of an exception with the specified message.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception being wrapped.</param>
        public ApacheActiveMQPelneRexException(string message, Exception? inner) : base(message, inner)
        {
            // A null inner exception is accepted. The parameter is declared nullable, while the
            // two-argument WithMessage takes a non-nullable one.
            this.ResourceFileName = "ApacheActiveMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheActiveMQ-0000000";
        }

        /// <summary>
        /// Build an exception with a dynamic English message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheActiveMQ-0000000", "0000000", "Plugins", "ApacheActiveMQ", "WithMessage", "ApacheActiveMQPelneRexException")]
        public static ApacheActiveMQPelneRexException WithMessage(string message)
        {
            // This overload carries the ExceptionDisplay attribute for the all-zero code; the
            // overload with an inner exception below does not.
            return (new ApacheActiveMQPelneRexException(message)).AddMetadata<ApacheActiveMQPelneRexException>();
        }
        
        /// <summary>
        /// Build an exception with a dynamic English message and inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The exception.</returns>
        public static ApacheActiveMQPelneRexException WithMessage(string message, Exception exception)
        {
            return (new ApacheActiveMQPelneRexException(message, exception)).AddMetadata<ApacheActiveMQPelneRexException>();
        }

        /// <returns>An exception.</returns>
        [PelneRex.Shared.ExceptionDisplay("Plugins-ApacheActiveMQ-8F839161", "8F839161", "Plugins", "ApacheActiveMQ", "FailedToCreateANewApacheActiveMQConnectorObject", "ApacheActiveMQPelneRexException")]
        public static ApacheActiveMQPelneRexException FailedToCreateANewApacheActiveMQConnectorObject(Exception exception)
        {
            // The message is not formatted, so braces in the resource text are not read as
            // placeholders.
            string message = PelneRexExceptions.ApacheActiveMQ.FailedToCreateANewApacheActiveMQConnectorObject;
            ApacheActiveMQPelneRexException result = new ApacheActiveMQPelneRexException(
                message: message,
                exception)
            {
                ExceptionCode = "Plugins-ApacheActiveMQ-8F839161",
                ResourceKey = "FailedToCreateANewApacheActiveMQConnectorObject",
                ResourceFileName = "ApacheActiveMQ",
                ResourceGroupName = "Plugins"
            };
            // The culture check and the lookup below use the ApacheActiveMQ resource class,
            // matching ResourceFileName.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ApacheActiveMQ.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.ApacheActiveMQ.ResourceManager.GetString("FailedToCreateANewApacheActiveMQConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ApacheActiveMQPelneRexException>();
        }
    }
}
