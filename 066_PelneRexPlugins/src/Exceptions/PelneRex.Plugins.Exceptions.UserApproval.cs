/*
 * Builds UserApprovalPelneRexException instances that pair a message with four identifiers: an
 * exception code, a resource key, a resource file name and a resource group name. The three
 * constructors give every instance the "DynamicMessage" defaults for a message the caller
 * supplies. WithMessage keeps those defaults. The five named factories instead read their text
 * from the PelneRexExceptions.UserApproval resource class, wrap the given inner exception, and
 * overwrite the identifiers in an object initializer. Each factory finishes by calling AddMetadata
 * and returning its result.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents an error while processing data for UserApproval.
    /// </summary>
    public class UserApprovalPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructor. Creates an exception with a dynamic message.
        /// </summary>
        public UserApprovalPelneRexException()
        {
            // These defaults describe a message that was not looked up by key. Any factory that
            // needs other values overwrites them afterwards.
            this.ResourceFileName = "UserApproval";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UserApproval-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with the specified pre-localized message.
        /// </summary>
        /// <param name="message">The message that represents the exception. This must be pre-localized.</param>
        public UserApprovalPelneRexException(string message)
            : base(message)
        {
            // The message reaches the base class as given, so it must already be localized. The
            // four identifiers repeat the parameterless constructor so that every constructor
            // starts from the same state.
            this.ResourceFileName = "UserApproval";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UserApproval-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with the specified pre-localized message, with an inner exception.
        /// </summary>
        /// <param name="message">The message that represents the exception. This must be pre-localized.</param>
        /// <param name="inner"></param>
        public UserApprovalPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            // Every named factory in this class goes through this constructor, because each of
            // them wraps the exception it receives.
            this.ResourceFileName = "UserApproval";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UserApproval-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with a dynamic message.
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-0000000", "0000000", "Plugins", "UserApproval", "WithMessage", "UserApprovalPelneRexException")]
        public static UserApprovalPelneRexException WithMessage(string message)
        {
            // No resource lookup happens here and InvariantMessage is not set, so the caller's
            // text is the only message. The code stays Plugins-UserApproval-0000000.
            return new UserApprovalPelneRexException(message).AddMetadata<UserApprovalPelneRexException>();
        }

        /// <summary>
        /// Constructor. Creates an exception with a dynamic message, with an inner exception.
        /// </summary>
        public static UserApprovalPelneRexException WithMessage(string message, Exception exception)
        {
            // This overload has no ExceptionDisplay attribute, unlike the one-argument overload.
            // Otherwise it differs only by passing the inner exception through.
            return new UserApprovalPelneRexException(message, exception).AddMetadata<UserApprovalPelneRexException>();
        }

        /// <summary>
        /// Failed to create a new file approver user group object for user. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-4914327C", "4914327C", "Plugins", "UserApproval", "FailedToCreateNewFileApproverUserGroupObject", "UserApprovalPelneRexException")]
        public static UserApprovalPelneRexException FailedToCreateNewFileApproverUserGroupObject(Exception exception)
        {
            // The property returns the resource text for the culture the resource class is
            // currently set to. The text is passed on as it is.
            var msg = PelneRexExceptions.UserApproval.FailedToCreateNewFileApproverUserGroupObject;
            // An object initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults. They repeat the strings in the ExceptionDisplay attribute
            // above, so a change to one needs the same change in the other.
            var ex = new UserApprovalPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-UserApproval-4914327C",
                ResourceKey = "FailedToCreateNewFileApproverUserGroupObject",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Plugins",
            };
            // When the culture is already invariant, msg itself is the invariant text, so the
            // second lookup is skipped and InvariantMessage keeps whatever the base class gives
            // it.
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // GetString uses the invariant culture.
                ex.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToCreateNewFileApproverUserGroupObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after all identifiers and InvariantMessage are in place,
            // so it sees the final values.
            return ex.AddMetadata<UserApprovalPelneRexException>();
        }

        /// <summary>
        /// Failed to handle change in current file approver. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-A7624725", "A7624725", "Plugins", "UserApproval", "FailedToHandleChangeInCurrentFileApprover", "UserApprovalPelneRexException")]
        public static UserApprovalPelneRexException FailedToHandleChangeInCurrentFileApprover(Exception exception)
        {
            var msg = PelneRexExceptions.UserApproval.FailedToHandleChangeInCurrentFileApprover;
            // The pattern is the same as the factory above. Only the code suffix and the resource
            // key differ.
            var ex = new UserApprovalPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-UserApproval-A7624725",
                ResourceKey = "FailedToHandleChangeInCurrentFileApprover",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // The key literal must name an existing resource entry; otherwise
                // ResourceManager.GetString returns null and InvariantMessage ends up null.
                ex.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToHandleChangeInCurrentFileApprover", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<UserApprovalPelneRexException>();
        }

        /// <summary>
        /// Failed to load list of system user groups after user approval admin designer loaded. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-AE7D3F38", "AE7D3F38", "Plugins", "UserApproval", "FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded", "UserApprovalPelneRexException")]
        public static UserApprovalPelneRexException FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded(Exception exception)
        {
            var msg = PelneRexExceptions.UserApproval.FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded;
            // The attribute, the initializer and the GetString call all use the same long key.
            // Renaming it means changing all three.
            var ex = new UserApprovalPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-UserApproval-AE7D3F38",
                ResourceKey = "FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<UserApprovalPelneRexException>();
        }

        /// <summary>
        /// Failed to refresh details of user approval panel. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-3315CF26", "3315CF26", "Plugins", "UserApproval", "FailedToRefreshDetailsOfUserApprovalPanel", "UserApprovalPelneRexException")]
        public static UserApprovalPelneRexException FailedToRefreshDetailsOfUserApprovalPanel(Exception exception)
        {
            var msg = PelneRexExceptions.UserApproval.FailedToRefreshDetailsOfUserApprovalPanel;
            // The inner exception is kept here, while the text comes from the resource class
            // rather than from the inner exception's message.
            var ex = new UserApprovalPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-UserApproval-3315CF26",
                ResourceKey = "FailedToRefreshDetailsOfUserApprovalPanel",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // This is looked up only for a non-invariant culture, so a caller running in the
                // invariant culture gets one lookup instead of two.
                ex.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToRefreshDetailsOfUserApprovalPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<UserApprovalPelneRexException>();
        }

        /// <summary>
        /// Failed to update list of user groups using current file approver. {0}
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-84FA072B", "84FA072B", "Plugins", "UserApproval", "FailedToUpdateListOfUserGroupsUsingCurrentFileApprover", "UserApprovalPelneRexException")]
        public static UserApprovalPelneRexException FailedToUpdateListOfUserGroupsUsingCurrentFileApprover(Exception exception)
        {
            var msg = PelneRexExceptions.UserApproval.FailedToUpdateListOfUserGroupsUsingCurrentFileApprover;
            // Like the other factories in this class, this one has no argument besides the inner
            // exception.
            var ex = new UserApprovalPelneRexException(msg, exception)
            {
                ExceptionCode = "Plugins-UserApproval-84FA072B",
                ResourceKey = "FailedToUpdateListOfUserGroupsUsingCurrentFileApprover",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToUpdateListOfUserGroupsUsingCurrentFileApprover", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned value is ready to throw, and the factory itself throws nothing.
            return ex.AddMetadata<UserApprovalPelneRexException>();
        }
    }
}
