using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents generic Line Exceptions.
    /// </summary>
    public class LinePelneRexException : PelneRexException
    {
        /// <summary>
        /// Instantiates a new instance of the LinePelneRexException class.
        /// </summary>
        public LinePelneRexException()
        {
            // Each constructor sets the same resource file, group and key, so any instance not
            // given other values resolves to the generic dynamic-message entry under code
            // "Plugins-Line-0000000".
            ResourceFileName = "Line";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Line-0000000";
        }
        
        /// <summary>
        /// Instantiates a new instance of the LinePelneRexException class with a specified error message.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public LinePelneRexException(String message)
            : base(message)
        {
            // The base constructor stores the caller's text, and this tags it as a free-text
            // message with no resource lookup.
            ResourceFileName = "Line";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Line-0000000";
        }

        /// <summary>
        /// Instantiates a new instance of the LinePelneRexException class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public LinePelneRexException(String message, Exception inner)
            : base(message, inner)
        {
            // Keeps the inner exception as the cause while giving the same generic identity as the
            // other constructors.
            ResourceFileName = "Line";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Line-0000000";
        }

        /// <summary>
        /// The given exception with a format message.
        /// </summary>
        [ExceptionDisplay("Plugins-Line-0000000", "0000000", "Plugins", "Line", "WithMessage", "LinePelneRexException")]
        public static LinePelneRexException WithMessage(String message)
        {
            // This class only has free-text factories, so every instance from them carries the
            // generic code and no invariant copy.
            return new LinePelneRexException(message).AddMetadata<LinePelneRexException>();
        }

        /// <summary>
        /// The given exception with a format message and an inner exception that stores the previous exception message.
        /// </summary>
        public static LinePelneRexException WithMessage(String message, Exception exception)
        {
            return new LinePelneRexException(message, exception).AddMetadata<LinePelneRexException>();
        }
    }
}
