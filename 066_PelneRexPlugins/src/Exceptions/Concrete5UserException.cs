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
    public class Concrete5UserException : UserException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Concrete5UserException"/> class.
        /// </summary>
        public Concrete5UserException() : base()
        {
            // A bare instance gets the generic key and the code ending in 0000000.
            ResourceFileName = "Concrete5";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Concrete5-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concrete5UserException"/> class with a specified error message.
        /// </summary>
        public Concrete5UserException(string? message) : base(message)
        {
            ResourceFileName = "Concrete5";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Concrete5-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concrete5UserException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RS0022:Constructor make noninheritable base class inheritable", Justification = "This is designed to have this overload.")]
        public Concrete5UserException(string? message, Exception? inner) : base(message, inner)
        {
            ResourceFileName = "Concrete5";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Concrete5-0000000";
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        [ExceptionDisplay("Plugins-Concrete5-0000000", "0000000", "Plugins", "Concrete5", "WithMessage", "Concrete5UserException")]
        public static Concrete5UserException WithMessage(string message)
        {
            // AddMetadata is applied after construction so it sees the final values.
            return new Concrete5UserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        public static Concrete5UserException WithMessage(string message, Exception exception)
        {
            // This overload keeps the inner exception and has no ExceptionDisplay attribute.
            return new Concrete5UserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The code in this attribute must stay equal to the ExceptionCode set below.
        /// </summary>
        [ExceptionDisplay("Plugins-Concrete5-D3D972ED", "D3D972ED", "Plugins", "Concrete5", "AFileWithTheNameAlreadyExists", "Concrete5UserException")]
        public static Concrete5UserException AFileWithTheNameAlreadyExists(object arg0)
        {
            // arg0 fills {0} in the localized template under the current UI culture.
            var resultMessage = string.Format(Globalization.UserExceptions.Concrete5.AFileWithTheNameAlreadyExists, arg0 /* {0} */);
            var result = new Concrete5UserException(resultMessage)
            {
                ExceptionCode = "Plugins-Concrete5-D3D972ED",
                ResourceKey = "AFileWithTheNameAlreadyExists",
                ResourceFileName = "Concrete5",
                ResourceGroupName = "Plugins",
            };
            // Skipped for the invariant culture, so InvariantMessage then stays null.
            if (!Globalization.UserExceptions.Concrete5.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with the same arg0, so both messages name the
                // same item.
                result.InvariantMessage = string.Format(Globalization.UserExceptions.Concrete5.ResourceManager.GetString("AFileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture)!, arg0 /* {0} */);
            }
            // Called last, after the code and key are set.
            return result.AddMetadata();
        }
    }
}
