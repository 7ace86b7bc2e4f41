/*
 * Builds the exceptions raised for the Google Drive plugin. The constructors set the GoogleDrive
 * file, the Plugins group, the DynamicMessage key and the 0000000 code. Each named static factory
 * replaces the code and key, reads its text from PelneRexExceptions.GoogleDrive, adds an
 * invariant-culture copy when the resource culture is not invariant, and returns the AddMetadata
 * result. Four factories take an Exception and keep it as the inner exception, so the underlying
 * failure travels with the localized message. Two factories format one object argument into their
 * text, and all of them return the exception for the caller to throw.
 */
using System;
using System.Text;
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException. Only the static factories set a code other than 0000000.
    /// </summary>
    public class GoogleDrivePelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors set identical defaults, which the factories' object initializers
        /// then override, since initializers run after the constructor body.
        /// </summary>
        public GoogleDrivePelneRexException()
        {
            ResourceFileName = "GoogleDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        public GoogleDrivePelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        /// <summary>
        /// Passes inner to the base constructor. The four factories that wrap a caught exception
        /// reach this constructor.
        /// </summary>
        public GoogleDrivePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDrive-0000000";
        }

        /// <summary>
        /// Free-text factory: it keeps the constructor defaults, does no resource lookup and sets
        /// no InvariantMessage. The new modifier hides the inherited WithMessage, so the result is
        /// typed GoogleDrivePelneRexException.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-0000000", "0000000", "Plugins", "GoogleDrive", "WithMessage", "GoogleDrivePelneRexException")]
        public static new GoogleDrivePelneRexException WithMessage(string message)
        {
            return new GoogleDrivePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Overload of WithMessage that also keeps exception as the inner exception.
        /// </summary>
        public static GoogleDrivePelneRexException WithMessage(string message, Exception exception)
        {
            return new GoogleDrivePelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Wraps exception as the inner exception. The resource text is passed as is, with nothing
        /// from exception formatted into it.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-7AEDE302", "7AEDE302", "Plugins", "GoogleDrive", "FailedToCreateANewGoogleDriveConnectorObject", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException FailedToCreateANewGoogleDriveConnectorObject(Exception exception)
        {
            String message = PelneRexExceptions.GoogleDrive.FailedToCreateANewGoogleDriveConnectorObject;
            var e = new GoogleDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-7AEDE302",
                ResourceKey = "FailedToCreateANewGoogleDriveConnectorObject",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            // Same guard as the other factories: the invariant lookup runs only when
            // IsInvariantUICulture reports false for the resource culture.
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToCreateANewGoogleDriveConnectorObject", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// FailedToCreateFolder and FailedToCreateSubfolder have separate keys and codes but are
        /// built the same way, and each wraps the caught exception.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-CEC8C482", "CEC8C482", "Plugins", "GoogleDrive", "FailedToCreateFolder", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException FailedToCreateFolder(Exception exception)
        {
            String message = PelneRexExceptions.GoogleDrive.FailedToCreateFolder;
            var e = new GoogleDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-CEC8C482",
                ResourceKey = "FailedToCreateFolder",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToCreateFolder", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Counterpart of FailedToCreateFolder with its own code and key; exception again becomes
        /// the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-5535224C", "5535224C", "Plugins", "GoogleDrive", "FailedToCreateSubfolder", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException FailedToCreateSubfolder(Exception exception)
        {
            String message = PelneRexExceptions.GoogleDrive.FailedToCreateSubfolder;
            var e = new GoogleDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-5535224C",
                ResourceKey = "FailedToCreateSubfolder",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToCreateSubfolder", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Takes no exception, so it uses the one-argument constructor and attaches no cause.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-BD6C3A28", "BD6C3A28", "Plugins", "GoogleDrive", "FailedToDownloadFile", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException FailedToDownloadFile()
        {
            String message = PelneRexExceptions.GoogleDrive.FailedToDownloadFile;
            var e = new GoogleDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDrive-BD6C3A28",
                ResourceKey = "FailedToDownloadFile",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToDownloadFile", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps exception in the same way as the create factories above.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-9104E4E", "9104E4E", "Plugins", "GoogleDrive", "FailedToLoadCreateFolder", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException FailedToLoadCreateFolder(Exception exception)
        {
            String message = PelneRexExceptions.GoogleDrive.FailedToLoadCreateFolder;
            var e = new GoogleDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-GoogleDrive-9104E4E",
                ResourceKey = "FailedToLoadCreateFolder",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadCreateFolder", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0} in both texts and is rendered with the current culture. A value such as
        /// "Reports" appears verbatim, and a null arg0 becomes an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-575B5F15", "575B5F15", "Plugins", "GoogleDrive", "FolderWithNameAlreadyExists", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException FolderWithNameAlreadyExists(object arg0)
        {
            String message = String.Format(PelneRexExceptions.GoogleDrive.FolderWithNameAlreadyExists, arg0);
            var e = new GoogleDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDrive-575B5F15",
                ResourceKey = "FolderWithNameAlreadyExists",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                // If the invariant resources lack this key, GetString returns null and
                // String.Format throws ArgumentNullException from inside the factory.
                e.InvariantMessage = String.Format(PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FolderWithNameAlreadyExists", CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Same formatting path as FolderWithNameAlreadyExists, with its own code and key.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-F6EB0E2E", "F6EB0E2E", "Plugins", "GoogleDrive", "RootFolderWithNameNotFound", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException RootFolderWithNameNotFound(object arg0)
        {
            String message = String.Format(PelneRexExceptions.GoogleDrive.RootFolderWithNameNotFound, arg0);
            var e = new GoogleDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDrive-F6EB0E2E",
                ResourceKey = "RootFolderWithNameNotFound",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = String.Format(PelneRexExceptions.GoogleDrive.ResourceManager.GetString("RootFolderWithNameNotFound", CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Argument-free form with no inner exception. Like the other factories here, it returns
        /// the exception and leaves the throw to the caller.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDrive-638668FF", "638668FF", "Plugins", "GoogleDrive", "UnexpectedResponseFromGoogleAuthenticationNoAccessToken", "GoogleDrivePelneRexException")]
        public static GoogleDrivePelneRexException UnexpectedResponseFromGoogleAuthenticationNoAccessToken()
        {
            String message = PelneRexExceptions.GoogleDrive.UnexpectedResponseFromGoogleAuthenticationNoAccessToken;
            var e = new GoogleDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-GoogleDrive-638668FF",
                ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoAccessToken",
                ResourceFileName = "GoogleDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.GoogleDrive.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoAccessToken", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    }
}
