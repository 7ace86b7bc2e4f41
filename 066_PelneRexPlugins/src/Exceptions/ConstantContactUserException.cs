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
    public class ConstantContactUserException : UserException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConstantContactUserException"/> class.
        /// </summary>
        public ConstantContactUserException() : base()
        {
            // All constructors share these defaults until a factory replaces the code and key.
            ResourceFileName = "ConstantContact";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ConstantContact-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstantContactUserException"/> class with a specified error message.
        /// </summary>
        public ConstantContactUserException(string? message) : base(message)
        {
            ResourceFileName = "ConstantContact";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ConstantContact-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstantContactUserException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RS0022:Constructor make noninheritable base class inheritable", Justification = "This is designed to have this overload.")]
        public ConstantContactUserException(string? message, Exception? inner) : base(message, inner)
        {
            ResourceFileName = "ConstantContact";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ConstantContact-0000000";
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        [ExceptionDisplay("Plugins-ConstantContact-0000000", "0000000", "Plugins", "ConstantContact", "WithMessage", "ConstantContactUserException")]
        public static ConstantContactUserException WithMessage(string message)
        {
            // Generic free-text error under the code ending in 0000000.
            return new ConstantContactUserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        public static ConstantContactUserException WithMessage(string message, Exception exception)
        {
            // Keeps the inner cause; this overload is not registered by an ExceptionDisplay
            // attribute.
            return new ConstantContactUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The long key must match in the attribute, the ResourceKey and the GetString call.
        /// </summary>
        [ExceptionDisplay("Plugins-ConstantContact-BEF572A4", "BEF572A4", "Plugins", "ConstantContact", "MissingAccessTokenDetailsURLMustContainAccessTokenAndExpiresInParameters", "ConstantContactUserException")]
        public static ConstantContactUserException MissingAccessTokenDetailsURLMustContainAccessTokenAndExpiresInParameters()
        {
            // There are no placeholders, so the resource text is used without string.Format.
            var result = new ConstantContactUserException(Globalization.UserExceptions.ConstantContact.MissingAccessTokenDetailsURLMustContainAccessTokenAndExpiresInParameters)
            {
                ExceptionCode = "Plugins-ConstantContact-BEF572A4",
                ResourceKey = "MissingAccessTokenDetailsURLMustContainAccessTokenAndExpiresInParameters",
                ResourceFileName = "ConstantContact",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.ConstantContact.Culture.IsInvariantUICulture())
            {
                // A missing key leaves InvariantMessage null instead of throwing, since nothing
                // formats it.
                result.InvariantMessage = Globalization.UserExceptions.ConstantContact.ResourceManager.GetString("MissingAccessTokenDetailsURLMustContainAccessTokenAndExpiresInParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
