/*
 * Static factories that build PageUserException instances for permission and profile-update
 * messages drawn from the Page resource set. Each factory creates the exception with the localized
 * text for the current Page culture, and records the exception code, resource key, file name
 * "Page" and group name "Client". When the Page culture is not the invariant UI culture, it also
 * stores the invariant-culture text in InvariantMessage. It then returns the result of
 * AddMetadata. The last two factories also take an inner exception and pass it to the constructor.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

public partial class PageUserException : UserException
{
    /// <summary>
    /// The attribute repeats ExceptionCode and its parts: "Client-Page-D485947B" is group "Client",
    /// file "Page" and suffix "D485947B" joined by hyphens. Renaming a key or code means editing
    /// the attribute, the initializer and the GetString key together.
    /// </summary>
    [ExceptionDisplay("Client-Page-D485947B", "D485947B", "Client", "Page", "YouDoNotHavePermissionToOpenRealtimeDecisions", "PageUserException")]
    public static PageUserException YouDoNotHavePermissionToOpenRealtimeDecisions()
    {
        // The constructor receives the Page resource property, so Message uses the culture held in
        // Page.Culture. The initializer values identify the same entry again by group, file and
        // key.
        var exception = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenRealtimeDecisions)
        {
            ExceptionCode = "Client-Page-D485947B",
            ResourceKey = "YouDoNotHavePermissionToOpenRealtimeDecisions",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // When IsInvariantUICulture reports true, the invariant lookup is skipped and
        // InvariantMessage is not assigned here.
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // GetString with InvariantCulture reads the neutral resources. The key literal must
            // match the resource name exactly, because ResourceManager.GetString returns null for
            // an unknown key, which would leave InvariantMessage null.
            exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenRealtimeDecisions", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        // The method returns whatever AddMetadata returns rather than the local, so callers get
        // AddMetadata's result.
        return exception.AddMetadata();
    }

    /// <summary>
    /// Follows the same steps as the factory above, with suffix "A25636E4" and a key equal to the
    /// method name.
    /// </summary>
    [ExceptionDisplay("Client-Page-A25636E4", "A25636E4", "Client", "Page", "YouDoNotHavePermissionToOpenAnalysisPanels", "PageUserException")]
    public static PageUserException YouDoNotHavePermissionToOpenAnalysisPanels()
    {
        var exception = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenAnalysisPanels)
        {
            ExceptionCode = "Client-Page-A25636E4",
            ResourceKey = "YouDoNotHavePermissionToOpenAnalysisPanels",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        // The culture test runs on every call, so a change to Page.Culture between calls changes
        // whether InvariantMessage is filled.
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenAnalysisPanels", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Same pattern with suffix "FE0D6388". Each call creates a new exception object.
    /// </summary>
    [ExceptionDisplay("Client-Page-FE0D6388", "FE0D6388", "Client", "Page", "YouDoNotHavePermissionToOpenScorecards", "PageUserException")]
    public static PageUserException YouDoNotHavePermissionToOpenScorecards()
    {
        var exception = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenScorecards)
        {
            ExceptionCode = "Client-Page-FE0D6388",
            ResourceKey = "YouDoNotHavePermissionToOpenScorecards",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenScorecards", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Same pattern. The key string here is long, so its three copies in attribute, initializer and
    /// GetString must stay identical.
    /// </summary>
    [ExceptionDisplay("Client-Page-19B42926", "19B42926", "Client", "Page", "YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard", "PageUserException")]
    public static PageUserException YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard()
    {
        var exception = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard)
        {
            ExceptionCode = "Client-Page-19B42926",
            ResourceKey = "YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToCopyInteractionActivitiesToClipboard", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Same pattern with suffix "2D75C626".
    /// </summary>
    [ExceptionDisplay("Client-Page-2D75C626", "2D75C626", "Client", "Page", "YouDoNotHavePermissionToOpenDecisionRules", "PageUserException")]
    public static PageUserException YouDoNotHavePermissionToOpenDecisionRules()
    {
        var exception = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenDecisionRules)
        {
            ExceptionCode = "Client-Page-2D75C626",
            ResourceKey = "YouDoNotHavePermissionToOpenDecisionRules",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenDecisionRules", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Same pattern. The suffix and the code string are taken as written, and the attribute and
    /// ExceptionCode carry the same value.
    /// </summary>
    [ExceptionDisplay("Client-Page-520584C", "520584C", "Client", "Page", "YouDoNotHavePermissionToOpenSelectionRules", "PageUserException")]
    public static PageUserException YouDoNotHavePermissionToOpenSelectionRules()
    {
        var exception = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToOpenSelectionRules)
        {
            ExceptionCode = "Client-Page-520584C",
            ResourceKey = "YouDoNotHavePermissionToOpenSelectionRules",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToOpenSelectionRules", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Unlike the factories above, this one takes the underlying exception and passes it to the
    /// constructor, so the original failure travels with the user message.
    /// </summary>
    [ExceptionDisplay("Client-Page-F4642402", "F4642402", "Client", "Page", "YouDoNotHavePermissionToCreateNewWikiPage", "PageUserException")]
    public static PageUserException YouDoNotHavePermissionToCreateNewWikiPage(Exception exception)
    {
        // The local is named exceptionObj because the parameter already uses the name exception.
        // The parameter is the constructor's second argument.
        var exceptionObj = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YouDoNotHavePermissionToCreateNewWikiPage, exception)
        {
            ExceptionCode = "Client-Page-F4642402",
            ResourceKey = "YouDoNotHavePermissionToCreateNewWikiPage",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // InvariantMessage is set only on the non-invariant path, as in the parameterless
            // factories.
            exceptionObj.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YouDoNotHavePermissionToCreateNewWikiPage", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// The key names a partial success: details were updated but the image was not saved. The
    /// caller still receives an exception, with the image failure passed in as the inner exception.
    /// </summary>
    [ExceptionDisplay("Client-Page-90620DC5", "90620DC5", "Client", "Page", "YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved", "PageUserException")]
    public static PageUserException YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved(Exception exception)
    {
        // Passing exception here keeps the image-save failure reachable from the returned object.
        var exceptionObj = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved, exception)
        {
            ExceptionCode = "Client-Page-90620DC5",
            ResourceKey = "YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved",
            ResourceFileName = "Page",
            ResourceGroupName = "Client"
        };
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // This uses the same invariant lookup. A null result from GetString would be stored as
            // it is.
            exceptionObj.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("YourDetailsHaveBeenUpdatedButProfileImageCouldNotBeSaved", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        // Returns AddMetadata's result, as every factory in this class does.
        return exceptionObj.AddMetadata();
    }
}
