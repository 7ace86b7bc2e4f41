/*
 * Builds the exceptions that the Cloudinary plugin shows to users, each carrying a code plus the
 * resource file, group and key that locate its text. The constructors give defaults that suit a
 * free-form message. The named factories replace the key and code with their own, read localized
 * text, add an invariant-culture copy when needed, and pass the instance through AddMetadata. Only
 * FolderWithNameAlreadyExists takes an argument, which it formats into the text.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using Globalization = PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The exception thrown to display to the user.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1032:ImplementStandardExceptionConstructors")]
    public class CloudinaryUserException : UserException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CloudinaryUserException"/> class.
        /// </summary>
        public CloudinaryUserException() : base()
        {
            // These are the defaults for a dynamic message; the factories below overwrite the key
            // and code after this body runs.
            ResourceFileName = "Cloudinary";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Cloudinary-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CloudinaryUserException"/> class with a specified error message.
        /// </summary>
        public CloudinaryUserException(string? message) : base(message)
        {
            // Same defaults as the parameterless constructor; a null message goes to the base as
            // is.
            ResourceFileName = "Cloudinary";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Cloudinary-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CloudinaryUserException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RS0022:Constructor make noninheritable base class inheritable", Justification = "This is designed to have this overload.")]
        public CloudinaryUserException(string? message, Exception? inner) : base(message, inner)
        {
            // Same defaults; the inner exception goes to the base constructor alongside the
            // message.
            ResourceFileName = "Cloudinary";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Cloudinary-0000000";
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        [ExceptionDisplay("Plugins-Cloudinary-0000000", "0000000", "Plugins", "Cloudinary", "WithMessage", "CloudinaryUserException")]
        public static CloudinaryUserException WithMessage(string message)
        {
            // No resource lookup takes place here, so the text is whatever the caller passed and
            // the key stays "DynamicMessage".
            return new CloudinaryUserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        public static CloudinaryUserException WithMessage(string message, Exception exception)
        {
            // This overload has no ExceptionDisplay attribute, unlike the one-argument overload
            // above.
            return new CloudinaryUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's code and key match the values the method body assigns, so a change to
        /// one needs the same change to the other.
        /// </summary>
        [ExceptionDisplay("Plugins-Cloudinary-69417DD3", "69417DD3", "Plugins", "Cloudinary", "DuplicateKeyIsNotAllowed", "CloudinaryUserException")]
        public static CloudinaryUserException DuplicateKeyIsNotAllowed()
        {
            // The localized resource property is passed straight in as the message, with no
            // formatting.
            var result = new CloudinaryUserException(Globalization.UserExceptions.Cloudinary.DuplicateKeyIsNotAllowed)
            {
                ExceptionCode = "Plugins-Cloudinary-69417DD3",
                ResourceKey = "DuplicateKeyIsNotAllowed",
                ResourceFileName = "Cloudinary",
                ResourceGroupName = "Plugins",
            };
            // Skips the second lookup when the resource culture is already invariant, because
            // Message then already holds that text.
            if (!Globalization.UserExceptions.Cloudinary.Culture.IsInvariantUICulture())
            {
                // A missing invariant entry makes GetString return null, which is stored as is.
                result.InvariantMessage = Globalization.UserExceptions.Cloudinary.ResourceManager.GetString("DuplicateKeyIsNotAllowed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after all the properties are final.
            return result.AddMetadata();
        }

        /// <summary>
        /// Built the same way as DuplicateKeyIsNotAllowed, with its own code and key.
        /// </summary>
        [ExceptionDisplay("Plugins-Cloudinary-CEC8C482", "CEC8C482", "Plugins", "Cloudinary", "FailedToCreateFolder", "CloudinaryUserException")]
        public static CloudinaryUserException FailedToCreateFolder()
        {
            var result = new CloudinaryUserException(Globalization.UserExceptions.Cloudinary.FailedToCreateFolder)
            {
                ExceptionCode = "Plugins-Cloudinary-CEC8C482",
                ResourceKey = "FailedToCreateFolder",
                ResourceFileName = "Cloudinary",
                ResourceGroupName = "Plugins",
            };
            // Same culture check as above.
            if (!Globalization.UserExceptions.Cloudinary.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.Cloudinary.ResourceManager.GetString("FailedToCreateFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Another no-argument factory; the key in the attribute is the name read from the
        /// resources.
        /// </summary>
        [ExceptionDisplay("Plugins-Cloudinary-BDFC916C", "BDFC916C", "Plugins", "Cloudinary", "FolderCannotBeDeletedBecauseItHasContents", "CloudinaryUserException")]
        public static CloudinaryUserException FolderCannotBeDeletedBecauseItHasContents()
        {
            var result = new CloudinaryUserException(Globalization.UserExceptions.Cloudinary.FolderCannotBeDeletedBecauseItHasContents)
            {
                ExceptionCode = "Plugins-Cloudinary-BDFC916C",
                ResourceKey = "FolderCannotBeDeletedBecauseItHasContents",
                ResourceFileName = "Cloudinary",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.Cloudinary.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.Cloudinary.ResourceManager.GetString("FolderCannotBeDeletedBecauseItHasContents", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// This is the file's only factory with an argument; arg0 fills the {0} placeholder.
        /// </summary>
        [ExceptionDisplay("Plugins-Cloudinary-575B5F15", "575B5F15", "Plugins", "Cloudinary", "FolderWithNameAlreadyExists", "CloudinaryUserException")]
        public static CloudinaryUserException FolderWithNameAlreadyExists(object arg0)
        {
            // For a text "Folder {0} already exists" and arg0 "images", the message reads "Folder
            // images already exists". A null arg0 becomes an empty string, and any placeholder
            // above {0} throws FormatException.
            var resultMessage = string.Format(Globalization.UserExceptions.Cloudinary.FolderWithNameAlreadyExists, arg0 /* {0} */);
            // The initializer replaces the zero code and the "DynamicMessage" key that the
            // constructor set.
            var result = new CloudinaryUserException(resultMessage)
            {
                ExceptionCode = "Plugins-Cloudinary-575B5F15",
                ResourceKey = "FolderWithNameAlreadyExists",
                ResourceFileName = "Cloudinary",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.Cloudinary.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0, so both messages name the
                // same folder; a null lookup here makes string.Format throw.
                result.InvariantMessage = string.Format(Globalization.UserExceptions.Cloudinary.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture)!, arg0 /* {0} */);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// A no-argument factory like the first three.
        /// </summary>
        [ExceptionDisplay("Plugins-Cloudinary-5DEF3947", "5DEF3947", "Plugins", "Cloudinary", "RootFolderNotFound", "CloudinaryUserException")]
        public static CloudinaryUserException RootFolderNotFound()
        {
            var result = new CloudinaryUserException(Globalization.UserExceptions.Cloudinary.RootFolderNotFound)
            {
                ExceptionCode = "Plugins-Cloudinary-5DEF3947",
                ResourceKey = "RootFolderNotFound",
                ResourceFileName = "Cloudinary",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.Cloudinary.Culture.IsInvariantUICulture())
            {
                // Read without formatting, so braces in this text stay literal.
                result.InvariantMessage = Globalization.UserExceptions.Cloudinary.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The instance is returned, not thrown; throwing it is left to the caller.
            return result.AddMetadata();
        }
    }
}
