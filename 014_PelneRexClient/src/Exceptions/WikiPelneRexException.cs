/*
 * Defines the wiki exception type. Its constructors fix the resource file, group, key and a
 * generic code. Its static factories build instances that are ready to throw. WithMessage keeps
 * the caller's own text under the generic code. Each named factory reads its message from the Wiki
 * resource class and overrides the code and key with its own. When that class's culture is not
 * invariant, it also stores the invariant-culture text. Every factory returns the result of
 * AddMetadata; direct construction skips that step.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// <para>Exceptions in wiki integration.</para>
///
/// <para>Client-Wiki</para>
/// </summary>
public class WikiPelneRexException : PelneRexException
{
    /// <summary>
    /// These assignments run after the base constructor, so they replace anything it set. All three
    /// constructors repeat the same four values, so any entry point gives an exception tagged
    /// Client-Wiki with the generic code.
    /// </summary>
    public WikiPelneRexException()
    : base()
    {
        ResourceFileName = "Wiki";
        ResourceGroupName = "Client";
        // DynamicMessage marks text that the caller supplies instead of a resource lookup. Named
        // factories replace this key in an object initializer, which runs after this body.
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Wiki-0000000";
    }

    /// <summary>
    /// The given message becomes the exception text as is. No invariant copy is made because the
    /// text does not come from a resource.
    /// </summary>
    public WikiPelneRexException(string message)
    : base(message)
    {
        ResourceFileName = "Wiki";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Wiki-0000000";
    }

    /// <summary>
    /// Same defaults as the other constructors, and inner is kept as the inner exception so the
    /// original failure stays reachable.
    /// </summary>
    public WikiPelneRexException(string message, Exception inner)
    : base(message, inner)
    {
        ResourceFileName = "Wiki";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Wiki-0000000";
    }

    /// <summary>
    /// Client-Wiki-0000000
    /// </summary>
    [ExceptionDisplay("Client-Wiki-0000000", "0000000", "Client", "Wiki", "WithMessage", nameof(WikiPelneRexException))]
    public static WikiPelneRexException WithMessage(string message)
    {
        // The constructor's generic code and DynamicMessage key stay in place. Only AddMetadata
        // runs on top of them.
        return new WikiPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// This overload also wraps a caught exception. Unlike the single-argument form, it carries no
    /// ExceptionDisplay attribute.
    /// </summary>
    public static WikiPelneRexException WithMessage(string message, Exception exception)
    {
        return new WikiPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    ///   Failed to clear linked files
    ///
    /// Client-Wiki-BADD99B5
    /// </summary>
    [ExceptionDisplay("Client-Wiki-BADD99B5", "BADD99B5", "Client", "Wiki", "FailedToClearLinkedFiles", nameof(WikiPelneRexException))]
    public static WikiPelneRexException FailedToClearLinkedFiles(Exception exception)
    {
        // The message is read from the Wiki resource property in that class's Culture. The
        // initializer then overwrites the constructor defaults: the code Client-Wiki-0000000
        // becomes Client-Wiki-BADD99B5 and the key becomes FailedToClearLinkedFiles, matching the
        // ExceptionDisplay arguments.
        var ex = new WikiPelneRexException(Globalization.PelneRexExceptions.Wiki.FailedToClearLinkedFiles, exception) {
            ExceptionCode = "Client-Wiki-BADD99B5", ResourceKey = "FailedToClearLinkedFiles", ResourceFileName = "Wiki", ResourceGroupName = "Client"
        };
        // A second lookup is needed only when the resource culture is not invariant, since
        // otherwise Message already holds the invariant wording. In the invariant case
        // InvariantMessage keeps whatever the base gave it.
        if (!Globalization.PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            // This looks up the same key as the initializer with CultureInfo.InvariantCulture,
            // pairing the localized Message with neutral text. The key string must stay in step
            // with the resource name.
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToClearLinkedFiles", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to clear wiki browser
    ///
    /// Client-Wiki-C5373FA5
    /// </summary>
    [ExceptionDisplay("Client-Wiki-C5373FA5", "C5373FA5", "Client", "Wiki", "FailedToClearWikiBrowser", nameof(WikiPelneRexException))]
    public static WikiPelneRexException FailedToClearWikiBrowser(Exception exception)
    {
        // Same steps as FailedToClearLinkedFiles with this method's own code and key. The caught
        // exception becomes the inner exception.
        var ex = new WikiPelneRexException(Globalization.PelneRexExceptions.Wiki.FailedToClearWikiBrowser, exception) {
            ExceptionCode = "Client-Wiki-C5373FA5", ResourceKey = "FailedToClearWikiBrowser", ResourceFileName = "Wiki", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToClearWikiBrowser", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to navigate to page provided
    ///
    /// Client-Wiki-773C0A80
    /// </summary>
    [ExceptionDisplay("Client-Wiki-773C0A80", "773C0A80", "Client", "Wiki", "FailedToNavigateToPageProvided", nameof(WikiPelneRexException))]
    public static WikiPelneRexException FailedToNavigateToPageProvided(Exception exception)
    {
        // Same pattern again. Here the code and key must match the ExceptionDisplay attribute
        // above, which repeats them.
        var ex = new WikiPelneRexException(Globalization.PelneRexExceptions.Wiki.FailedToNavigateToPageProvided, exception) {
            ExceptionCode = "Client-Wiki-773C0A80", ResourceKey = "FailedToNavigateToPageProvided", ResourceFileName = "Wiki", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToNavigateToPageProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to refresh wiki browser
    ///
    /// Client-Wiki-F1FE5775
    /// </summary>
    [ExceptionDisplay("Client-Wiki-F1FE5775", "F1FE5775", "Client", "Wiki", "FailedToRefreshWikiBrowser", nameof(WikiPelneRexException))]
    public static WikiPelneRexException FailedToRefreshWikiBrowser(Exception exception)
    {
        // The code suffix F1FE5775 is the fourth ExceptionDisplay argument and the tail of
        // ExceptionCode. Both must change together.
        var ex = new WikiPelneRexException(Globalization.PelneRexExceptions.Wiki.FailedToRefreshWikiBrowser, exception) {
            ExceptionCode = "Client-Wiki-F1FE5775", ResourceKey = "FailedToRefreshWikiBrowser", ResourceFileName = "Wiki", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToRefreshWikiBrowser", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to update is viewing default wiki page
    ///
    /// Client-Wiki-D01917E8
    /// </summary>
    [ExceptionDisplay("Client-Wiki-D01917E8", "D01917E8", "Client", "Wiki", "FailedToUpdateIsViewingDefaultWikiPage", nameof(WikiPelneRexException))]
    public static WikiPelneRexException FailedToUpdateIsViewingDefaultWikiPage(Exception exception)
    {
        // Resource property, initializer key and invariant lookup key all use the same name,
        // FailedToUpdateIsViewingDefaultWikiPage.
        var ex = new WikiPelneRexException(Globalization.PelneRexExceptions.Wiki.FailedToUpdateIsViewingDefaultWikiPage, exception) {
            ExceptionCode = "Client-Wiki-D01917E8", ResourceKey = "FailedToUpdateIsViewingDefaultWikiPage", ResourceFileName = "Wiki", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToUpdateIsViewingDefaultWikiPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to update linked files for current wiki page being viewed in browser
    ///
    /// Client-Wiki-C17147B2
    /// </summary>
    [ExceptionDisplay("Client-Wiki-C17147B2", "C17147B2", "Client", "Wiki", "FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser", nameof(WikiPelneRexException))]
    public static WikiPelneRexException FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser(Exception exception)
    {
        // This factory has the longest resource key. The same string is repeated in the
        // initializer and in the invariant lookup below.
        var ex = new WikiPelneRexException(Globalization.PelneRexExceptions.Wiki.FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser, exception) {
            ExceptionCode = "Client-Wiki-C17147B2", ResourceKey = "FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser", ResourceFileName = "Wiki", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wiki.ResourceManager.GetString("FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Like every factory here, this returns the AddMetadata result instead of the instance
        // built above.
        return ex.AddMetadata();
    }
}
