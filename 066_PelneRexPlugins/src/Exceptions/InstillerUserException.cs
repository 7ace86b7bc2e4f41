/*
 * Builds Instiller plugin exceptions from a caller-supplied message, tagged with the generic
 * "DynamicMessage" key and the "-0000000" code and returned through AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class InstillerUserException : UserException
    {
        public InstillerUserException()
        {
            this.ResourceFileName = "Instiller";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Instiller-0000000";
        }

        /// <summary>
        /// These tags are set after base(message), so a later object initializer can overwrite
        /// them.
        /// </summary>
        public InstillerUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Instiller";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Instiller-0000000";
        }

        /// <summary>
        /// Carries the caught exception as the inner cause along with the same default tags.
        /// </summary>
        public InstillerUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Instiller";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Instiller-0000000";
        }

        [ExceptionDisplay("Plugins-Instiller-0000000", "0000000", "Plugins", "Instiller", "WithMessage", "InstillerUserException")]
        public static InstillerUserException WithMessage(string message)
        {
            // The text is taken as given, with no resource lookup and no invariant copy.
            var exception = new InstillerUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument factory plus an inner exception, and carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static InstillerUserException WithMessage(string message, Exception exception)
        {
            var ex = new InstillerUserException(message, exception);
            return ex.AddMetadata();
        }
        
    }
}
