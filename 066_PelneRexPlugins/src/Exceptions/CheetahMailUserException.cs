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
    public class CheetahMailUserException : UserException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheetahMailUserException"/> class.
        /// </summary>
        public CheetahMailUserException() : base()
        {
            // Defaults for a bare instance: generic key and the code ending in 0000000.
            ResourceFileName = "CheetahMail";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahMail-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheetahMailUserException"/> class with a specified error message.
        /// </summary>
        public CheetahMailUserException(string? message) : base(message)
        {
            // The given message is kept verbatim, with no resource lookup.
            ResourceFileName = "CheetahMail";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahMail-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheetahMailUserException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RS0022:Constructor make noninheritable base class inheritable", Justification = "This is designed to have this overload.")]
        public CheetahMailUserException(string? message, Exception? inner) : base(message, inner)
        {
            // Same defaults, plus the inner exception passed to the base class.
            ResourceFileName = "CheetahMail";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahMail-0000000";
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahMail-0000000", "0000000", "Plugins", "CheetahMail", "WithMessage", "CheetahMailUserException")]
        public static CheetahMailUserException WithMessage(string message)
        {
            // Registered through ExceptionDisplay; AddMetadata runs after the defaults are set.
            return new CheetahMailUserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        public static CheetahMailUserException WithMessage(string message, Exception exception)
        {
            // This overload has no ExceptionDisplay attribute and keeps the inner cause.
            return new CheetahMailUserException(message, exception).AddMetadata();
        }
    }
}
