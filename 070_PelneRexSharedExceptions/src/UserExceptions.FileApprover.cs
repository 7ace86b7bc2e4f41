/*
 * Builds FileApproverUserException instances, each tagged with an exception code plus a resource
 * group, file and key that identify the error and where its text comes from. The constructors give
 * every instance the generic identity: key DynamicMessage and code Shared-FileApprover-0000000.
 * The WithMessage factories keep that identity for caller-supplied text. Every other factory reads
 * its message from the UserExceptions.FileApprover resource class, then overwrites the code and
 * key. When that class's Culture is not invariant, it also stores the invariant-culture text in
 * InvariantMessage. Every factory returns the result of AddMetadata, a step the constructors alone
 * do not take.
 */
namespace PelneRex.Shared.Exceptions
{
    using PelneRex.Shared.Exceptions.Globalization;
    using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
    using System;
    
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey and ExceptionCode are set by every
    /// constructor, so an instance never leaves construction without them. The specific factories
    /// below reassign all four, so the constructor values only survive for the DynamicMessage case.
    /// </summary>
    public class FileApproverUserException : UserException
    {
        /// <summary>
        /// The base constructor runs first, so these assignments overwrite anything UserException
        /// itself may put in the four properties.
        /// </summary>
        public FileApproverUserException()
        {
            this.ResourceFileName = "FileApprover";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FileApprover-0000000";
        }
        
        /// <summary>
        /// The message goes to the base constructor unchanged; the defaults are repeated here
        /// because each constructor sets them independently rather than chaining to the
        /// parameterless one.
        /// </summary>
        public FileApproverUserException(string message) : 
                base(message)
        {
            this.ResourceFileName = "FileApprover";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FileApprover-0000000";
        }
        
        /// <summary>
        /// Keeps the inner exception as the cause while applying the same default identity as the
        /// other two constructors; a change to the defaults has to be made in all three.
        /// </summary>
        public FileApproverUserException(string message, Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "FileApprover";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FileApprover-0000000";
        }
        
        /// <summary>
        /// The attribute arguments mirror what the factory produces: the full code, the suffix
        /// after Shared-FileApprover-, the group, the file, the factory's name and the type name.
        /// Here they match the constructor defaults, because WithMessage does not overwrite them.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-0000000", "0000000", "Shared", "FileApprover", "WithMessage", "FileApproverUserException")]
        public static FileApproverUserException WithMessage(string message)
        {
            // AddMetadata is applied to the freshly built instance and its result is what the
            // caller receives, typed as FileApproverUserException.
            return new FileApproverUserException(message).AddMetadata();
        }
        
        /// <summary>
        /// This overload carries no ExceptionDisplayAttribute, but it produces the same 0000000
        /// code as the attributed one; it differs only in passing the caught exception on as the
        /// inner exception.
        /// </summary>
        public static FileApproverUserException WithMessage(string message, Exception exception)
        {
            return new FileApproverUserException(message, exception).AddMetadata();
        }
        
