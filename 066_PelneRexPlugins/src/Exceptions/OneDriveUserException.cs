/*
 * Builds OneDrive plugin errors of the UserException kind. Each one is tagged with a fixed
 * exception code and with the resource file, group and key that identify its message. The three
 * constructors give the generic case, with key DynamicMessage and the code ending in 0000000. The
 * static factories then overwrite those tags in an object initializer for one specific failure.
 * Each factory reads its text from UserExceptions.OneDrive, adds an InvariantMessage through the
 * invariant culture when that class's Culture is not the invariant UI culture, and returns the
 * result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class OneDriveUserException : UserException
    {
        /// <summary>
        /// Runs after the base constructor, so these four values replace any the base set. Every
        /// instance starts as the generic DynamicMessage case until a factory's initializer
        /// overrides it.
        /// </summary>
        public OneDriveUserException() : base()
        {
            this.ResourceFileName = "OneDrive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OneDrive-0000000";
        }

        /// <summary>
        /// Applies the same defaults as the parameterless form, and passes the given message to the
        /// base unchanged.
        /// </summary>
        public OneDriveUserException(string message) : base(message)
        {
            this.ResourceFileName = "OneDrive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OneDrive-0000000";
        }

        /// <summary>
        /// Keeps the inner exception as the cause while applying the same generic tags. A wrapped
        /// failure that has no specific factory therefore still reports the 0000000 code.
        /// </summary>
        public OneDriveUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "OneDrive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OneDrive-0000000";
        }

        /// <summary>
        /// Generic factory for text the caller supplies. The tags stay at the constructor defaults,
        /// and no InvariantMessage is set because the text is not read from the resource file.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-0000000", "0000000", "Plugins", "OneDrive", nameof(WithMessage), "OneDriveUserException")]
        public static OneDriveUserException WithMessage(string message)
        {
            return new OneDriveUserException(message).AddMetadata();
        }

        /// <summary>
        /// This overload takes a cause and carries no ExceptionDisplay attribute. Otherwise it
        /// matches the one-argument form and keeps the default code and key.
        /// </summary>
        public static OneDriveUserException WithMessage(string message, Exception exception)
        {
            return new OneDriveUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception under a specific code. The factories below repeat this shape
        /// and differ only in resource key and code, and each code matches the first argument of
        /// its ExceptionDisplay attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-D463AD30", "D463AD30", "Plugins", "OneDrive", nameof(AuthorizingCodeHasFailed), "OneDriveUserException")]
        public static OneDriveUserException AuthorizingCodeHasFailed(Exception exception)
        {
            // This is read before the instance is created, so the text is whatever the resource
            // class returns at the moment of the call.
            string message = UserExceptions.OneDrive.AuthorizingCodeHasFailed;
            // The object initializer runs after the constructor body, which is why these
            // assignments replace the generic code and the DynamicMessage key. ResourceFileName
            // and ResourceGroupName receive the same values the constructor already gave them.
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-D463AD30",
                ResourceKey = "AuthorizingCodeHasFailed",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            // Under the invariant UI culture this block is skipped and InvariantMessage is not set
            // here. The second lookup happens only when the localized text can differ from the
            // invariant one.
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                // GetString resolves through the invariant culture, not through the Culture
                // property tested above.
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("AuthorizingCodeHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property above holds its final value, and its
            // result is what the caller receives.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same pattern as AuthorizingCodeHasFailed with key
        /// FailedToCheckFolderContents, and the caught exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-48D94290", "48D94290", "Plugins", "OneDrive", nameof(FailedToCheckFolderContents), "OneDriveUserException")]
        public static OneDriveUserException FailedToCheckFolderContents(Exception exception)
        {
            string message = UserExceptions.OneDrive.FailedToCheckFolderContents;
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-48D94290",
                ResourceKey = "FailedToCheckFolderContents",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FailedToCheckFolderContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed folder deletion. FolderHasContents, further down, reports a related
        /// condition without any inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-6D8C4883", "6D8C4883", "Plugins", "OneDrive", nameof(FailedToDeleteFolder), "OneDriveUserException")]
        public static OneDriveUserException FailedToDeleteFolder(Exception exception)
        {
            string message = UserExceptions.OneDrive.FailedToDeleteFolder;
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-6D8C4883",
                ResourceKey = "FailedToDeleteFolder",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FailedToDeleteFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same wrap-a-cause pattern under key FailedToLoadContents.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-A0867B90", "A0867B90", "Plugins", "OneDrive", nameof(FailedToLoadContents), "OneDriveUserException")]
        public static OneDriveUserException FailedToLoadContents(Exception exception)
        {
            string message = UserExceptions.OneDrive.FailedToLoadContents;
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-A0867B90",
                ResourceKey = "FailedToLoadContents",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FailedToLoadContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Uses a separate key and code from FailedToLoadContents, so a caller can report the two
        /// situations apart.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-94CAE1CC", "94CAE1CC", "Plugins", "OneDrive", nameof(FailedToLoadContentsOrContentsNotFound), "OneDriveUserException")]
        public static OneDriveUserException FailedToLoadContentsOrContentsNotFound(Exception exception)
        {
            string message = UserExceptions.OneDrive.FailedToLoadContentsOrContentsNotFound;
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-94CAE1CC",
                ResourceKey = "FailedToLoadContentsOrContentsNotFound",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FailedToLoadContentsOrContentsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same pattern under key FailedToLoadRootFolders.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-FA8F9989", "FA8F9989", "Plugins", "OneDrive", nameof(FailedToLoadRootFolders), "OneDriveUserException")]
        public static OneDriveUserException FailedToLoadRootFolders(Exception exception)
        {
            string message = UserExceptions.OneDrive.FailedToLoadRootFolders;
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-FA8F9989",
                ResourceKey = "FailedToLoadRootFolders",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same pattern under key FailedToMakeFilePubliclyAvailable.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-A8E364AD", "A8E364AD", "Plugins", "OneDrive", nameof(FailedToMakeFilePubliclyAvailable), "OneDriveUserException")]
        public static OneDriveUserException FailedToMakeFilePubliclyAvailable(Exception exception)
        {
            string message = UserExceptions.OneDrive.FailedToMakeFilePubliclyAvailable;
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-A8E364AD",
                ResourceKey = "FailedToMakeFilePubliclyAvailable",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FailedToMakeFilePubliclyAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same pattern under key FailedToUploadFile.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-A2A3C4ED", "A2A3C4ED", "Plugins", "OneDrive", nameof(FailedToUploadFile), "OneDriveUserException")]
        public static OneDriveUserException FailedToUploadFile(Exception exception)
        {
            string message = UserExceptions.OneDrive.FailedToUploadFile;
            var ex = new OneDriveUserException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-A2A3C4ED",
                ResourceKey = "FailedToUploadFile",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FailedToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the only factory in this file that formats its text, and it attaches no inner
        /// exception. arg0 fills the {0} placeholder of the resource string: with arg0
        /// "report.pdf", each {0} becomes report.pdf, and a null arg0 formats as an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-EDF6A75C", "EDF6A75C", "Plugins", "OneDrive", nameof(FileWithTheNameAlreadyExists), "OneDriveUserException")]
        public static OneDriveUserException FileWithTheNameAlreadyExists(object arg0)
        {
            string message = string.Format(UserExceptions.OneDrive.FileWithTheNameAlreadyExists, arg0);
            var ex = new OneDriveUserException(message)
            {
                ExceptionCode = "Plugins-OneDrive-EDF6A75C",
                ResourceKey = "FileWithTheNameAlreadyExists",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both messages name
                // the same item.
                ex.InvariantMessage = string.Format(UserExceptions.OneDrive.ResourceManager.GetString("FileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes neither arguments nor a cause. It reports a condition instead of wrapping a caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-10E704DC", "10E704DC", "Plugins", "OneDrive", nameof(FolderHasContents), "OneDriveUserException")]
        public static OneDriveUserException FolderHasContents()
        {
            string message = UserExceptions.OneDrive.FolderHasContents;
            var ex = new OneDriveUserException(message)
            {
                ExceptionCode = "Plugins-OneDrive-10E704DC",
                ResourceKey = "FolderHasContents",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OneDrive.ResourceManager.GetString("FolderHasContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
