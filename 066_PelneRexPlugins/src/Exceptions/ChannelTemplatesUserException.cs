using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using Globalization = PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The exception thrown to display to the user.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1032:ImplementStandardExceptionConstructors")]
    public class ChannelTemplatesUserException : UserException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelTemplatesUserException"/> class.
        /// </summary>
        public ChannelTemplatesUserException() : base()
        {
            // A bare instance gets the generic "DynamicMessage" key and the code ending in
            // 0000000.
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelTemplatesUserException"/> class with a specified error message.
        /// </summary>
        public ChannelTemplatesUserException(string? message) : base(message)
        {
            // The message is used as given and is not looked up in the resource file.
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelTemplatesUserException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RS0022:Constructor make noninheritable base class inheritable", Justification = "This is designed to have this overload.")]
        public ChannelTemplatesUserException(string? message, Exception? inner) : base(message, inner)
        {
            // Keeps the inner exception while applying the same generic defaults.
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        [ExceptionDisplay("Plugins-ChannelTemplates-0000000", "0000000", "Plugins", "ChannelTemplates", "WithMessage", "ChannelTemplatesUserException")]
        public static ChannelTemplatesUserException WithMessage(string message)
        {
            // AddMetadata comes after construction so it sees the default code and key.
            return new ChannelTemplatesUserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        public static ChannelTemplatesUserException WithMessage(string message, Exception exception)
        {
            // This overload has no ExceptionDisplay attribute; only the single-argument form is
            // registered.
            return new ChannelTemplatesUserException(message, exception).AddMetadata();
        }
    }
}
