/*
 * Builds exceptions for wiki-page failures that carry a localized message together with the group,
 * file, key and code naming where that message comes from. The constructors stamp the generic key
 * "DynamicMessage" and the code Client-Wiki-0000000. Each named factory then reads its text from
 * the Wiki resource class, wraps the caught exception, and overwrites the code and key with its
 * own. When Wiki.Culture is not the invariant culture, the factory also stores an
 * invariant-culture copy of the text. Every factory returns the result of
 * AddMetadata<WikiUserException>() as its last step.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Client.Exceptions;

/// <summary>
/// The four values each constructor sets are properties inherited from UserException, and the
/// ResourceFileName "Wiki" names the same resource class the factories read from.
/// </summary>
public class WikiUserException : UserException
{
    /// <summary>
    /// Consider this construct to be DEPRECATED, and migrate all exceptions to use
    /// the globalization factories instead.
    /// </summary>
    public WikiUserException() : base()
    {
        // These assignments run after the base constructor, so they replace any values it set. The
        // key stays "DynamicMessage" whenever the text comes straight from the caller.
        this.ResourceFileName = "Wiki";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Wiki-0000000";
    }

    /// <summary>
    /// Consider this construct to be DEPRECATED, and migrate all exceptions to use
    /// the globalization factories instead.
    /// </summary>
    /// <param name="message">The message.</param>
    public WikiUserException(string message) : base(message)
    {
        this.ResourceFileName = "Wiki";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Wiki-0000000";
    }

    /// <summary>
    /// Consider this construct to be DEPRECATED, and migrate all exceptions to use
    /// the globalization factories instead.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="inner">The inner exception.</param>
    public WikiUserException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "Wiki";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Wiki-0000000";
    }

    /// <summary>
    /// Keeps the constructor defaults, so the code is Client-Wiki-0000000, matching the attribute,
    /// and no InvariantMessage is set.
    /// </summary>
    [ExceptionDisplay("Client-Wiki-0000000", "0000000", "Client", "Wiki", "WithMessage", "WikiUserException")]
    public static WikiUserException WithMessage(string message)
    {
        return (new WikiUserException(message)).AddMetadata<WikiUserException>();
    }

    /// <summary>
    /// Constructs an exception of type 'WikiUserException' with the given message
    /// and attaches the given inner exception.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="exception">The inner exception.</param>
    public static WikiUserException WithMessage(string message, Exception exception)
    {
        // Same defaults as the overload above with the inner exception attached; unlike the other
        // factories, this overload has no ExceptionDisplay attribute.
        return (new WikiUserException(message, exception)).AddMetadata<WikiUserException>();
    }

    [ExceptionDisplay("Client-Wiki-2B62F762", "2B62F762", "Client", "Wiki", "FailedToLinkFileToThisWikiPage", "WikiUserException")]
    public static WikiUserException FailedToLinkFileToThisWikiPage(Exception exception)
    {
        // The localized text is read first and passed to the constructor, which stamps the generic
        // defaults that the following lines overwrite.
        string message = UserExceptions.Wiki.FailedToLinkFileToThisWikiPage;
        var ex = new WikiUserException(message, exception);
        // The code is "Client-Wiki-" plus the suffix given as the attribute's second argument, so
        // 2B62F762 gives Client-Wiki-2B62F762. The resource key equals the method name and the
        // resource looked up above.
        ex.ExceptionCode = "Client-Wiki-2B62F762";
        ex.ResourceKey = "FailedToLinkFileToThisWikiPage";
        // These repeat the values the constructor already set.
        ex.ResourceFileName = "Wiki";
        ex.ResourceGroupName = "Client";
        // When the culture is invariant this step is skipped and InvariantMessage keeps whatever
        // value it already had.
        if (!UserExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            // GetString resolves against the invariant culture, not against Culture, so this
            // copy can differ from the message taken above.
            ex.InvariantMessage = UserExceptions.Wiki.ResourceManager.GetString("FailedToLinkFileToThisWikiPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Runs after every field is assigned, so anything AddMetadata reads sees the final code
        // and key.
        return ex.AddMetadata<WikiUserException>();
    }

    /// <summary>
    /// Same steps as the factory above with its own code, key and resource.
    /// </summary>
    [ExceptionDisplay("Client-Wiki-A6502B83", "A6502B83", "Client", "Wiki", "FailedToNavigateToWikiPage", "WikiUserException")]
    public static WikiUserException FailedToNavigateToWikiPage(Exception exception)
    {
        string message = UserExceptions.Wiki.FailedToNavigateToWikiPage;
        var ex = new WikiUserException(message, exception);
        ex.ExceptionCode = "Client-Wiki-A6502B83";
        ex.ResourceKey = "FailedToNavigateToWikiPage";
        ex.ResourceFileName = "Wiki";
        ex.ResourceGroupName = "Client";
        if (!UserExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            // Only the resource name differs from the lookup that filled the message; a key
            // missing from the resources would give a different text here than in the message.
            ex.InvariantMessage = UserExceptions.Wiki.ResourceManager.GetString("FailedToNavigateToWikiPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<WikiUserException>();
    }

    /// <summary>
    /// Same sequence as the other factories: look up, wrap, stamp, optionally add the invariant
    /// copy, then attach metadata.
    /// </summary>
    [ExceptionDisplay("Client-Wiki-944FD5B9", "944FD5B9", "Client", "Wiki", "FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage", "WikiUserException")]
    public static WikiUserException FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage(Exception exception)
    {
        string message = UserExceptions.Wiki.FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage;
        var ex = new WikiUserException(message, exception);
        ex.ExceptionCode = "Client-Wiki-944FD5B9";
        ex.ResourceKey = "FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage";
        ex.ResourceFileName = "Wiki";
        ex.ResourceGroupName = "Client";
        if (!UserExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Wiki.ResourceManager.GetString("FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<WikiUserException>();
    }

    /// <summary>
    /// Code suffix 1331DDA7 appears both in the attribute and in the assignment below; a change
    /// must be made in both places.
    /// </summary>
    [ExceptionDisplay("Client-Wiki-1331DDA7", "1331DDA7", "Client", "Wiki", "FailedToRetrieveFilesForWikiPage", "WikiUserException")]
    public static WikiUserException FailedToRetrieveFilesForWikiPage(Exception exception)
    {
        string message = UserExceptions.Wiki.FailedToRetrieveFilesForWikiPage;
        var ex = new WikiUserException(message, exception);
        ex.ExceptionCode = "Client-Wiki-1331DDA7";
        ex.ResourceKey = "FailedToRetrieveFilesForWikiPage";
        ex.ResourceFileName = "Wiki";
        ex.ResourceGroupName = "Client";
        if (!UserExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Wiki.ResourceManager.GetString("FailedToRetrieveFilesForWikiPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<WikiUserException>();
    }

    /// <summary>
    /// Last factory; it follows the same order of steps, and its code and resource key must stay in
    /// step with its attribute.
    /// </summary>
    [ExceptionDisplay("Client-Wiki-4747880E", "4747880E", "Client", "Wiki", "FailedToRetrieveLinkedFilesForThisWikiPage", "WikiUserException")]
    public static WikiUserException FailedToRetrieveLinkedFilesForThisWikiPage(Exception exception)
    {
        string message = UserExceptions.Wiki.FailedToRetrieveLinkedFilesForThisWikiPage;
        var ex = new WikiUserException(message, exception);
        ex.ExceptionCode = "Client-Wiki-4747880E";
        ex.ResourceKey = "FailedToRetrieveLinkedFilesForThisWikiPage";
        ex.ResourceFileName = "Wiki";
        ex.ResourceGroupName = "Client";
        if (!UserExceptions.Wiki.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Wiki.ResourceManager.GetString("FailedToRetrieveLinkedFilesForThisWikiPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<WikiUserException>();
    }
}
