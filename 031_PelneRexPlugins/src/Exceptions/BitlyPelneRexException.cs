/*
 * Builds the exception objects for the Bitly resource file in the Plugins group, each carrying a
 * message, a code string and the resource file, group and key that produced it. Every constructor
 * sets the class defaults: key DynamicMessage and the 0000000 code. Each named factory then
 * replaces the code and key through an object initializer, which runs after the constructor body.
 * The factories read the text from the generated Bitly resource class and fill InvariantMessage
 * when the culture check fails. They finish with AddMetadata and return the instance without
 * throwing it, so callers write the throw themselves.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException, which owns the four resource members set here; every
    /// constructor and factory in this class assigns all four before the object is handed back.
    /// </summary>
    public class BitlyPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form passes nothing to the base type, so Message is whatever
        /// PelneRexException supplies on its own; only the four defaults below are added.
        /// </summary>
        public BitlyPelneRexException()
        {
            ResourceFileName = "Bitly";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bitly-0000000";
        }

        /// <summary>
        /// Every factory that takes no inner exception builds through this constructor. The
        /// initializer that follows then replaces the DynamicMessage key and 0000000 code set here,
        /// while file and group are written again with the same values.
        /// </summary>
        public BitlyPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Bitly";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bitly-0000000";
        }

        /// <summary>
        /// Passes the caught exception to the base constructor, so it stays reachable as
        /// InnerException with its own stack trace; FailedToCreateANewBitlyAdapterObject builds
        /// through this overload.
        /// </summary>
        public BitlyPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Bitly";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bitly-0000000";
        }

        /// <summary>
        /// The attribute arguments repeat, as literals, the code, short code, group, file and
        /// factory name used in the code below. The compiler does not check that they agree, so
        /// changing one side means editing the other by hand.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-0000000", "0000000", "Plugins", "Bitly", "WithMessage", "BitlyPelneRexException")]
        public static BitlyPelneRexException WithMessage(string message)
        {
            // The caller's text becomes the message unchanged, ResourceKey stays at
            // DynamicMessage, and no InvariantMessage is assigned here.
            return new BitlyPelneRexException(message).AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument form but keeps an inner exception; unlike that overload it
        /// carries no ExceptionDisplay attribute.
        /// </summary>
        public static BitlyPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new BitlyPelneRexException(message, exception).AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// arg0 is inserted into the localized AutorizationError template. A null arg0 formats as
        /// an empty string, and the template must stay a valid composite format string, or
        /// string.Format throws FormatException when this factory is called.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-8DA4BB67", "8DA4BB67", "Plugins", "Bitly", "AutorizationError", "BitlyPelneRexException")]
        public static BitlyPelneRexException AutorizationError(object arg0)
        {
            // The initializer runs after the constructor body, so the ExceptionCode and
            // ResourceKey given here replace the DynamicMessage defaults; file and group are
            // simply reassigned the same values.
            var exception =  new BitlyPelneRexException(
                string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.AutorizationError, arg0))
            {
                ExceptionCode = "Plugins-Bitly-8DA4BB67",
                ResourceKey = "AutorizationError",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is set only when IsInvariantUICulture returns false for the
            // resource class's Culture; when it returns true this block is skipped and
            // InvariantMessage is not touched by this method.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                // GetString with the invariant culture is used here as the invariant lookup; the
                // same arg0 is formatted in so both messages carry identical values.
                exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("AutorizationError", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs last, after the code, key and both messages are in place; its
            // result, typed as BitlyPelneRexException, is what the caller receives.
            return exception.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// arg0, arg1 and arg2 fill placeholders {0}, {1} and {2} by position. For example, 400,
        /// "Bad Request" and "INVALID_ARG" land at those three slots. Neither string.Format call
        /// passes a format provider, so the arguments are rendered with the current culture in both
        /// messages.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-9BD966B8", "9BD966B8", "Plugins", "Bitly", "BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason", "BitlyPelneRexException")]
        public static BitlyPelneRexException BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason(object arg0, object arg1, object arg2)
        {
            var exception =  new BitlyPelneRexException(
                string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason, arg0, arg1, arg2))
            {
                ExceptionCode = "Plugins-Bitly-9BD966B8",
                ResourceKey = "BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                // Passes the same three arguments in the same order as the localized message, so
                // both texts carry identical values. If GetString finds no entry for this key it
                // returns null, and string.Format then throws ArgumentNullException.
                exception.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as it stands without string.Format; any
        /// braces in that text are never read as placeholders.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-52F69DC7", "52F69DC7", "Plugins", "Bitly", "FailedToCreateABitlinkForTheURL", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToCreateABitlinkForTheURL()
        {
            var exception =  new BitlyPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.FailedToCreateABitlinkForTheURL)
            {
                ExceptionCode = "Plugins-Bitly-52F69DC7",
                ResourceKey = "FailedToCreateABitlinkForTheURL",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                // No formatting here either. If GetString finds no entry for the key under the
                // invariant culture, it returns null and InvariantMessage receives that null.
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToCreateABitlinkForTheURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// Wraps the failure as InnerException; the message itself is the fixed resource text, so
        /// any detail about the cause lives only in the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-6A6DAD81", "6A6DAD81", "Plugins", "Bitly", "FailedToCreateANewBitlyAdapterObject", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToCreateANewBitlyAdapterObject(System.Exception exception)
        {
            // Named error because the parameter already uses the name exception, and C# does not
            // let a local reuse a parameter's name in the same method.
            var error =  new BitlyPelneRexException(
                PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.FailedToCreateANewBitlyAdapterObject, exception)
            {
                ExceptionCode = "Plugins-Bitly-6A6DAD81",
                ResourceKey = "FailedToCreateANewBitlyAdapterObject",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                error.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToCreateANewBitlyAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return error.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// Same no-argument pattern with its own code and key. The ResourceKey literal must match
        /// the resource property used for the message, because the invariant lookup below finds the
        /// text by that string.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-1B27797A", "1B27797A", "Plugins", "Bitly", "FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount()
        {
            var exception =  new BitlyPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount)
            {
                ExceptionCode = "Plugins-Bitly-1B27797A",
                ResourceKey = "FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// The key string passed to GetString is spelled the same as ResourceKey and the resource
        /// property. Renaming the resource entry means changing all three, plus the attribute's
        /// last-but-one argument.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-519E14B7", "519E14B7", "Plugins", "Bitly", "FailedToRetrieveTheAuthenticationURLForTheBitlyChannel", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToRetrieveTheAuthenticationURLForTheBitlyChannel()
        {
            var exception =  new BitlyPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.FailedToRetrieveTheAuthenticationURLForTheBitlyChannel)
            {
                ExceptionCode = "Plugins-Bitly-519E14B7",
                ResourceKey = "FailedToRetrieveTheAuthenticationURLForTheBitlyChannel",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheBitlyChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// Takes no response data, so the message cannot say which response lacked the shortened
        /// URL; callers that need that detail have only WithMessage to carry it.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-AD51E060", "AD51E060", "Plugins", "Bitly", "ShortenedUrlNotFoundInResponseFromBitly", "BitlyPelneRexException")]
        public static BitlyPelneRexException ShortenedUrlNotFoundInResponseFromBitly()
        {
            var exception =  new BitlyPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ShortenedUrlNotFoundInResponseFromBitly)
            {
                ExceptionCode = "Plugins-Bitly-AD51E060",
                ResourceKey = "ShortenedUrlNotFoundInResponseFromBitly",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("ShortenedUrlNotFoundInResponseFromBitly", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// The last factory follows the identical sequence: localized text, code and key in the
        /// initializer, the conditional invariant text, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-F762162D", "F762162D", "Plugins", "Bitly", "UnexpectedResponseReceivedFromBitlyAPI", "BitlyPelneRexException")]
        public static BitlyPelneRexException UnexpectedResponseReceivedFromBitlyAPI()
        {
            var exception =  new BitlyPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.UnexpectedResponseReceivedFromBitlyAPI)
            {
                ExceptionCode = "Plugins-Bitly-F762162D",
                ResourceKey = "UnexpectedResponseReceivedFromBitlyAPI",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly.ResourceManager.GetString("UnexpectedResponseReceivedFromBitlyAPI", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<BitlyPelneRexException>();
        }
    }
}
