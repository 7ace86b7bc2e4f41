/*
 * Builds Kissmetrics plugin exceptions from a caller-supplied message, tagged with the generic
 * "DynamicMessage" key and the "-0000000" code and returned through AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class KissmetricsUserException : UserException
    {
        public KissmetricsUserException()
        {
            this.ResourceFileName = "Kissmetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Kissmetrics-0000000";
        }

        /// <summary>
        /// The tags are assigned after base(message) runs, so an object initializer can still
        /// replace them afterwards.
        /// </summary>
        public KissmetricsUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Kissmetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Kissmetrics-0000000";
        }

        /// <summary>
        /// Keeps the caught exception as the inner cause alongside the same default tags.
        /// </summary>
        public KissmetricsUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Kissmetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Kissmetrics-0000000";
        }

        [ExceptionDisplay("Plugins-Kissmetrics-0000000", "0000000", "Plugins", "Kissmetrics", "WithMessage", "KissmetricsUserException")]
        public static KissmetricsUserException WithMessage(string message)
        {
            // The message is used exactly as given, with no resource lookup and no
            // InvariantMessage.
            var exception = new KissmetricsUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument factory but chains an inner exception, and has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static KissmetricsUserException WithMessage(string message, Exception exception)
        {
            var ex = new KissmetricsUserException(message, exception);
            return ex.AddMetadata();
        }
        
    }
}
