/*
 * Builds SendGrid user exceptions: free-text ones through WithMessage, and named ones whose
 * message is read from the SendGrid resource class. The constructors set default tags (SendGrid
 * file, Plugins group, DynamicMessage key, zero code). Each named factory overrides the code and
 * key in an object initializer and fetches an invariant-culture message when the resource culture
 * is not invariant. It then returns the result of AddMetadata for the caller to throw.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class SendGridUserException : UserException
    {
        /// <summary>
        /// All three constructors assign identical defaults, so ExceptionCode reads
        /// Plugins-SendGrid-0000000 until a factory replaces it.
        /// </summary>
        public SendGridUserException()
        {
            ResourceFileName = "SendGrid";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SendGrid-0000000";
        }

        public SendGridUserException(string message) : base(message)
        {
            ResourceFileName = "SendGrid";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SendGrid-0000000";
        }

        public SendGridUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "SendGrid";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SendGrid-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-SendGrid-0000000", "0000000", "Plugins", "SendGrid", "WithMessage", "SendGridUserException")]
        public static SendGridUserException WithMessage(string message)
        {
            return new SendGridUserException(message).AddMetadata<SendGridUserException>();
        }

        /// <summary>
        /// Wraps exception as the inner exception. This overload has no ExceptionDisplay attribute.
        /// </summary>
        public static SendGridUserException WithMessage(string message, Exception exception)
        {
            return new SendGridUserException(message, exception).AddMetadata<SendGridUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-SendGrid-D7DE1C25", "D7DE1C25", "Plugins", "SendGrid", "EventsExternalFolderMustBeSelected", "SendGridUserException")]
        public static SendGridUserException EventsExternalFolderMustBeSelected()
        {
            // Initializer values override the constructor defaults because they run after the
            // constructor body. The ResourceKey string must name the same resource as the property
            // read here.
            var ex = new SendGridUserException(SendGrid.EventsExternalFolderMustBeSelected)
            {
                ExceptionCode = "Plugins-SendGrid-D7DE1C25",
                ResourceKey = "EventsExternalFolderMustBeSelected",
                ResourceFileName = "SendGrid",
                ResourceGroupName = "Plugins"
            };
            // For a non-invariant resource culture, GetString with CultureInfo.InvariantCulture
            // supplies InvariantMessage alongside the localized Message. For an invariant culture,
            // Message already holds that text and the property is not set.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(SendGrid.Culture))
            {
                ex.InvariantMessage = SendGrid.ResourceManager.GetString("EventsExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SendGridUserException>();
        }

        /// <summary>
        /// Follows the EventsExternalFolderMustBeSelected pattern with its own code and key. The
        /// key passed to GetString is spelled the same as the property read in the constructor
        /// call.
        /// </summary>
        [Shared.ExceptionDisplay("Plugins-SendGrid-913482AA", "913482AA", "Plugins", "SendGrid", "PleaseSelectEventsExternalFolder", "SendGridUserException")]
        public static SendGridUserException PleaseSelectEventsExternalFolder()
        {
            var ex = new SendGridUserException(SendGrid.PleaseSelectEventsExternalFolder)
            {
                ExceptionCode = "Plugins-SendGrid-913482AA",
                ResourceKey = "PleaseSelectEventsExternalFolder",
                ResourceFileName = "SendGrid",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(SendGrid.Culture))
            {
                ex.InvariantMessage = SendGrid.ResourceManager.GetString("PleaseSelectEventsExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SendGridUserException>();
        }

        /// <summary>
        /// Follows the same pattern again. Code Plugins-SendGrid-6E603F55 appears both in the
        /// attribute and in the initializer, and the two must stay equal.
        /// </summary>
        [Shared.ExceptionDisplay("Plugins-SendGrid-6E603F55", "6E603F55", "Plugins", "SendGrid", "SelectedSendgridAPIVersionIsNotSupportedForDataConnectors", "SendGridUserException")]
        public static SendGridUserException SelectedSendgridAPIVersionIsNotSupportedForDataConnectors()
        {
            var ex = new SendGridUserException(SendGrid.SelectedSendgridAPIVersionIsNotSupportedForDataConnectors)
            {
                ExceptionCode = "Plugins-SendGrid-6E603F55",
                ResourceKey = "SelectedSendgridAPIVersionIsNotSupportedForDataConnectors",
                ResourceFileName = "SendGrid",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(SendGrid.Culture))
            {
                ex.InvariantMessage = SendGrid.ResourceManager.GetString("SelectedSendgridAPIVersionIsNotSupportedForDataConnectors", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SendGridUserException>();
        }
    }
}
