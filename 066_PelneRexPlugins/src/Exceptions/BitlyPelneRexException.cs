/*
 * Builds BitlyPelneRexException instances that carry a message together with the group, resource
 * file, resource key and error code that identify the error. Each named factory reads its text
 * from PelneRexExceptions.Bitly in that resource class's culture and fills any placeholders with
 * string.Format. Only then does it construct the exception, because Message can be supplied only
 * through a constructor. An object initializer then replaces the constructor's "DynamicMessage"
 * defaults with the factory's own code and key. Unless the resource culture is reported as the
 * invariant UI culture, a second copy of the text is read with CultureInfo.InvariantCulture into
 * InvariantMessage, and AddMetadata<BitlyPelneRexException>() is applied last.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Localization;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    
    /// <summary>
    /// This exception is thrown when there is an exception from Bitly
    /// </summary>
    public class BitlyPelneRexException : PelneRexException
    {
        
        /// <summary>
        /// Default constructor of BitlyPelneRexException exception
        /// </summary>
        public BitlyPelneRexException() : 
                base()
        {
            // Message is left to the base class, and the instance is labelled as free-form, with
            // the same default code and "DynamicMessage" key that WithMessage produces.
            this.ResourceFileName = "Bitly";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bitly-0000000";
        }
        
        /// <summary>
        /// Constructor accepting exception message param
        /// </summary>
        public BitlyPelneRexException(string message) : 
                base(message)
        {
            // The caller's text becomes Message verbatim, so no resource lookup happens and this
            // body does not touch InvariantMessage.
            this.ResourceFileName = "Bitly";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bitly-0000000";
        }
        
        /// <summary>
        /// Constructor accepting exception message param and inner exception param
        /// </summary>
        public BitlyPelneRexException(string message, System.Exception inner) : 
                base(message, inner)
        {
            // Passing inner to the base keeps the causing exception reachable as InnerException,
            // while the same four defaults are applied.
            this.ResourceFileName = "Bitly";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bitly-0000000";
        }

        /// <summary>
        /// There was an unknown error
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-0000000", "0000000", "Plugins", "Bitly", "WithMessage", "BitlyPelneRexException")]
        public static BitlyPelneRexException WithMessage(string message)
        {
            // Free-form text goes straight into the constructor, so the code and key stay at their
            // defaults, and no invariant copy is produced because there is no resource entry to
            // look up.
            return new BitlyPelneRexException(message).AddMetadata<BitlyPelneRexException>();
        }
        
        /// <summary>
        /// There was an unknown error
        /// </summary>
        public static BitlyPelneRexException WithMessage(string message, Exception exception)
        {
            // Same as the one-argument overload, but the given exception is kept as
            // InnerException, so its type and stack trace survive.
            return new BitlyPelneRexException(message, exception).AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Autorization Error:{0}
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-8DA4BB67", "8DA4BB67", "Plugins", "Bitly", "AutorizationError", "BitlyPelneRexException")]
        public static BitlyPelneRexException AutorizationError(object arg0)
        {
            string message;
            // The template is read in the resource class's culture. string.Format renders a null
            // arg0 as an empty string and throws FormatException if the template uses a
            // placeholder index above {0}.
            message = string.Format(PelneRexExceptions.Bitly.AutorizationError, arg0);

            // Initializer assignments run after the constructor body, so they overwrite the
            // "DynamicMessage" key and default code set there. The code is "Plugins-Bitly-"
            // followed by the same suffix that is given to the ExceptionDisplay attribute.
            var ex = new BitlyPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bitly-8DA4BB67",
                ResourceKey = "AutorizationError",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            // When the resource culture counts as invariant, Message already holds that text and
            // the second lookup is skipped.
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                // GetString with the invariant culture reads the resource under its key; the key must match
                // the property name, or the invariant copy would differ from the message.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Bitly.ResourceManager.GetString("AutorizationError", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is generic in the concrete type, so its result can be returned as a
            // BitlyPelneRexException without a cast.
            return ex.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Bitly API Returned the following error from status code: {0}, reason: {1}, description: {2}
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-9BD966B8", "9BD966B8", "Plugins", "Bitly", "BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason", "BitlyPelneRexException")]
        public static BitlyPelneRexException BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason(object arg0, object arg1, object arg2)
        {
            string message;
            // The three arguments fill {0}, {1} and {2} by position, so swapping them misplaces
            // values; for example, (403, "FORBIDDEN", "invalid token") puts 403 in the status slot
            // and FORBIDDEN in the reason slot.
            message = string.Format(PelneRexExceptions.Bitly.BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason, arg0, arg1, arg2);

            // ResourceKey equals the resource property read above, so the key and the message
            // refer to the same entry.
            var ex = new BitlyPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bitly-9BD966B8",
                ResourceKey = "BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                // The invariant template receives the same three arguments. If that entry were
                // absent, GetString would return null and string.Format would throw
                // ArgumentNullException, so the factory would throw instead of returning.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Bitly.ResourceManager.GetString("BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Failed to create a bitlink for the URL
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-52F69DC7", "52F69DC7", "Plugins", "Bitly", "FailedToCreateABitlinkForTheURL", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToCreateABitlinkForTheURL()
        {
            string message;
            // This entry has no placeholders, so the resource string is used as-is without
            // string.Format, and any braces in it appear literally.
            message = PelneRexExceptions.Bitly.FailedToCreateABitlinkForTheURL;

            var ex = new BitlyPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bitly-52F69DC7",
                ResourceKey = "FailedToCreateABitlinkForTheURL",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                // With no Format call, a missing invariant entry would leave InvariantMessage null
                // rather than throwing.
                ex.InvariantMessage = PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToCreateABitlinkForTheURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Failed to create a new bitly adapter object
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-6A6DAD81", "6A6DAD81", "Plugins", "Bitly", "FailedToCreateANewBitlyAdapterObject", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToCreateANewBitlyAdapterObject(System.Exception exception)
        {
            string message;
            message = PelneRexExceptions.Bitly.FailedToCreateANewBitlyAdapterObject;

            // The caught exception goes to the two-argument constructor and becomes
            // InnerException, while Message carries only the resource text.
            var ex = new BitlyPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Bitly-6A6DAD81",
                ResourceKey = "FailedToCreateANewBitlyAdapterObject",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                // InvariantMessage holds only the resource text; the inner exception's message is
                // not folded into it.
                ex.InvariantMessage = PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToCreateANewBitlyAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Failed to retrieve a default group associated to the bitly account
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-1B27797A", "1B27797A", "Plugins", "Bitly", "FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount()
        {
            string message;
            message = PelneRexExceptions.Bitly.FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount;

            var ex = new BitlyPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bitly-1B27797A",
                ResourceKey = "FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Failed to retrieve the Authentication URL for the Bitly Channel
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-519E14B7", "519E14B7", "Plugins", "Bitly", "FailedToRetrieveTheAuthenticationURLForTheBitlyChannel", "BitlyPelneRexException")]
        public static BitlyPelneRexException FailedToRetrieveTheAuthenticationURLForTheBitlyChannel()
        {
            string message;
            message = PelneRexExceptions.Bitly.FailedToRetrieveTheAuthenticationURLForTheBitlyChannel;

            var ex = new BitlyPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bitly-519E14B7",
                ResourceKey = "FailedToRetrieveTheAuthenticationURLForTheBitlyChannel",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Bitly.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheBitlyChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Shortened URL not found in response from bitly
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-AD51E060", "AD51E060", "Plugins", "Bitly", "ShortenedUrlNotFoundInResponseFromBitly", "BitlyPelneRexException")]
        public static BitlyPelneRexException ShortenedUrlNotFoundInResponseFromBitly()
        {
            string message;
            // The ExceptionDisplay attribute repeats this method's code, group, file and key as
            // literals, so they change together with the initializer values or the two
            // descriptions disagree.
            message = PelneRexExceptions.Bitly.ShortenedUrlNotFoundInResponseFromBitly;

            var ex = new BitlyPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bitly-AD51E060",
                ResourceKey = "ShortenedUrlNotFoundInResponseFromBitly",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Bitly.ResourceManager.GetString("ShortenedUrlNotFoundInResponseFromBitly", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BitlyPelneRexException>();
        }

        /// <summary>
        /// BitlyPelneRexException : Unexpected response received from bitly API
        /// </summary>
        [ExceptionDisplay("Plugins-Bitly-F762162D", "F762162D", "Plugins", "Bitly", "UnexpectedResponseReceivedFromBitlyAPI", "BitlyPelneRexException")]
        public static BitlyPelneRexException UnexpectedResponseReceivedFromBitlyAPI()
        {
            string message;
            message = PelneRexExceptions.Bitly.UnexpectedResponseReceivedFromBitlyAPI;

            var ex = new BitlyPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bitly-F762162D",
                ResourceKey = "UnexpectedResponseReceivedFromBitlyAPI",
                ResourceFileName = "Bitly",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bitly.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Bitly.ResourceManager.GetString("UnexpectedResponseReceivedFromBitlyAPI", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory here, AddMetadata runs after Message, code, key and
            // InvariantMessage are final, so it receives the completed exception.
            return ex.AddMetadata<BitlyPelneRexException>();
        }
    }
}
