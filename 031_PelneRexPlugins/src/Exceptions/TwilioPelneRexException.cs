/*
 * Defines the Twilio plugin's exception type. WithMessage covers free-text messages, and the named
 * factories each pair one localized resource message with its own error code. Each factory
 * constructs an instance and overrides the constructor defaults in an object initializer. It
 * records an invariant-culture copy of the message when the resource culture is not invariant,
 * then returns what AddMetadata gives back. Factories that take an Exception chain it as the inner
 * exception but keep a fixed message.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class TwilioPelneRexException : PelneRexException
    {
        /// <summary>
        /// None of the factories in this class assign this property. It stays null unless the code
        /// that raises the exception sets it after construction.
        /// </summary>
        public int? TwilioErrorCode { get; set; }

        /// <summary>
        /// These defaults name the free-text DynamicMessage entry. Every named factory below
        /// replaces all four values, so the defaults survive only on the WithMessage paths and on
        /// direct construction.
        /// </summary>
        public TwilioPelneRexException()
        {
            ResourceFileName = "Twilio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twilio-0000000";
        }

        /// <summary>
        /// Message comes from the caller. No resource text or invariant copy is involved, which is
        /// why the key stays DynamicMessage.
        /// </summary>
        public TwilioPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "Twilio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twilio-0000000";
        }

        /// <summary>
        /// The inner exception is handed to the base constructor together with the message. The
        /// exception-taking factories below depend on this overload to keep the caught error
        /// attached.
        /// </summary>
        public TwilioPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Twilio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Twilio-0000000";
        }

        /// <summary>
        /// Dynamic message.
        /// 
        /// Plugins-Twilio-0000000
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-0000000", "0000000", "Plugins", "Twilio", "WithMessage", "TwilioPelneRexException")]
        public static TwilioPelneRexException WithMessage(string message)
        {
            // The caller's text becomes Message unchanged. There is no resource key to look up, so
            // no invariant copy is made.
            return new TwilioPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Dynamic message.
        /// </summary>
        public static TwilioPelneRexException WithMessage(string message, Exception exception)
        {
            // Same as the one-argument overload, except that exception becomes the inner
            // exception. This overload has no ExceptionDisplay attribute.
            return new TwilioPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Failed to create a new Twilio inbound SMS call channel object.
        /// 
        /// Plugins-Twilio-4751310D
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-4751310D", "4751310D", "Plugins", "Twilio", "FailedToCreateANewTwilioInboundSMSCallChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioInboundSMSCallChannelObject(
            Exception exception)
        {
            // Message is the fixed resource text, and the wrapped exception's own message is not
            // merged into it. Details of the underlying failure are reachable only through the
            // inner exception.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToCreateANewTwilioInboundSMSCallChannelObject,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-4751310D",
                ResourceKey = "FailedToCreateANewTwilioInboundSMSCallChannelObject",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            // The invariant copy is looked up only when the message culture is not already
            // invariant; otherwise Message already holds that text and InvariantMessage stays
            // unset. GetString is called with the invariant culture, so it reads the invariant
            // resources here.
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToCreateANewTwilioInboundSMSCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Each factory adds metadata as its last step, after every property above is set.
            // Whatever AddMetadata records therefore sees the final code and key, not the
            // constructor defaults.
            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to create a new Twilio Notify call channel object.
        /// 
        /// Plugins-Twilio-5B628EA4
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-5B628EA4", "5B628EA4", "Plugins", "Twilio", "FailedToCreateANewTwilioNotifyCallChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioNotifyCallChannelObject(
            Exception exception)
        {
            // Built exactly like the inbound SMS factory apart from its key and code. A new
            // factory of this shape needs the key in three places: the accessor property,
            // ResourceKey and the GetString call.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToCreateANewTwilioNotifyCallChannelObject,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-5B628EA4",
                ResourceKey = "FailedToCreateANewTwilioNotifyCallChannelObject",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                // This string must match the ResourceKey set above. A different key would make
                // InvariantMessage describe some other message, or come back null if the key does
                // not exist.
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToCreateANewTwilioNotifyCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to create a new Twilio Notify direct call channel object.
        /// 
        /// Plugins-Twilio-887C2ADF
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-887C2ADF", "887C2ADF", "Plugins", "Twilio", "FailedToCreateANewTwilioNotifyDirectCallChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioNotifyDirectCallChannelObject(
            Exception exception)
        {
            // This is the direct-channel counterpart of the Notify factory. Because it has its own
            // code and key, the two failures stay distinct by ExceptionCode even though both wrap
            // a caught exception.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToCreateANewTwilioNotifyDirectCallChannelObject,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-887C2ADF",
                ResourceKey = "FailedToCreateANewTwilioNotifyDirectCallChannelObject",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToCreateANewTwilioNotifyDirectCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to create a new Twilio SMS channel object.
        /// 
        /// Plugins-Twilio-4B00275A
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-4B00275A", "4B00275A", "Plugins", "Twilio", "FailedToCreateANewTwilioSMSChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioSMSChannelObject(
            Exception exception)
        {
            // Takes the caught exception as its only argument and wraps it. The message text does
            // not depend on that exception, so every SMS channel failure reads the same.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToCreateANewTwilioSMSChannelObject,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-4B00275A",
                ResourceKey = "FailedToCreateANewTwilioSMSChannelObject",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToCreateANewTwilioSMSChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to handle the change in offer template within the Twilio Notify direct offer designer.
        /// 
        /// Plugins-Twilio-DB33C13D
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-DB33C13D", "DB33C13D", "Plugins", "Twilio", "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner(
            Exception exception)
        {
            // Direct-designer variant of the offer-template failure. Only the accessor property,
            // the code and the key separate it from the non-direct factory that follows.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-DB33C13D",
                ResourceKey = "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                // The lookup is keyed by this literal rather than by the accessor property used
                // for Message. Renaming the property alone leaves this key unchanged.
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to handle the change in offer template within the Twilio Notify offer designer.
        /// 
        /// Plugins-Twilio-171AD076
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-171AD076", "171AD076", "Plugins", "Twilio", "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner(
            Exception exception)
        {
            // Non-direct designer variant. Keep its code, the ExceptionDisplay attribute and the
            // ResourceKey in step, since none of them is derived from another.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-171AD076",
                ResourceKey = "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to initialize the Twilio Notify direct offer designer.
        /// 
        /// Plugins-Twilio-4337D122
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-4337D122", "4337D122", "Plugins", "Twilio", "FailedToInitializeTheTwilioNotifyDirectOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToInitializeTheTwilioNotifyDirectOfferDesigner(
            Exception exception)
        {
            // Direct designer initialization failure. The caught exception becomes InnerException,
            // and Message stays the fixed resource text.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToInitializeTheTwilioNotifyDirectOfferDesigner,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-4337D122",
                ResourceKey = "FailedToInitializeTheTwilioNotifyDirectOfferDesigner",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToInitializeTheTwilioNotifyDirectOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to initialize the Twilio Notify offer designer.
        /// 
        /// Plugins-Twilio-CC04D083
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-CC04D083", "CC04D083", "Plugins", "Twilio", "FailedToInitializeTheTwilioNotifyOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToInitializeTheTwilioNotifyOfferDesigner(
            Exception exception)
        {
            // Non-direct designer initialization failure, built the same way as the direct one but
            // with its own code and key.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.FailedToInitializeTheTwilioNotifyOfferDesigner,
                exception)
            {
                ExceptionCode = "Plugins-Twilio-CC04D083",
                ResourceKey = "FailedToInitializeTheTwilioNotifyOfferDesigner",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "FailedToInitializeTheTwilioNotifyOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// No MailMerge has been generated. Sending will be terminated.
        /// 
        /// Plugins-Twilio-8AB2D769
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-8AB2D769", "8AB2D769", "Plugins", "Twilio", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "TwilioPelneRexException")]
        public static TwilioPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // This factory takes no inner exception, so the exception it builds carries only the
            // resource message and no wrapped error.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.NoMailMergeHasBeenGeneratedSendingWillBeTerminated)
            {
                ExceptionCode = "Plugins-Twilio-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Phone numbers must begin with &apos;+&apos;.
        /// 
        /// Plugins-Twilio-AB0E8FD0
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-AB0E8FD0", "AB0E8FD0", "Plugins", "Twilio", "PhoneNumbersMustBeginWithASign", "TwilioPelneRexException")]
        public static TwilioPelneRexException PhoneNumbersMustBeginWithASign()
        {
            // No phone number is passed in, so the offending value appears neither in Message nor
            // in InvariantMessage.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.PhoneNumbersMustBeginWithASign)
            {
                ExceptionCode = "Plugins-Twilio-AB0E8FD0",
                ResourceKey = "PhoneNumbersMustBeginWithASign",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "PhoneNumbersMustBeginWithASign", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The document database is not supported.
        /// 
        /// Plugins-Twilio-CA9A81E8
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-CA9A81E8", "CA9A81E8", "Plugins", "Twilio", "TheDocumentDatabaseIsNotSupported", "TwilioPelneRexException")]
        public static TwilioPelneRexException TheDocumentDatabaseIsNotSupported()
        {
            // Takes no arguments, so the message has no placeholders. The resource text is used as
            // is, without string.Format.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.TheDocumentDatabaseIsNotSupported)
            {
                ExceptionCode = "Plugins-Twilio-CA9A81E8",
                ResourceKey = "TheDocumentDatabaseIsNotSupported",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "TheDocumentDatabaseIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// Failed to reset password via SMS as the timeout has expired for sending the temporary password.
        /// 
        /// Plugins-Twilio-653F3705
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-653F3705", "653F3705", "Plugins", "Twilio", "TheTimeoutHasExpiredForSendingSMS", "TwilioPelneRexException")]
        public static TwilioPelneRexException TheTimeoutHasExpiredForSendingSMS()
        {
            // The method name and resource key are shorter than the summary text. The key string,
            // not the summary, decides which message is loaded.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.TheTimeoutHasExpiredForSendingSMS)
            {
                ExceptionCode = "Plugins-Twilio-653F3705",
                ResourceKey = "TheTimeoutHasExpiredForSendingSMS",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "TheTimeoutHasExpiredForSendingSMS", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// The Twilio Notify template is not of the correct type.
        /// 
        /// Plugins-Twilio-91A3010
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-91A3010", "91A3010", "Plugins", "Twilio", "TwilioNotifyTemplateIsNotOfTheCorrectType", "TwilioPelneRexException")]
        public static TwilioPelneRexException TwilioNotifyTemplateIsNotOfTheCorrectType()
        {
            // The attribute's second argument repeats the suffix of ExceptionCode. Both literals
            // must change together with the code assigned here.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.TwilioNotifyTemplateIsNotOfTheCorrectType)
            {
                ExceptionCode = "Plugins-Twilio-91A3010",
                ResourceKey = "TwilioNotifyTemplateIsNotOfTheCorrectType",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "TwilioNotifyTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionInstance.AddMetadata();
        }

        /// <summary>
        /// User&apos;s
        /// 
        /// Plugins-Twilio-A81E2DBA
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-A81E2DBA", "A81E2DBA", "Plugins", "Twilio", "UsersTag", "TwilioPelneRexException")]
        public static TwilioPelneRexException UsersTag()
        {
            // Looked up and stored like every other factory's message, even though the summary
            // shows only a short fragment rather than a sentence.
            var exceptionInstance = new TwilioPelneRexException(
                PelneRexExceptions.Twilio.UsersTag)
            {
                ExceptionCode = "Plugins-Twilio-A81E2DBA",
                ResourceKey = "UsersTag",
                ResourceFileName = "Twilio",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString(
                    "UsersTag", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata is the last step here, as in every other factory in this class.
            return exceptionInstance.AddMetadata();
        }
    }
}
