/*
 * Creates OneDrive exceptions for the Plugins group. Each one carries an exception code plus the
 * resource file, group and key that name its message. The three constructors stamp a generic
 * DynamicMessage identity. Each resource-backed factory replaces that identity through an object
 * initializer after reading its text from the generated PelneRexExceptions.OneDrive resources.
 * Factories that take an Exception pass it to the base constructor as the inner cause. Factories
 * that take arg0 insert it with string.Format into both the localized text and the neutral copy.
 * Every factory returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The four identity properties are assigned separately in each constructor. A new constructor
    /// needs the same assignments to report the OneDrive file and group.
    /// </summary>
    public class OneDrivePelneRexException : PelneRexException
    {
        public OneDrivePelneRexException()
        {
            ResourceFileName = "OneDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-OneDrive-0000000";
        }

        /// <summary>
        /// The caller's message goes to the base constructor. The identity stays generic until a
        /// factory's initializer replaces it.
        /// </summary>
        public OneDrivePelneRexException(string message) : base(message)
        {
            ResourceFileName = "OneDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-OneDrive-0000000";
        }

        public OneDrivePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "OneDrive";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-OneDrive-0000000";
        }

        /// <summary>
        /// The attribute's literal arguments duplicate the code and names assigned in the method
        /// bodies. Both must change together when a code or resource name changes, or the declared
        /// and thrown values no longer match.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-0000000", "0000000", "Plugins", "OneDrive", "WithMessage", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException WithMessage(string message)
        {
            // Message is the caller's text exactly as given. ResourceKey stays DynamicMessage and
            // this class sets no InvariantMessage, because no resource lookup happens.
            return new OneDrivePelneRexException(message)
                .AddMetadata();
        }

        /// <summary>
        /// This overload also passes exception to the base constructor as the inner cause. Unlike
        /// the one-argument form, it has no ExceptionDisplay attribute.
        /// </summary>
        public static OneDrivePelneRexException WithMessage(string message, Exception exception)
        {
            return new OneDrivePelneRexException(message, exception)
                .AddMetadata();
        }

        [ExceptionDisplay("Plugins-OneDrive-7BFFC263", "7BFFC263", "Plugins", "OneDrive", "FailedToCreateANewOneDriveConnectorObject", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FailedToCreateANewOneDriveConnectorObject(Exception exception)
        {
            // The generated property returns the text for PelneRexExceptions.OneDrive.Culture. The
            // check below tests that same culture, so the test and the lookup agree on whether the
            // text is localized.
            var message = PelneRexExceptions.OneDrive.FailedToCreateANewOneDriveConnectorObject;
            // The local is named ex because the parameter already uses the name exception. The
            // initializer runs after the constructor body, so it replaces the DynamicMessage key
            // and the default code. File and group are set again to the same values.
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-7BFFC263",
                ResourceKey = "FailedToCreateANewOneDriveConnectorObject",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            // When the resource culture is invariant, Message is already the neutral text, so the
            // second lookup is skipped.
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                // The key literal must match the property read at the top of the method and the
                // ResourceKey set above. If it does not, the localized text gets paired with an
                // unrelated neutral entry, or with null when GetString finds no such key.
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("FailedToCreateANewOneDriveConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every property is assigned. The caller receives its
            // return value, not ex itself.
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-OneDrive-F7E74A4", "F7E74A4", "Plugins", "OneDrive", "FailedToCreateNewFolder", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FailedToCreateNewFolder(Exception exception)
        {
            var message = PelneRexExceptions.OneDrive.FailedToCreateNewFolder;
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-F7E74A4",
                ResourceKey = "FailedToCreateNewFolder",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("FailedToCreateNewFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-OneDrive-5535224C", "5535224C", "Plugins", "OneDrive", "FailedToCreateSubfolder", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FailedToCreateSubfolder(Exception exception)
        {
            var message = PelneRexExceptions.OneDrive.FailedToCreateSubfolder;
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-5535224C",
                ResourceKey = "FailedToCreateSubfolder",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("FailedToCreateSubfolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// There is no inner-exception parameter, so the message-only constructor is used and the
        /// local can be named exception.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-BD6C3A28", "BD6C3A28", "Plugins", "OneDrive", "FailedToDownloadFile", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FailedToDownloadFile()
        {
            var message = PelneRexExceptions.OneDrive.FailedToDownloadFile;
            var exception = new OneDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-OneDrive-BD6C3A28",
                ResourceKey = "FailedToDownloadFile",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("FailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-OneDrive-8A7F0741", "8A7F0741", "Plugins", "OneDrive", "FailedToGeneratePublicUrl", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FailedToGeneratePublicUrl(Exception exception)
        {
            var message = PelneRexExceptions.OneDrive.FailedToGeneratePublicUrl;
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-8A7F0741",
                ResourceKey = "FailedToGeneratePublicUrl",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("FailedToGeneratePublicUrl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-OneDrive-9104E4E", "9104E4E", "Plugins", "OneDrive", "FailedToLoadCreateFolder", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FailedToLoadCreateFolder(Exception exception)
        {
            var message = PelneRexExceptions.OneDrive.FailedToLoadCreateFolder;
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-9104E4E",
                ResourceKey = "FailedToLoadCreateFolder",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("FailedToLoadCreateFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-OneDrive-A2A3C4ED", "A2A3C4ED", "Plugins", "OneDrive", "FailedToUploadFile", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FailedToUploadFile(Exception exception)
        {
            var message = PelneRexExceptions.OneDrive.FailedToUploadFile;
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-A2A3C4ED",
                ResourceKey = "FailedToUploadFile",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("FailedToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// arg0 is typed as object, so any value is accepted. string.Format renders it through its
        /// string form, and a null arg0 is written as an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-575B5F15", "575B5F15", "Plugins", "OneDrive", "FolderWithNameAlreadyExists", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException FolderWithNameAlreadyExists(System.Object arg0)
        {
            // string.Format reads the resource text as a composite format. For example, a template
            // "Folder {0} exists" with arg0 = "Docs" gives "Folder Docs exists". A placeholder
            // index above 0 in the template makes it throw FormatException.
            var message = string.Format(PelneRexExceptions.OneDrive.FolderWithNameAlreadyExists, arg0);
            var ex = new OneDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-OneDrive-575B5F15",
                ResourceKey = "FolderWithNameAlreadyExists",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the neutral template so both messages name the
                // same folder. If GetString returns null because the key is missing, string.Format
                // throws ArgumentNullException at this point.
                ex.InvariantMessage = string.Format(PelneRexExceptions.OneDrive.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is built like FolderWithNameAlreadyExists. arg0 fills the placeholder in both the
        /// localized and the neutral text, and no inner exception is kept.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-2FDCE3DC", "2FDCE3DC", "Plugins", "OneDrive", "InvalidFileUrl", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException InvalidFileUrl(System.Object arg0)
        {
            var message = string.Format(PelneRexExceptions.OneDrive.InvalidFileUrl, arg0);
            var ex = new OneDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-OneDrive-2FDCE3DC",
                ResourceKey = "InvalidFileUrl",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.OneDrive.ResourceManager.GetString("InvalidFileUrl", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Unlike InvalidFileUrl, this takes no arg0 and formats nothing, so both the localized and
        /// the neutral text are used exactly as stored.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-AA8D97F6", "AA8D97F6", "Plugins", "OneDrive", "InvalidFileUrlFailedToDownloadFile", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException InvalidFileUrlFailedToDownloadFile()
        {
            var message = PelneRexExceptions.OneDrive.InvalidFileUrlFailedToDownloadFile;
            var exception = new OneDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-OneDrive-AA8D97F6",
                ResourceKey = "InvalidFileUrlFailedToDownloadFile",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("InvalidFileUrlFailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// This uses the same format-based build as the other arg0 factories; only the code and the
        /// resource key differ. The folder name in arg0 appears in both messages.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-F6EB0E2E", "F6EB0E2E", "Plugins", "OneDrive", "RootFolderWithNameNotFound", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException RootFolderWithNameNotFound(System.Object arg0)
        {
            var message = string.Format(PelneRexExceptions.OneDrive.RootFolderWithNameNotFound, arg0);
            var ex = new OneDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-OneDrive-F6EB0E2E",
                ResourceKey = "RootFolderWithNameNotFound",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.OneDrive.ResourceManager.GetString("RootFolderWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The download failure passed in as exception becomes the inner cause, alongside the
        /// localized text.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-7B059125", "7B059125", "Plugins", "OneDrive", "UnauthorizeToDownloadFile", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException UnauthorizeToDownloadFile(Exception exception)
        {
            var message = PelneRexExceptions.OneDrive.UnauthorizeToDownloadFile;
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-7B059125",
                ResourceKey = "UnauthorizeToDownloadFile",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("UnauthorizeToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This mirrors UnauthorizeToDownloadFile with its own code and key. The attribute, the
        /// initializer and the GetString call must all use identical literals.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-CAB39696", "CAB39696", "Plugins", "OneDrive", "UnauthorizeToUploadFile", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException UnauthorizeToUploadFile(Exception exception)
        {
            var message = PelneRexExceptions.OneDrive.UnauthorizeToUploadFile;
            var ex = new OneDrivePelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-OneDrive-CAB39696",
                ResourceKey = "UnauthorizeToUploadFile",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("UnauthorizeToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// With no parameters, the exception carries only the stored text and no inner cause.
        /// </summary>
        [ExceptionDisplay("Plugins-OneDrive-72D240C", "72D240C", "Plugins", "OneDrive", "UnexpectedResponseFromOneDriveAuthenticationNoAccessToken", "OneDrivePelneRexException")]
        public static OneDrivePelneRexException UnexpectedResponseFromOneDriveAuthenticationNoAccessToken()
        {
            var message = PelneRexExceptions.OneDrive.UnexpectedResponseFromOneDriveAuthenticationNoAccessToken;
            var exception = new OneDrivePelneRexException(message)
            {
                ExceptionCode = "Plugins-OneDrive-72D240C",
                ResourceKey = "UnexpectedResponseFromOneDriveAuthenticationNoAccessToken",
                ResourceFileName = "OneDrive",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OneDrive.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.OneDrive.ResourceManager.GetString("UnexpectedResponseFromOneDriveAuthenticationNoAccessToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in the other factories, every property is set before AddMetadata runs, and its
            // result is returned.
            return exception.AddMetadata();
        }
    }
}
