/*
 * Builds the user-facing exceptions raised by the cloud storage plugin, each tagged with an
 * exception code and a resource file, group and key. The three constructors stamp a generic code
 * and the DynamicMessage key. The OnlyEmptyFoldersCanBeDeleted factory then overwrites the code
 * and key with its own values, so construction comes first and tagging second. Factory results
 * pass through AddMetadata before being returned, and a localized message is paired with an
 * invariant-culture copy when the resource culture is not invariant.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    public class GoogleCloudStorageUserException
        : UserException
    {
        public GoogleCloudStorageUserException()
        {
            // These defaults describe a free-text message and match the code named in the
            // WithMessage attribute below; the message-taking constructors repeat them after the
            // base constructor stores the text.
            this.ResourceFileName = "GoogleCloudStorage";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        public GoogleCloudStorageUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "GoogleCloudStorage";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        public GoogleCloudStorageUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "GoogleCloudStorage";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleCloudStorage-0000000", "0000000", "Plugins", "GoogleCloudStorage", "WithMessage", "GoogleCloudStorageUserException")]
        public static GoogleCloudStorageUserException WithMessage(string message)
        {
            // The caller's text is used as given, with no resource lookup, so the defaults from
            // the constructor stay in place and no invariant copy is made.
            return new GoogleCloudStorageUserException(message).AddMetadata();
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        public static GoogleCloudStorageUserException WithMessage(string message, System.Exception exception)
        {
            return new GoogleCloudStorageUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Only empty foldernames are allowed to be deleted.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleCloudStorage-CD4167BA", "CD4167BA", "Plugins", "GoogleCloudStorage", "OnlyEmptyFoldersCanBeDeleted", "GoogleCloudStorageUserException")]
        public static GoogleCloudStorageUserException OnlyEmptyFoldersCanBeDeleted()
        {
            var ex = new GoogleCloudStorageUserException(Globalization.UserExceptions.GoogleCloudStorage.OnlyEmptyFoldersCanBeDeleted);
            ex.ExceptionCode = "Plugins-GoogleCloudStorage-CD4167BA";
            ex.ResourceKey = "OnlyEmptyFoldersCanBeDeleted";
            ex.ResourceFileName = "GoogleCloudStorage";
            ex.ResourceGroupName = "Plugins";
            // For a non-invariant resource culture the same key is read again with
            // InvariantCulture, leaving a localized Message and an untranslated InvariantMessage;
            // for an invariant culture the property is not assigned here.
            if (!Globalization.UserExceptions.GoogleCloudStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleCloudStorage.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
