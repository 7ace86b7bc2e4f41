/*
 * Defines a UserException subtype for the Shared group whose instances carry a resource file name,
 * group name, resource key and exception code. Callers get instances through static factories.
 * WithMessage wraps free text under the generic code. Each named factory reads its text from the
 * UserApproval resource class, replaces the key and code with its own, and stores the
 * invariant-culture text when that class's culture is not invariant. Every factory passes the
 * instance through AddMetadata before returning it.
 */
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class UserApprovalUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same four defaults, so an instance built directly or
        /// through WithMessage reports the generic 0000000 code under the DynamicMessage key.
        /// </summary>
        public UserApprovalUserException()
        {
            ResourceFileName = "UserApproval";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-UserApproval-0000000";
        }
        public UserApprovalUserException(string message)
            : base(message)
        {
            ResourceFileName = "UserApproval";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-UserApproval-0000000";
        }
        public UserApprovalUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "UserApproval";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-UserApproval-0000000";
        }
        /// <summary>
        /// The first attribute argument is the group, the file and the second argument joined by
        /// hyphens: "Shared", "UserApproval" and "0000000" give "Shared-UserApproval-0000000", the
        /// same code the constructors assign.
        /// </summary>
        [ExceptionDisplay("Shared-UserApproval-0000000", "0000000", "Shared", "UserApproval", "WithMessage", "UserApprovalUserException")]
        public static UserApprovalUserException WithMessage(string message)
        {
            // AddMetadata is called with the concrete type argument, so the result comes back
            // typed as UserApprovalUserException and needs no cast.
            return new UserApprovalUserException(message).AddMetadata<UserApprovalUserException>();
        }
        /// <summary>
        /// Works like the one-argument form, but also hands the caught exception to the base
        /// constructor along with the message.
        /// </summary>
        public static UserApprovalUserException WithMessage(string message, Exception exception)
        {
            return new UserApprovalUserException(message, exception).AddMetadata<UserApprovalUserException>();
        }
        [ExceptionDisplay("Shared-UserApproval-624475D7", "624475D7", "Shared", "UserApproval", "InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType", "UserApprovalUserException")]
        public static UserApprovalUserException InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType()
        {
            // The object initializer runs after the constructor, so its ExceptionCode and
            // ResourceKey overwrite the constructor's "Shared-UserApproval-0000000" and
            // "DynamicMessage" with this factory's own values.
            var exception = new UserApprovalUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType) { ExceptionCode = "Shared-UserApproval-624475D7", ResourceKey = "InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType", ResourceFileName = "UserApproval", ResourceGroupName = "Shared" };
            // The invariant text is looked up only when the resource culture is not invariant. The
            // key string must match the resource entry name, because ResourceManager.GetString
            // returns null for an unknown name.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.Culture))
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.ResourceManager.GetString("InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<UserApprovalUserException>();
        }
        /// <summary>
        /// Follows the pattern of the factory above. Only the resource entry, key and code differ,
        /// and the code again joins "Shared", "UserApproval" and the attribute's second argument.
        /// </summary>
        [ExceptionDisplay("Shared-UserApproval-E8F0EB8", "E8F0EB8", "Shared", "UserApproval", "InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers", "UserApprovalUserException")]
        public static UserApprovalUserException InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers()
        {
            var exception = new UserApprovalUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers) { ExceptionCode = "Shared-UserApproval-E8F0EB8", ResourceKey = "InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers", ResourceFileName = "UserApproval", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.Culture))
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.ResourceManager.GetString("InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<UserApprovalUserException>();
        }
        /// <summary>
        /// Same pattern. The attribute code, the initializer's ExceptionCode and the key passed to
        /// GetString all have to be changed together when this entry is renamed.
        /// </summary>
        [ExceptionDisplay("Shared-UserApproval-F6800F7A", "F6800F7A", "Shared", "UserApproval", "NotAllApprovalUsersAssociatedWithThisApproval", "UserApprovalUserException")]
        public static UserApprovalUserException NotAllApprovalUsersAssociatedWithThisApproval()
        {
            var exception = new UserApprovalUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.NotAllApprovalUsersAssociatedWithThisApproval) { ExceptionCode = "Shared-UserApproval-F6800F7A", ResourceKey = "NotAllApprovalUsersAssociatedWithThisApproval", ResourceFileName = "UserApproval", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.Culture))
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.ResourceManager.GetString("NotAllApprovalUsersAssociatedWithThisApproval", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<UserApprovalUserException>();
        }
        /// <summary>
        /// Like the other named factories it takes no arguments, so its message is fixed by the
        /// resource entry and cannot include caller-specific details.
        /// </summary>
        [ExceptionDisplay("Shared-UserApproval-6A06278D", "6A06278D", "Shared", "UserApproval", "NoUsersHaveBeenAssociatedWithApprovalUserGroups", "UserApprovalUserException")]
        public static UserApprovalUserException NoUsersHaveBeenAssociatedWithApprovalUserGroups()
        {
            var exception = new UserApprovalUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.NoUsersHaveBeenAssociatedWithApprovalUserGroups) { ExceptionCode = "Shared-UserApproval-6A06278D", ResourceKey = "NoUsersHaveBeenAssociatedWithApprovalUserGroups", ResourceFileName = "UserApproval", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.Culture))
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval.ResourceManager.GetString("NoUsersHaveBeenAssociatedWithApprovalUserGroups", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<UserApprovalUserException>();
        }
    }
}
