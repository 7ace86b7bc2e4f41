/*
 * Builds DotMailer plugin exceptions that carry an exception code, resource file, group and key
 * together with a localized message. Constructors set generic DynamicMessage metadata. Each static
 * factory follows the same sequence. It gets the text from the DotMailer resource class,
 * formatting in its argument when it takes one. It then constructs the exception, replaces the
 * code and key with entry-specific values, and stores an invariant-culture copy of the text unless
 * the resource culture is already invariant. Last, it returns the result of AddMetadata. The
 * ExceptionDisplay attribute above each factory repeats the metadata the body assigns.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class DotMailerPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign identical defaults: file DotMailer, group Plugins, key
        /// DynamicMessage and the code ending in 0000000. Factories backed by resource entries
        /// overwrite the code and key afterwards.
        /// </summary>
        public DotMailerPelneRexException()
        {
            ResourceFileName = "DotMailer";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DotMailer-0000000";
        }

        /// <summary>
        /// The message goes to the base constructor before the metadata defaults are applied.
        /// </summary>
        public DotMailerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "DotMailer";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DotMailer-0000000";
        }

        public DotMailerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DotMailer";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DotMailer-0000000";
        }
        
        /// <summary>
        /// The text passes through unchanged and the default metadata stays, which is why the
        /// attribute lists the generic code. No InvariantMessage is produced.
        /// </summary>
        [ExceptionDisplay("Plugins-DotMailer-0000000", "0000000", "Plugins", "DotMailer", "WithMessage", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException WithMessage(string message)
        {
            return new DotMailerPelneRexException(message).AddMetadata<DotMailerPelneRexException>();
        }
        /// <summary>
        /// This overload wraps the given exception as the inner exception. It has no
        /// ExceptionDisplay attribute, unlike the single-argument overload.
        /// </summary>
        public static DotMailerPelneRexException WithMessage(string message, Exception exception)
        {
            return new DotMailerPelneRexException(message, exception).AddMetadata<DotMailerPelneRexException>();
        }
        /// <summary>
        /// The attribute's first argument must equal the code set in the body, and the second must
        /// be that code's part after "Plugins-DotMailer-". Edits to one must be copied to the
        /// other.
        /// </summary>
        [ExceptionDisplay("Plugins-DotMailer-5B4F11A3", "5B4F11A3", "Plugins", "DotMailer", "AlreadyExistsInFileHeaders", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException AlreadyExistsInFileHeaders(object arg0)
        {
            // arg0 fills the {0} placeholder of the localized template. For example, a template
            // holding {0} with arg0 = "Email" gives the text with Email in that slot. A null arg0
            // becomes an empty string in the output.
            var message = string.Format(PelneRexExceptions.DotMailer.AlreadyExistsInFileHeaders, arg0);
            var exception = new DotMailerPelneRexException(message);
            {
                // These assignments come after the constructor, so they replace its generic code
                // and DynamicMessage key. The file and group are set to the values the constructor
                // already used.
                exception.ExceptionCode = "Plugins-DotMailer-5B4F11A3";
                exception.ResourceKey = "AlreadyExistsInFileHeaders";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            // If the resource culture is the invariant UI culture, the localized message already
            // is the invariant text, so this branch is skipped and InvariantMessage is left
            // unassigned here.
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0 as the displayed message,
                // so both texts describe the same value. A null result from GetString would make
                // string.Format throw ArgumentNullException while the factory runs.
                exception.InvariantMessage = string.Format(PelneRexExceptions.DotMailer.ResourceManager.GetString("AlreadyExistsInFileHeaders", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata<DotMailerPelneRexException> returns the exception typed as this class,
            // which lets callers throw the factory's result directly.
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-49497A61", "49497A61", "Plugins", "DotMailer", "AnInvalidUniformResourceIdentifierURIIsDetected", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException AnInvalidUniformResourceIdentifierURIIsDetected(object arg0)
        {
            // Like AlreadyExistsInFileHeaders, this formats one argument into both the localized
            // and the invariant message.
            var message = string.Format(PelneRexExceptions.DotMailer.AnInvalidUniformResourceIdentifierURIIsDetected, arg0);
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-49497A61";
                exception.ResourceKey = "AnInvalidUniformResourceIdentifierURIIsDetected";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.DotMailer.ResourceManager.GetString("AnInvalidUniformResourceIdentifierURIIsDetected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-8CCEEF75", "8CCEEF75", "Plugins", "DotMailer", "AttemptedToAccessPathThatIsNotOnTheDisk", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException AttemptedToAccessPathThatIsNotOnTheDisk(object arg0)
        {
            // The value passed as arg0 appears in both messages through the {0} placeholder. The
            // code and key below are unique to this factory.
            var message = string.Format(PelneRexExceptions.DotMailer.AttemptedToAccessPathThatIsNotOnTheDisk, arg0);
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-8CCEEF75";
                exception.ResourceKey = "AttemptedToAccessPathThatIsNotOnTheDisk";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.DotMailer.ResourceManager.GetString("AttemptedToAccessPathThatIsNotOnTheDisk", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-387F39AD", "387F39AD", "Plugins", "DotMailer", "Campaign0NotFound", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException Campaign0NotFound(object arg0)
        {
            // Here arg0 is the value placed at {0}. The resource key keeps the digit 0 exactly as
            // written, and the same key string must be used in the GetString call below.
            var message = string.Format(PelneRexExceptions.DotMailer.Campaign0NotFound, arg0);
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-387F39AD";
                exception.ResourceKey = "Campaign0NotFound";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.DotMailer.ResourceManager.GetString("Campaign0NotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        /// <summary>
        /// The code suffix here has seven characters. It is written identically in the attribute
        /// and in the body, and the two must match.
        /// </summary>
        [ExceptionDisplay("Plugins-DotMailer-32BED36", "32BED36", "Plugins", "DotMailer", "EmailTemplateImageNotFound", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException EmailTemplateImageNotFound()
        {
            // This factory takes no arguments, so the resource text is used exactly as stored. The
            // invariant branch below does no formatting either.
            var message = PelneRexExceptions.DotMailer.EmailTemplateImageNotFound;
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-32BED36";
                exception.ResourceKey = "EmailTemplateImageNotFound";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DotMailer.ResourceManager.GetString("EmailTemplateImageNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-ED2C7F96", "ED2C7F96", "Plugins", "DotMailer", "FieldNameNotFound", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException FieldNameNotFound(object arg0)
        {
            // The one argument is formatted into both messages, as in the other single-argument
            // factories.
            var message = string.Format(PelneRexExceptions.DotMailer.FieldNameNotFound, arg0);
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-ED2C7F96";
                exception.ResourceKey = "FieldNameNotFound";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.DotMailer.ResourceManager.GetString("FieldNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-20C88C64", "20C88C64", "Plugins", "DotMailer", "FileImportHasFailedTimeoutHasExpired", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException FileImportHasFailedTimeoutHasExpired()
        {
            // Without arguments, the localized and invariant messages are plain resource lookups,
            // and the key string appears twice: once as the property name, once in GetString.
            var message = PelneRexExceptions.DotMailer.FileImportHasFailedTimeoutHasExpired;
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-20C88C64";
                exception.ResourceKey = "FileImportHasFailedTimeoutHasExpired";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DotMailer.ResourceManager.GetString("FileImportHasFailedTimeoutHasExpired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-F47DCAA5", "F47DCAA5", "Plugins", "DotMailer", "Folder0NotFound", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException Folder0NotFound(object arg0)
        {
            // arg0 fills {0} in both the localized and the invariant templates, using the same
            // value in each.
            var message = string.Format(PelneRexExceptions.DotMailer.Folder0NotFound, arg0);
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-F47DCAA5";
                exception.ResourceKey = "Folder0NotFound";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.DotMailer.ResourceManager.GetString("Folder0NotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-8AB2D769", "8AB2D769", "Plugins", "DotMailer", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // This is the same no-argument sequence as EmailTemplateImageNotFound: look up,
            // construct, override the code and key, add the invariant copy, then AddMetadata.
            var message = PelneRexExceptions.DotMailer.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-8AB2D769";
                exception.ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DotMailer.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-24280954", "24280954", "Plugins", "DotMailer", "ParameterWithName0ShouldNotExceed20CharactersLength", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException ParameterWithName0ShouldNotExceed20CharactersLength(object arg0)
        {
            // The value formatted in is arg0. The number 20 in the name belongs to the resource
            // key and is not checked by this method.
            var message = string.Format(PelneRexExceptions.DotMailer.ParameterWithName0ShouldNotExceed20CharactersLength, arg0);
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-24280954";
                exception.ResourceKey = "ParameterWithName0ShouldNotExceed20CharactersLength";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same key and the same arg0 as the localized
                // message, so the two texts differ only in language.
                exception.InvariantMessage = string.Format(PelneRexExceptions.DotMailer.ResourceManager.GetString("ParameterWithName0ShouldNotExceed20CharactersLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DotMailerPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DotMailer-B6CADEC3", "B6CADEC3", "Plugins", "DotMailer", "UploadingContactsToDotMailerHasFailed", "DotMailerPelneRexException")]
        public static DotMailerPelneRexException UploadingContactsToDotMailerHasFailed()
        {
            // This is a plain lookup without formatting. Its code B6CADEC3 appears both in the
            // attribute and in the assignment below.
            var message = PelneRexExceptions.DotMailer.UploadingContactsToDotMailerHasFailed;
            var exception = new DotMailerPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DotMailer-B6CADEC3";
                exception.ResourceKey = "UploadingContactsToDotMailerHasFailed";
                exception.ResourceFileName = "DotMailer";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DotMailer.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DotMailer.ResourceManager.GetString("UploadingContactsToDotMailerHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result goes through AddMetadata like every other factory in this class.
            return exception.AddMetadata<DotMailerPelneRexException>();
        }        
    }
}
