/*
 * Builds the user-facing exceptions for one client area. Each exception carries a resource file
 * name, a resource group, a resource key and an exception code laid out as group-file-suffix. The
 * constructors stamp a generic "DynamicMessage" identity. Each static factory builds through a
 * constructor, overwrites that identity with its own key and code, and, if the resource accessor's
 * Culture is not invariant, captures the invariant-culture text of the same key. It then finishes
 * with AddMetadata. Only the factories attach a specific key and call AddMetadata; a bare
 * constructor keeps the generic identity.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;

    using System;

    /// <summary>
    /// The exception that is thrown when a(n) UserException_CatalogueAdminPageUserException error occurs.
    /// </summary>
    
    public class CatalogueAdminPageUserException : PelneRex.Shared.Exceptions.UserException
    {
        /// <inheritdoc />
        public CatalogueAdminPageUserException()
            : base()
        {
            // These assignments run after the base constructor, so they replace any defaults it
            // set. They form the generic identity that WithMessage keeps, whose text comes from
            // the caller rather than from a resource key.
            ResourceFileName = "CatalogueAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // The code is assembled as ResourceGroupName-ResourceFileName-suffix, here "Client" +
            // "CatalogueAdminPage" + "0000000". Keep the three parts in step if either name
            // changes.
            this.ExceptionCode = "Client-CatalogueAdminPage-0000000";
        }

        /// <inheritdoc />
        public CatalogueAdminPageUserException(String message)
            : base(message)
        {
            // Same identity as the parameterless constructor. The message argument goes to the
            // base as is and is not looked up in resources.
            ResourceFileName = "CatalogueAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-CatalogueAdminPage-0000000";
        }

        /// <inheritdoc />
        public CatalogueAdminPageUserException(String message, Exception inner)
            : base(message, inner)
        {
            // The inner exception is passed unchanged to the base, so the original failure stays
            // reachable through InnerException.
            ResourceFileName = "CatalogueAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-CatalogueAdminPage-0000000";
        }

        /// <summary>
        /// Creates a new instance of <see cref="CatalogueAdminPageUserException"/> with the given custom message <paramref name="message"/>.
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-0000000", "0000000", "Client", "CatalogueAdminPage", "WithMessage", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException WithMessage(String message)
        {
            // Keeps the constructor's generic key and code. AddMetadata is applied last and its
            // result is what the caller gets.
            return new CatalogueAdminPageUserException(message).AddMetadata();
        }

        /// <summary>
        /// Creates a new instance of <see cref="CatalogueAdminPageUserException"/> with the given custom message <paramref name="message"/> and given inner <paramref name="exception"/>.
        /// </summary>
        public static CatalogueAdminPageUserException WithMessage(String message, Exception exception)
        {
            // Same generic identity as the one-argument WithMessage, with the caught exception
            // kept as the inner exception.
            return new CatalogueAdminPageUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Was unable to choose selected database column as the new primary key.
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-C6FAD98", "C6FAD98", "Client", "CatalogueAdminPage", "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey()
        {
            // The default text comes from the accessor property that has the same name as the
            // ResourceKey set below, so both must refer to the same resource entry.
            var defaultMessage = UserExceptions.CatalogueAdminPage.FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey;
            // The object initializer runs after the constructor body, so it overwrites the
            // "DynamicMessage" key and the 0000000 code. Here the code becomes
            // "Client-CatalogueAdminPage-C6FAD98", which is the first argument of the
            // ExceptionDisplay attribute.
            var userException = new CatalogueAdminPageUserException(defaultMessage)
            {
                ExceptionCode = "Client-CatalogueAdminPage-C6FAD98",
                ResourceKey = "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey",
                ResourceFileName = "CatalogueAdminPage",
                ResourceGroupName = "Client"
            };
            // Invariant text is fetched only when the accessor's Culture is not the invariant UI
            // culture. Otherwise InvariantMessage is left as the base set it.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CatalogueAdminPage.Culture))
            {
                // GetString with the invariant culture reads the invariant resources; the key must
                // match ResourceKey above.
                userException.InvariantMessage = UserExceptions.CatalogueAdminPage.ResourceManager.GetString("FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the key, the code and the invariant text have all
            // been assigned.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Was unable to clear the selected primary key.;{0}
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-D3AABA3F", "D3AABA3F", "Client", "CatalogueAdminPage", "FailedToClearSelectedPrimaryKey", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException FailedToClearSelectedPrimaryKey(Exception exception)
        {
            // This failure comes with a caught exception, which the two-argument constructor nests
            // as the inner exception.
            var defaultMessage = UserExceptions.CatalogueAdminPage.FailedToClearSelectedPrimaryKey;
            var userException = new CatalogueAdminPageUserException(defaultMessage, exception)
            {
                ExceptionCode = "Client-CatalogueAdminPage-D3AABA3F",
                ResourceKey = "FailedToClearSelectedPrimaryKey",
                ResourceFileName = "CatalogueAdminPage",
                ResourceGroupName = "Client"
            };
            // The same culture test as the other factories, made against the CatalogueAdminPage
            // accessor's Culture.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CatalogueAdminPage.Culture))
            {
                // ResourceManager.GetString returns null when the key is missing from the
                // invariant resources, so a mismatched key leaves InvariantMessage null instead of
                // throwing.
                userException.InvariantMessage = UserExceptions.CatalogueAdminPage.ResourceManager.GetString("FailedToClearSelectedPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned only after AddMetadata has run on the fully populated
            // object.
            return userException.AddMetadata();
        }

        /// <summary>
        /// Please wait until the current operation has completed, and try again.
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-667AB552", "667AB552", "Client", "CatalogueAdminPage", "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain()
        {
            // Built through the message-only constructor, so no inner exception is attached; this
            // reports a condition, not a wrapped failure.
            var defaultMessage = UserExceptions.CatalogueAdminPage.PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain;
            var userException = new CatalogueAdminPageUserException(defaultMessage)
            {
                ExceptionCode = "Client-CatalogueAdminPage-667AB552",
                ResourceKey = "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain",
                ResourceFileName = "CatalogueAdminPage",
                ResourceGroupName = "Client"
            };
            // When the accessor is already invariant, the separate invariant lookup is skipped.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.CatalogueAdminPage.Culture))
            {
                userException.InvariantMessage = UserExceptions.CatalogueAdminPage.ResourceManager.GetString("PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The return type lets callers write throw directly on this factory's result.
            return userException.AddMetadata();
        }
    }
}
