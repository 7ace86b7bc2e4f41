/*
 * Builds the user exceptions that the Google Cloud Storage plugin raises. Each constructor sets
 * the same default resource file, group, key and code, so an instance made directly with new
 * reports the generic dynamic-message entry. The static factories are the intended way in: each
 * picks the message text, replaces the defaults through an object initializer, fills
 * InvariantMessage from the invariant resources when the current resource culture is not
 * invariant, and hands the finished instance to AddMetadata.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleCloudStorageUserException : UserException
    {
        public GoogleCloudStorageUserException()
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        public GoogleCloudStorageUserException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        public GoogleCloudStorageUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }


        /// <summary>
        /// The attribute arguments repeat the code, group, file name and key that the constructors
        /// set, so an exception from WithMessage and one built with new carry the same identifiers.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleCloudStorage-0000000", "0000000", "Plugins", "GoogleCloudStorage", "WithMessage", "GoogleCloudStorageUserException")]
        public static GoogleCloudStorageUserException WithMessage(string message)
        {
            return new GoogleCloudStorageUserException(message).AddMetadata<GoogleCloudStorageUserException>();
        }

        public static GoogleCloudStorageUserException WithMessage(string message, Exception exception)
        {
            return new GoogleCloudStorageUserException(message, exception).AddMetadata<GoogleCloudStorageUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleCloudStorage-CD4167BA", "CD4167BA", "Plugins", "GoogleCloudStorage", "OnlyEmptyFoldersCanBeDeleted", "GoogleCloudStorageUserException")]
        public static GoogleCloudStorageUserException OnlyEmptyFoldersCanBeDeleted()
        {
            var message = UserExceptions.GoogleCloudStorage.OnlyEmptyFoldersCanBeDeleted;
            // Object initializers run after the constructor body, so these values replace the
            // defaults set above: ExceptionCode moves from the 0000000 code to the CD4167BA one,
            // and ResourceKey moves from DynamicMessage to OnlyEmptyFoldersCanBeDeleted.
            var exception = new GoogleCloudStorageUserException(message)
            {
                ExceptionCode = "Plugins-GoogleCloudStorage-CD4167BA",
                ResourceKey = "OnlyEmptyFoldersCanBeDeleted",
                ResourceFileName = "GoogleCloudStorage",
                ResourceGroupName = "Plugins"
            };

            // When the resource culture is invariant, InvariantMessage is not assigned here,
            // because the message above is already the invariant text.
            if (!UserExceptions.GoogleCloudStorage.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture. The invariant text comes
                // from this call, not from the localized property above.
                exception.InvariantMessage =
                    UserExceptions.GoogleCloudStorage.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs last, so it receives the instance after its code and key have been
            // overwritten; the type argument keeps the return typed as this class.
            return exception.AddMetadata<GoogleCloudStorageUserException>();
        }
    }
}
