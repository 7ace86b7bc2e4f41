using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception raised by the Piwik plugin. It has only dynamic-message factories, so the code is
    /// always "Plugins-Piwik-0000000".
    /// </summary>
    public class PiwikUserException : UserException
    {
        /// <summary>
        /// Construct a new PiwikUserException exception.
        /// </summary>
        public PiwikUserException()
            : base()
        {
            // File and group names match the code "Plugins-Piwik-0000000" segment by segment.
            this.ResourceFileName = "Piwik";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Piwik-0000000";
        }

        /// <summary>
        /// Construct a new PiwikUserException exception with the specified message.
        /// </summary>
        public PiwikUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Piwik";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Piwik-0000000";
        }

        /// <summary>
        /// Construct a new PiwikUserException exception with the specified message and an inner exception.
        /// </summary>
        public PiwikUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Piwik";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Piwik-0000000";
        }

        /// <summary>
        /// This hides the base WithMessage so the returned type and the AddMetadata type argument
        /// are both PiwikUserException.
        /// </summary>
        [ExceptionDisplay("Plugins-Piwik-0000000", "0000000", "Plugins", "Piwik", "WithMessage", "PiwikUserException")]
        public static new PiwikUserException WithMessage(string message)
        {
            return new PiwikUserException(message).AddMetadata<PiwikUserException>();
        }

        /// <summary>
        /// Construct a new PiwikUserException exception with a specified inner exception.
        /// </summary>
        public static PiwikUserException WithMessage(string message, Exception exception)
        {
            return new PiwikUserException(message, exception).AddMetadata<PiwikUserException>();
        }
    }
}
