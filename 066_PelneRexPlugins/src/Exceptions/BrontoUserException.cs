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
    public class BrontoUserException : UserException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrontoUserException"/> class.
        /// </summary>
        public BrontoUserException() : base()
        {
            // Every constructor sets the same four values, so a bare instance reports the
            // catch-all "DynamicMessage" key and the code ending in 0000000 until a factory
            // overrides them.
            ResourceFileName = "Bronto";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Bronto-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrontoUserException"/> class with a specified error message.
        /// </summary>
        public BrontoUserException(string? message) : base(message)
        {
            ResourceFileName = "Bronto";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Bronto-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrontoUserException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RS0022:Constructor make noninheritable base class inheritable", Justification = "This is designed to have this overload.")]
        public BrontoUserException(string? message, Exception? inner) : base(message, inner)
        {
            ResourceFileName = "Bronto";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Bronto-0000000";
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-0000000", "0000000", "Plugins", "Bronto", "WithMessage", "BrontoUserException")]
        public static BrontoUserException WithMessage(string message)
        {
            // This overload carries no inner exception, and AddMetadata runs last so it sees the
            // final code and key.
            return new BrontoUserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        public static BrontoUserException WithMessage(string message, Exception exception)
        {
            // This overload keeps the caller's exception as the inner cause; it has no
            // ExceptionDisplay attribute of its own.
            return new BrontoUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The code in this attribute must match the ExceptionCode set below, and the key must name
        /// an existing resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-DF23400", "DF23400", "Plugins", "Bronto", "UnableRetrieveCampaigns", "BrontoUserException")]
        public static BrontoUserException UnableRetrieveCampaigns(Exception exception, object arg0)
        {
            // The localized text is formatted with arg0 in the current UI culture; an arg0 of null
            // leaves {0} empty.
            var resultMessage = string.Format(Globalization.UserExceptions.Bronto.UnableRetrieveCampaigns, arg0 /* {0} */);
            var result = new BrontoUserException(resultMessage, exception)
            {
                ExceptionCode = "Plugins-Bronto-DF23400",
                ResourceKey = "UnableRetrieveCampaigns",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is only built when the resource culture differs, so it stays null
            // when the user already sees the neutral text.
            if (!Globalization.UserExceptions.Bronto.Culture.IsInvariantUICulture())
            {
                // The '!' suppresses the null warning only; a missing key makes GetString return
                // null and string.Format then throws.
                result.InvariantMessage = string.Format(Globalization.UserExceptions.Bronto.ResourceManager.GetString("UnableRetrieveCampaigns", System.Globalization.CultureInfo.InvariantCulture)!, arg0 /* {0} */);
            }
            // The initializer values must be in place before AddMetadata, which is why it is
            // called last.
            return result.AddMetadata();
        }

        /// <summary>
        /// Same pattern as UnableRetrieveCampaigns: the attribute code and the ExceptionCode must
        /// stay identical.
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-AB41FC2B", "AB41FC2B", "Plugins", "Bronto", "UnableRetrieveDeliveryGroups", "BrontoUserException")]
        public static BrontoUserException UnableRetrieveDeliveryGroups(Exception exception, object arg0)
        {
            var resultMessage = string.Format(Globalization.UserExceptions.Bronto.UnableRetrieveDeliveryGroups, arg0 /* {0} */);
            var result = new BrontoUserException(resultMessage, exception)
            {
                ExceptionCode = "Plugins-Bronto-AB41FC2B",
                ResourceKey = "UnableRetrieveDeliveryGroups",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.Bronto.Culture.IsInvariantUICulture())
            {
                // The key string must equal ResourceKey above, or the two messages come from
                // different entries.
                result.InvariantMessage = string.Format(Globalization.UserExceptions.Bronto.ResourceManager.GetString("UnableRetrieveDeliveryGroups", System.Globalization.CultureInfo.InvariantCulture)!, arg0 /* {0} */);
            }
            return result.AddMetadata();
        }
    }
}
