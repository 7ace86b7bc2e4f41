/*
 * Builds exceptions for user-facing errors in the Shared group, each carrying a message, a code
 * string and the resource group, file and key that produced the message. The constructors set
 * generic defaults. The static factories replace the code and key, read the message from the
 * UserExceptions.InteractionAPI resource class for its current Culture, and also fetch the
 * invariant-culture text into InvariantMessage when ExceptionExtensions.IsInvariantUICulture
 * returns false for that Culture. Factories that take arguments run string.Format on both texts
 * with the same arguments. Every factory ends by passing the instance through
 * AddMetadata<InteractionAPIUserException>() and returns it for the caller to throw, and the
 * ExceptionDisplay attribute on a factory repeats the code, group, file and key that its body
 * assigns.
 */
namespace PelneRex.Shared.Exceptions
{
    using System;
    using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;

    /// <summary>
    /// Derives from UserException, which holds the ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage properties set throughout this class; the
    /// class declares no fields, so all of an instance's state lives in the base type.
    /// </summary>
    public class InteractionAPIUserException : UserException
    {
        /// <summary>
        /// Leaves the base message at its default and tags the instance with the generic code
        /// ending in 0000000 and the DynamicMessage key. The same four assignments appear in all
        /// three constructors, so a change to one default has to be made in each of them.
        /// </summary>
        public InteractionAPIUserException() : base()
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }

