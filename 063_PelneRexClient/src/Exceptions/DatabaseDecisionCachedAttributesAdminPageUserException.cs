/*
 * Wraps errors from the database decision cached attributes admin page in a user exception. The
 * exception carries fixed resource and code identifiers for that page. All three constructors
 * assign the same group, file, key and code, whichever base constructor they call. The two
 * WithMessage factories then pass the new instance through AddMetadata before handing it back.
 */
using System;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class DatabaseDecisionCachedAttributesAdminPageUserException : Shared.Exceptions.UserException
    {
        public DatabaseDecisionCachedAttributesAdminPageUserException()
        {
            ResourceFileName = "DatabaseDecisionCachedAttributesAdminPage";
            ResourceGroupName = "Client";
            // The key is DynamicMessage because the message text is supplied by the caller, not
            // looked up from the page's resource file.
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DatabaseDecisionCachedAttributesAdminPage-0000000";
        }

        public DatabaseDecisionCachedAttributesAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "DatabaseDecisionCachedAttributesAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DatabaseDecisionCachedAttributesAdminPage-0000000";
        }

        public DatabaseDecisionCachedAttributesAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DatabaseDecisionCachedAttributesAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DatabaseDecisionCachedAttributesAdminPage-0000000";
        }

        /// <summary>
        /// The attribute's code string and its suffix argument 0000000 must agree with the
        /// ExceptionCode that the constructors assign.
        /// </summary>
        [Shared.ExceptionDisplay("Client-DatabaseDecisionCachedAttributesAdminPage-0000000", "0000000", "Client", "DatabaseDecisionCachedAttributesAdminPage", "WithMessage", "DatabaseDecisionCachedAttributesAdminPageUserException")]
        public static DatabaseDecisionCachedAttributesAdminPageUserException WithMessage(string message)
        {
            return new DatabaseDecisionCachedAttributesAdminPageUserException(message).AddMetadata<DatabaseDecisionCachedAttributesAdminPageUserException>();
        }

        /// <summary>
        /// This overload gives the same code as the one-argument overload. It differs only in
        /// handing the caught exception to the (message, inner) constructor, so the code alone does
        /// not show whether an inner exception is attached.
        /// </summary>
        public static DatabaseDecisionCachedAttributesAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new DatabaseDecisionCachedAttributesAdminPageUserException(message, exception).AddMetadata<DatabaseDecisionCachedAttributesAdminPageUserException>();
        }
    }
}
