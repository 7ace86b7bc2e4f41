/*
 * Builds exceptions that carry a resource group, file and key and an exception code alongside
 * their message, all under the NotificationHub resource file. The constructors stamp the generic
 * key DynamicMessage and code Plugins-NotificationHub-0000000. The WithMessage factories keep
 * those defaults for free text. Each named factory instead reads a fixed resource string,
 * overwrites the code and key, attaches the invariant-culture text when needed, and runs
 * AddMetadata before returning.
 */
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    using global::System;
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.Exceptions;
    using global::PelneRex.Plugins.Exceptions.Globalization;

    /// <summary>
    /// An instance built with a plain constructor, without a factory, is always reported under the
    /// generic code and the DynamicMessage key. The ResourceFileName and ResourceGroupName values
    /// here match what the factories below set.
    /// </summary>
    public class NotificationHubPelneRexException : PelneRexException
    {
        public NotificationHubPelneRexException() : base()
        {
            this.ResourceFileName = "NotificationHub";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-NotificationHub-0000000";
        }

        public NotificationHubPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "NotificationHub";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-NotificationHub-0000000";
        }

        /// <summary>
        /// This passes both the message and the inner exception to the base constructor, then
        /// assigns the same four defaults as the other two constructors.
        /// </summary>
        public NotificationHubPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "NotificationHub";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-NotificationHub-0000000";
        }

        /// <summary>
        /// The attribute's first argument repeats the code that the constructor sets, and its
        /// second is that code's final segment; both must change together with the constructor
        /// values.
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-0000000", "0000000", "Plugins", "NotificationHub", "WithMessage", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException WithMessage(string message)
        {
            return new NotificationHubPelneRexException(message)
                .AddMetadata<NotificationHubPelneRexException>();
        }

        /// <summary>
        /// This behaves like the overload above but keeps the caller's exception as the inner
        /// exception; the code stays Plugins-NotificationHub-0000000.
        /// </summary>
        public static NotificationHubPelneRexException WithMessage(string message, Exception exception)
        {
            return new NotificationHubPelneRexException(message, exception)
                .AddMetadata<NotificationHubPelneRexException>();
        }

        /// <summary>
        /// AzureNotificationTemplateIsNotOfTheCorrectType
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-77ED1821", "77ED1821", "Plugins", "NotificationHub", "AzureNotificationTemplateIsNotOfTheCorrectType", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException AzureNotificationTemplateIsNotOfTheCorrectType()
        {
            // The object initializer runs after the constructor, so it replaces DynamicMessage and
            // -0000000 with this message's own key and code. Without it, the exception would carry
            // the specific resource text under the generic code.
            var exception = new NotificationHubPelneRexException(PelneRexExceptions.NotificationHub.AzureNotificationTemplateIsNotOfTheCorrectType)
            {
                ExceptionCode = "Plugins-NotificationHub-77ED1821",
                ResourceKey = "AzureNotificationTemplateIsNotOfTheCorrectType",
                ResourceFileName = "NotificationHub",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is assigned only when the IsInvariantUICulture check on the
            // resource class's Culture returns false; otherwise this factory leaves it untouched.
            if (!PelneRexExceptions.NotificationHub.Culture.IsInvariantUICulture())
            {
                // The name passed to GetString must be spelled exactly like ResourceKey above; an
                // unknown name makes ResourceManager.GetString return null rather than throw.
                exception.InvariantMessage = PelneRexExceptions.NotificationHub.ResourceManager.GetString("AzureNotificationTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<NotificationHubPelneRexException>();
        }

        /// <summary>
        /// FailedToCreateANewBroadcastChannelObject
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-5DF1340", "5DF1340", "Plugins", "NotificationHub", "FailedToCreateANewBroadcastChannelObject", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException FailedToCreateANewBroadcastChannelObject(Exception exception)
        {
            // The parameter already uses the name exception, so the new object is exception2; the
            // caller's exception becomes its inner exception.
            var exception2 = new NotificationHubPelneRexException(PelneRexExceptions.NotificationHub.FailedToCreateANewBroadcastChannelObject, exception)
            {
                ExceptionCode = "Plugins-NotificationHub-5DF1340",
                ResourceKey = "FailedToCreateANewBroadcastChannelObject",
                ResourceFileName = "NotificationHub",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.NotificationHub.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.NotificationHub.ResourceManager.GetString("FailedToCreateANewBroadcastChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<NotificationHubPelneRexException>();
        }

        /// <summary>
        /// PleaseCheckYourHubConnectionStringIfCorrect
        /// </summary>
        [ExceptionDisplay("Plugins-NotificationHub-59F39696", "59F39696", "Plugins", "NotificationHub", "PleaseCheckYourHubConnectionStringIfCorrect", "NotificationHubPelneRexException")]
        public static NotificationHubPelneRexException PleaseCheckYourHubConnectionStringIfCorrect(Exception exception)
        {
            // This follows the same steps as the factory above, with code 59F39696 and the
            // caller's exception kept as the inner exception.
            var exception2 = new NotificationHubPelneRexException(PelneRexExceptions.NotificationHub.PleaseCheckYourHubConnectionStringIfCorrect, exception)
            {
                ExceptionCode = "Plugins-NotificationHub-59F39696",
                ResourceKey = "PleaseCheckYourHubConnectionStringIfCorrect",
                ResourceFileName = "NotificationHub",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.NotificationHub.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.NotificationHub.ResourceManager.GetString("PleaseCheckYourHubConnectionStringIfCorrect", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<NotificationHubPelneRexException>();
        }
    }
}
