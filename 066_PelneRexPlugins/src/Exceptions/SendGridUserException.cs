/*
 * Defines the exception type shown to users for the SendGrid plugin group, together with static
 * factories that produce ready-to-throw instances. The three constructors stamp the file, group,
 * DynamicMessage key and generic code. The two WithMessage overloads wrap arbitrary text under
 * those defaults. The three named factories take their text from UserExceptions.SendGrid, which
 * depends on the current culture. They then overwrite the code and key with their own values and
 * store an invariant-language copy unless the culture is already invariant. Every path returns
 * through AddMetadata.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SendGridUserException : UserException {
        public SendGridUserException() {
            ResourceFileName = "SendGrid";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            // Instances created directly through a constructor carry this generic code until a
            // factory's initializer replaces it.
            ExceptionCode = "Plugins-SendGrid-0000000";
        }
        public SendGridUserException(string message)
            : base(message) {
            ResourceFileName = "SendGrid";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SendGrid-0000000";
        }
        public SendGridUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "SendGrid";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SendGrid-0000000";
        }
        [ExceptionDisplay("Plugins-SendGrid-0000000","0000000","Plugins","SendGrid","WithMessage","SendGridUserException")]
        public static SendGridUserException WithMessage(string message)
        {
            // The text is caller-supplied and passed through without formatting or lookup.
            return new SendGridUserException(message).AddMetadata<SendGridUserException>();
        }
        public static SendGridUserException WithMessage(string message, Exception exception)
        {
            // This overload also forwards the inner exception; it shares the generic code but
            // carries no ExceptionDisplay attribute.
            return new SendGridUserException(message, exception).AddMetadata<SendGridUserException>();
        }
        [ExceptionDisplay("Plugins-SendGrid-D7DE1C25","D7DE1C25","Plugins","SendGrid","EventsExternalFolderMustBeSelected","SendGridUserException")]
        public static SendGridUserException EventsExternalFolderMustBeSelected() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.EventsExternalFolderMustBeSelected;
            // Code, key, file and group set in the initializer take effect after the constructor,
            // so the generic values never reach the caller.
            var user = new SendGridUserException(localized) { ExceptionCode = "Plugins-SendGrid-D7DE1C25", ResourceKey = "EventsExternalFolderMustBeSelected", ResourceFileName = "SendGrid", ResourceGroupName = "Plugins" };
            // When the culture is invariant, the localized text serves as the invariant text as
            // well, and no second lookup is made.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.ResourceManager.GetString("EventsExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SendGridUserException>();
        }
        [ExceptionDisplay("Plugins-SendGrid-913482AA","913482AA","Plugins","SendGrid","PleaseSelectEventsExternalFolder","SendGridUserException")]
        public static SendGridUserException PleaseSelectEventsExternalFolder() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.PleaseSelectEventsExternalFolder;
            // A separate entry from EventsExternalFolderMustBeSelected above, with its own
            // resource key and code, although it is built the same way.
            var user = new SendGridUserException(localized) { ExceptionCode = "Plugins-SendGrid-913482AA", ResourceKey = "PleaseSelectEventsExternalFolder", ResourceFileName = "SendGrid", ResourceGroupName = "Plugins" };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.ResourceManager.GetString("PleaseSelectEventsExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SendGridUserException>();
        }
        [ExceptionDisplay("Plugins-SendGrid-6E603F55","6E603F55","Plugins","SendGrid","SelectedSendgridAPIVersionIsNotSupportedForDataConnectors","SendGridUserException")]
        public static SendGridUserException SelectedSendgridAPIVersionIsNotSupportedForDataConnectors() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.SelectedSendgridAPIVersionIsNotSupportedForDataConnectors;
            // Same construction; the resource key passed to GetString must match the property name
            // read two lines up for both texts to describe the same error.
            var user = new SendGridUserException(localized) { ExceptionCode = "Plugins-SendGrid-6E603F55", ResourceKey = "SelectedSendgridAPIVersionIsNotSupportedForDataConnectors", ResourceFileName = "SendGrid", ResourceGroupName = "Plugins" };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SendGrid.ResourceManager.GetString("SelectedSendgridAPIVersionIsNotSupportedForDataConnectors", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SendGridUserException>();
        }
    }
}
