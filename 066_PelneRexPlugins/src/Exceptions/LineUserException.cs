/*
 * Builds Line plugin exceptions from a caller-supplied message, tagged with the generic
 * "DynamicMessage" key and the "-0000000" code and returned through AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class LineUserException : UserException
    {
        public LineUserException()
        {
            this.ResourceFileName = "Line";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Line-0000000";
        }

        /// <summary>
        /// These tags are set after base(message), so an object initializer run later can override
        /// them.
        /// </summary>
        public LineUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Line";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Line-0000000";
        }

        /// <summary>
        /// Keeps the caught exception as the inner cause along with the default tags.
        /// </summary>
        public LineUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Line";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Line-0000000";
        }

        [ExceptionDisplay("Plugins-Line-0000000", "0000000", "Plugins", "Line", "WithMessage", "LineUserException")]
        public static LineUserException WithMessage(string message)
        {
            // The text is used unchanged, with no resource lookup or invariant copy.
            var exception = new LineUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument factory plus an inner exception, and has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static LineUserException WithMessage(string message, Exception exception)
        {
            var ex = new LineUserException(message, exception);
            return ex.AddMetadata();
        }
        
    }
}
