/*
 * Builds GenericWebAdapter UserException instances labelled with the GenericWebAdapter file, the
 * Plugins group, the DynamicMessage key and the zero code. Only caller-supplied text is supported,
 * through two WithMessage factories that wrap a constructor in AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class GenericWebAdapterUserException : UserException
    {
        public GenericWebAdapterUserException() : base()
        {
            this.ResourceFileName = "GenericWebAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GenericWebAdapter-0000000"
;
        }

        public GenericWebAdapterUserException(string message) : base(message)
        {
            this.ResourceFileName = "GenericWebAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GenericWebAdapter-0000000"
;
        }

        public GenericWebAdapterUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "GenericWebAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GenericWebAdapter-0000000"
;
        }

        /// <summary>
        /// The message is passed through unchanged, so the default key and code stay and
        /// InvariantMessage is never set here.
        /// </summary>
        [ExceptionDisplay("Plugins-GenericWebAdapter-0000000", "0000000", "Plugins", "GenericWebAdapter", "WithMessage", "GenericWebAdapterUserException")]
        public static GenericWebAdapterUserException WithMessage(string message)
        {
            return new GenericWebAdapterUserException(message).AddMetadata<GenericWebAdapterUserException>();
        }

        /// <summary>
        /// Keeps the given exception as the inner cause; the lookup fields are the same as in the
        /// one-argument form.
        /// </summary>
        public static GenericWebAdapterUserException WithMessage(string message, System.Exception exception)
        {
            return new GenericWebAdapterUserException(message, exception).AddMetadata<GenericWebAdapterUserException>();
        }
    }
}
