/*
 * Builds ready-to-throw PageUserException objects, one static factory per user-facing page error,
 * each pairing a localized message with a fixed exception code and the resource coordinates (group
 * Client, file Page, key) that locate its text. Every factory follows the same path: read the
 * localized message, construct the exception (with a caught cause where a parameter is given),
 * fill in the code and resource properties, add an invariant-culture copy of the message when the
 * resource culture isn't invariant, then pass the object through AddMetadata and return it. The
 * factories only build the exception; callers must throw it themselves.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute repeats the code, its hex suffix, the group, file and key, and the class
        /// name used in the body below; both copies are literal strings, so editing one without the
        /// other leaves the attribute describing a different code or key than the exception
        /// carries.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-A8AA4F1C", "A8AA4F1C", "Client", "Page", "WikiPageCouldntBeOpened", "PageUserException")]
        public static PageUserException WikiPageCouldntBeOpened()
        {
            // Reading the generated resource property yields the message text for the resource
            // class's current culture; it becomes the exception's message through the constructor.
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.WikiPageCouldntBeOpened;
            // The object initializer runs after the constructor; ExceptionCode is "Client-Page-"
            // followed by the attribute's second argument, e.g. Client-Page-A8AA4F1C, and
            // ResourceKey matches both the method name and the resource property read above.
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-A8AA4F1C",
                ResourceKey = "WikiPageCouldntBeOpened",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When the resource culture is the invariant one, the canned message already is the
            // invariant text, so the second lookup is skipped and InvariantMessage is not assigned
            // here.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key is passed as a plain string and must match the resource property name
                // exactly; ResourceManager.GetString returns null for an unknown key, which would
                // leave InvariantMessage null without raising any error.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("WikiPageCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, so any property it reads, InvariantMessage included, is
            // already set; its return value, not the local variable, is what the caller receives
            // and should throw.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Same build sequence as WikiPageCouldntBeOpened, with suffix 8F80B27B and key
        /// WikiPageNoLongerExists.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-8F80B27B", "8F80B27B", "Client", "Page", "WikiPageNoLongerExists", "PageUserException")]
        public static PageUserException WikiPageNoLongerExists()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.WikiPageNoLongerExists;
            // The factory takes no exception parameter, so the single-argument constructor is used
            // and no cause is attached.
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-8F80B27B",
                ResourceKey = "WikiPageNoLongerExists",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // For a non-invariant culture the result carries two versions of the error: the
                // localized text as its message and the invariant text for WikiPageNoLongerExists
                // in InvariantMessage.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("WikiPageNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unlike the two factories above, this one takes the exception the caller caught, so the
        /// resulting error keeps the underlying failure.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-E6916BFB", "E6916BFB", "Client", "Page", "WikiSearchCompletedButNoErrorInformationWasProvided", "PageUserException")]
        public static PageUserException WikiSearchCompletedButNoErrorInformationWasProvided(Exception exception)
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.WikiSearchCompletedButNoErrorInformationWasProvided;
            // The caught exception goes to the two-argument constructor together with the canned
            // message; nothing in this method checks it for null before passing it on.
            var userException = new PageUserException(cannedMessage, exception)
            {
                ExceptionCode = "Client-Page-E6916BFB",
                ResourceKey = "WikiSearchCompletedButNoErrorInformationWasProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("WikiSearchCompletedButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned object is new on every call; no state is shared between factories.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix A9B1545F; the attribute's last argument, PageUserException, names the class that
        /// owns the code and matches this method's return type.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-A9B1545F", "A9B1545F", "Client", "Page", "ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported", "PageUserException")]
        public static PageUserException ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported;
            // No cause parameter here, so the result holds only the canned message and the
            // resource coordinates.
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-A9B1545F",
                ResourceKey = "ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant lookup goes through the same ResourceManager as the localized
                // property, only with CultureInfo.InvariantCulture forced, so both texts come from
                // the same Page resource set.
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix A9CE8D01; the key WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels
        /// appears in the attribute, the property read, the ResourceKey and the invariant lookup,
        /// and all four must be renamed together.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-A9CE8D01", "A9CE8D01", "Client", "Page", "WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels", "PageUserException")]
        public static PageUserException WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels;
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-A9CE8D01",
                ResourceKey = "WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory here, returning without throwing lets the caller decide where
            // and whether to raise the error.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix 90620DC5; one of the factories that accepts a caught exception.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-90620DC5", "90620DC5", "Client", "Page", "YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved", "PageUserException")]
        public static PageUserException YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved(Exception exception)
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved;
            // The caller's exception is handed to the constructor next to the message, the same
            // way as in WikiSearchCompletedButNoErrorInformationWasProvided.
            var userException = new PageUserException(cannedMessage, exception)
            {
                ExceptionCode = "Client-Page-90620DC5",
                ResourceKey = "YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix 2D75C626; a permission error built without a cause, the same as the other
        /// permission factories below apart from YouDoNotHavePermissionToCreateNewWikiPage.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-2D75C626", "2D75C626", "Client", "Page", "YouDoNotHavePermissionToOpenDecisionRules", "PageUserException")]
        public static PageUserException YouDoNotHavePermissionToOpenDecisionRules()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenDecisionRules;
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-2D75C626",
                ResourceKey = "YouDoNotHavePermissionToOpenDecisionRules",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Skipping the lookup for the invariant culture avoids reading the same text twice.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenDecisionRules", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix F4642402; the only permission factory here that takes a caught exception.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-F4642402", "F4642402", "Client", "Page", "YouDoNotHavePermissionToCreateNewWikiPage", "PageUserException")]
        public static PageUserException YouDoNotHavePermissionToCreateNewWikiPage(Exception exception)
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToCreateNewWikiPage;
            // The caught exception is kept on the new error together with the canned message for
            // YouDoNotHavePermissionToCreateNewWikiPage.
            var userException = new PageUserException(cannedMessage, exception)
            {
                ExceptionCode = "Client-Page-F4642402",
                ResourceKey = "YouDoNotHavePermissionToCreateNewWikiPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToCreateNewWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix 19B42926; built without a cause.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-19B42926", "19B42926", "Client", "Page", "YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard", "PageUserException")]
        public static PageUserException YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard;
            // ResourceFileName "Page" and ResourceGroupName "Client" are the same for every
            // factory here; only the code and key change between them.
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-19B42926",
                ResourceKey = "YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix FE0D6388; same sequence, key YouDoNotHavePermissionToOpenScorecards.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-FE0D6388", "FE0D6388", "Client", "Page", "YouDoNotHavePermissionToOpenScorecards", "PageUserException")]
        public static PageUserException YouDoNotHavePermissionToOpenScorecards()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenScorecards;
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-FE0D6388",
                ResourceKey = "YouDoNotHavePermissionToOpenScorecards",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenScorecards", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix D485947B; same sequence, key YouDoNotHavePermissionToOpenRealtimeDecisions.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-D485947B", "D485947B", "Client", "Page", "YouDoNotHavePermissionToOpenRealtimeDecisions", "PageUserException")]
        public static PageUserException YouDoNotHavePermissionToOpenRealtimeDecisions()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenRealtimeDecisions;
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-D485947B",
                ResourceKey = "YouDoNotHavePermissionToOpenRealtimeDecisions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenRealtimeDecisions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix 520584C; the ExceptionCode below must stay Client-Page-520584C to agree with the
        /// attribute, since nothing ties the two strings together at compile time.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-520584C", "520584C", "Client", "Page", "YouDoNotHavePermissionToOpenSelectionRules", "PageUserException")]
        public static PageUserException YouDoNotHavePermissionToOpenSelectionRules()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenSelectionRules;
            // Both the attribute and this initializer spell out the same code string by hand.
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-520584C",
                ResourceKey = "YouDoNotHavePermissionToOpenSelectionRules",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenSelectionRules", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix A25636E4; same sequence, key YouDoNotHavePermissionToOpenAnalysisPanels.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-A25636E4", "A25636E4", "Client", "Page", "YouDoNotHavePermissionToOpenAnalysisPanels", "PageUserException")]
        public static PageUserException YouDoNotHavePermissionToOpenAnalysisPanels()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenAnalysisPanels;
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-A25636E4",
                ResourceKey = "YouDoNotHavePermissionToOpenAnalysisPanels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenAnalysisPanels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Suffix 18CCFF00; the factory only reports the condition and does not inspect any URL
        /// itself, since it takes no arguments.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-18CCFF00", "18CCFF00", "Client", "Page", "URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "PageUserException")]
        public static PageUserException URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            var cannedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser;
            // With no URL parameter, the message is the fixed resource text alone and carries no
            // detail about which address was rejected.
            var userException = new PageUserException(cannedMessage)
            {
                ExceptionCode = "Client-Page-18CCFF00",
                ResourceKey = "URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every other factory, AddMetadata comes after the invariant message is set, so
            // this object leaves fully populated.
            return userException.AddMetadata();
        }
    }
}
