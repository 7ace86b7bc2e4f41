/*
 * Builds WikiUserException instances that carry a message, an optional inner exception and four
 * lookup fields: resource file "Wiki", group "Client", a resource key and an exception code. The
 * three constructors set the defaults, key "DynamicMessage" and code "Client-Wiki-0000000", and
 * WithMessage keeps those defaults for caller-supplied text. Each named factory passes the text
 * from Wiki to a constructor and replaces the key and code in an object initializer. It then
 * stores the invariant-culture text when Wiki.Culture is not invariant and returns the result of
 * AddMetadata. The ExceptionDisplay attribute on each factory repeats the code and key that
 * factory sets.
 */
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class WikiUserException : UserException
    {
        /// <summary>
        /// Each constructor assigns the same four defaults, so an instance built directly, without
        /// a factory, still has a file, group, key and code.
        /// </summary>
        public WikiUserException() 
        {
            this.ResourceFileName = "Wiki";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Wiki-0000000";
        }

        public WikiUserException(string message) : base(message)
        {
            this.ResourceFileName = "Wiki";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Wiki-0000000";
        }

        /// <summary>
        /// This overload passes the caught exception to the base constructor as the inner
        /// exception, and every named factory below goes through it.
        /// </summary>
        public WikiUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Wiki";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Wiki-0000000";
        }

        /// <summary>
        /// The new modifier hides the inherited WithMessage, so this version returns
        /// WikiUserException; the caller's message is used as given and the default key and code
        /// stay in place.
        /// </summary>
        [ExceptionDisplay("Client-Wiki-0000000", "0000000", "Client", "Wiki", "WithMessage", "WikiUserException")]
        public static new WikiUserException WithMessage(string message)
        {
            return new WikiUserException(message).AddMetadata<WikiUserException>();
        }
        /// <summary>
        /// This works like the one-argument form but also keeps the caught exception as the inner
        /// exception.
        /// </summary>
        public static new WikiUserException WithMessage(string message, Exception exception)
        {
            return new WikiUserException(message, exception)
                .AddMetadata<WikiUserException>();
        }
        /// <summary>
        /// The attribute's first argument equals the ExceptionCode set below, and its second is
        /// that code without the "Client-Wiki-" prefix, so keep them in step when changing either.
        /// </summary>
        [ExceptionDisplay("Client-Wiki-2B62F762", "2B62F762", "Client", "Wiki", "FailedToLinkFileToThisWikiPage", "WikiUserException")]
        public static WikiUserException FailedToLinkFileToThisWikiPage(Exception exception)
        {
            // The object initializer runs after the constructor body, so its code and key replace
            // the "Client-Wiki-0000000" and "DynamicMessage" defaults that the constructor just
            // assigned.
            var exception_with_code = new WikiUserException(Wiki.FailedToLinkFileToThisWikiPage, exception)
            { ExceptionCode = "Client-Wiki-2B62F762", ResourceKey = "FailedToLinkFileToThisWikiPage", ResourceFileName = "Wiki", ResourceGroupName = "Client" };
            if (!Wiki.Culture.IsInvariantUICulture())
            {
                // GetString(name) with the invariant culture resolves through the invariant
                // resources, not through the thread's UI culture or Wiki.Culture.
                exception_with_code.InvariantMessage = Wiki.ResourceManager.GetString("FailedToLinkFileToThisWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after every field is set, and its result is what the caller
            // receives.
            return exception_with_code.AddMetadata<WikiUserException>();
        }
        [ExceptionDisplay("Client-Wiki-A6502B83", "A6502B83", "Client", "Wiki", "FailedToNavigateToWikiPage", "WikiUserException")]
        public static WikiUserException FailedToNavigateToWikiPage(Exception exception)
        {
            // This follows the same steps as FailedToLinkFileToThisWikiPage, and only the key and
            // code differ; the attribute, the Wiki property, the initializer and the GetString
            // call must all name the same entry.
            var exception_with_code = new WikiUserException(Wiki.FailedToNavigateToWikiPage, exception)
            { ExceptionCode = "Client-Wiki-A6502B83", ResourceKey = "FailedToNavigateToWikiPage", ResourceFileName = "Wiki", ResourceGroupName = "Client" };
            if (!Wiki.Culture.IsInvariantUICulture())
            {
                exception_with_code.InvariantMessage = Wiki.ResourceManager.GetString("FailedToNavigateToWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_with_code.AddMetadata<WikiUserException>();
        }
        [ExceptionDisplay("Client-Wiki-944FD5B9", "944FD5B9", "Client", "Wiki", "FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage", "WikiUserException")]
        public static WikiUserException FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage(Exception exception)
        {
            // The key string appears in four places here, and ResourceManager.GetString returns
            // null for an unknown name, so a typo in the GetString key would leave
            // InvariantMessage null without any compile error.
            var exception_with_code = new WikiUserException(Wiki.FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage, exception)
            { ExceptionCode = "Client-Wiki-944FD5B9", ResourceKey = "FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage", ResourceFileName = "Wiki", ResourceGroupName = "Client" };
            if (!Wiki.Culture.IsInvariantUICulture())
            {
                exception_with_code.InvariantMessage = Wiki.ResourceManager.GetString("FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_with_code.AddMetadata<WikiUserException>();
        }
        [ExceptionDisplay("Client-Wiki-1331DDA7", "1331DDA7", "Client", "Wiki", "FailedToRetrieveFilesForWikiPage", "WikiUserException")]
        public static WikiUserException FailedToRetrieveFilesForWikiPage(Exception exception)
        {
            var exception_with_code = new WikiUserException(Wiki.FailedToRetrieveFilesForWikiPage, exception)
            { ExceptionCode = "Client-Wiki-1331DDA7", ResourceKey = "FailedToRetrieveFilesForWikiPage", ResourceFileName = "Wiki", ResourceGroupName = "Client" };
            if (!Wiki.Culture.IsInvariantUICulture())
            {
                exception_with_code.InvariantMessage = Wiki.ResourceManager.GetString("FailedToRetrieveFilesForWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_with_code.AddMetadata<WikiUserException>();
        }
        [ExceptionDisplay("Client-Wiki-4747880E", "4747880E", "Client", "Wiki", "FailedToRetrieveLinkedFilesForThisWikiPage", "WikiUserException")]
        public static WikiUserException FailedToRetrieveLinkedFilesForThisWikiPage(Exception exception)
        {
            // Like the other factories, this one only builds and returns the exception and throws
            // nothing itself, so the caller decides whether to throw it.
            var exception_with_code = new WikiUserException(Wiki.FailedToRetrieveLinkedFilesForThisWikiPage, exception)
            { ExceptionCode = "Client-Wiki-4747880E", ResourceKey = "FailedToRetrieveLinkedFilesForThisWikiPage", ResourceFileName = "Wiki", ResourceGroupName = "Client" };
            if (!Wiki.Culture.IsInvariantUICulture())
            {
                exception_with_code.InvariantMessage = Wiki.ResourceManager.GetString("FailedToRetrieveLinkedFilesForThisWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_with_code.AddMetadata<WikiUserException>();
        }
    }
}
