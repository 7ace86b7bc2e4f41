/*
 * Builds the user exceptions that the Google Drive plugin raises. Most factories take an Exception
 * parameter and pass it to the two-argument constructor, so the underlying failure stays attached
 * as the inner exception. Because that parameter is named exception, these factories call the new
 * instance exception_instance. FileWithTheNameAlreadyExists and
 * FolderCannotBeDeletedBecauseItHasContents take no cause and use the one-argument constructor.
 * Each factory sets its own code and key over the constructor defaults, adds invariant text when
 * the resource culture is not invariant, and returns the result of AddMetadata.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleDriveUserException : UserException
    {
        /// <summary>
        /// Each constructor assigns the same four defaults, so code and key do not depend on which
        /// overload was used; the factories rely on overwriting them afterwards.
        /// </summary>
        public GoogleDriveUserException()
        {
            ResourceFileName = "GoogleDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        public GoogleDriveUserException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base, which is how every factory below that takes an
        /// Exception keeps the cause.
        /// </summary>
        public GoogleDriveUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDrive-0000000";
        }


        /// <summary>
        /// Only the single-argument overload carries ExceptionDisplay; both overloads produce the
        /// 0000000 code and the DynamicMessage key.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-0000000", "0000000", "Plugins", "GoogleDrive", "WithMessage", "GoogleDriveUserException")]
        public static GoogleDriveUserException WithMessage(string message)
        {
            return new GoogleDriveUserException(message).AddMetadata<GoogleDriveUserException>();
        }

        /// <summary>
        /// The caller's text is kept as is with the inner exception attached, and no invariant
        /// lookup happens, because there is no resource key for free text.
        /// </summary>
        public static GoogleDriveUserException WithMessage(string message, Exception exception)
        {
            return new GoogleDriveUserException(message, exception).AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-D463AD30", "D463AD30", "Plugins", "GoogleDrive", "AuthorizingCodeHasFailed", "GoogleDriveUserException")]
        public static GoogleDriveUserException AuthorizingCodeHasFailed(Exception exception)
        {
            // The localized text is read with no formatting, since this message has no placeholder
            // argument.
            var message = UserExceptions.GoogleDrive.AuthorizingCodeHasFailed;
            // The instance is named exception_instance because the parameter already uses the name
            // exception; the initializer then replaces the DynamicMessage key and 0000000 code.
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-D463AD30",
                ResourceKey = "AuthorizingCodeHasFailed",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            // When the resource culture is invariant, the localized message already is the
            // invariant text, so InvariantMessage is not assigned.
            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                exception_instance.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("AuthorizingCodeHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs last so it sees the final code and key; the type argument keeps the
            // return typed as GoogleDriveUserException.
            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-48D94290", "48D94290", "Plugins", "GoogleDrive", "FailedToCheckFolderContents", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToCheckFolderContents(Exception exception)
        {
            // This factory repeats the AuthorizingCodeHasFailed pattern with the
            // FailedToCheckFolderContents key and the 48D94290 code.
            var message = UserExceptions.GoogleDrive.FailedToCheckFolderContents;
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-48D94290",
                ResourceKey = "FailedToCheckFolderContents",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must match the ResourceKey set above, so both texts
                // come from the same resource entry.
                exception_instance.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToCheckFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-6D8C4883", "6D8C4883", "Plugins", "GoogleDrive", "FailedToDeleteFolder", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToDeleteFolder(Exception exception, object arg0)
        {
            // This is the only Drive factory that takes both a cause and a format argument. The
            // inner exception comes first and arg0 fills the template; for example, arg0 =
            // "Reports" appears wherever the text has {0}.
            var message = string.Format(UserExceptions.GoogleDrive.FailedToDeleteFolder, arg0);
            // The inner exception passes through unchanged while the message is the formatted
            // text, so the cause's own message is kept separately.
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-6D8C4883",
                ResourceKey = "FailedToDeleteFolder",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted into the invariant template as well, so both texts name the
                // same folder value. If GetString finds no entry it returns null and string.Format
                // throws.
                exception_instance.InvariantMessage =
                    string.Format(UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToDeleteFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-A0867B90", "A0867B90", "Plugins", "GoogleDrive", "FailedToLoadContents", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToLoadContents(Exception exception)
        {
            // This factory and the next one both wrap a load failure, but they use different keys
            // and codes (A0867B90 and 94CAE1CC), so the two cases stay distinct.
            var message = UserExceptions.GoogleDrive.FailedToLoadContents;
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-A0867B90",
                ResourceKey = "FailedToLoadContents",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                exception_instance.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadContents", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-94CAE1CC", "94CAE1CC", "Plugins", "GoogleDrive", "FailedToLoadContentsOrContentsNotFound", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToLoadContentsOrContentsNotFound(Exception exception)
        {
            var message = UserExceptions.GoogleDrive.FailedToLoadContentsOrContentsNotFound;
            // The key here is FailedToLoadContentsOrContentsNotFound, which is separate from the
            // plain FailedToLoadContents entry above.
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-94CAE1CC",
                ResourceKey = "FailedToLoadContentsOrContentsNotFound",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                exception_instance.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadContentsOrContentsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-FA8F9989", "FA8F9989", "Plugins", "GoogleDrive", "FailedToLoadRootFolders", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToLoadRootFolders(Exception exception)
        {
            var message = UserExceptions.GoogleDrive.FailedToLoadRootFolders;
            // The structure is the same as the other wrapping factories; only the
            // FailedToLoadRootFolders key and the FA8F9989 code differ.
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-FA8F9989",
                ResourceKey = "FailedToLoadRootFolders",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                exception_instance.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-A8E364AD", "A8E364AD", "Plugins", "GoogleDrive", "FailedToMakeFilePubliclyAvailable", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToMakeFilePubliclyAvailable(Exception exception)
        {
            var message = UserExceptions.GoogleDrive.FailedToMakeFilePubliclyAvailable;
            // The cause passed in becomes the InnerException, and the message comes from the
            // FailedToMakeFilePubliclyAvailable resource.
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-A8E364AD",
                ResourceKey = "FailedToMakeFilePubliclyAvailable",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                exception_instance.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToMakeFilePubliclyAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-A2A3C4ED", "A2A3C4ED", "Plugins", "GoogleDrive", "FailedToUploadFile", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToUploadFile(Exception exception)
        {
            var message = UserExceptions.GoogleDrive.FailedToUploadFile;
            // Upload failures are wrapped the same way, with the A2A3C4ED code and the
            // FailedToUploadFile key.
            var exception_instance = new GoogleDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-A2A3C4ED",
                ResourceKey = "FailedToUploadFile",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                exception_instance.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The result carries the caller's exception as its inner exception and the
            // upload-specific code.
            return exception_instance.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-EDF6A75C", "EDF6A75C", "Plugins", "GoogleDrive", "FileWithTheNameAlreadyExists", "GoogleDriveUserException")]
        public static GoogleDriveUserException FileWithTheNameAlreadyExists(object arg0)
        {
            // There is no cause here, only arg0, so the one-argument constructor below is used and
            // InnerException stays unset.
            var message = string.Format(UserExceptions.GoogleDrive.FileWithTheNameAlreadyExists, arg0);
            // This factory has no Exception parameter, so the plain name exception is free to use
            // for the instance.
            var exception = new GoogleDriveUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDrive-EDF6A75C",
                ResourceKey = "FileWithTheNameAlreadyExists",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both messages contain
                // the same name.
                exception.InvariantMessage =
                    string.Format(UserExceptions.GoogleDrive.ResourceManager.GetString("FileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<GoogleDriveUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDrive-BDFC916C", "BDFC916C", "Plugins", "GoogleDrive", "FolderCannotBeDeletedBecauseItHasContents", "GoogleDriveUserException")]
        public static GoogleDriveUserException FolderCannotBeDeletedBecauseItHasContents()
        {
            // This factory takes no cause and no argument, so the message is the resource text as
            // it stands.
            var message = UserExceptions.GoogleDrive.FolderCannotBeDeletedBecauseItHasContents;
            var exception = new GoogleDriveUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDrive-BDFC916C",
                ResourceKey = "FolderCannotBeDeletedBecauseItHasContents",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same key as the ResourceKey above and needs no
                // formatting.
                exception.InvariantMessage =
                    UserExceptions.GoogleDrive.ResourceManager.GetString("FolderCannotBeDeletedBecauseItHasContents", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The returned instance has no inner exception and carries the BDFC916C code.
            return exception.AddMetadata<GoogleDriveUserException>();
        }
    }
}