        /// <summary>
        /// Passes message to the base unchanged and does no resource lookup, so the text is
        /// whatever the caller built. The factories below call this constructor and then overwrite
        /// ExceptionCode and ResourceKey, so these defaults remain only on instances built directly
        /// or through WithMessage.
        /// </summary>
        public InteractionAPIUserException(string message) : base(message)
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }

        /// <summary>
        /// Keeps inner as the cause through the base constructor. In this class only
        /// WithMessage(string, Exception) calls it, and its defaults match the other two
        /// constructors, so the generic code does not depend on which constructor ran.
        /// </summary>
        public InteractionAPIUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "InteractionAPI";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionAPI-0000000";
        }

        /// <summary>
        /// Wraps a free-form caller message with the constructor's generic code and DynamicMessage
        /// key. Unlike the resource-backed factories it never sets InvariantMessage, so a message
        /// supplied in a localized language has no invariant counterpart.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-0000000", "0000000", "Shared", "InteractionAPI", "WithMessage", "InteractionAPIUserException")]
        public static InteractionAPIUserException WithMessage(string message)
        {
            return new InteractionAPIUserException(message).AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Same as the one-argument WithMessage but keeps exception as the inner cause. It carries
        /// no ExceptionDisplay attribute, so reflection that looks for that attribute on this class
        /// finds it on the other overload but not on this one.
        /// </summary>
        public static InteractionAPIUserException WithMessage(string message, Exception exception)
        {
            return new InteractionAPIUserException(message, exception).AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Parameterless factories follow this shape: the resource property supplies the text for
        /// the resource class's Culture, the constructor receives it, and the code and key are then
        /// replaced. The attribute's first value equals the ExceptionCode assigned below and its
        /// fifth equals ResourceKey, so editing one without the other leaves them disagreeing.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-3C984A00", "3C984A00", "Shared", "InteractionAPI", "AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", "InteractionAPIUserException")]
        public static InteractionAPIUserException AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled()
        {
            // Read before construction because Exception.Message has no setter and the base takes
            // the text at construction. The text is used as-is with no string.Format, so any
            // braces it contains reach the user unchanged.
            var message = UserExceptions.InteractionAPI.AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled;
            var e = new InteractionAPIUserException(message);
            // Overwrites the constructor's generic code; the value is the group, the file name and
            // the attribute's second value joined by hyphens: Shared, InteractionAPI and 3C984A00.
            e.ExceptionCode = "Shared-InteractionAPI-3C984A00";
            e.ResourceKey = "AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled";
            // Reassigned to the same values the constructor set, which pins these coordinates to
            // the InteractionAPI file and the Shared group even if the constructor's defaults
            // differ.
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            // The invariant copy is fetched only on the false branch; when IsInvariantUICulture
            // returns true for the resource class's Culture, InvariantMessage stays as the
            // constructor left it.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                // GetString with CultureInfo.InvariantCulture returns the neutral-resource text
                // for the named entry, or null if no entry has that name, so a misspelled literal
                // here yields a null InvariantMessage rather than an exception.
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property has been set, and its type argument
            // keeps the return type concrete so a caller can write throw with the result directly.
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// With no arguments the result is fixed per culture: two calls under the same Culture
        /// produce instances with identical Message, ExceptionCode and ResourceKey values.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F4A125CE", "F4A125CE", "Shared", "InteractionAPI", "ActivityAssetDetailsNotFound", "InteractionAPIUserException")]
        public static InteractionAPIUserException ActivityAssetDetailsNotFound()
        {
            var message = UserExceptions.InteractionAPI.ActivityAssetDetailsNotFound;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-F4A125CE";
            e.ResourceKey = "ActivityAssetDetailsNotFound";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("ActivityAssetDetailsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// arg0 fills placeholder {0} in the template. string.Format with no provider formats arg0
        /// using the current thread culture, and a null arg0 becomes an empty string, so
        /// AssemblyNotFound(null) still builds an exception.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-116E7FBD", "116E7FBD", "Shared", "InteractionAPI", "AssemblyNotFound", "InteractionAPIUserException")]
        public static InteractionAPIUserException AssemblyNotFound(object arg0)
        {
            // If the template has no {0}, arg0 is dropped without error; if it references {1} or
            // higher, string.Format throws FormatException before any exception object exists.
            var message = string.Format(UserExceptions.InteractionAPI.AssemblyNotFound, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-116E7FBD";
            e.ResourceKey = "AssemblyNotFound";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                // The same arg0 goes into the invariant template, again formatted with the current
                // culture because no provider is passed; for example, arg0 = 1.5 under a culture
                // with a decimal comma appears as 1,5 in both Message and InvariantMessage. If
                // GetString returns null here, string.Format throws ArgumentNullException.
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("AssemblyNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// No placeholder is substituted, so the caller cannot add any detail to the text; it
        /// depends only on the resource class's Culture at the moment of the call.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-23CEAB98", "23CEAB98", "Shared", "InteractionAPI", "CannotDeleteCurrentLoggedInUserAccount", "InteractionAPIUserException")]
        public static InteractionAPIUserException CannotDeleteCurrentLoggedInUserAccount()
        {
            var message = UserExceptions.InteractionAPI.CannotDeleteCurrentLoggedInUserAccount;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-23CEAB98";
            e.ResourceKey = "CannotDeleteCurrentLoggedInUserAccount";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("CannotDeleteCurrentLoggedInUserAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// arg0 is typed object, so a value type such as an int is boxed; its ToString runs once
        /// for each template formatted, which is twice when the invariant branch is taken.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-C269C2BE", "C269C2BE", "Shared", "InteractionAPI", "ClientNamedAlreadyExists", "InteractionAPIUserException")]
        public static InteractionAPIUserException ClientNamedAlreadyExists(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.ClientNamedAlreadyExists, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-C269C2BE";
            e.ResourceKey = "ClientNamedAlreadyExists";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("ClientNamedAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Worked case: with a template reading "X {0} Y" and arg0 = "abc", Message becomes "X abc
        /// Y"; under an invariant Culture the if-branch is skipped and that one formatted string is
        /// the only one produced.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-2B0CA61B", "2B0CA61B", "Shared", "InteractionAPI", "ClientWithDatabaseSuffixAlreadyExists", "InteractionAPIUserException")]
        public static InteractionAPIUserException ClientWithDatabaseSuffixAlreadyExists(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.ClientWithDatabaseSuffixAlreadyExists, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-2B0CA61B";
            e.ResourceKey = "ClientWithDatabaseSuffixAlreadyExists";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("ClientWithDatabaseSuffixAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The code suffix B9CD8D62 appears in the attribute's first two values and in the
        /// ExceptionCode assignment; all three must agree for the attribute to describe the
        /// instance this method returns.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-B9CD8D62", "B9CD8D62", "Shared", "InteractionAPI", "ConfigurationParameterDoesNotExist", "InteractionAPIUserException")]
        public static InteractionAPIUserException ConfigurationParameterDoesNotExist(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.ConfigurationParameterDoesNotExist, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-B9CD8D62";
            e.ResourceKey = "ConfigurationParameterDoesNotExist";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("ConfigurationParameterDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The key text appears in four places here: the attribute, the resource property name,
        /// ResourceKey and the GetString literal, and a rename has to change all four together.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-D58BD792", "D58BD792", "Shared", "InteractionAPI", "CurrentLoggedInUsersAccountDetailsNoLongerExist", "InteractionAPIUserException")]
        public static InteractionAPIUserException CurrentLoggedInUsersAccountDetailsNoLongerExist()
        {
            var message = UserExceptions.InteractionAPI.CurrentLoggedInUsersAccountDetailsNoLongerExist;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-D58BD792";
            e.ResourceKey = "CurrentLoggedInUsersAccountDetailsNoLongerExist";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("CurrentLoggedInUsersAccountDetailsNoLongerExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// arg0 is inserted as rendered; string.Format does no escaping, so whatever characters
        /// arg0's ToString yields appear in both Message and InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-4E1F53B9", "4E1F53B9", "Shared", "InteractionAPI", "DatabaseSuffixContainsIllegalCharacters", "InteractionAPIUserException")]
        public static InteractionAPIUserException DatabaseSuffixContainsIllegalCharacters(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.DatabaseSuffixContainsIllegalCharacters, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-4E1F53B9";
            e.ResourceKey = "DatabaseSuffixContainsIllegalCharacters";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("DatabaseSuffixContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Nothing is formatted here, so literal braces in this resource text are harmless, whereas
        /// the same braces in a template used by an argument-taking factory would need doubling as
        /// {{ and }} or string.Format throws FormatException.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-718BC4DF", "718BC4DF", "Shared", "InteractionAPI", "DuplicateMetadataKeysAreNotPermitted", "InteractionAPIUserException")]
        public static InteractionAPIUserException DuplicateMetadataKeysAreNotPermitted()
        {
            var message = UserExceptions.InteractionAPI.DuplicateMetadataKeysAreNotPermitted;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-718BC4DF";
            e.ResourceKey = "DuplicateMetadataKeysAreNotPermitted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("DuplicateMetadataKeysAreNotPermitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Takes no inner exception, so an error caught by the caller is not chained. The only path
        /// in this class that keeps a cause is WithMessage(string, Exception), which carries the
        /// generic code and key instead of this method's.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F5EFA987", "F5EFA987", "Shared", "InteractionAPI", "ErrorDecompressingFileOnArrival", "InteractionAPIUserException")]
        public static InteractionAPIUserException ErrorDecompressingFileOnArrival()
        {
            var message = UserExceptions.InteractionAPI.ErrorDecompressingFileOnArrival;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-F5EFA987";
            e.ResourceKey = "ErrorDecompressingFileOnArrival";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("ErrorDecompressingFileOnArrival", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The culture check is the only branch, so each call either reads the text once through
        /// the resource property or additionally once through ResourceManager.GetString.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-B72AC471", "B72AC471", "Shared", "InteractionAPI", "FailedToCreateNewUser", "InteractionAPIUserException")]
        public static InteractionAPIUserException FailedToCreateNewUser()
        {
            var message = UserExceptions.InteractionAPI.FailedToCreateNewUser;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-B72AC471";
            e.ResourceKey = "FailedToCreateNewUser";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("FailedToCreateNewUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The Culture tested is read through the type name UserExceptions.InteractionAPI, so it is
        /// a static property; changing it affects the branch taken by every factory in this class
        /// at once.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-E3033366", "E3033366", "Shared", "InteractionAPI", "FailedToSendAnEmailToUserToResetTheirPassword", "InteractionAPIUserException")]
        public static InteractionAPIUserException FailedToSendAnEmailToUserToResetTheirPassword()
        {
            var message = UserExceptions.InteractionAPI.FailedToSendAnEmailToUserToResetTheirPassword;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-E3033366";
            e.ResourceKey = "FailedToSendAnEmailToUserToResetTheirPassword";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("FailedToSendAnEmailToUserToResetTheirPassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Worked example: FileNotFound(42) boxes 42 and formats it with the current culture,
        /// giving 42 in place of {0}; FileNotFound(null) puts an empty string there instead.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-A6C4A329", "A6C4A329", "Shared", "InteractionAPI", "FileNotFound", "InteractionAPIUserException")]
        public static InteractionAPIUserException FileNotFound(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.FileNotFound, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-A6C4A329";
            e.ResourceKey = "FileNotFound";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The only two-argument factory: arg0 fills {0} and arg1 fills {1}, in that order, in both
        /// templates. Swapping the arguments at a call site swaps the inserted texts, and a
        /// template that uses only {0} ignores arg1 without error.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-773BA663", "773BA663", "Shared", "InteractionAPI", "FileOfTypeNamedAlreadyExistsInDestinationFolder", "InteractionAPIUserException")]
        public static InteractionAPIUserException FileOfTypeNamedAlreadyExistsInDestinationFolder(object arg0, object arg1)
        {
            var message = string.Format(UserExceptions.InteractionAPI.FileOfTypeNamedAlreadyExistsInDestinationFolder, arg0, arg1);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-773BA663";
            e.ResourceKey = "FileOfTypeNamedAlreadyExistsInDestinationFolder";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                // Both arguments are passed again in the same order; a translated template may
                // place {1} before {0} in its text, since string.Format matches placeholders by
                // index, not by position.
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("FileOfTypeNamedAlreadyExistsInDestinationFolder", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-569D1FB2", "569D1FB2", "Shared", "InteractionAPI", "FileSaveNotAttemptedBecauseOfErrorSavingPreviousFile", "InteractionAPIUserException")]
        public static InteractionAPIUserException FileSaveNotAttemptedBecauseOfErrorSavingPreviousFile()
        {
            var message = UserExceptions.InteractionAPI.FileSaveNotAttemptedBecauseOfErrorSavingPreviousFile;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-569D1FB2";
            e.ResourceKey = "FileSaveNotAttemptedBecauseOfErrorSavingPreviousFile";
            // None of the four property assignments reads another property, so their order within
            // this group does not affect the resulting instance.
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("FileSaveNotAttemptedBecauseOfErrorSavingPreviousFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Its code suffix 467A40D has seven hex characters rather than eight, so code strings in
        /// this class do not share a fixed length; parsing ExceptionCode by fixed width would
        /// misread it, while splitting on hyphens yields Shared, InteractionAPI and 467A40D.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-467A40D", "467A40D", "Shared", "InteractionAPI", "FolderDoesNotExist", "InteractionAPIUserException")]
        public static InteractionAPIUserException FolderDoesNotExist()
        {
            var message = UserExceptions.InteractionAPI.FolderDoesNotExist;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-467A40D";
            e.ResourceKey = "FolderDoesNotExist";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("FolderDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Differs from FolderDoesNotExist only in code, key and resource text; both take no
        /// arguments, so a caller chooses between them solely by which message and code it wants
        /// reported.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-C840C050", "C840C050", "Shared", "InteractionAPI", "FolderNoLongerExists", "InteractionAPIUserException")]
        public static InteractionAPIUserException FolderNoLongerExists()
        {
            var message = UserExceptions.InteractionAPI.FolderNoLongerExists;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-C840C050";
            e.ResourceKey = "FolderNoLongerExists";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("FolderNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Because arg0 is object, the compiler accepts any value; the inserted text is arg0's
        /// ToString result, so passing an instance whose type does not override ToString inserts
        /// that type's full name.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-63C679AC", "63C679AC", "Shared", "InteractionAPI", "GroupContainsUsersAndCannotBeDeleted", "InteractionAPIUserException")]
        public static InteractionAPIUserException GroupContainsUsersAndCannotBeDeleted(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.GroupContainsUsersAndCannotBeDeleted, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-63C679AC";
            e.ResourceKey = "GroupContainsUsersAndCannotBeDeleted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("GroupContainsUsersAndCannotBeDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-3B0E149B", "3B0E149B", "Shared", "InteractionAPI", "GroupIsASystemDefinedGroupAndCannotBeDeleted", "InteractionAPIUserException")]
        public static InteractionAPIUserException GroupIsASystemDefinedGroupAndCannotBeDeleted(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.GroupIsASystemDefinedGroupAndCannotBeDeleted, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-3B0E149B";
            e.ResourceKey = "GroupIsASystemDefinedGroupAndCannotBeDeleted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            // On this branch a single-argument factory formats a second time; when the branch is
            // skipped only one string.Format call runs, so a faulty invariant template can fail
            // only under a non-invariant Culture.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("GroupIsASystemDefinedGroupAndCannotBeDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The literal keys must match resource entries exactly, and ResourceManager.GetString
        /// compares names case-sensitively unless IgnoreCase is set, so this key differs in
        /// spelling from the Deleted counterpart's and each must match its own entry.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-4CA9A9B6", "4CA9A9B6", "Shared", "InteractionAPI", "GroupIsSystemDefinedGroupAndCannotBeUpdated", "InteractionAPIUserException")]
        public static InteractionAPIUserException GroupIsSystemDefinedGroupAndCannotBeUpdated(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.GroupIsSystemDefinedGroupAndCannotBeUpdated, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-4CA9A9B6";
            e.ResourceKey = "GroupIsSystemDefinedGroupAndCannotBeUpdated";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("GroupIsSystemDefinedGroupAndCannotBeUpdated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// arg0 is formatted, not validated: an empty string or 0 still yields a message, with {0}
        /// replaced by nothing or by 0.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-464A583", "464A583", "Shared", "InteractionAPI", "GroupWithIDDoesNotExistAndCannotBeDeleted", "InteractionAPIUserException")]
        public static InteractionAPIUserException GroupWithIDDoesNotExistAndCannotBeDeleted(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.GroupWithIDDoesNotExistAndCannotBeDeleted, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-464A583";
            e.ResourceKey = "GroupWithIDDoesNotExistAndCannotBeDeleted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("GroupWithIDDoesNotExistAndCannotBeDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Pairs with the Deleted variant above; both take one argument but have separate codes, so
        /// switching a call from one to the other changes ExceptionCode as well as Message.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-7B3DE22F", "7B3DE22F", "Shared", "InteractionAPI", "GroupWithIDDoesNotExistAndCannotBeUpdated", "InteractionAPIUserException")]
        public static InteractionAPIUserException GroupWithIDDoesNotExistAndCannotBeUpdated(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.GroupWithIDDoesNotExistAndCannotBeUpdated, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-7B3DE22F";
            e.ResourceKey = "GroupWithIDDoesNotExistAndCannotBeUpdated";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("GroupWithIDDoesNotExistAndCannotBeUpdated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The instance is returned, not thrown; callers write throw
        /// InteractionAPIUserException.GroupWithNameAlreadyExists(value), and building it without
        /// throwing does nothing beyond the resource reads, formatting and AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-6089C162", "6089C162", "Shared", "InteractionAPI", "GroupWithNameAlreadyExists", "InteractionAPIUserException")]
        public static InteractionAPIUserException GroupWithNameAlreadyExists(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.GroupWithNameAlreadyExists, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-6089C162";
            e.ResourceKey = "GroupWithNameAlreadyExists";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("GroupWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The seven-character suffix 99889DC is matched between the attribute and ExceptionCode as
        /// in every other factory, and the code string is exactly Shared-InteractionAPI- followed
        /// by that suffix.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-99889DC", "99889DC", "Shared", "InteractionAPI", "LaterVersionOfThisFileIsAlreadyAvailable", "InteractionAPIUserException")]
        public static InteractionAPIUserException LaterVersionOfThisFileIsAlreadyAvailable()
        {
            var message = UserExceptions.InteractionAPI.LaterVersionOfThisFileIsAlreadyAvailable;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-99889DC";
            e.ResourceKey = "LaterVersionOfThisFileIsAlreadyAvailable";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("LaterVersionOfThisFileIsAlreadyAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Since no IFormatProvider is passed, a DateTime or double arg0 prints in the current
        /// culture's format in InvariantMessage too, so the invariant text is not culture-neutral
        /// wherever an argument is inserted.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-8FCE6842", "8FCE6842", "Shared", "InteractionAPI", "NewConfigurationValueIsInvalid", "InteractionAPIUserException")]
        public static InteractionAPIUserException NewConfigurationValueIsInvalid(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.NewConfigurationValueIsInvalid, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-8FCE6842";
            e.ResourceKey = "NewConfigurationValueIsInvalid";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("NewConfigurationValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Parameterless counterpart to ClientNamedAlreadyExists: no value is inserted, and its
        /// code ending in F7235052 keeps it distinct from the one-argument case.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F7235052", "F7235052", "Shared", "InteractionAPI", "NoClientNameProvided", "InteractionAPIUserException")]
        public static InteractionAPIUserException NoClientNameProvided()
        {
            var message = UserExceptions.InteractionAPI.NoClientNameProvided;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-F7235052";
            e.ResourceKey = "NoClientNameProvided";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("NoClientNameProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Every factory here uses the single InteractionAPI resource class, so adding a factory
        /// requires a matching entry in that resource class, or the property read will not compile.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F9F296CA", "F9F296CA", "Shared", "InteractionAPI", "NoDatabaseSuffixProvided", "InteractionAPIUserException")]
        public static InteractionAPIUserException NoDatabaseSuffixProvided()
        {
            var message = UserExceptions.InteractionAPI.NoDatabaseSuffixProvided;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-F9F296CA";
            e.ResourceKey = "NoDatabaseSuffixProvided";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("NoDatabaseSuffixProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Long keys are used unchanged as ResourceKey, as the attribute's fifth value and as the
        /// GetString argument; nothing in this class shortens them.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-FC09ED97", "FC09ED97", "Shared", "InteractionAPI", "OnlyExistingSystemAdministratorsCanAddSystemAdministratorGroupToAnotherUser", "InteractionAPIUserException")]
        public static InteractionAPIUserException OnlyExistingSystemAdministratorsCanAddSystemAdministratorGroupToAnotherUser()
        {
            var message = UserExceptions.InteractionAPI.OnlyExistingSystemAdministratorsCanAddSystemAdministratorGroupToAnotherUser;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-FC09ED97";
            e.ResourceKey = "OnlyExistingSystemAdministratorsCanAddSystemAdministratorGroupToAnotherUser";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("OnlyExistingSystemAdministratorsCanAddSystemAdministratorGroupToAnotherUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-4D35DB01", "4D35DB01", "Shared", "InteractionAPI", "ParentFolderNotFound", "InteractionAPIUserException")]
        public static InteractionAPIUserException ParentFolderNotFound()
        {
            var message = UserExceptions.InteractionAPI.ParentFolderNotFound;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-4D35DB01";
            e.ResourceKey = "ParentFolderNotFound";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                // The invariant text is fetched by string literal, not through the typed property
                // read earlier, so if the entry and its property are renamed the property line
                // fails to compile while this line still compiles and returns null at run time.
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("ParentFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The Role factories mirror the Group ones above: the same one-argument shape with
        /// separate codes and keys, so a change to the formatting steps has to be applied to both
        /// families.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-3A1AC394", "3A1AC394", "Shared", "InteractionAPI", "RoleIsAssociatedWithUsersAndCannotBeDeleted", "InteractionAPIUserException")]
        public static InteractionAPIUserException RoleIsAssociatedWithUsersAndCannotBeDeleted(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.RoleIsAssociatedWithUsersAndCannotBeDeleted, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-3A1AC394";
            e.ResourceKey = "RoleIsAssociatedWithUsersAndCannotBeDeleted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("RoleIsAssociatedWithUsersAndCannotBeDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-B90B350C", "B90B350C", "Shared", "InteractionAPI", "RoleIsSystemDefinedRoleAndCannotBeDeleted", "InteractionAPIUserException")]
        public static InteractionAPIUserException RoleIsSystemDefinedRoleAndCannotBeDeleted(object arg0)
        {
            // The formatting runs before the constructor, so a FormatException from a bad template
            // reaches the caller as a FormatException rather than as an
            // InteractionAPIUserException.
            var message = string.Format(UserExceptions.InteractionAPI.RoleIsSystemDefinedRoleAndCannotBeDeleted, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-B90B350C";
            e.ResourceKey = "RoleIsSystemDefinedRoleAndCannotBeDeleted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("RoleIsSystemDefinedRoleAndCannotBeDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// An int ID such as 1234 is formatted with the default general format, which adds no group
        /// separators, so it prints as 1234 in both messages regardless of the current culture.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-954B3592", "954B3592", "Shared", "InteractionAPI", "RoleWithIDDoesNotExistAndCannotBeDeleted", "InteractionAPIUserException")]
        public static InteractionAPIUserException RoleWithIDDoesNotExistAndCannotBeDeleted(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.RoleWithIDDoesNotExistAndCannotBeDeleted, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-954B3592";
            e.ResourceKey = "RoleWithIDDoesNotExistAndCannotBeDeleted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("RoleWithIDDoesNotExistAndCannotBeDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Same shape as the Deleted variant: the code, the key, the resource property and the
        /// GetString literal are the parts a new factory copied from this one must change.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-D76D51D4", "D76D51D4", "Shared", "InteractionAPI", "RoleWithIDDoesNotExistAndCannotBeUpdated", "InteractionAPIUserException")]
        public static InteractionAPIUserException RoleWithIDDoesNotExistAndCannotBeUpdated(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.RoleWithIDDoesNotExistAndCannotBeUpdated, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-D76D51D4";
            e.ResourceKey = "RoleWithIDDoesNotExistAndCannotBeUpdated";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("RoleWithIDDoesNotExistAndCannotBeUpdated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Kept separate from UserRoleWithNameAlreadyExists further down, with its own code and
        /// key, so the two report distinct ExceptionCode values even if their resource texts read
        /// alike.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-570E1C43", "570E1C43", "Shared", "InteractionAPI", "RoleWithNameAlreadyExists", "InteractionAPIUserException")]
        public static InteractionAPIUserException RoleWithNameAlreadyExists(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.RoleWithNameAlreadyExists, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-570E1C43";
            e.ResourceKey = "RoleWithNameAlreadyExists";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("RoleWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-B92A48FB", "B92A48FB", "Shared", "InteractionAPI", "SelectedAssetWasNotFound", "InteractionAPIUserException")]
        public static InteractionAPIUserException SelectedAssetWasNotFound(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.SelectedAssetWasNotFound, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-B92A48FB";
            e.ResourceKey = "SelectedAssetWasNotFound";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                // If arg0 implements IFormattable, string.Format calls its ToString with a null
                // format and the current culture; otherwise plain ToString runs, so a custom type
                // controls its own text in both messages.
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("SelectedAssetWasNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Parameterless; the culture check reads whatever value
        /// UserExceptions.InteractionAPI.Culture holds when this is called, so the branch taken
        /// depends on when that static property was last set.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-2328CD1A", "2328CD1A", "Shared", "InteractionAPI", "ServiceHostNameConfigurationIsMissing", "InteractionAPIUserException")]
        public static InteractionAPIUserException ServiceHostNameConfigurationIsMissing()
        {
            var message = UserExceptions.InteractionAPI.ServiceHostNameConfigurationIsMissing;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-2328CD1A";
            e.ResourceKey = "ServiceHostNameConfigurationIsMissing";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("ServiceHostNameConfigurationIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-1D22431A", "1D22431A", "Shared", "InteractionAPI", "SystemAdministratorsRoleMustContainSystemAdministratorsGroup", "InteractionAPIUserException")]
        public static InteractionAPIUserException SystemAdministratorsRoleMustContainSystemAdministratorsGroup()
        {
            var message = UserExceptions.InteractionAPI.SystemAdministratorsRoleMustContainSystemAdministratorsGroup;
            var e = new InteractionAPIUserException(message);
            // The code string is written by hand, separately from the attribute, so a typo in
            // either one still compiles; comparing the two literals is the only check that keeps
            // them consistent.
            e.ExceptionCode = "Shared-InteractionAPI-1D22431A";
            e.ResourceKey = "SystemAdministratorsRoleMustContainSystemAdministratorsGroup";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("SystemAdministratorsRoleMustContainSystemAdministratorsGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The attribute's sixth value names this class and is the same literal on every factory,
        /// so moving a factory to another exception class means editing it together with the return
        /// type and the AddMetadata type argument.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-EC78ECFD", "EC78ECFD", "Shared", "InteractionAPI", "ThisFileHasNoAssociatedFolder", "InteractionAPIUserException")]
        public static InteractionAPIUserException ThisFileHasNoAssociatedFolder()
        {
            var message = UserExceptions.InteractionAPI.ThisFileHasNoAssociatedFolder;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-EC78ECFD";
            e.ResourceKey = "ThisFileHasNoAssociatedFolder";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("ThisFileHasNoAssociatedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Each call creates a new instance and nothing is cached, so every call re-reads the
        /// resource text and reflects any change to the resource class's Culture since the previous
        /// call.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-DD575F2D", "DD575F2D", "Shared", "InteractionAPI", "ThisFileIsNoLongerMarkedAsDeleted", "InteractionAPIUserException")]
        public static InteractionAPIUserException ThisFileIsNoLongerMarkedAsDeleted()
        {
            var message = UserExceptions.InteractionAPI.ThisFileIsNoLongerMarkedAsDeleted;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-DD575F2D";
            e.ResourceKey = "ThisFileIsNoLongerMarkedAsDeleted";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("ThisFileIsNoLongerMarkedAsDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Worked example: arg0 = "a.txt" puts a.txt at {0} in Message; if the current Culture is
        /// invariant, InvariantMessage is not assigned even though arg0 was supplied.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-642736CD", "642736CD", "Shared", "InteractionAPI", "UnableToCopyFileAttachmentForFile", "InteractionAPIUserException")]
        public static InteractionAPIUserException UnableToCopyFileAttachmentForFile(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.UnableToCopyFileAttachmentForFile, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-642736CD";
            e.ResourceKey = "UnableToCopyFileAttachmentForFile";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("UnableToCopyFileAttachmentForFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-BC898E10", "BC898E10", "Shared", "InteractionAPI", "UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", "InteractionAPIUserException")]
        public static InteractionAPIUserException UnableToDeleteAsItContainsOneOrMoreProductionWorkflows(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.UnableToDeleteAsItContainsOneOrMoreProductionWorkflows, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-BC898E10";
            e.ResourceKey = "UnableToDeleteAsItContainsOneOrMoreProductionWorkflows";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                // The invariant template is formatted afresh with arg0 because Message was
                // produced from the localized template and cannot stand in for the invariant text.
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Returned rather than thrown, so a caller can inspect ExceptionCode, here
        /// Shared-InteractionAPI-97D0EC64, or ResourceKey before choosing to throw or log it.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-97D0EC64", "97D0EC64", "Shared", "InteractionAPI", "UnableToRollForwardFileAttachmentForFile", "InteractionAPIUserException")]
        public static InteractionAPIUserException UnableToRollForwardFileAttachmentForFile(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.UnableToRollForwardFileAttachmentForFile, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-97D0EC64";
            e.ResourceKey = "UnableToRollForwardFileAttachmentForFile";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("UnableToRollForwardFileAttachmentForFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Its code 26FE1585 differs from that of the similarly worded
        /// CurrentLoggedInUsersAccountDetailsNoLongerExist (D58BD792), so the factory a caller
        /// picks decides which code is reported.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-26FE1585", "26FE1585", "Shared", "InteractionAPI", "UserAccountNoLongerExistsOnTheSystem", "InteractionAPIUserException")]
        public static InteractionAPIUserException UserAccountNoLongerExistsOnTheSystem()
        {
            var message = UserExceptions.InteractionAPI.UserAccountNoLongerExistsOnTheSystem;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-26FE1585";
            e.ResourceKey = "UserAccountNoLongerExistsOnTheSystem";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("UserAccountNoLongerExistsOnTheSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The longest key in the class; ResourceKey, the GetString literal and the attribute's
        /// fifth value all hold this same full text.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-DA97FA0D", "DA97FA0D", "Shared", "InteractionAPI", "UserFolderCouldNotBeCreatedAsSystemConfigurationSettingUsersFolderIDHasNotBeenSet", "InteractionAPIUserException")]
        public static InteractionAPIUserException UserFolderCouldNotBeCreatedAsSystemConfigurationSettingUsersFolderIDHasNotBeenSet()
        {
            var message = UserExceptions.InteractionAPI.UserFolderCouldNotBeCreatedAsSystemConfigurationSettingUsersFolderIDHasNotBeenSet;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-DA97FA0D";
            e.ResourceKey = "UserFolderCouldNotBeCreatedAsSystemConfigurationSettingUsersFolderIDHasNotBeenSet";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("UserFolderCouldNotBeCreatedAsSystemConfigurationSettingUsersFolderIDHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Parameterless, unlike GroupWithNameAlreadyExists and RoleWithNameAlreadyExists, so no
        /// caller-supplied value appears in this message.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-68D7F1E1", "68D7F1E1", "Shared", "InteractionAPI", "UsernameProvidedIsAlreadyBeingUsed", "InteractionAPIUserException")]
        public static InteractionAPIUserException UsernameProvidedIsAlreadyBeingUsed()
        {
            var message = UserExceptions.InteractionAPI.UsernameProvidedIsAlreadyBeingUsed;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-68D7F1E1";
            e.ResourceKey = "UsernameProvidedIsAlreadyBeingUsed";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("UsernameProvidedIsAlreadyBeingUsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// Takes no argument, while UserRoleWithNameAlreadyExists below takes one; their codes
        /// differ (F780A27F and 3C33230E), so picking one also picks which code is reported.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F780A27F", "F780A27F", "Shared", "InteractionAPI", "UserRoleAlreadyExists", "InteractionAPIUserException")]
        public static InteractionAPIUserException UserRoleAlreadyExists()
        {
            var message = UserExceptions.InteractionAPI.UserRoleAlreadyExists;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-F780A27F";
            e.ResourceKey = "UserRoleAlreadyExists";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("UserRoleAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        [ExceptionDisplay("Shared-InteractionAPI-3C33230E", "3C33230E", "Shared", "InteractionAPI", "UserRoleWithNameAlreadyExists", "InteractionAPIUserException")]
        public static InteractionAPIUserException UserRoleWithNameAlreadyExists(object arg0)
        {
            var message = string.Format(UserExceptions.InteractionAPI.UserRoleWithNameAlreadyExists, arg0);
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-3C33230E";
            e.ResourceKey = "UserRoleWithNameAlreadyExists";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                // arg0 is formatted into the invariant template exactly as into the localized one,
                // so Message and InvariantMessage differ only in template text, never in the
                // inserted value.
                e.InvariantMessage = string.Format(UserExceptions.InteractionAPI.ResourceManager.GetString("UserRoleWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// ResourceGroupName is Shared for every factory and constructor here, so all instances
        /// from this class report one group whatever operation created them.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-F7B30B31", "F7B30B31", "Shared", "InteractionAPI", "WebContentHasNotYetBeenPublishedToTestOrProduction", "InteractionAPIUserException")]
        public static InteractionAPIUserException WebContentHasNotYetBeenPublishedToTestOrProduction()
        {
            var message = UserExceptions.InteractionAPI.WebContentHasNotYetBeenPublishedToTestOrProduction;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-F7B30B31";
            e.ResourceKey = "WebContentHasNotYetBeenPublishedToTestOrProduction";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("WebContentHasNotYetBeenPublishedToTestOrProduction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// One of a matched pair with the next factory, differing only in code, key and text; both
        /// end in AddMetadata like every other factory.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-8DAA4F7B", "8DAA4F7B", "Shared", "InteractionAPI", "YouCannotAssignTheClusterAdministrationPermissionToYourself", "InteractionAPIUserException")]
        public static InteractionAPIUserException YouCannotAssignTheClusterAdministrationPermissionToYourself()
        {
            var message = UserExceptions.InteractionAPI.YouCannotAssignTheClusterAdministrationPermissionToYourself;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-8DAA4F7B";
            e.ResourceKey = "YouCannotAssignTheClusterAdministrationPermissionToYourself";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("YouCannotAssignTheClusterAdministrationPermissionToYourself", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }

        /// <summary>
        /// The last factory keeps the final AddMetadata call, so a factory added after it needs the
        /// same final call to return an instance prepared the same way.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionAPI-553FAA68", "553FAA68", "Shared", "InteractionAPI", "YouCannotRevokeYourOwnClusterAdministrationPermission", "InteractionAPIUserException")]
        public static InteractionAPIUserException YouCannotRevokeYourOwnClusterAdministrationPermission()
        {
            var message = UserExceptions.InteractionAPI.YouCannotRevokeYourOwnClusterAdministrationPermission;
            var e = new InteractionAPIUserException(message);
            e.ExceptionCode = "Shared-InteractionAPI-553FAA68";
            e.ResourceKey = "YouCannotRevokeYourOwnClusterAdministrationPermission";
            e.ResourceFileName = "InteractionAPI";
            e.ResourceGroupName = "Shared";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.InteractionAPI.Culture))
            {
                e.InvariantMessage = UserExceptions.InteractionAPI.ResourceManager.GetString("YouCannotRevokeYourOwnClusterAdministrationPermission", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<InteractionAPIUserException>();
        }
    }
}
