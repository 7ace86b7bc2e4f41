/*
 * Builds the YouTube connector's errors, which derive from PelneRexException and read their text
 * from the PelneRexExceptions.YouTube resource class. Constructors set the catch-all key
 * DynamicMessage and the code Plugins-YouTube-0000000. WithMessage keeps these, and each of the
 * seven named factories overwrites them in an object initializer with its own key and code. All
 * named factories take their text unformatted and store an invariant-culture copy when the
 * resource culture is not invariant. Each then returns the result of AddMetadata. Of the named
 * factories, only FailedToCreateNewYouTubeChannelObject accepts an exception, which it keeps as
 * the cause.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Shares PelneRexException as its base with the Yellowbrick type, not the UserException base
    /// of the Actian and Amazon types.
    /// </summary>
    public class YouTubePelneRexException : PelneRexException
    {
        /// <summary>
        /// These assignments follow base(), so they take precedence over resource details set by
        /// PelneRexException.
        /// </summary>
        public YouTubePelneRexException() : base()
        {
            this.ResourceFileName = "YouTube";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-YouTube-0000000";
        }

        public YouTubePelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "YouTube";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-YouTube-0000000";
        }

        /// <summary>
        /// Passes the inner exception to the base, keeping the cause along with the catch-all code.
        /// </summary>
        public YouTubePelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "YouTube";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-YouTube-0000000";
        }

        /// <summary>
        /// The attribute arguments list the full code, suffix, group, resource file, factory name
        /// and type name, matching what the factory sets.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-YouTube-0000000",
            "0000000",
            "Plugins",
            "YouTube",
            "WithMessage",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException WithMessage(string message)
        {
            // Caller text bypasses the YouTube resources, so no InvariantMessage is stored.
            return new YouTubePelneRexException(message).AddMetadata<YouTubePelneRexException>();
        }

        /// <summary>
        /// Keeps the cause as the inner exception; this overload has no ExceptionDisplay attribute.
        /// </summary>
        public static YouTubePelneRexException WithMessage(string message, Exception exception)
        {
            return new YouTubePelneRexException(message, exception).AddMetadata<YouTubePelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-YouTube-22DC8618",
            "22DC8618",
            "Plugins",
            "YouTube",
            "ClientIDIsMissingOrWasNotProvided",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException ClientIDIsMissingOrWasNotProvided()
        {
            // This is fixed resource text with no placeholders, so there is no string.Format step;
            // the same holds for every named factory below.
            string message = PelneRexExceptions.YouTube.ClientIDIsMissingOrWasNotProvided;
            // The initializer runs after the constructor, replacing DynamicMessage and 0000000
            // with this error's key and code.
            YouTubePelneRexException exception = new YouTubePelneRexException(message)
            {
                ExceptionCode = "Plugins-YouTube-22DC8618",
                ResourceKey = "ClientIDIsMissingOrWasNotProvided",
                ResourceFileName = "YouTube",
                ResourceGroupName = "Plugins",
            };
            // Skipped when the resource culture is invariant, which leaves InvariantMessage as the
            // base type sets it.
            if (!PelneRexExceptions.YouTube.Culture.IsInvariantUICulture())
            {
                // The key string must equal the resource property name read above; a missing key
                // makes GetString return null.
                exception.InvariantMessage = PelneRexExceptions.YouTube.ResourceManager.GetString("ClientIDIsMissingOrWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<YouTubePelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-YouTube-11E55AD7",
            "11E55AD7",
            "Plugins",
            "YouTube",
            "ClientSecretIsMissingOrWasNotProvided",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException ClientSecretIsMissingOrWasNotProvided()
        {
            // Built the same way as ClientIDIsMissingOrWasNotProvided, differing only in the
            // resource key and the code suffix.
            string message = PelneRexExceptions.YouTube.ClientSecretIsMissingOrWasNotProvided;
            YouTubePelneRexException exception = new YouTubePelneRexException(message)
            {
                ExceptionCode = "Plugins-YouTube-11E55AD7",
                ResourceKey = "ClientSecretIsMissingOrWasNotProvided",
                ResourceFileName = "YouTube",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.YouTube.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.YouTube.ResourceManager.GetString("ClientSecretIsMissingOrWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<YouTubePelneRexException>();
        }
        /// <summary>
        /// Takes the failure that caused it; the resource text does not include it, but the cause
        /// stays reachable as InnerException.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-YouTube-38DA2067",
            "38DA2067",
            "Plugins",
            "YouTube",
            "FailedToCreateNewYouTubeChannelObject",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException FailedToCreateNewYouTubeChannelObject(System.Exception exception)
        {
            string message = PelneRexExceptions.YouTube.FailedToCreateNewYouTubeChannelObject;
            // Named exception2 because the parameter already uses the name exception; the
            // parameter is passed as the inner exception.
            YouTubePelneRexException exception2 = new YouTubePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-YouTube-38DA2067",
                ResourceKey = "FailedToCreateNewYouTubeChannelObject",
                ResourceFileName = "YouTube",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.YouTube.Culture.IsInvariantUICulture())
            {
                // The invariant copy covers the text only; the inner exception is not touched.
                exception2.InvariantMessage = PelneRexExceptions.YouTube.ResourceManager.GetString("FailedToCreateNewYouTubeChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the instance with its inner exception already attached.
            return exception2.AddMetadata<YouTubePelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-YouTube-3B120BB4",
            "3B120BB4",
            "Plugins",
            "YouTube",
            "FailedToRetrieveTheAuthenticationURLForTheYouTubeChannel",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException FailedToRetrieveTheAuthenticationURLForTheYouTubeChannel()
        {
            // Takes no arguments, so nothing about the failed request appears in the message.
            string message = PelneRexExceptions.YouTube.FailedToRetrieveTheAuthenticationURLForTheYouTubeChannel;
            YouTubePelneRexException exception = new YouTubePelneRexException(message)
            {
                ExceptionCode = "Plugins-YouTube-3B120BB4",
                ResourceKey = "FailedToRetrieveTheAuthenticationURLForTheYouTubeChannel",
                ResourceFileName = "YouTube",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.YouTube.Culture.IsInvariantUICulture())
            {
                // Follows the same invariant lookup: the key string must match the property read
                // above.
                exception.InvariantMessage = PelneRexExceptions.YouTube.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheYouTubeChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<YouTubePelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-YouTube-AA837E7D",
            "AA837E7D",
            "Plugins",
            "YouTube",
            "OfferContainsAlreadyUploadedVideos",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException OfferContainsAlreadyUploadedVideos()
        {
            // This is fixed resource text; the offer and videos involved are not part of the
            // message.
            string message = PelneRexExceptions.YouTube.OfferContainsAlreadyUploadedVideos;
            YouTubePelneRexException exception = new YouTubePelneRexException(message)
            {
                ExceptionCode = "Plugins-YouTube-AA837E7D",
                ResourceKey = "OfferContainsAlreadyUploadedVideos",
                ResourceFileName = "YouTube",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.YouTube.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.YouTube.ResourceManager.GetString("OfferContainsAlreadyUploadedVideos", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata, like every other factory here.
            return exception.AddMetadata<YouTubePelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-YouTube-D5DDF914",
            "D5DDF914",
            "Plugins",
            "YouTube",
            "RequestIsNotAHttpRequest",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException RequestIsNotAHttpRequest()
        {
            // This is fixed resource text under the RequestIsNotAHttpRequest key; no request
            // details are formatted in.
            string message = PelneRexExceptions.YouTube.RequestIsNotAHttpRequest;
            YouTubePelneRexException exception = new YouTubePelneRexException(message)
            {
                ExceptionCode = "Plugins-YouTube-D5DDF914",
                ResourceKey = "RequestIsNotAHttpRequest",
                ResourceFileName = "YouTube",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.YouTube.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.YouTube.ResourceManager.GetString("RequestIsNotAHttpRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<YouTubePelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-YouTube-2B3289FC",
            "2B3289FC",
            "Plugins",
            "YouTube",
            "YouTubeTemplateIsNotOfTheCorrectType",
            "YouTubePelneRexException")]
        public static YouTubePelneRexException YouTubeTemplateIsNotOfTheCorrectType()
        {
            // This is fixed resource text; the type actually received is not included in the
            // message.
            string message = PelneRexExceptions.YouTube.YouTubeTemplateIsNotOfTheCorrectType;
            YouTubePelneRexException exception = new YouTubePelneRexException(message)
            {
                ExceptionCode = "Plugins-YouTube-2B3289FC",
                ResourceKey = "YouTubeTemplateIsNotOfTheCorrectType",
                ResourceFileName = "YouTube",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.YouTube.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.YouTube.ResourceManager.GetString("YouTubeTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after the code and key are final, so it sees
            // Plugins-YouTube-2B3289FC.
            return exception.AddMetadata<YouTubePelneRexException>();
        }
    }
}
