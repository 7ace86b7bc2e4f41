/*
 * Creates the exceptions reported by the Twilio plugin, each tagged with a resource file, resource
 * group, resource key and exception code. Every constructor sets the generic "DynamicMessage" key
 * and the code ending in "0000000", and the WithMessage overloads keep those for caller text. The
 * named factories in the Twilio region all follow one pattern. Each reads its message from the
 * generated resource class and constructs the exception, then replaces the key and code with its
 * own. It stores an invariant-culture copy of the text when the resource culture is not invariant,
 * and returns the result of AddMetadata. Factories that take an Exception pass it on as the inner
 * exception, and the rest build one without an inner exception.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// PelneRex Engage related exception class
    /// </summary>
    public class TwilioPelneRexException : PelneRexException
    {
        /// <summary>
        /// Twilio error code
        /// </summary>
        public Int32? TwilioErrorCode { get; set; }

        /// <summary>
        /// PelneRexException default constructor
        /// </summary>
        public TwilioPelneRexException() : base()
        {
            // These are the constructor defaults: a file and group naming this plugin, the generic
            // key and the catch-all code. Each constructor repeats them, so every instance starts
            // tagged.
            this.ResourceFileName = "Twilio";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Twilio-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument pass to it.
        /// </summary>
        /// <param name="message">message to be added to exception</param>
        public TwilioPelneRexException(String message) : base(message)
        {
            this.ResourceFileName = "Twilio";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Twilio-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument and inner argument pass to it.
        /// </summary>
        /// <param name="message">message which will be added to the exception</param>
        /// <param name="inner">inner exception</param>
        public TwilioPelneRexException(String message, Exception inner) : base(message, inner)
        {
            // The inner exception is handed to the base constructor, and the tags match those of
            // the other two constructors.
            this.ResourceFileName = "Twilio";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Twilio-0000000";
        }
        
#pragma warning disable CS1591

        /// <summary>
        /// The attribute arguments mirror what the method sets: full code, code suffix, group,
        /// file, method name and type name. The full code is the group, file and suffix joined by
        /// hyphens.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-0000000", "0000000", "Plugins", "Twilio", "WithMessage", "TwilioPelneRexException")]
        public static TwilioPelneRexException WithMessage(String message)
        {
            // A caller-supplied message needs no resource lookup, so no invariant copy is stored
            // and the generic key and code stay.
            return new TwilioPelneRexException(message).AddMetadata();
        }

        public static TwilioPelneRexException WithMessage(String message, Exception exception)
        {
            // This works like the overload above, except that the given exception becomes the
            // inner exception.
            return new TwilioPelneRexException(message, exception).AddMetadata();
        }

        #region Twilio

        [ExceptionDisplay("Plugins-Twilio-4751310D", "4751310D", "Plugins", "Twilio", "FailedToCreateANewTwilioInboundSMSCallChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioInboundSMSCallChannelObject(Exception exception)
        {
            // The text is read from the resource class at its current culture and passed with the
            // given exception to the two-argument constructor, so the original failure is kept as
            // the inner exception.
            String dynamicValue = PelneRexExceptions.Twilio.FailedToCreateANewTwilioInboundSMSCallChannelObject;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            // These assignments replace the constructor's generic key and "0000000" code. The code
            // and key must match the attribute above, and the key must name an entry in the
            // resource file.
            ex.ExceptionCode = "Plugins-Twilio-4751310D";
            ex.ResourceKey = "FailedToCreateANewTwilioInboundSMSCallChannelObject";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            // The invariant copy is fetched only when this check reports a non-invariant culture;
            // otherwise InvariantMessage is left unassigned here.
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the neutral resources, whatever the
                // thread's current UI culture and the Culture checked above.
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToCreateANewTwilioInboundSMSCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory returns the object from AddMetadata, not ex itself, so the caller
            // receives whatever that call yields.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The steps are the same as in the inbound SMS factory above, with its own resource key
        /// and code, and the passed exception again becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-5B628EA4", "5B628EA4", "Plugins", "Twilio", "FailedToCreateANewTwilioNotifyCallChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioNotifyCallChannelObject(Exception exception)
        {
            String dynamicValue = PelneRexExceptions.Twilio.FailedToCreateANewTwilioNotifyCallChannelObject;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            ex.ExceptionCode = "Plugins-Twilio-5B628EA4";
            ex.ResourceKey = "FailedToCreateANewTwilioNotifyCallChannelObject";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            // Every factory reads the same Culture property, so all Twilio messages built here
            // share one culture setting.
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToCreateANewTwilioNotifyCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This factory also wraps the passed exception; only its resource key and code differ from
        /// the factories above.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-887C2ADF", "887C2ADF", "Plugins", "Twilio", "FailedToCreateANewTwilioNotifyDirectCallChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioNotifyDirectCallChannelObject(Exception exception)
        {
            String dynamicValue = PelneRexExceptions.Twilio.FailedToCreateANewTwilioNotifyDirectCallChannelObject;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            ex.ExceptionCode = "Plugins-Twilio-887C2ADF";
            ex.ResourceKey = "FailedToCreateANewTwilioNotifyDirectCallChannelObject";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToCreateANewTwilioNotifyDirectCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the plain SMS channel counterpart of the inbound SMS factory, with a separate
        /// code so the two failures can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-4B00275A", "4B00275A", "Plugins", "Twilio", "FailedToCreateANewTwilioSMSChannelObject", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToCreateANewTwilioSMSChannelObject(Exception exception)
        {
            String dynamicValue = PelneRexExceptions.Twilio.FailedToCreateANewTwilioSMSChannelObject;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            ex.ExceptionCode = "Plugins-Twilio-4B00275A";
            ex.ResourceKey = "FailedToCreateANewTwilioSMSChannelObject";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                // The neutral text is looked up by the literal key, while dynamicValue above came
                // from the generated property of the same name. The two must stay spelled alike.
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToCreateANewTwilioSMSChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This key is long, and it must match the resource property, the string given to GetString
        /// and the attribute's fifth argument exactly. A typo in the GetString key yields null
        /// rather than a compile error.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-DB33C13D", "DB33C13D", "Plugins", "Twilio", "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner(Exception exception)
        {
            String dynamicValue = PelneRexExceptions.Twilio.FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            ex.ExceptionCode = "Plugins-Twilio-DB33C13D";
            ex.ResourceKey = "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the non-direct designer counterpart of the factory above, with its own code, and
        /// it keeps the passed exception as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-171AD076", "171AD076", "Plugins", "Twilio", "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner(Exception exception)
        {
            String dynamicValue = PelneRexExceptions.Twilio.FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            ex.ExceptionCode = "Plugins-Twilio-171AD076";
            ex.ResourceKey = "FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Initialisation failures for the direct and the non-direct designer get separate codes,
        /// so the two can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-4337D122", "4337D122", "Plugins", "Twilio", "FailedToInitializeTheTwilioNotifyDirectOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToInitializeTheTwilioNotifyDirectOfferDesigner(Exception exception)
        {
            String dynamicValue = PelneRexExceptions.Twilio.FailedToInitializeTheTwilioNotifyDirectOfferDesigner;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            ex.ExceptionCode = "Plugins-Twilio-4337D122";
            ex.ResourceKey = "FailedToInitializeTheTwilioNotifyDirectOfferDesigner";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToInitializeTheTwilioNotifyDirectOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Like the other factories that take an exception, this one builds a new instance on every
        /// call, so no exception object is shared between throws.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-CC04D083", "CC04D083", "Plugins", "Twilio", "FailedToInitializeTheTwilioNotifyOfferDesigner", "TwilioPelneRexException")]
        public static TwilioPelneRexException FailedToInitializeTheTwilioNotifyOfferDesigner(Exception exception)
        {
            String dynamicValue = PelneRexExceptions.Twilio.FailedToInitializeTheTwilioNotifyOfferDesigner;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue, exception);
            ex.ExceptionCode = "Plugins-Twilio-CC04D083";
            ex.ResourceKey = "FailedToInitializeTheTwilioNotifyOfferDesigner";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("FailedToInitializeTheTwilioNotifyOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// From here on the factories take no argument and use the one-argument constructor, so
        /// these exceptions carry no inner exception. The condition is described only by the
        /// resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-8AB2D769", "8AB2D769", "Plugins", "Twilio", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "TwilioPelneRexException")]
        public static TwilioPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            String dynamicValue = PelneRexExceptions.Twilio.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-Twilio-8AB2D769";
            ex.ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Twilio-AB0E8FD0", "AB0E8FD0", "Plugins", "Twilio", "PhoneNumbersMustBeginWithASign", "TwilioPelneRexException")]
        public static TwilioPelneRexException PhoneNumbersMustBeginWithASign()
        {
            // The message comes entirely from the resource entry; nothing about the offending
            // value is added to the exception here.
            String dynamicValue = PelneRexExceptions.Twilio.PhoneNumbersMustBeginWithASign;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-Twilio-AB0E8FD0";
            ex.ResourceKey = "PhoneNumbersMustBeginWithASign";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("PhoneNumbersMustBeginWithASign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Twilio-CA9A81E8", "CA9A81E8", "Plugins", "Twilio", "TheDocumentDatabaseIsNotSupported", "TwilioPelneRexException")]
        public static TwilioPelneRexException TheDocumentDatabaseIsNotSupported()
        {
            // The exception has only the fixed resource text and its own code, with no inner
            // exception, like the other parameterless factories.
            String dynamicValue = PelneRexExceptions.Twilio.TheDocumentDatabaseIsNotSupported;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-Twilio-CA9A81E8";
            ex.ResourceKey = "TheDocumentDatabaseIsNotSupported";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("TheDocumentDatabaseIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Twilio-653F3705", "653F3705", "Plugins", "Twilio", "TheTimeoutHasExpiredForSendingSMS", "TwilioPelneRexException")]
        public static TwilioPelneRexException TheTimeoutHasExpiredForSendingSMS()
        {
            // No timeout value or cause is attached; only the resource text, key and code identify
            // this condition.
            String dynamicValue = PelneRexExceptions.Twilio.TheTimeoutHasExpiredForSendingSMS;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-Twilio-653F3705";
            ex.ResourceKey = "TheTimeoutHasExpiredForSendingSMS";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("TheTimeoutHasExpiredForSendingSMS", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Twilio-91A3010", "91A3010", "Plugins", "Twilio", "TwilioNotifyTemplateIsNotOfTheCorrectType", "TwilioPelneRexException")]
        public static TwilioPelneRexException TwilioNotifyTemplateIsNotOfTheCorrectType()
        {
            // The code passed here and the one in the attribute are written out separately, so
            // they must be kept identical by hand.
            String dynamicValue = PelneRexExceptions.Twilio.TwilioNotifyTemplateIsNotOfTheCorrectType;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-Twilio-91A3010";
            ex.ResourceKey = "TwilioNotifyTemplateIsNotOfTheCorrectType";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("TwilioNotifyTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This factory follows the same pattern as every other factory here: the resource key, the
        /// method name and the resource property all share one name.
        /// </summary>
        [ExceptionDisplay("Plugins-Twilio-A81E2DBA", "A81E2DBA", "Plugins", "Twilio", "UsersTag", "TwilioPelneRexException")]
        public static TwilioPelneRexException UsersTag()
        {
            String dynamicValue = PelneRexExceptions.Twilio.UsersTag;

            TwilioPelneRexException ex = new TwilioPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-Twilio-A81E2DBA";
            ex.ResourceKey = "UsersTag";
            ex.ResourceFileName = "Twilio";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.Twilio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Twilio.ResourceManager.GetString("UsersTag", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new condition is added by copying this shape with a new key, a new code, a
            // matching resource entry and a matching attribute.
            return ex.AddMetadata();
        }

        #endregion

        #pragma warning restore CS1591
    }
}
