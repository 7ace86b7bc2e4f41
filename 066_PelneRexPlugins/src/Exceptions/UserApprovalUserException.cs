/*
 * Builds the user-facing exceptions for the user approval plugin. Four parameterless factories
 * each read one entry from UserExceptions.UserApproval and create the exception with it as the
 * message. Each then replaces the constructor's "DynamicMessage" key and zero-suffix code with its
 * own values, adds the invariant-culture text when the resource culture is not invariant, and
 * returns through AddMetadata. WithMessage covers free-form text and keeps the defaults.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// All three constructors assign the same resource file, group, key and code. The factories'
    /// initializers then overwrite those values after the constructor body has run.
    /// </summary>
    public class UserApprovalUserException : UserException
    {
        public UserApprovalUserException()
        {
            this.ResourceFileName = "UserApproval";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UserApproval-0000000";
        }

        public UserApprovalUserException(string message) : base(message)
        {
            this.ResourceFileName = "UserApproval";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UserApproval-0000000";
        }

        public UserApprovalUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "UserApproval";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UserApproval-0000000";
        }

        /// <summary>
        /// Caller text keeps the "DynamicMessage" key and the code ending in "0000000". No
        /// InvariantMessage is computed, because no resource key is involved.
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-0000000", "0000000", "Plugins", "UserApproval", "WithMessage", "UserApprovalUserException")]
        public static UserApprovalUserException WithMessage(string message)
        {
            return new UserApprovalUserException(message).AddMetadata<UserApprovalUserException>();
        }

        /// <summary>
        /// Same as the overload above plus an inner exception. This one has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static UserApprovalUserException WithMessage(string message, Exception exception)
        {
            return new UserApprovalUserException(message, exception).AddMetadata<UserApprovalUserException>();
        }

        /// <summary>
        /// The attribute's code and method name repeat the ExceptionCode and ResourceKey set below.
        /// A rename must update the attribute, the property access, ResourceKey and the GetString
        /// literal together.
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-624475D7", "624475D7", "Plugins", "UserApproval", "InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType", "UserApprovalUserException")]
        public static UserApprovalUserException InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType()
        {
            // The property access is compile-checked, but the same long name appears again as an
            // unchecked string literal further down.
            string resourceValue = UserExceptions.UserApproval.InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType;
            // The initializer overrides the defaults set by the one-argument constructor, so this
            // exception reports its own code instead of the zero-suffix one.
            UserApprovalUserException ret = new UserApprovalUserException(resourceValue)
            {
                ExceptionCode = "Plugins-UserApproval-624475D7", 
ResourceKey = "InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType", 
ResourceFileName = "UserApproval", 
ResourceGroupName = "Plugins"
            };
            // When the resource Culture is the invariant UI culture, this lookup is skipped and
            // InvariantMessage is left as UserException sets it.
            if (!UserExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.UserApproval.ResourceManager.GetString("InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the final step, after the code, key and invariant text are in place.
            return ret.AddMetadata<UserApprovalUserException>();
        }

        /// <summary>
        /// Follows the same steps as the previous factory; only the entry name and code differ.
        /// Each factory in this class assigns a distinct ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-E8F0EB8", "E8F0EB8", "Plugins", "UserApproval", "InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers", "UserApprovalUserException")]
        public static UserApprovalUserException InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers()
        {
            string resourceValue = UserExceptions.UserApproval.InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers;
            UserApprovalUserException ret = new UserApprovalUserException(resourceValue)
            {
                ExceptionCode = "Plugins-UserApproval-E8F0EB8", 
ResourceKey = "InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers", 
ResourceFileName = "UserApproval", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.UserApproval.ResourceManager.GetString("InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<UserApprovalUserException>();
        }

        /// <summary>
        /// Takes no arguments, so the message cannot name which approval or which users are
        /// involved; it is the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-F6800F7A", "F6800F7A", "Plugins", "UserApproval", "NotAllApprovalUsersAssociatedWithThisApproval", "UserApprovalUserException")]
        public static UserApprovalUserException NotAllApprovalUsersAssociatedWithThisApproval()
        {
            string resourceValue = UserExceptions.UserApproval.NotAllApprovalUsersAssociatedWithThisApproval;
            UserApprovalUserException ret = new UserApprovalUserException(resourceValue)
            {
                ExceptionCode = "Plugins-UserApproval-F6800F7A", 
ResourceKey = "NotAllApprovalUsersAssociatedWithThisApproval", 
ResourceFileName = "UserApproval", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.UserApproval.ResourceManager.GetString("NotAllApprovalUsersAssociatedWithThisApproval", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<UserApprovalUserException>();
        }

        /// <summary>
        /// This is the last factory in the class. It uses the same read, initialize, conditional
        /// invariant lookup, AddMetadata order as the others.
        /// </summary>
        [ExceptionDisplay("Plugins-UserApproval-6A06278D", "6A06278D", "Plugins", "UserApproval", "NoUsersHaveBeenAssociatedWithApprovalUserGroups", "UserApprovalUserException")]
        public static UserApprovalUserException NoUsersHaveBeenAssociatedWithApprovalUserGroups()
        {
            string resourceValue = UserExceptions.UserApproval.NoUsersHaveBeenAssociatedWithApprovalUserGroups;
            UserApprovalUserException ret = new UserApprovalUserException(resourceValue)
            {
                ExceptionCode = "Plugins-UserApproval-6A06278D", 
ResourceKey = "NoUsersHaveBeenAssociatedWithApprovalUserGroups", 
ResourceFileName = "UserApproval", 
ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = UserExceptions.UserApproval.ResourceManager.GetString("NoUsersHaveBeenAssociatedWithApprovalUserGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the result of AddMetadata, typed as UserApprovalUserException, for the
            // caller to throw.
            return ret.AddMetadata<UserApprovalUserException>();
        }
    }
}