        /// <summary>
        /// The first argument must equal the ExceptionCode assigned below and the fifth must equal
        /// the method name, or the attribute would describe a code this factory never produces.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-91652C2", "91652C2", "Shared", "FileApprover", "ApprovalDenialIsNotAvailable", "FileApproverUserException")]
        public static FileApproverUserException ApprovalDenialIsNotAvailable()
        {
            // Reading the resource property gives text for the resource class's own Culture
            // setting; that text becomes Message through the constructor and cannot be changed
            // afterwards.
            string message = UserExceptions.FileApprover.ApprovalDenialIsNotAvailable;
            FileApproverUserException exception = new FileApproverUserException(message);
            // These four assignments replace the DynamicMessage defaults from the constructor.
            // ResourceKey uses the same string as the resource property read above and the
            // GetString key below, so a lookup by key finds the same entry.
            exception.ExceptionCode = "Shared-FileApprover-91652C2";
            exception.ResourceKey = "ApprovalDenialIsNotAvailable";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            // InvariantMessage is filled only when the resource class's Culture is not an
            // invariant UI culture. Otherwise it stays unset, because Message already holds the
            // untranslated text. GetString is called here with the invariant culture, so the
            // lookup follows neither the thread's current UI culture nor the Culture property that
            // produced the message.
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                // ResourceManager.GetString returns null when the key is missing, so a misspelled
                // key here would leave InvariantMessage null instead of throwing.
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("ApprovalDenialIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata comes last, after the code, key, file, group and invariant text are all
            // in place, so it works on the fully configured exception.
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// The code suffixes are not a fixed length: 91652C2 above has seven characters, this one
        /// has eight and FE1C74 at the end has six. Code that parses ExceptionCode must not assume
        /// a fixed width after the Shared-FileApprover- prefix.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-C26D11A2", "C26D11A2", "Shared", "FileApprover", "ApprovalHasAlreadyBeenRequestedForThisFile", "FileApproverUserException")]
        public static FileApproverUserException ApprovalHasAlreadyBeenRequestedForThisFile()
        {
            // Same construction as the previous factory; only the resource key, the code and the
            // attribute values change, and the three uses of the key string must stay identical.
            string message = UserExceptions.FileApprover.ApprovalHasAlreadyBeenRequestedForThisFile;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-C26D11A2";
            exception.ResourceKey = "ApprovalHasAlreadyBeenRequestedForThisFile";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            // The Culture check is evaluated on every call, not once, so changing the resource
            // class's Culture at run time affects every exception built afterwards.
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("ApprovalHasAlreadyBeenRequestedForThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// A separate entry from ApprovalHasAlreadyBeenRequestedForThisFile, with its own code and
        /// key, so callers can tell the two request states apart by ExceptionCode without comparing
        /// message text.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-5DFEA1CF", "5DFEA1CF", "Shared", "FileApprover", "ApprovalHasNotBeenRequestedForThisFile", "FileApproverUserException")]
        public static FileApproverUserException ApprovalHasNotBeenRequestedForThisFile()
        {
            string message = UserExceptions.FileApprover.ApprovalHasNotBeenRequestedForThisFile;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-5DFEA1CF";
            exception.ResourceKey = "ApprovalHasNotBeenRequestedForThisFile";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            // When Culture is invariant this branch is skipped and InvariantMessage keeps whatever
            // value it had after construction.
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("ApprovalHasNotBeenRequestedForThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Carries its own code, EA318220; the attribute's first two arguments and the assignment
        /// below must be edited together if the code ever changes.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-EA318220", "EA318220", "Shared", "FileApprover", "FileApprovalHasBeenDenied", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalHasBeenDenied()
        {
            string message = UserExceptions.FileApprover.FileApprovalHasBeenDenied;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-EA318220";
            exception.ResourceKey = "FileApprovalHasBeenDenied";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalHasBeenDenied", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Built the same way as the other factories, reading the FileApprovalIsNotAvailable entry
        /// for both the localized and the invariant text.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-FF9B222F", "FF9B222F", "Shared", "FileApprover", "FileApprovalIsNotAvailable", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalIsNotAvailable()
        {
            string message = UserExceptions.FileApprover.FileApprovalIsNotAvailable;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-FF9B222F";
            exception.ResourceKey = "FileApprovalIsNotAvailable";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// The resource key is used three times in this method: as the resource property, as
        /// ResourceKey and as the GetString argument.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-30D2ECA6", "30D2ECA6", "Shared", "FileApprover", "FileApprovalIsNotEnabledForThisFileType", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalIsNotEnabledForThisFileType()
        {
            string message = UserExceptions.FileApprover.FileApprovalIsNotEnabledForThisFileType;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-30D2ECA6";
            exception.ResourceKey = "FileApprovalIsNotEnabledForThisFileType";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalIsNotEnabledForThisFileType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Follows the same order as the other factories: read the localized text, construct,
        /// overwrite identity, optionally add the invariant text, then AddMetadata.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-84E8B7C0", "84E8B7C0", "Shared", "FileApprover", "FileApprovalRequestIsNotGranted", "FileApproverUserException")]
        public static FileApproverUserException FileApprovalRequestIsNotGranted()
        {
            string message = UserExceptions.FileApprover.FileApprovalRequestIsNotGranted;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-84E8B7C0";
            exception.ResourceKey = "FileApprovalRequestIsNotGranted";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileApprovalRequestIsNotGranted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Distinct code 276D579D lets this case be separated from the other approval states by
        /// ExceptionCode alone.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-276D579D", "276D579D", "Shared", "FileApprover", "FileHasAlreadyBeenApproved", "FileApproverUserException")]
        public static FileApproverUserException FileHasAlreadyBeenApproved()
        {
            string message = UserExceptions.FileApprover.FileHasAlreadyBeenApproved;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-276D579D";
            exception.ResourceKey = "FileHasAlreadyBeenApproved";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileHasAlreadyBeenApproved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// This factory begins a run of five whose keys all start with FileIsNoLongerInStateTo.
        /// Each has its own code, so the operation that found the file in the wrong state can be
        /// read from ExceptionCode.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-8DBFD05D", "8DBFD05D", "Shared", "FileApprover", "FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed()
        {
            // The long key names appear in full in the property, ResourceKey, GetString and
            // attribute; shortening one of them without the others would break the match between
            // them.
            string message = UserExceptions.FileApprover.FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-8DBFD05D";
            exception.ResourceKey = "FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Same pattern as the approve case above, for the cancel operation, with code 97F4A773.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-97F4A773", "97F4A773", "Shared", "FileApprover", "FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed()
        {
            string message = UserExceptions.FileApprover.FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-97F4A773";
            exception.ResourceKey = "FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Same pattern for the deny operation, with code 3CA8B25F.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-3CA8B25F", "3CA8B25F", "Shared", "FileApprover", "FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed()
        {
            string message = UserExceptions.FileApprover.FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-3CA8B25F";
            exception.ResourceKey = "FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Same pattern for the request operation, with code 5E3E7BB0.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-5E3E7BB0", "5E3E7BB0", "Shared", "FileApprover", "FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed()
        {
            string message = UserExceptions.FileApprover.FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-5E3E7BB0";
            exception.ResourceKey = "FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// Same pattern for the resend operation, with code E73BD1EA.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-E73BD1EA", "E73BD1EA", "Shared", "FileApprover", "FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", "FileApproverUserException")]
        public static FileApproverUserException FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed()
        {
            string message = UserExceptions.FileApprover.FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed;
            FileApproverUserException exception = new FileApproverUserException(message);
            exception.ExceptionCode = "Shared-FileApprover-E73BD1EA";
            exception.ResourceKey = "FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        
        /// <summary>
        /// The last factory, and the one with the shortest code suffix, six characters. Its key
        /// refers to an approval type, not to a file or file type as the keys above do.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-FileApprover-FE1C74", "FE1C74", "Shared", "FileApprover", "ResendingApprovalRequestsIsNotEnabledForThisApprovalType", "FileApproverUserException")]
        public static FileApproverUserException ResendingApprovalRequestsIsNotEnabledForThisApprovalType()
        {
            string message = UserExceptions.FileApprover.ResendingApprovalRequestsIsNotEnabledForThisApprovalType;
            FileApproverUserException exception = new FileApproverUserException(message);
            // Like every factory, this assignment overwrites the constructor's 0000000 default, so
            // this exception never reports the generic code.
            exception.ExceptionCode = "Shared-FileApprover-FE1C74";
            exception.ResourceKey = "ResendingApprovalRequestsIsNotEnabledForThisApprovalType";
            exception.ResourceFileName = "FileApprover";
            exception.ResourceGroupName = "Shared";
            if ((UserExceptions.FileApprover.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = UserExceptions.FileApprover.ResourceManager.GetString("ResendingApprovalRequestsIsNotEnabledForThisApprovalType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As with the other factories, the value of AddMetadata is returned rather than the
            // local variable, so callers receive whatever that call produces.
            return exception.AddMetadata();
        }
    }
}
