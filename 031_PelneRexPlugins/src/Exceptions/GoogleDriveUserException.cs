/*
 * Builds the user-facing exceptions raised by the Drive plugin when authorizing, listing, loading,
 * uploading, sharing or deleting files and folders fails. Most named factories take the caught
 * exception and pass it to the two-argument constructor as InnerException, so the caught failure
 * stays attached beneath the localized message. FileWithTheNameAlreadyExists and
 * FolderCannotBeDeletedBecauseItHasContents take no caught exception. Each factory overwrites the
 * constructor's default code and DynamicMessage key with its own, reads text from the GoogleDrive
 * resources, keeps an invariant-culture copy when the resource culture is not invariant, and
 * returns through AddMetadata.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    public class GoogleDriveUserException
        : UserException
    {
        /// <summary>
        /// Defaults name the GoogleDrive resource file in the Plugins group with the free-text key
        /// and code, the same code the one-argument WithMessage is tagged with.
        /// </summary>
        public GoogleDriveUserException()
        {
            this.ResourceFileName = "GoogleDrive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        public GoogleDriveUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "GoogleDrive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base constructor, which is how every factory below that
        /// takes a caught exception keeps it.
        /// </summary>
        public GoogleDriveUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "GoogleDrive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-0000000", "0000000", "Plugins", "GoogleDrive", "WithMessage", "GoogleDriveUserException")]
        public static GoogleDriveUserException WithMessage(string message)
        {
            // The message is the caller's text, not a resource string, so there is no invariant
            // lookup and the key stays DynamicMessage.
            return new GoogleDriveUserException(message).AddMetadata();
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        public static GoogleDriveUserException WithMessage(string message, System.Exception exception)
        {
            // Keeps the caught exception as InnerException while the message stays the caller's
            // own text.
            return new GoogleDriveUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The authorizing code could not be exchanged for access tokens with Google.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-D463AD30", "D463AD30", "Plugins", "GoogleDrive", "AuthorizingCodeHasFailed", "GoogleDriveUserException")]
        public static GoogleDriveUserException AuthorizingCodeHasFailed(System.Exception exception)
        {
            // The localized text becomes Message while the caught exception is kept as
            // InnerException, so its details stay available to whoever walks the exception chain.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.AuthorizingCodeHasFailed, exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-D463AD30";
            ex.ResourceKey = "AuthorizingCodeHasFailed";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // Only the text is looked up again in InvariantCulture; both messages share the
                // one InnerException, since it lives on the single exception object.
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("AuthorizingCodeHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to check folder contents; please make sure the application has access to the folder.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-48D94290", "48D94290", "Plugins", "GoogleDrive", "FailedToCheckFolderContents", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToCheckFolderContents(System.Exception exception)
        {
            // Same construction as AuthorizingCodeHasFailed, with its own code and resource key.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.FailedToCheckFolderContents, exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-48D94290";
            ex.ResourceKey = "FailedToCheckFolderContents";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToCheckFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to load the details for Google drive folder '{0}'; please make sure the application has access to the folder.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-6D8C4883", "6D8C4883", "Plugins", "GoogleDrive", "FailedToDeleteFolder", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToDeleteFolder(System.Exception exception, object arg0)
        {
            // The parameters come exception first and arg0 second, but the constructor takes
            // message then inner, so arg0 is formatted into the text and exception is passed last.
            // For example, with a template containing '{0}' and arg0 "Reports", the message names
            // 'Reports'.
            var ex = new GoogleDriveUserException(string.Format(Globalization.UserExceptions.GoogleDrive.FailedToDeleteFolder, arg0), exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-6D8C4883";
            ex.ResourceKey = "FailedToDeleteFolder";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // The invariant copy formats the same arg0, so both texts name the same folder.
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToDeleteFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to load the details for Google drive folder; please make sure the application has access to the folder.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-A0867B90", "A0867B90", "Plugins", "GoogleDrive", "FailedToLoadContents", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToLoadContents(System.Exception exception)
        {
            // This factory and FailedToLoadContentsOrContentsNotFound take only the caught
            // exception and differ in code and resource key, which gives callers two separate
            // texts for a failed load.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.FailedToLoadContents, exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-A0867B90";
            ex.ResourceKey = "FailedToLoadContents";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to load the details for Google Drive folder, the starting point settings do not match an existing folder; please check Google drive to find the path to the existing folder and check the settings on the destination.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-94CAE1CC", "94CAE1CC", "Plugins", "GoogleDrive", "FailedToLoadContentsOrContentsNotFound", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToLoadContentsOrContentsNotFound(System.Exception exception)
        {
            // The separate code and key from FailedToLoadContents let a caller report a missing
            // starting folder apart from a general load failure, while both keep the caught
            // exception.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.FailedToLoadContentsOrContentsNotFound, exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-94CAE1CC";
            ex.ResourceKey = "FailedToLoadContentsOrContentsNotFound";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadContentsOrContentsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to load the list of Google drive folders; please make sure the application has access to the root Google drive folder.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-FA8F9989", "FA8F9989", "Plugins", "GoogleDrive", "FailedToLoadRootFolders", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToLoadRootFolders(System.Exception exception)
        {
            // The root-folder listing failure also wraps the caught exception instead of replacing
            // it, so the caught failure remains reachable through InnerException.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.FailedToLoadRootFolders, exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-FA8F9989";
            ex.ResourceKey = "FailedToLoadRootFolders";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to make the file publicly available.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-A8E364AD", "A8E364AD", "Plugins", "GoogleDrive", "FailedToMakeFilePubliclyAvailable", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToMakeFilePubliclyAvailable(System.Exception exception)
        {
            // Like the upload and load factories, this one reads its text with no arguments; only
            // the code and key set next tell it apart from the other wrappers.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.FailedToMakeFilePubliclyAvailable, exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-A8E364AD";
            ex.ResourceKey = "FailedToMakeFilePubliclyAvailable";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToMakeFilePubliclyAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to upload file to Google drive; please make sure the application has access to the destination folder.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-A2A3C4ED", "A2A3C4ED", "Plugins", "GoogleDrive", "FailedToUploadFile", "GoogleDriveUserException")]
        public static GoogleDriveUserException FailedToUploadFile(System.Exception exception)
        {
            // A new object is created on each call; nothing is cached across factories.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.FailedToUploadFile, exception);
            ex.ExceptionCode = "Plugins-GoogleDrive-A2A3C4ED";
            ex.ResourceKey = "FailedToUploadFile";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FailedToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// A file with the name '{0}' and extension already exists in this folder.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-EDF6A75C", "EDF6A75C", "Plugins", "GoogleDrive", "FileWithTheNameAlreadyExists", "GoogleDriveUserException")]
        public static GoogleDriveUserException FileWithTheNameAlreadyExists(object arg0)
        {
            // No inner exception here: the conflict is reported from the name alone. arg0 fills
            // {0}; for example, arg0 "report" with a template containing '{0}' gives a message
            // naming 'report', and a null arg0 becomes an empty string.
            var ex = new GoogleDriveUserException(string.Format(Globalization.UserExceptions.GoogleDrive.FileWithTheNameAlreadyExists, arg0));
            ex.ExceptionCode = "Plugins-GoogleDrive-EDF6A75C";
            ex.ResourceKey = "FileWithTheNameAlreadyExists";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // Both the localized and the invariant texts are formatted with the same arg0, so
                // only the wording around the name changes by culture.
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// At least one file in this folder appears to exist, and therefore this folder can not be deleted by this application.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-BDFC916C", "BDFC916C", "Plugins", "GoogleDrive", "FolderCannotBeDeletedBecauseItHasContents", "GoogleDriveUserException")]
        public static GoogleDriveUserException FolderCannotBeDeletedBecauseItHasContents()
        {
            // Takes no arguments, so the text is fixed by the resource and nothing about the
            // folder is included in it.
            var ex = new GoogleDriveUserException(Globalization.UserExceptions.GoogleDrive.FolderCannotBeDeletedBecauseItHasContents);
            ex.ExceptionCode = "Plugins-GoogleDrive-BDFC916C";
            ex.ResourceKey = "FolderCannotBeDeletedBecauseItHasContents";
            ex.ResourceFileName = "GoogleDrive";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // As in the other factories, the invariant lookup is skipped when the resource
                // culture is already invariant.
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDrive.ResourceManager.GetString("FolderCannotBeDeletedBecauseItHasContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The code and key set above are final by the time AddMetadata is called on this line.
            return ex.AddMetadata();
        }
    }
}
