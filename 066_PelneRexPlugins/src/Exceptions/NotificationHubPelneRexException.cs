/*
 * Builds NotificationHub exceptions for the Plugins group. Each one carries an exception code plus
 * the resource file, group and key that name its message. The constructors stamp a generic
 * DynamicMessage identity. Each resource-backed factory reads its text from the generated
 * PelneRexExceptions.NotificationHub resources and replaces that identity through an object
 * initializer. It also adds a neutral copy of the text when the resource culture is not invariant.
 * Every factory returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Each constructor makes the same four assignments on its own. A new constructor needs them
    /// too, or the file, group, key and code are left to the base class.
    /// </summary>
    public class NotificationHubPelneRexException : PelneRexException
    {
        public NotificationHubPelneRexException()
        {
            ResourceFileName = "NotificationHub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-NotificationHub-0000000";
        }

        public NotificationHubPelneRexException(string message) : base(message)
        {
            ResourceFileName = "NotificationHub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-NotificationHub-0000000";
        }

        public NotificationHubPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "NotificationHub";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-NotificationHub-0000000";
        }

        /// <summary>
        /// The attribute repeats as literals the code, its suffix, the group, the file, the method
        /// name and the class name. When a code or resource name in a method body changes, the
        /// matching attribute must change with it, or the declared and thrown values differ.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-0000000", "0000000", "Plugins", "NotificationHub", "WithMessage", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException WithMessage(string message)
        {
            // No resource lookup happens here. Message is the caller's text as given, ResourceKey
            // stays DynamicMessage, and this class sets no InvariantMessage.
            return new NotificationHubPelneRexException(message)
                .AddMetadata();
        }

        public static NotificationHubPelneRexException WithMessage(string message, Exception exception)
        {
            return new NotificationHubPelneRexException(message, exception)
                .AddMetadata();
        }

        [ExceptionDisplay("Plugins-NotificationHub-77ED1821", "77ED1821", "Plugins", "NotificationHub", "AzureNotificationTemplateIsNotOfTheCorrectType", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException AzureNotificationTemplateIsNotOfTheCorrectType()
        {
            var message = PelneRexExceptions.NotificationHub.AzureNotificationTemplateIsNotOfTheCorrectType;
            // The initializer runs after the constructor body, so these values replace the
            // DynamicMessage key and the default code. ResourceFileName and ResourceGroupName are
            // assigned again with the same values.
            var exception = new NotificationHubPelneRexException(message)
            {
                ExceptionCode = "Plugins-NotificationHub-77ED1821",
                ResourceKey = "AzureNotificationTemplateIsNotOfTheCorrectType",
                ResourceFileName = "NotificationHub",
                ResourceGroupName = "Plugins",
            };
            // Message came from the same Culture tested here. When that culture is invariant,
            // Message already holds the neutral text, so no second lookup is made.
            if (!PelneRexExceptions.NotificationHub.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the neutral resources here.
                // That neutral text is the untranslated copy kept for support staff.
                exception.InvariantMessage = PelneRexExceptions.NotificationHub.ResourceManager.GetString("AzureNotificationTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every property, InvariantMessage included, is
            // assigned. The method returns its result rather than the local variable.
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-NotificationHub-5DF1340", "5DF1340", "Plugins", "NotificationHub", "FailedToCreateANewBroadcastChannelObject", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException FailedToCreateANewBroadcastChannelObject(Exception exception)
        {
            var message = PelneRexExceptions.NotificationHub.FailedToCreateANewBroadcastChannelObject;
            // The local is named ex because the parameter already uses the name exception. That
            // parameter is passed to the base constructor as the inner cause.
            var ex = new NotificationHubPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-NotificationHub-5DF1340",
                ResourceKey = "FailedToCreateANewBroadcastChannelObject",
                ResourceFileName = "NotificationHub",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.NotificationHub.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.NotificationHub.ResourceManager.GetString("FailedToCreateANewBroadcastChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-NotificationHub-59F39696", "59F39696", "Plugins", "NotificationHub", "PleaseCheckYourHubConnectionStringIfCorrect", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException PleaseCheckYourHubConnectionStringIfCorrect(Exception exception)
        {
            var message = PelneRexExceptions.NotificationHub.PleaseCheckYourHubConnectionStringIfCorrect;
            var ex = new NotificationHubPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-NotificationHub-59F39696",
                ResourceKey = "PleaseCheckYourHubConnectionStringIfCorrect",
                ResourceFileName = "NotificationHub",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.NotificationHub.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.NotificationHub.ResourceManager.GetString("PleaseCheckYourHubConnectionStringIfCorrect", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
