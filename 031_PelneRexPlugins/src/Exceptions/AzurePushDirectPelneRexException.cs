/*
 * Defines the exception type for the AzurePushDirect plugin, with one static factory per known
 * failure. Every constructor sets default resource coordinates: file AzurePushDirect, group
 * Plugins, key DynamicMessage and a code ending in 0000000. Each named factory then overrides the
 * key and code in an object initializer, which runs after the constructor. The message comes from
 * a property of PelneRexExceptions.AzurePushDirect. When that class's Culture is not invariant, an
 * invariant-culture copy is also read through its ResourceManager into InvariantMessage. Every
 * factory returns the exception after passing it through AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Instances built straight from a constructor keep the DynamicMessage key and the 0000000
    /// code; only the static factories below assign a specific resource key.
    /// </summary>
    public class AzurePushDirectPelneRexException : PelneRexException
    {
        /// <summary>
        /// Leaves Message to the base class and sets only the default resource coordinates.
        /// </summary>
        public AzurePushDirectPelneRexException()
        {
            ResourceFileName = "AzurePushDirect";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }
        
        public AzurePushDirectPelneRexException(string? message) : base(message)
        {
            ResourceFileName = "AzurePushDirect";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }
        
        /// <summary>
        /// The base constructor keeps inner as InnerException; the defaults match the other two
        /// constructors, so a change to one should be made in all three.
        /// </summary>
        public AzurePushDirectPelneRexException(string? message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzurePushDirect";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzurePushDirect-0000000";
        }
        
        /// <summary>
        /// For free text with no resource entry; the attribute's code repeats the constructor's
        /// default ExceptionCode, so the two strings must stay equal.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePushDirect-0000000", "0000000", "Plugins", "AzurePushDirect", "WithMessage", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException WithMessage(string message) => new AzurePushDirectPelneRexException(message).AddMetadata();
        
        /// <summary>
        /// Same as the single-argument overload, but it also chains exception as the inner
        /// exception; this overload has no ExceptionDisplay attribute.
        /// </summary>
        public static AzurePushDirectPelneRexException WithMessage(string message, Exception exception) => new AzurePushDirectPelneRexException(message, exception).AddMetadata();

                /// <summary>
                /// The attribute's code, its suffix argument and the initializer's ExceptionCode
                /// all carry 5FC47D2A. The fifth argument equals the ResourceKey, so editing one of
                /// these means editing all of them.
                /// </summary>
                [ExceptionDisplay("Plugins-AzurePushDirect-5FC47D2A", "5FC47D2A", "Plugins", "AzurePushDirect", "AzurePushDirectIdIMissingSendingWillBeTerminated", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException AzurePushDirectIdIMissingSendingWillBeTerminated()         {
            // Message is read through the resource property, so it follows the resource class's
            // current Culture. The initializer then replaces the constructor's DynamicMessage key
            // and 0000000 code.
            var ex = new AzurePushDirectPelneRexException(PelneRexExceptions.AzurePushDirect.AzurePushDirectIdIMissingSendingWillBeTerminated) {
                ExceptionCode = "Plugins-AzurePushDirect-5FC47D2A",
                ResourceKey = "AzurePushDirectIdIMissingSendingWillBeTerminated",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            // If the culture counts as invariant, the second lookup is skipped and
            // InvariantMessage keeps whatever the base class gives it. Otherwise GetString reads
            // the same key for InvariantCulture, and a missing entry stores null.
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("AzurePushDirectIdIMissingSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value AddMetadata returns is what the caller receives and throws.
            return ex.AddMetadata();
        }
        
                [ExceptionDisplay("Plugins-AzurePushDirect-8D2432DE", "8D2432DE", "Plugins", "AzurePushDirect", "FailedCrossPlatformNotifications", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedCrossPlatformNotifications()         {
            // This factory takes no arguments, so the message is the resource text unchanged.
            var ex = new AzurePushDirectPelneRexException(PelneRexExceptions.AzurePushDirect.FailedCrossPlatformNotifications) {
                ExceptionCode = "Plugins-AzurePushDirect-8D2432DE",
                ResourceKey = "FailedCrossPlatformNotifications",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedCrossPlatformNotifications", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
                /// <summary>
                /// The caught failure is chained as InnerException; its text is not formatted into
                /// the message.
                /// </summary>
                [ExceptionDisplay("Plugins-AzurePushDirect-15433A1C", "15433A1C", "Plugins", "AzurePushDirect", "FailedSendingPushNotification", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedSendingPushNotification(Exception exception)         {
            var ex = new AzurePushDirectPelneRexException(PelneRexExceptions.AzurePushDirect.FailedSendingPushNotification, exception) {
                ExceptionCode = "Plugins-AzurePushDirect-15433A1C",
                ResourceKey = "FailedSendingPushNotification",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedSendingPushNotification", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
                [ExceptionDisplay("Plugins-AzurePushDirect-A059F16B", "A059F16B", "Plugins", "AzurePushDirect", "FailedToBuildPrimaryOfferContent", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedToBuildPrimaryOfferContent(Exception exception)         {
            // Same pattern as the other exception-taking factories. Only the key and code differ,
            // and the resource name must match both the property used and the GetString key.
            var ex = new AzurePushDirectPelneRexException(PelneRexExceptions.AzurePushDirect.FailedToBuildPrimaryOfferContent, exception) {
                ExceptionCode = "Plugins-AzurePushDirect-A059F16B",
                ResourceKey = "FailedToBuildPrimaryOfferContent",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedToBuildPrimaryOfferContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
                [ExceptionDisplay("Plugins-AzurePushDirect-AFB0E636", "AFB0E636", "Plugins", "AzurePushDirect", "FailedToCreateOfferTemplate", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException FailedToCreateOfferTemplate(Exception exception)         {
            var ex = new AzurePushDirectPelneRexException(PelneRexExceptions.AzurePushDirect.FailedToCreateOfferTemplate, exception) {
                ExceptionCode = "Plugins-AzurePushDirect-AFB0E636",
                ResourceKey = "FailedToCreateOfferTemplate",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("FailedToCreateOfferTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
                [ExceptionDisplay("Plugins-AzurePushDirect-8AB2D769", "8AB2D769", "Plugins", "AzurePushDirect", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()         {
            // The key passed to GetString below must be spelled exactly like the property name, or
            // the invariant lookup returns null.
            var ex = new AzurePushDirectPelneRexException(PelneRexExceptions.AzurePushDirect.NoMailMergeHasBeenGeneratedSendingWillBeTerminated) {
                ExceptionCode = "Plugins-AzurePushDirect-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
                /// <summary>
                /// arg0 is inserted into the resource text by string.Format. A null arg0 becomes an
                /// empty string; a value such as D:\out appears wherever the text has {0}.
                /// </summary>
                [ExceptionDisplay("Plugins-AzurePushDirect-EF660089", "EF660089", "Plugins", "AzurePushDirect", "SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated(object? arg0)         {
            var ex = new AzurePushDirectPelneRexException(string.Format(PelneRexExceptions.AzurePushDirect.SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated, arg0)) {
                ExceptionCode = "Plugins-AzurePushDirect-EF660089",
                ResourceKey = "SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                // The invariant copy is formatted with the same arg0, so both messages name the
                // same value.
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
                [ExceptionDisplay("Plugins-AzurePushDirect-6A167302", "6A167302", "Plugins", "AzurePushDirect", "SendQueueRootFolderCanBeRetrieved", "AzurePushDirectPelneRexException")]
        public static AzurePushDirectPelneRexException SendQueueRootFolderCanBeRetrieved(Exception exception)         {
            // Chains the caught exception. Key, code and attribute follow the same three-way
            // pairing as the other factories.
            var ex = new AzurePushDirectPelneRexException(PelneRexExceptions.AzurePushDirect.SendQueueRootFolderCanBeRetrieved, exception) {
                ExceptionCode = "Plugins-AzurePushDirect-6A167302",
                ResourceKey = "SendQueueRootFolderCanBeRetrieved",
                ResourceFileName = "AzurePushDirect",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzurePushDirect.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzurePushDirect.ResourceManager.GetString("SendQueueRootFolderCanBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
