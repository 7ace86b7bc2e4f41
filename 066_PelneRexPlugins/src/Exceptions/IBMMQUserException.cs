/*
 * Builds IBMMQ plugin exceptions that carry a caller-supplied message with the generic
 * "DynamicMessage" key and the "-0000000" code, returned through AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class IBMMQUserException : UserException
    {
        public IBMMQUserException()
        {
            this.ResourceFileName = "IBMMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-IBMMQ-0000000";
        }

        /// <summary>
        /// Tags are assigned after base(message), so an object initializer in a caller can still
        /// replace them.
        /// </summary>
        public IBMMQUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "IBMMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-IBMMQ-0000000";
        }

        /// <summary>
        /// Keeps the caught exception as the inner cause while applying the same tags.
        /// </summary>
        public IBMMQUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "IBMMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-IBMMQ-0000000";
        }

        [ExceptionDisplay("Plugins-IBMMQ-0000000", "0000000", "Plugins", "IBMMQ", "WithMessage", "IBMMQUserException")]
        public static IBMMQUserException WithMessage(string message)
        {
            // The message is used exactly as given, with no resource lookup.
            var exception = new IBMMQUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument factory with a chained inner exception, and has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static IBMMQUserException WithMessage(string message, Exception exception)
        {
            var ex = new IBMMQUserException(message, exception);
            return ex.AddMetadata();
        }
        
    }
}
