using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// An exception class for displaying errors and warnings related to the Client-Wiki error group.
    /// </summary>
    public class WikiPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructs a new instance of <see cref="WikiPelneRexException"/>.
        /// </summary>
        public WikiPelneRexException()
        {
            // These four values identify the group-wide dynamic message; the factory methods below
            // overwrite all of them in their initializers, so only WithMessage exceptions keep
            // them.
            ResourceFileName = "Wiki";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Wiki-0000000";
        }

        /// <summary>
        /// Constructs a new instance of <see cref="WikiPelneRexException"/> with the specified message.
        /// </summary>
        /// <param name="message">The exception message to show to the end user. Use caution when using this message as this exception is localized.</param>
        public WikiPelneRexException(string message) : base(message)
        {
            // The message is passed to the base as given, not looked up, so it is shown
            // untranslated whatever the user's language.
            ResourceFileName = "Wiki";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Wiki-0000000";
        }

        /// <summary>
        /// Constructs a new instance of <see cref="WikiPelneRexException"/> with the specified message and wrapping an existing exception.
        /// </summary>
        /// <param name="message">The exception message to show to the end user. Use caution when using this message as this exception is localized.</param>
        /// <param name="inner">An existing exception to wrap.</param>
        public WikiPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // The wrapped exception stays reachable as InnerException while the code and resource
            // key still name the dynamic message.
            ResourceFileName = "Wiki";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Wiki-0000000";
        }

        /// <summary>
        /// Provides a dynamic error message to the end user.
        /// </summary>
        /// <param name="message">The message to show the end user.</param>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wiki-0000000",
            "0000000",
            "Client",
            "Wiki",
            "WithMessage",
            "WikiPelneRexException")]
        public static WikiPelneRexException WithMessage(string message)
        {
            // AddMetadata runs last so it sees the finished exception; WithMessage never sets
            // InvariantMessage, because there is no resource string to take an English copy from.
            return new WikiPelneRexException(
                message
        ).AddMetadata<WikiPelneRexException>();
        }

        /// <summary>
        /// Provides a dynamic error message to the end user and wraps an existing exception.
        /// </summary>
        /// <param name="message">The message to show the end user.</param>
        /// <param name="exception">An existing exception to wrap.</param>
        public static WikiPelneRexException WithMessage(string message, Exception exception)
        {
            // This overload has no ExceptionDisplay attribute, unlike the one-argument
            // WithMessage, though both report the same code.
            return new WikiPelneRexException(
                message, exception
        ).AddMetadata<WikiPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the error raised when the linked files could not be cleared.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wiki-BADD99B5",
            "BADD99B5",
            "Client",
            "Wiki",
            "FailedToClearLinkedFiles",
            "WikiPelneRexException")]
        public static WikiPelneRexException FailedToClearLinkedFiles(Exception exception)
        {
            // The strongly typed property returns the text in the resource class's current
            // Culture; this text becomes Message.
            var resource = PelneRexExceptions.Wiki.FailedToClearLinkedFiles;
            // The initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults set there.
            var exception2 = new WikiPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wiki-BADD99B5",
                ResourceKey = "FailedToClearLinkedFiles",
                ResourceFileName = "Wiki",
                ResourceGroupName = "Client"
            };
            // When the UI culture is already invariant, Message is itself the English text, so no
            // second copy is stored and InvariantMessage is left as the base sets it.
            if (!PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the invariant resource here, giving an
                // English copy for logs alongside the translated Message.
                exception2.InvariantMessage = PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToClearLinkedFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every factory ends with AddMetadata after all properties are set, so the metadata
            // reflects the final code and key.
            return exception2.AddMetadata<WikiPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "The mobile/HTML browser could not be cleared."
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wiki-C5373FA5",
            "C5373FA5",
            "Client",
            "Wiki",
            "FailedToClearWikiBrowser",
            "WikiPelneRexException")]
        public static WikiPelneRexException FailedToClearWikiBrowser(Exception exception)
        {
            // The resource key string must match the property name exactly, or GetString below
            // finds no entry.
            var resource = PelneRexExceptions.Wiki.FailedToClearWikiBrowser;
            var exception2 = new WikiPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wiki-C5373FA5",
                ResourceKey = "FailedToClearWikiBrowser",
                ResourceFileName = "Wiki",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToClearWikiBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WikiPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Could not navigate to wiki page: {stack}: {message}"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wiki-773C0A80",
            "773C0A80",
            "Client",
            "Wiki",
            "FailedToNavigateToPageProvided",
            "WikiPelneRexException")]
        public static WikiPelneRexException FailedToNavigateToPageProvided(Exception exception)
        {
            // The English text has {stack} and {message} placeholders, yet no string.Format is
            // applied here, so both reach the user with the braces unfilled.
            var resource = PelneRexExceptions.Wiki.FailedToNavigateToPageProvided;
            var exception2 = new WikiPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wiki-773C0A80",
                ResourceKey = "FailedToNavigateToPageProvided",
                ResourceFileName = "Wiki",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToNavigateToPageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WikiPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "The mobile/HTML browser could not refresh the current page being viewed."
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wiki-F1FE5775",
            "F1FE5775",
            "Client",
            "Wiki",
            "FailedToRefreshWikiBrowser",
            "WikiPelneRexException")]
        public static WikiPelneRexException FailedToRefreshWikiBrowser(Exception exception)
        {
            // The hex suffix in ExceptionCode must match the second ExceptionDisplay argument;
            // both are repeated as literals and have to change together.
            var resource = PelneRexExceptions.Wiki.FailedToRefreshWikiBrowser;
            var exception2 = new WikiPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wiki-F1FE5775",
                ResourceKey = "FailedToRefreshWikiBrowser",
                ResourceFileName = "Wiki",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToRefreshWikiBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WikiPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Couldn't update IsViewingDefaultWikiPage state: {message}"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wiki-D01917E8",
            "D01917E8",
            "Client",
            "Wiki",
            "FailedToUpdateIsViewingDefaultWikiPage",
            "WikiPelneRexException")]
        public static WikiPelneRexException FailedToUpdateIsViewingDefaultWikiPage(Exception exception)
        {
            // As with the other Wiki factories, the cause travels only as InnerException; nothing
            // from it is put into the text.
            var resource = PelneRexExceptions.Wiki.FailedToUpdateIsViewingDefaultWikiPage;
            var exception2 = new WikiPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wiki-D01917E8",
                ResourceKey = "FailedToUpdateIsViewingDefaultWikiPage",
                ResourceFileName = "Wiki",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToUpdateIsViewingDefaultWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WikiPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Couldn't update linked files for the current wiki page being viewed in the browser: {message}"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wiki-C17147B2",
            "C17147B2",
            "Client",
            "Wiki",
            "FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser",
            "WikiPelneRexException")]
        public static WikiPelneRexException FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser(Exception exception)
        {
            // Long key names are kept as written because ResourceKey, the property and the
            // GetString argument must all be the same string.
            var resource = PelneRexExceptions.Wiki.FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser;
            var exception2 = new WikiPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wiki-C17147B2",
                ResourceKey = "FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser",
                ResourceFileName = "Wiki",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WikiPelneRexException>();
        }
    }
}
