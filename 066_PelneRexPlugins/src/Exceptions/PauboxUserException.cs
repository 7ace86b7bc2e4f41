using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception raised by the Paubox plugin. It has no keyed factories, so every instance carries
    /// the catch-all "Plugins-Paubox-0000000" code and caller-supplied text.
    /// </summary>
    public class PauboxUserException : UserException
    {
        /// <summary>
        /// Construct a new PauboxUserException exception.
        /// </summary>
        public PauboxUserException()
            : base()
        {
            // The file name "Paubox" is the middle segment of the exception code and must stay
            // equal to it.
            this.ResourceFileName = "Paubox";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Paubox-0000000";
        }

        /// <summary>
        /// Construct a new PauboxUserException exception with the specified message.
        /// </summary>
        public PauboxUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Paubox";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Paubox-0000000";
        }

        /// <summary>
        /// Construct a new PauboxUserException exception with the specified message and an inner exception.
        /// </summary>
        public PauboxUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Paubox";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Paubox-0000000";
        }

        /// <summary>
        /// The "new" modifier hides the base WithMessage, so calls made through this class return
        /// the Paubox type with Paubox metadata.
        /// </summary>
        [ExceptionDisplay("Plugins-Paubox-0000000", "0000000", "Plugins", "Paubox", "WithMessage", "PauboxUserException")]
        public static new PauboxUserException WithMessage(string message)
        {
            return new PauboxUserException(message).AddMetadata<PauboxUserException>();
        }

        /// <summary>
        /// Construct a new PauboxUserException exception with a specified inner exception.
        /// </summary>
        public static PauboxUserException WithMessage(string message, Exception exception)
        {
            return new PauboxUserException(message, exception).AddMetadata<PauboxUserException>();
        }
    }
}
