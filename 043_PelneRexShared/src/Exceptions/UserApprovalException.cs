/*
 * Builds exceptions for failures around user approval and approver user groups, each carrying a
 * stable error code plus the resource file, group and key that identify its message text. The
 * constructors set a generic fallback code and the "DynamicMessage" key. `WithMessage` keeps those
 * fallback values and uses the caller's own text. Each named factory reads its localized message
 * from the `PelneRexExceptions.UserApproval` resource class and wraps the given inner exception.
 * It then overrides the code and key, stores an invariant-culture copy of the text when the
 * resource culture is not invariant, and finally passes the instance through `AddMetadata`.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Exception thrown when user approval or user group-related fails
    /// </summary>
    public class UserApprovalException : PelneRexException
    {
        /// <summary>
        /// Constructor of UserApprovalException
        /// </summary>
        public UserApprovalException()
            : base()
        {
            // These defaults apply whenever no factory overrides them, so a bare `new
            // UserApprovalException()` reports the fallback code rather than a specific one.
            ResourceFileName = "UserApproval";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            // The code is the group, the file and an error segment joined by hyphens: "Shared" +
            // "UserApproval" + "0000000" gives this value.
            ExceptionCode = "Shared-UserApproval-0000000";
        }

        /// <summary>
        /// Constructor of UserApprovalException
        /// </summary>
        /// <param name="message">Exception message describing why exception is thrown</param>
        public UserApprovalException(
            string message)
            : base(message)
        {
            // The defaults match the parameterless constructor so that every overload yields the
            // same resource coordinates until a factory replaces them.
            ResourceFileName = "UserApproval";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-UserApproval-0000000";
        }

        /// <summary>
        /// Constructor of UserApprovalException
        /// </summary>
        /// <param name="message">Exception message describing why exception is thrown</param>
        /// <param name="inner">Original inner exception</param>
        public UserApprovalException(
            string message,
            Exception inner)
            : base(message, inner)
        {
            // The inner exception goes to the base constructor, which keeps the original failure
            // reachable from the wrapper.
            ResourceFileName = "UserApproval";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-UserApproval-0000000";
        }

        /// <summary>
        /// Use with caution, please use specific and well-defined errors whenever possible.
        /// </summary>
        /// <param name="message">Exception message describing why exception is thrown</param>
        [ExceptionDisplay(
            code: "Shared-UserApproval-0000000",
            errorCode: "0000000",
            @project: "Shared",
            @file: "UserApproval",
            method: "WithMessage",
            name: "UserApprovalException")]
        public static UserApprovalException WithMessage(
            string message)
        {
            // The key stays "DynamicMessage", so the displayed text is exactly the caller's
            // message; the generic argument lets `AddMetadata` return the instance typed as
            // `UserApprovalException`.
            return new UserApprovalException(
                message).AddMetadata<UserApprovalException>();
        }

        /// <summary>
        /// Use with caution, please use specific and well-defined errors whenever possible.
        /// </summary>
        /// <param name="message">Exception message describing why exception is thrown</param>
        /// <param name="exception">Original inner exception</param>
        public static UserApprovalException WithMessage(
            string message,
            Exception exception)
        {
            // This behaves like the single-argument overload but also chains the inner exception;
            // its code is still the fallback one.
            return new UserApprovalException(
                message,
                exception).AddMetadata<UserApprovalException>();
        }

        /// <summary>
        /// Exception: Shared-UserApproval-4914327C|4914327C|Shared|UserApproval|FailedToCreateNewFileApproverUserGroupObject|Create FileApproverUserGroup object failed with exception {0}
        /// </summary>
        [ExceptionDisplay(
            code: "Shared-UserApproval-4914327C",
            errorCode: "4914327C",
            @project: "Shared",
            @file: "UserApproval",
            method: "FailedToCreateNewFileApproverUserGroupObject",
            name: nameof(UserApprovalException))]
        public static UserApprovalException FailedToCreateNewFileApproverUserGroupObject(System.Exception exception)
        {
            // The object initializer runs after the constructor body, so these assignments
            // overwrite the fallback values set there. `ExceptionCode` must equal the `code` in
            // the attribute above: "Shared" + "UserApproval" + "4914327C" gives
            // "Shared-UserApproval-4914327C".
            var result = new UserApprovalException(
                PelneRexExceptions.UserApproval.FailedToCreateNewFileApproverUserGroupObject,
                exception)
            {
                ExceptionCode = "Shared-UserApproval-4914327C",
                ResourceKey = "FailedToCreateNewFileApproverUserGroupObject",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Shared",
            };
            // A second lookup is needed only when the resource culture differs from invariant,
            // because otherwise the message already read is the invariant text.
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture rather than the localized Culture;
                // the key must match ResourceKey above or the two texts describe different errors.
                result.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToCreateNewFileApproverUserGroupObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // `AddMetadata` runs only after the code, key and invariant text are in place; if it
            // reads them, moving it earlier would hand it the constructor's defaults instead.
            return result.AddMetadata<UserApprovalException>();
        }

        /// <summary>
        /// Exception: Shared-UserApproval-A7624725|A7624725|Shared|UserApproval|FailedToHandleChangeInCurrentFileApprover|Handling changes in current file approver failed with exception {0}
        /// </summary>
        [ExceptionDisplay(
            code: "Shared-UserApproval-A7624725",
            errorCode: "A7624725",
            @project: "Shared",
            @file: "UserApproval",
            method: "FailedToHandleChangeInCurrentFileApprover",
            name: nameof(UserApprovalException))]
        public static UserApprovalException FailedToHandleChangeInCurrentFileApprover(System.Exception exception)
        {
            // The message property, the `ResourceKey` and the key passed to `GetString` below all
            // name the same resource entry, and the code ends in the attribute's `errorCode`
            // "A7624725".
            var result = new UserApprovalException(
                PelneRexExceptions.UserApproval.FailedToHandleChangeInCurrentFileApprover,
                exception)
            {
                ExceptionCode = "Shared-UserApproval-A7624725",
                ResourceKey = "FailedToHandleChangeInCurrentFileApprover",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Shared",
            };
            // If the culture is invariant, `InvariantMessage` is left as the base class holds it
            // and no extra resource lookup happens.
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // This uses the same key as `ResourceKey` so the localized and invariant texts
                // describe one error.
                result.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToHandleChangeInCurrentFileApprover", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned, not thrown, so callers write `throw
            // UserApprovalException.FailedToHandleChangeInCurrentFileApprover(ex)`.
            return result.AddMetadata<UserApprovalException>();
        }

        /// <summary>
        /// Exception: Shared-UserApproval-AE7D3F38|AE7D3F38|Shared|UserApproval|FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded|Failed to list system user groups when loaded window {0}
        /// </summary>
        [ExceptionDisplay(
            code: "Shared-UserApproval-AE7D3F38",
            errorCode: "AE7D3F38",
            @project: "Shared",
            @file: "UserApproval",
            method: "FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded",
            name: nameof(UserApprovalException))]
        public static UserApprovalException FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded(System.Exception exception)
        {
            // This key is the longest in the class; any rename must change the resource property,
            // `ResourceKey`, the `GetString` key and the attribute's `method` together.
            var result = new UserApprovalException(
                PelneRexExceptions.UserApproval.FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded,
                exception)
            {
                ExceptionCode = "Shared-UserApproval-AE7D3F38",
                ResourceKey = "FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Shared",
            };
            // This is the same culture check as the other factories, so the invariant text is
            // added under the same condition everywhere.
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // The lookup passes `CultureInfo.InvariantCulture` explicitly so the stored text
                // does not follow the thread's current UI culture.
                result.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            // `AddMetadata` is applied last, as in every factory in this class.
            return result.AddMetadata<UserApprovalException>();
        }

        /// <summary>
        /// Exception: Shared-UserApproval-3315CF26|3315CF26|Shared|UserApproval|FailedToRefreshDetailsOfUserApprovalPanel|Refreshing details of user approval panel failed with exception {0}
        /// </summary>
        [ExceptionDisplay(
            code: "Shared-UserApproval-3315CF26",
            errorCode: "3315CF26",
            @project: "Shared",
            @file: "UserApproval",
            method: "FailedToRefreshDetailsOfUserApprovalPanel",
            name: nameof(UserApprovalException))]
        public static UserApprovalException FailedToRefreshDetailsOfUserApprovalPanel(System.Exception exception)
        {
            // The attribute's `errorCode` "3315CF26" appears here prefixed with
            // "Shared-UserApproval-", and the key repeats the method name.
            var result = new UserApprovalException(
                PelneRexExceptions.UserApproval.FailedToRefreshDetailsOfUserApprovalPanel,
                exception)
            {
                ExceptionCode = "Shared-UserApproval-3315CF26",
                ResourceKey = "FailedToRefreshDetailsOfUserApprovalPanel",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Shared",
            };
            // If the check is skipped, only the localized message is available.
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // The key string must equal `ResourceKey` above; a mismatch would pair this
                // error's code with another entry's invariant text.
                result.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToRefreshDetailsOfUserApprovalPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is typed through the generic argument, so no cast is needed at the call
            // site.
            return result.AddMetadata<UserApprovalException>();
        }

        /// <summary>
        /// Exception: Shared-UserApproval-84FA072B|84FA072B|Shared|UserApproval|FailedToUpdateListOfUserGroupsUsingCurrentFileApprover|Updating list of user groups using current file approver failed with exception {0}
        /// </summary>
        [ExceptionDisplay(
            code: "Shared-UserApproval-84FA072B",
            errorCode: "84FA072B",
            @project: "Shared",
            @file: "UserApproval",
            method: "FailedToUpdateListOfUserGroupsUsingCurrentFileApprover",
            name: nameof(UserApprovalException))]
        public static UserApprovalException FailedToUpdateListOfUserGroupsUsingCurrentFileApprover(System.Exception exception)
        {
            // This follows the same pattern: the resource message, the inner exception, then an
            // initializer that replaces the fallback code "Shared-UserApproval-0000000" with
            // "Shared-UserApproval-84FA072B".
            var result = new UserApprovalException(
                PelneRexExceptions.UserApproval.FailedToUpdateListOfUserGroupsUsingCurrentFileApprover,
                exception)
            {
                ExceptionCode = "Shared-UserApproval-84FA072B",
                ResourceKey = "FailedToUpdateListOfUserGroupsUsingCurrentFileApprover",
                ResourceFileName = "UserApproval",
                ResourceGroupName = "Shared",
            };
            // The invariant copy is added only for non-invariant resource cultures.
            if (!PelneRexExceptions.UserApproval.Culture.IsInvariantUICulture())
            {
                // The same key as `ResourceKey` keeps the invariant text tied to this error.
                result.InvariantMessage = PelneRexExceptions.UserApproval.ResourceManager.GetString("FailedToUpdateListOfUserGroupsUsingCurrentFileApprover", System.Globalization.CultureInfo.InvariantCulture);
            }
            // `AddMetadata` finishes the instance after all its properties are set.
            return result.AddMetadata<UserApprovalException>();
        }
    }
}
