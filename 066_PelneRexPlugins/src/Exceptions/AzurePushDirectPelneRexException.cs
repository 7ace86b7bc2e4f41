/*
 * Builds exceptions for the AzurePushDirect plugin, each tagged with a resource file, group, key
 * and error code so its message can be traced back to a resource entry. The three constructors
 * stamp a generic DynamicMessage key and the 0000000 code. The keyed static factories then replace
 * those values through an object initializer with their own code and key, and read the text from
 * the PelneRexExceptions.AzurePushDirect resources. When the resource culture is not invariant,
 * they also store an invariant-culture copy of the message, then return the instance through
 * AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException, which supplies the ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage members assigned throughout this class.
    /// </summary>
    public class AzurePushDirectPelneRexException : PelneRexException
    {
        /// <summary>
        /// Every constructor writes the same four values after the base constructor runs, so an
        /// instance built directly, without a keyed factory, reports the generic DynamicMessage key
        /// and the 0000000 code.
        /// </summary>
        public AzurePushDirectPelneRexException()
        {
            ResourceFileName = "AzurePushDirect";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }

        public AzurePushDirectPelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzurePushDirect";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }

        /// <summary>
        /// Hands inner to the base constructor so the caught cause stays reachable as
        /// InnerException; otherwise it matches the other two constructors.
        /// </summary>
        public AzurePushDirectPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzurePushDirect";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }

        /// <summary>
        /// The attribute repeats as literals the full code, its suffix, the group, the resource
        /// file, the key and the type name, matching the values the method body produces, so a
        /// changed code or key has to be edited in both places.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePushDirect-0000000", "0000000", "Plugins", "AzurePushDirect", "WithMessage", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException WithMessage(string message)
        {
            // Takes the caller's text as is, with no resource lookup, so InvariantMessage is not
            // set here and the default DynamicMessage key and 0000000 code stay in place.
            return new AzurePushDirectPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument form but keeps exception as the inner exception; it shares the
        /// 0000000 code and carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static AzurePushDirectPelneRexException WithMessage(string message, Exception exception)
        {
            return new AzurePushDirectPelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-5FC47D2A", "5FC47D2A", "Plugins", "AzurePushDirect", "AzurePushDirectIdIMissingSendingWillBeTerminated", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException AzurePushDirectIdIMissingSendingWillBeTerminated()
        {
            // Reads the localized text for this key from the resource class instead of taking it
            // from the caller.
            var message = PelneRexExceptions.AzurePushDirect.AzurePushDirectIdIMissingSendingWillBeTerminated;
            // The object initializer runs after the constructor body, so its code and key replace
            // the DynamicMessage and 0000000 defaults the constructor has just set.
            var exception = new AzurePushDirectPelneRexException(message) { ExceptionCode = "Plugins-AzurePushDirect-5FC47D2A", ResourceKey = "AzurePushDirectIdIMissingSendingWillBeTerminated", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            // When IsInvariantUICulture rejects the resource culture, a second lookup with
            // CultureInfo.InvariantCulture fetches the neutral text into InvariantMessage;
            // otherwise InvariantMessage is left as the base class has it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("AzurePushDirectIdIMissingSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);

            // AddMetadata runs last, after every property is filled, and its result is what the
            // caller receives and throws.
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-8D2432DE", "8D2432DE", "Plugins", "AzurePushDirect", "FailedCrossPlatformNotifications", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedCrossPlatformNotifications()
        {
            var message = PelneRexExceptions.AzurePushDirect.FailedCrossPlatformNotifications;
            var exception = new AzurePushDirectPelneRexException(message) { ExceptionCode = "Plugins-AzurePushDirect-8D2432DE", ResourceKey = "FailedCrossPlatformNotifications", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedCrossPlatformNotifications", System.Globalization.CultureInfo.InvariantCulture);

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-15433A1C", "15433A1C", "Plugins", "AzurePushDirect", "FailedSendingPushNotification", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedSendingPushNotification (System.Exception exception)
        {
            var message = PelneRexExceptions.AzurePushDirect.FailedSendingPushNotification;
            // The caught exception becomes InnerException; the local is named exception2 only
            // because the parameter already holds the name exception.
            var exception2 = new AzurePushDirectPelneRexException(message, exception) { ExceptionCode = "Plugins-AzurePushDirect-15433A1C", ResourceKey = "FailedSendingPushNotification", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception2.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedSendingPushNotification", System.Globalization.CultureInfo.InvariantCulture);

            return exception2.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-A059F16B", "A059F16B", "Plugins", "AzurePushDirect", "FailedToBuildPrimaryOfferContent", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedToBuildPrimaryOfferContent (System.Exception exception)
        {
            var message = PelneRexExceptions.AzurePushDirect.FailedToBuildPrimaryOfferContent;
            var exception2 = new AzurePushDirectPelneRexException(message, exception) { ExceptionCode = "Plugins-AzurePushDirect-A059F16B", ResourceKey = "FailedToBuildPrimaryOfferContent", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception2.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedToBuildPrimaryOfferContent", System.Globalization.CultureInfo.InvariantCulture);

            return exception2.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-AFB0E636", "AFB0E636", "Plugins", "AzurePushDirect", "FailedToCreateOfferTemplate", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedToCreateOfferTemplate (System.Exception exception)
        {
            var message = PelneRexExceptions.AzurePushDirect.FailedToCreateOfferTemplate;
            var exception2 = new AzurePushDirectPelneRexException(message, exception) { ExceptionCode = "Plugins-AzurePushDirect-AFB0E636", ResourceKey = "FailedToCreateOfferTemplate", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception2.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedToCreateOfferTemplate", System.Globalization.CultureInfo.InvariantCulture);

            return exception2.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-8AB2D769", "8AB2D769", "Plugins", "AzurePushDirect", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            var message = PelneRexExceptions.AzurePushDirect.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var exception = new AzurePushDirectPelneRexException(message) { ExceptionCode = "Plugins-AzurePushDirect-8AB2D769", ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-EF660089", "EF660089", "Plugins", "AzurePushDirect", "SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated (object arg0)
        {
            // string.Format places arg0 in the {0} placeholder of the localized text; with a
            // resource shaped like "Path {0} does not exist" and arg0 "outbox", the message reads
            // "Path outbox does not exist", and a null arg0 is formatted as an empty string.
            var message = string.Format(PelneRexExceptions.AzurePushDirect.SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated, arg0);
            var exception = new AzurePushDirectPelneRexException(message) { ExceptionCode = "Plugins-AzurePushDirect-EF660089", ResourceKey = "SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            // The invariant text is formatted with the same arg0, so both messages name the same
            // value.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception.InvariantMessage = string.Format(PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture), arg0);

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzurePushDirect-6A167302", "6A167302", "Plugins", "AzurePushDirect", "SendQueueRootFolderCanBeRetrieved", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException SendQueueRootFolderCanBeRetrieved (System.Exception exception)
        {
            // Same lookup, stamp and invariant-copy sequence as the other wrapping factories,
            // under code 6A167302 with the caught exception kept as InnerException.
            var message = PelneRexExceptions.AzurePushDirect.SendQueueRootFolderCanBeRetrieved;
            var exception2 = new AzurePushDirectPelneRexException(message, exception) { ExceptionCode = "Plugins-AzurePushDirect-6A167302", ResourceKey = "SendQueueRootFolderCanBeRetrieved", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzurePushDirect.Culture)) exception2.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("SendQueueRootFolderCanBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);

            return exception2.AddMetadata();
        }
    }
}
