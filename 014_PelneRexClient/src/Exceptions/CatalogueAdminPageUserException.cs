/*
 * Builds user-facing exceptions for the catalogue admin page. Each exception carries a message, an
 * exception code, a resource key, and a resource file and group name. The constructors set
 * defaults for free text under the "DynamicMessage" key, and the WithMessage helpers wrap those
 * constructors. Each named factory takes its message from the CatalogueAdminPage resource class
 * and overrides the code and key in an object initializer. It stores the invariant-culture text
 * when needed and returns the result of AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every instance ends up with ResourceGroupName "Client" and ResourceFileName
    /// "CatalogueAdminPage", so only ExceptionCode and ResourceKey tell the factories apart.
    /// </summary>
    public class CatalogueAdminPageUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same four defaults after the base constructor has run,
        /// and these values stay in place unless a factory overrides them.
        /// </summary>
        public CatalogueAdminPageUserException() : base()
        {
            ResourceFileName = "CatalogueAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CatalogueAdminPage-0000000";
        }

        /// <summary>
        /// The message goes to the base unchanged and is not checked for null or empty text here.
        /// </summary>
        public CatalogueAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "CatalogueAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CatalogueAdminPage-0000000";
        }
        
        /// <summary>
        /// Passing inner to the base keeps the original failure reachable as the inner exception.
        /// </summary>
        public CatalogueAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "CatalogueAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CatalogueAdminPage-0000000";
        }
        
        /// <summary>
        /// The attribute arguments repeat the full code, its suffix, the group, the file, this
        /// method's name and the type name, which mirror the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-0000000", "0000000", "Client", "CatalogueAdminPage", "WithMessage", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException WithMessage(string message)
        {
            // The exception is returned rather than thrown, so the caller throws whatever
            // AddMetadata hands back.
            return new CatalogueAdminPageUserException(message).AddMetadata();
        }
    
        /// <summary>
        /// This overload keeps the caller's exception as the inner exception, while the code and
        /// key remain at the constructor defaults.
        /// </summary>
        public static CatalogueAdminPageUserException WithMessage(string message, System.Exception exception)
        {
            return new CatalogueAdminPageUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The code joins the group, the file and the suffix with hyphens, so "Client" +
        /// "CatalogueAdminPage" + "C6FAD98" gives the ExceptionCode assigned below.
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-C6FAD98", "C6FAD98", "Client", "CatalogueAdminPage", "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey()
        {
            // The object initializer runs after the constructor, so it replaces the default
            // "DynamicMessage" key and the "-0000000" code. The message is read from the resource
            // property of the same name at this moment.
            var userException = new CatalogueAdminPageUserException(CatalogueAdminPage.FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey)
            {
                ExceptionCode = "Client-CatalogueAdminPage-C6FAD98",
                ResourceKey = "FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey",
                ResourceFileName = "CatalogueAdminPage",
                ResourceGroupName = "Client"
            };
            // The invariant text is fetched only when the resource Culture does not count as the
            // invariant UI culture. Otherwise this factory leaves InvariantMessage unassigned.
            if (!ExceptionExtensions.IsInvariantUICulture(CatalogueAdminPage.Culture))
            {
                // Passing InvariantCulture makes GetString ignore Culture, which yields a
                // culture-independent copy of the message. The result is null if the key is
                // missing.
                userException.InvariantMessage = CatalogueAdminPage.ResourceManager.GetString("FailedToChooseSelectedDatabaseColumnAsNewPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        /// <summary>
        /// Unlike the primary-key factory above, this one takes the causing exception and stores it
        /// as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-D3AABA3F", "D3AABA3F", "Client", "CatalogueAdminPage", "FailedToClearSelectedPrimaryKey", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException FailedToClearSelectedPrimaryKey(System.Exception exception)
        {
            var userException = new CatalogueAdminPageUserException(CatalogueAdminPage.FailedToClearSelectedPrimaryKey, exception)
            {
                ExceptionCode = "Client-CatalogueAdminPage-D3AABA3F",
                ResourceKey = "FailedToClearSelectedPrimaryKey",
                ResourceFileName = "CatalogueAdminPage",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CatalogueAdminPage.Culture))
            {
                userException.InvariantMessage = CatalogueAdminPage.ResourceManager.GetString("FailedToClearSelectedPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property assignment, so this factory changes nothing on
            // the instance once it returns.
            return userException.AddMetadata();
        }

        /// <summary>
        /// There is no inner exception here. The suffix "667AB552" yields
        /// "Client-CatalogueAdminPage-667AB552".
        /// </summary>
        [ExceptionDisplay("Client-CatalogueAdminPage-667AB552", "667AB552", "Client", "CatalogueAdminPage", "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", "CatalogueAdminPageUserException")]
        public static CatalogueAdminPageUserException PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain()
        {
            var userException = new CatalogueAdminPageUserException(CatalogueAdminPage.PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain)
            {
                ExceptionCode = "Client-CatalogueAdminPage-667AB552",
                ResourceKey = "PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain",
                ResourceFileName = "CatalogueAdminPage",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(CatalogueAdminPage.Culture))
            {
                // The key string here must match the resource property read in the constructor;
                // otherwise the two texts come from different entries.
                userException.InvariantMessage = CatalogueAdminPage.ResourceManager.GetString("PleaseWaitUntilCurrentOperationHasCompletedAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }
    }
}

#pragma warning restore 1591
