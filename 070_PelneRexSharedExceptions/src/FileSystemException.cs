/*
 * Defines the file-system-area exception, which has the largest set of factories among these
 * types. The constructors set code Shared-FileSystem-0000000 and key DynamicMessage; each
 * resource-based factory replaces both through an object initializer and takes its text from the
 * FileSystem resource class. Factories with object arguments fill the template using
 * string.Format. Those whose first parameter is an Exception pass it on as the inner exception and
 * leave it out of the formatting arguments. When the resource culture is not invariant, the
 * invariant template is also formatted into InvariantMessage before AddMetadata's result is
 * returned.
 */
using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Shared.Exceptions
{
    public class FileSystemException : PelneRexException
    {
        /// <summary>
        /// Defaults for direct construction and WithMessage; the factories below overwrite code and
        /// key.
        /// </summary>
        public FileSystemException()
        {
            ResourceFileName = "FileSystem";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-FileSystem-0000000";
        }

        public FileSystemException(string message) : base(message)
        {
            ResourceFileName = "FileSystem";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-FileSystem-0000000";
        }

        /// <summary>
        /// The inner-exception constructor is the one the factories that take an Exception call.
        /// </summary>
        public FileSystemException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "FileSystem";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-FileSystem-0000000";
        }

        /// <summary>
        /// Arguments are: full code, suffix after Shared-FileSystem-, group, file, key and class
        /// name; each attribute in this class follows that order.
        /// </summary>
        [ExceptionDisplay(
            "Shared-FileSystem-0000000",
            "0000000",
            "Shared",
            "FileSystem",
            "WithMessage",
            "FileSystemException")]
        public static FileSystemException WithMessage(string message)
        {
            // Free text is used as given: there is no lookup and no InvariantMessage, and the
            // generic code stays.
            return new FileSystemException(message).AddMetadata();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute, unlike the one above.
        /// </summary>
        public static FileSystemException WithMessage(string message, Exception exception)
        {
            return new FileSystemException(message, exception).AddMetadata();
        }
        [ExceptionDisplay(
            "Shared-FileSystem-8BE3AAF7",
            "8BE3AAF7",
            "Shared",
            "FileSystem",
            "AnErrorOccurredWhileCreatingCreatingShareForFolder",
            "FileSystemException")]
        public static FileSystemException AnErrorOccurredWhileCreatingCreatingShareForFolder(Exception exception,Object arg0,Object arg1)
        {
            // The exception is not in the object array, so {0} is arg0 and {1} is arg1. For
            // example, (e, x, y) formats x and y into the template and keeps e as the inner
            // exception.
            var message = string.Format(PelneRexExceptions.FileSystem.AnErrorOccurredWhileCreatingCreatingShareForFolder,new Object[]{arg0,arg1});
            // The two-argument constructor keeps the caught exception; the initializer then
            // replaces the generic code and key.
            var ex = new FileSystemException(message,exception)
            {
                ExceptionCode = "Shared-FileSystem-8BE3AAF7",
                ResourceKey = "AnErrorOccurredWhileCreatingCreatingShareForFolder",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // Only the template is invariant; the arguments are still formatted under the
                // current culture because no format provider is passed.
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShareForFolder", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0,arg1});
            }

            return ex.AddMetadata();
        }

        /// <summary>
        /// The attribute's suffix must match the tail of ExceptionCode character for character,
        /// here 6BF8652.
        /// </summary>
        [ExceptionDisplay(
            "Shared-FileSystem-6BF8652",
            "6BF8652",
            "Shared",
            "FileSystem",
            "CouldNotFindDomainAccount",
            "FileSystemException")]
        public static FileSystemException CouldNotFindDomainAccount(Object arg0,Object arg1)
        {
            // Two arguments fill {0} and {1}; no inner exception is passed to the constructor.
            var message = string.Format(PelneRexExceptions.FileSystem.CouldNotFindDomainAccount,new Object[]{arg0,arg1});
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-6BF8652",
                ResourceKey = "CouldNotFindDomainAccount",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // If GetString returns null for a missing invariant entry, string.Format throws
                // ArgumentNullException while the exception is being built.
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("CouldNotFindDomainAccount", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0,arg1});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-C7FBA089",
            "C7FBA089",
            "Shared",
            "FileSystem",
            "ErrorExtractingSecurityDescriptorOfSharedPath",
            "FileSystemException")]
        public static FileSystemException ErrorExtractingSecurityDescriptorOfSharedPath(Object arg0)
        {
            // A single argument fills {0}; string.Format does not require every argument to be
            // used, so a template without {0} still succeeds.
            var message = string.Format(PelneRexExceptions.FileSystem.ErrorExtractingSecurityDescriptorOfSharedPath,new Object[]{arg0});
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-C7FBA089",
                ResourceKey = "ErrorExtractingSecurityDescriptorOfSharedPath",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfSharedPath", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-BE0F2A6",
            "BE0F2A6",
            "Shared",
            "FileSystem",
            "ErrorExtractingSecurityDescriptorOfSharedPathErrorCode",
            "FileSystemException")]
        public static FileSystemException ErrorExtractingSecurityDescriptorOfSharedPathErrorCode(Object arg0,Object arg1)
        {
            // Adds a second argument for {1} to the message of the factory above; the separate
            // code and key let callers tell the two apart.
            var message = string.Format(PelneRexExceptions.FileSystem.ErrorExtractingSecurityDescriptorOfSharedPathErrorCode,new Object[]{arg0,arg1});
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-BE0F2A6",
                ResourceKey = "ErrorExtractingSecurityDescriptorOfSharedPathErrorCode",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfSharedPathErrorCode", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0,arg1});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-5E48CDA3",
            "5E48CDA3",
            "Shared",
            "FileSystem",
            "FailedToApplyReadWriteDeletePermissionsToFolder",
            "FileSystemException")]
        public static FileSystemException FailedToApplyReadWriteDeletePermissionsToFolder(Exception exception,Object arg0)
        {
            var message = string.Format(PelneRexExceptions.FileSystem.FailedToApplyReadWriteDeletePermissionsToFolder,new Object[]{arg0});
            // exception becomes the inner exception and arg0 is the only formatting argument,
            // filling {0}.
            var ex = new FileSystemException(message,exception)
            {
                ExceptionCode = "Shared-FileSystem-5E48CDA3",
                ResourceKey = "FailedToApplyReadWriteDeletePermissionsToFolder",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("FailedToApplyReadWriteDeletePermissionsToFolder", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-6666C8DB",
            "6666C8DB",
            "Shared",
            "FileSystem",
            "FailedToCreateShareForFolderReturnCode",
            "FileSystemException")]
        public static FileSystemException FailedToCreateShareForFolderReturnCode(Object arg0,Object arg1,Object arg2)
        {
            // The three arguments fill {0}, {1} and {2} in order; a template with a {3} would make
            // string.Format throw FormatException.
            var message = string.Format(PelneRexExceptions.FileSystem.FailedToCreateShareForFolderReturnCode,new Object[]{arg0,arg1,arg2});
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-6666C8DB",
                ResourceKey = "FailedToCreateShareForFolderReturnCode",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("FailedToCreateShareForFolderReturnCode", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0,arg1,arg2});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-ADF80088",
            "ADF80088",
            "Shared",
            "FileSystem",
            "FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName",
            "FileSystemException")]
        public static FileSystemException FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName(Exception exception,Object arg0,Object arg1,Object arg2)
        {
            // For example, (e, n, v, p) gives {0}=n, {1}=v, {2}=p, with e as the inner exception.
            var message = string.Format(PelneRexExceptions.FileSystem.FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName,new Object[]{arg0,arg1,arg2});
            var ex = new FileSystemException(message,exception)
            {
                ExceptionCode = "Shared-FileSystem-ADF80088",
                ResourceKey = "FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // The invariant copy uses the same three arguments, so both templates must number
                // them identically.
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0,arg1,arg2});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-614CB55A",
            "614CB55A",
            "Shared",
            "FileSystem",
            "SharedFolderWithGivenNameDoesNotExist",
            "FileSystemException")]
        public static FileSystemException SharedFolderWithGivenNameDoesNotExist()
        {
            // No arguments are taken and string.Format is not called, so braces in this resource
            // text stay literal.
            var message = PelneRexExceptions.FileSystem.SharedFolderWithGivenNameDoesNotExist;
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-614CB55A",
                ResourceKey = "SharedFolderWithGivenNameDoesNotExist",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // The invariant text is read directly, with no formatting, to match how Message
                // was built.
                ex.InvariantMessage = PelneRexExceptions.FileSystem.ResourceManager.GetString("SharedFolderWithGivenNameDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-7AB4ED1C",
            "7AB4ED1C",
            "Shared",
            "FileSystem",
            "SpecifiedFileNameIsNotDiskBasedFile",
            "FileSystemException")]
        public static FileSystemException SpecifiedFileNameIsNotDiskBasedFile(Object arg0)
        {
            // arg0 fills {0} in the localized template; the same value is used again below for the
            // invariant copy.
            var message = string.Format(PelneRexExceptions.FileSystem.SpecifiedFileNameIsNotDiskBasedFile,new Object[]{arg0});
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-7AB4ED1C",
                ResourceKey = "SpecifiedFileNameIsNotDiskBasedFile",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("SpecifiedFileNameIsNotDiskBasedFile", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-312392CE",
            "312392CE",
            "Shared",
            "FileSystem",
            "SpecifiedModeIsNotSupported",
            "FileSystemException")]
        public static FileSystemException SpecifiedModeIsNotSupported(Object arg0)
        {
            // Same single-argument pattern: arg0 fills {0}, and the code suffix 312392CE matches
            // the attribute.
            var message = string.Format(PelneRexExceptions.FileSystem.SpecifiedModeIsNotSupported,new Object[]{arg0});
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-312392CE",
                ResourceKey = "SpecifiedModeIsNotSupported",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("SpecifiedModeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-FileSystem-A72B0D89",
            "A72B0D89",
            "Shared",
            "FileSystem",
            "SpecifiedStreamNameContainsInvalidCharacters",
            "FileSystemException")]
        public static FileSystemException SpecifiedStreamNameContainsInvalidCharacters(Object arg0)
        {
            // arg0 fills {0}; string.Format calls ToString on it, and a null argument is formatted
            // as an empty string.
            var message = string.Format(PelneRexExceptions.FileSystem.SpecifiedStreamNameContainsInvalidCharacters,new Object[]{arg0});
            var ex = new FileSystemException(message)
            {
                ExceptionCode = "Shared-FileSystem-A72B0D89",
                ResourceKey = "SpecifiedStreamNameContainsInvalidCharacters",
                ResourceFileName = "FileSystem",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString("SpecifiedStreamNameContainsInvalidCharacters", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0});
            }

            // AddMetadata is called after InvariantMessage may have been set, so it sees the
            // finished exception.
            return ex.AddMetadata();
        }
    }
}
