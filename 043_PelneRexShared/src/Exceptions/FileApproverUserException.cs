/*
 * Builds the user-facing exceptions for the file-approval flow. Each exception carries an
 * exception code, a resource key, a resource file name and a group name that identify its
 * localized text. Each static factory reads its message from the generated FileApprover resource
 * class and replaces the default identity that the constructor stamped. It then stores a
 * culture-invariant copy of the text when the resource culture is not invariant, and finishes with
 * AddMetadata. The WithMessage factories instead carry text from the caller under the generic
 * DynamicMessage key. The ExceptionDisplay attribute on a factory repeats the code and names that
 * its body sets, so the two must change together.
 */
using System;
namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from UserException. ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode
    /// and InvariantMessage are assigned here but declared in a base type. Every instance built in
    /// this class is set to the FileApprover file in the Shared group.
    /// </summary>
    public class FileApproverUserException : UserException
    {
        /// <summary>
        /// With no message, the instance still gets the generic identity, so ResourceKey points at
        /// DynamicMessage even though no text was supplied.
        /// </summary>
        public FileApproverUserException()
        {
            // These four values are the fallback identity. A constructor body runs before any
            // object initializer, so the factories below can replace the code and key afterwards.
            ResourceFileName = "FileApprover"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-FileApprover-0000000";
        }
        /// <summary>
        /// Passes the text to the base constructor and applies the same fallback identity as the
        /// parameterless form, so the three constructors stay consistent.
        /// </summary>
        public FileApproverUserException(string message) : base(message) { ResourceFileName = "FileApprover"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-FileApprover-0000000"; }
        /// <summary>
        /// Same as the message-only form, but it also hands the inner exception to the base, so the
        /// original failure stays attached as the cause.
        /// </summary>
        public FileApproverUserException(string message, System.Exception inner) : base(message, inner) { ResourceFileName = "FileApprover"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-FileApprover-0000000"; }

        /// <summary>
        /// Attribute arguments, in order, are the full code, its trailing segment, the group, the
        /// resource file, the factory name and the type name. Here they mirror the values the
        /// constructor assigns for the message-only path.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-0000000", "0000000", "Shared", "FileApprover", "WithMessage", "FileApproverUserException")]
        public static FileApproverUserException WithMessage(string message)
        {
            // Only the constructor defaults apply here, so ResourceKey stays DynamicMessage and no
            // InvariantMessage is set. The caller's text is the only message carried.
            return new FileApproverUserException(message).AddMetadata<FileApproverUserException>();
        }
        /// <summary>
        /// Overload that also keeps an inner exception. Otherwise it produces the same generic code
        /// and key as the one-argument form.
        /// </summary>
        public static FileApproverUserException WithMessage(string message, System.Exception exception)
        {
            // AddMetadata is called on the fully built instance, and its result, typed as
            // FileApproverUserException, is what the caller receives.
            return new FileApproverUserException(message, exception).AddMetadata<FileApproverUserException>();
        }
        
        /// <summary>
        /// Approval denial is not available.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-91652C2", "91652C2", "Shared", "FileApprover", "ApprovalDenialIsNotAvailable", "FileApproverUserException")]
        public static FileApproverUserException ApprovalDenialIsNotAvailable()
        {
            // The constructor first stamps the DynamicMessage defaults, and then the object
            // initializer overwrites the code and key with this message's own values. The resource
            // property read here returns the text looked up under the resource class's Culture
            // setting.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ApprovalDenialIsNotAvailable) { ExceptionCode = "Shared-FileApprover-91652C2", ResourceKey = "ApprovalDenialIsNotAvailable", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            // When the helper judges the resource culture not invariant, the message above may be
            // a translation, so a second lookup also captures the invariant-culture text.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Looks up the same key against CultureInfo.InvariantCulture.
                // ResourceManager.GetString returns null when no resource is found, so this
                // property ends up null if the key is missing from the neutral resources.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("ApprovalDenialIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property is set, so anything it takes from the instance
            // sees this message's values rather than the DynamicMessage defaults.
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// Approval has already been requested for this file.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-C26D11A2", "C26D11A2", "Shared", "FileApprover", "ApprovalHasAlreadyBeenRequestedForThisFile", "FileApproverUserException")]
        public static FileApproverUserException ApprovalHasAlreadyBeenRequestedForThisFile()
        {
            // The resource property name, the ResourceKey value and the GetString key are the same
            // identifier. Renaming one without the others makes the stored key and the invariant
            // lookup point at a different or missing entry.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ApprovalHasAlreadyBeenRequestedForThisFile) { ExceptionCode = "Shared-FileApprover-C26D11A2", ResourceKey = "ApprovalHasAlreadyBeenRequestedForThisFile", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            // For example, with Culture set to a non-invariant culture, Message holds the
            // translated text and InvariantMessage holds the neutral one. With an invariant
            // culture, only Message is assigned.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("ApprovalHasAlreadyBeenRequestedForThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned rather than thrown, so the caller decides where the throw happens and the
            // stack trace starts there.
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// Approval has not been requested for this file.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-5DFEA1CF", "5DFEA1CF", "Shared", "FileApprover", "ApprovalHasNotBeenRequestedForThisFile", "FileApproverUserException")]
        public static FileApproverUserException ApprovalHasNotBeenRequestedForThisFile()
        {
            // Same construction as the factory above, with its own code and key. The code here
            // must stay equal to the first ExceptionDisplay argument.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ApprovalHasNotBeenRequestedForThisFile) { ExceptionCode = "Shared-FileApprover-5DFEA1CF", ResourceKey = "ApprovalHasNotBeenRequestedForThisFile", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Only reached for a non-invariant culture, so in the invariant case this code
                // never assigns InvariantMessage.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("ApprovalHasNotBeenRequestedForThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File approval has been denied.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-EA318220", "EA318220", "Shared", "FileApprover", "FileApprovalHasBeenDenied", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalHasBeenDenied()
        {
            // The initializer also sets ResourceFileName and ResourceGroupName again, though the
            // constructor already gave the same values. Both places must be edited if the resource
            // file moves.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileApprovalHasBeenDenied) { ExceptionCode = "Shared-FileApprover-EA318220", ResourceKey = "FileApprovalHasBeenDenied", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // The key string is passed literally, so a typo here still compiles and silently
                // fetches nothing.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalHasBeenDenied", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File approval is not available.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-FF9B222F", "FF9B222F", "Shared", "FileApprover", "FileApprovalIsNotAvailable", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalIsNotAvailable()
        {
            // Follows the shared pattern: localized text to the constructor, identity in the
            // initializer, optional invariant copy, then metadata.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileApprovalIsNotAvailable) { ExceptionCode = "Shared-FileApprover-FF9B222F", ResourceKey = "FileApprovalIsNotAvailable", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Reads from the same ResourceManager as the property above and differs only in
                // the culture argument.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File approval is not enabled for this file type.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-30D2ECA6", "30D2ECA6", "Shared", "FileApprover", "FileApprovalIsNotEnabledForThisFileType", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalIsNotEnabledForThisFileType()
        {
            // The message comes from the generated property, which is evaluated at call time, so a
            // change to the resource Culture before this call changes the text.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileApprovalIsNotEnabledForThisFileType) { ExceptionCode = "Shared-FileApprover-30D2ECA6", ResourceKey = "FileApprovalIsNotEnabledForThisFileType", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Stores the neutral-culture wording alongside the localized one for this
                // file-type case.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalIsNotEnabledForThisFileType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File approval request is not granted.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-84E8B7C0", "84E8B7C0", "Shared", "FileApprover", "FileApprovalRequestIsNotGranted", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalRequestIsNotGranted()
        {
            // Code, key and attribute values are independent string literals. Nothing checks that
            // they agree, so keep them aligned by hand.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileApprovalRequestIsNotGranted) { ExceptionCode = "Shared-FileApprover-84E8B7C0", ResourceKey = "FileApprovalRequestIsNotGranted", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // The invariant lookup uses the same key as ResourceKey in the initializer above.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalRequestIsNotGranted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File has already been approved.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-276D579D", "276D579D", "Shared", "FileApprover", "FileHasAlreadyBeenApproved", "FileApproverUserException")]
        public static FileApproverUserException FileHasAlreadyBeenApproved()
        {
            // Built like the others. Only the code segment and the resource key identify which
            // message this instance represents.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileHasAlreadyBeenApproved) { ExceptionCode = "Shared-FileApprover-276D579D", ResourceKey = "FileHasAlreadyBeenApproved", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Skipped when the helper reports an invariant culture, because Message would then
                // already hold the neutral text.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileHasAlreadyBeenApproved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File is no longer in the appropriate state to approve. Your approval status may need to be refreshed.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-8DBFD05D", "8DBFD05D", "Shared", "FileApprover", "FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed()
        {
            // The resource key is the full sentence-length identifier, and it must match the
            // generated property name character for character.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed) { ExceptionCode = "Shared-FileApprover-8DBFD05D", ResourceKey = "FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Same long key as the initializer, repeated as a literal for the
                // invariant-culture lookup.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File is no longer in the appropriate state to cancel the approval request. Your approval status may need to be refreshed.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-97F4A773", "97F4A773", "Shared", "FileApprover", "FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed()
        {
            // Shares the refresh-your-status wording with the other state factories but has its
            // own code and resource entry.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed) { ExceptionCode = "Shared-FileApprover-97F4A773", ResourceKey = "FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Invariant copy for the cancel-request case, fetched only when the active
                // resource culture is not invariant.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File is no longer in the appropriate state to deny approval. Your approval status may need to be refreshed.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-3CA8B25F", "3CA8B25F", "Shared", "FileApprover", "FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed()
        {
            // Same shape as the other state-change factories, differing only in the key, the code
            // and the attribute values.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed) { ExceptionCode = "Shared-FileApprover-3CA8B25F", ResourceKey = "FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Literal key lookup against the invariant culture. It yields null if the neutral
                // resources lack this entry.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File is no longer in the appropriate state to request approval. Your approval status may need to be refreshed.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-5E3E7BB0", "5E3E7BB0", "Shared", "FileApprover", "FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed()
        {
            // Distinct code for the request-approval state case. The attribute above repeats it in
            // both its full and trailing forms.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed) { ExceptionCode = "Shared-FileApprover-5E3E7BB0", ResourceKey = "FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Captured only for a non-invariant culture, which leaves InvariantMessage
                // unassigned by this code otherwise.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// File is no longer in the appropriate state to resend the approval request. Your approval status may need to be refreshed.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-E73BD1EA", "E73BD1EA", "Shared", "FileApprover", "FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed()
        {
            // Construction for the resend-request state case. The initializer values replace the
            // constructor's DynamicMessage defaults.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed) { ExceptionCode = "Shared-FileApprover-E73BD1EA", ResourceKey = "FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Neutral-culture text for the same key, fetched only when the helper reports a
                // non-invariant culture.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileApproverUserException>();
        }

        /// <summary>
        /// Resending approval requests is not enabled for this approval type.
        /// </summary>
        [ExceptionDisplay("Shared-FileApprover-FE1C74", "FE1C74", "Shared", "FileApprover", "ResendingApprovalRequestsIsNotEnabledForThisApprovalType", "FileApproverUserException")]
        public static FileApproverUserException ResendingApprovalRequestsIsNotEnabledForThisApprovalType()
        {
            // Its code segment has a different length from the others. It must still match the
            // attribute's first two arguments exactly.
            var exception = new FileApproverUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResendingApprovalRequestsIsNotEnabledForThisApprovalType) { ExceptionCode = "Shared-FileApprover-FE1C74", ResourceKey = "ResendingApprovalRequestsIsNotEnabledForThisApprovalType", ResourceFileName = "FileApprover", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.Culture))
            {
                // Same invariant lookup pattern, keyed by the literal that matches ResourceKey
                // above.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover.ResourceManager.GetString("ResendingApprovalRequestsIsNotEnabledForThisApprovalType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Last factory. Like every other one, it returns the instance after AddMetadata
            // instead of throwing it.
            return exception.AddMetadata<FileApproverUserException>();
        }
    }
}
