/*
 * Builds AzureStoragePelneRexException instances, the exception type whose codes all begin with
 * "Plugins-AzureStorage-", together with the identifying fields the PelneRexException base
 * exposes: ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName. Callers use the
 * static factories. Each named factory reads its text from the PelneRexExceptions.AzureStorage
 * property named after its key, formats any arguments into it and stamps its own code and key.
 * Unless the resource culture is the invariant UI culture, it also stores an invariant-culture
 * copy in InvariantMessage. Every factory then passes the instance through AddMetadata and returns
 * that result.
 */
using System;
using System.Globalization;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every instance, whichever constructor or factory made it, carries ResourceFileName
    /// "AzureStorage" and ResourceGroupName "Plugins". Between factories only ExceptionCode,
    /// ResourceKey, the message and the inner exception differ.
    /// </summary>
    public class AzureStoragePelneRexException : PelneRexException
    {
        /// <summary>
        /// The three constructors set the same four defaults, the "DynamicMessage" key and the code
        /// ending in 0000000. The WithMessage factories rely on these because they set nothing
        /// else. This overload passes no message to the base.
        /// </summary>
        public AzureStoragePelneRexException()
        {
            this.ResourceFileName = "AzureStorage";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        /// <summary>
        /// The message goes to the base unchanged; a null or empty message is not checked here.
        /// </summary>
        public AzureStoragePelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "AzureStorage";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        /// <summary>
        /// Hands inner to the base constructor along with the message; the four defaults match the
        /// other constructors.
        /// </summary>
        public AzureStoragePelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AzureStorage";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        /// <summary>
        /// The attribute repeats the code the constructor assigns. Its second argument is the part
        /// of the code after the last hyphen, the same split used by every other ExceptionDisplay
        /// attribute in this class.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-0000000", "0000000", "Plugins", "AzureStorage", "WithMessage", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException WithMessage(string message)
		{
            // WithMessage uses the caller's text as is, with no resource lookup, no string.Format
            // and no InvariantMessage. Braces therefore survive: "bad {0}" stays literally "bad
            // {0}" instead of throwing FormatException.
            return new AzureStoragePelneRexException(message).AddMetadata();
		}

        public static AzureStoragePelneRexException WithMessage(string message, Exception exception)
		{
            // Same as the one-argument overload, but exception is kept as the inner cause.
            return new AzureStoragePelneRexException(message, exception).AddMetadata();
		}

        [ExceptionDisplay("Plugins-AzureStorage-8E3A3C55", "8E3A3C55", "Plugins", "AzureStorage", "CannotAddABlankMetadataKey", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException CannotAddABlankMetadataKey()
        {
            // The text comes from the resource property whose name matches the key. There are no
            // arguments, so it is used without string.Format.
            var message = PelneRexExceptions.AzureStorage.CannotAddABlankMetadataKey;
            // The object initializer runs after the constructor body, so these values replace the
            // "DynamicMessage" key and 0000000 code the constructor just set. Dropping any of them
            // would leave the generic defaults on this exception.
            var ex = new AzureStoragePelneRexException(message) { ExceptionCode = "Plugins-AzureStorage-8E3A3C55", ResourceKey = "CannotAddABlankMetadataKey", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            // The invariant copy is fetched only when the resource culture is not the invariant UI
            // culture. Otherwise InvariantMessage is not assigned here, because the message is
            // already invariant text.
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                // GetString looks up the literal "CannotAddABlankMetadataKey", so it must stay
                // identical to the resource name and the ResourceKey above. If the name is not
                // found, GetString returns null and InvariantMessage ends up null.
                ex.InvariantMessage = PelneRexExceptions.AzureStorage.ResourceManager.GetString("CannotAddABlankMetadataKey", CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every field is set, and its result is what the caller
            // receives.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes the failure as the inner exception but has no format arguments, so the message is
        /// the plain resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-35411F73", "35411F73", "Plugins", "AzureStorage", "FailedToCreateANewAzureStorageConnectorObject", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToCreateANewAzureStorageConnectorObject(Exception exception)
        {
            var message = PelneRexExceptions.AzureStorage.FailedToCreateANewAzureStorageConnectorObject;
            // The exception argument becomes the inner exception through the two-argument
            // constructor. The initializer then overrides the defaults exactly as in the other
            // factories.
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-35411F73", ResourceKey = "FailedToCreateANewAzureStorageConnectorObject", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToCreateANewAzureStorageConnectorObject", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One format argument plus an inner exception. This pattern is shared by the
        /// container-create, container-delete, folder-contents and search factories below.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-B6DEEA0A", "B6DEEA0A", "Plugins", "AzureStorage", "FailedToCreateFolderInParentFolderProvided", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToCreateFolderInParentFolderProvided(Exception exception, object arg0)
        {
            // string.Format fills {0} of the template with arg0, formatted with the current
            // culture. For example, arg0 = "reports" turns "... {0} ..." into "... reports ...". A
            // null arg0 becomes an empty string, and a template that refers to {1} throws
            // FormatException.
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToCreateFolderInParentFolderProvided, arg0);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-B6DEEA0A", ResourceKey = "FailedToCreateFolderInParentFolderProvided", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0, so both messages carry the
                // same value. If GetString returns null here, string.Format throws
                // ArgumentNullException and the factory throws instead of returning.
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToCreateFolderInParentFolderProvided", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same shape as the folder factory above, with its own code and key; arg0 fills {0} in
        /// both texts.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-6B7AA627", "6B7AA627", "Plugins", "AzureStorage", "FailedToCreateTheAzureContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToCreateTheAzureContainer(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToCreateTheAzureContainer, arg0);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-6B7AA627", ResourceKey = "FailedToCreateTheAzureContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToCreateTheAzureContainer", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This code suffix has seven characters, not eight. It is written the same way in the
        /// attribute and the initializer, so anything matching on the full code must use it exactly
        /// as written.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-273C0D6", "273C0D6", "Plugins", "AzureStorage", "FailedToDeleteTheAzureContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToDeleteTheAzureContainer(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToDeleteTheAzureContainer, arg0);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-273C0D6", ResourceKey = "FailedToDeleteTheAzureContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToDeleteTheAzureContainer", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// First of the two-argument factories. The order of arg0 and arg1 decides which value
        /// lands in {0} and which in {1}.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-F6F0A594", "F6F0A594", "Plugins", "AzureStorage", "FailedToDeleteTheAzureFileFromContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToDeleteTheAzureFileFromContainer(Exception exception, object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}, in that order in both the current and the
            // invariant text. Swapping them at a call site swaps them in both messages.
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToDeleteTheAzureFileFromContainer, arg0, arg1);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-F6F0A594", ResourceKey = "FailedToDeleteTheAzureFileFromContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToDeleteTheAzureFileFromContainer", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same two-argument pattern: the two values go into {0} and {1}, and exception becomes the
        /// inner cause.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-14A6F304", "14A6F304", "Plugins", "AzureStorage", "FailedToDownloadTheAzureBlobFileFromContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToDownloadTheAzureBlobFileFromContainer(Exception exception, object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToDownloadTheAzureBlobFileFromContainer, arg0, arg1);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-14A6F304", ResourceKey = "FailedToDownloadTheAzureBlobFileFromContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToDownloadTheAzureBlobFileFromContainer", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two format arguments and an inner exception, built exactly like the download factory
        /// above.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-AA6DAEA2", "AA6DAEA2", "Plugins", "AzureStorage", "FailedToGetFileFromAzureUsingTheUriFilenameContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToGetFileFromAzureUsingTheUriFilenameContainer(Exception exception, object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToGetFileFromAzureUsingTheUriFilenameContainer, arg0, arg1);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-AA6DAEA2", ResourceKey = "FailedToGetFileFromAzureUsingTheUriFilenameContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToGetFileFromAzureUsingTheUriFilenameContainer", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Another seven-character suffix, copied identically into the attribute and the
        /// ExceptionCode initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-34CB18E", "34CB18E", "Plugins", "AzureStorage", "FailedToGetTheMetadataForTheAzureFileFromContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToGetTheMetadataForTheAzureFileFromContainer(Exception exception, object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToGetTheMetadataForTheAzureFileFromContainer, arg0, arg1);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-34CB18E", ResourceKey = "FailedToGetTheMetadataForTheAzureFileFromContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToGetTheMetadataForTheAzureFileFromContainer", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// No format arguments, but unlike RootFolderNotFound and CannotAddABlankMetadataKey it
        /// requires an inner exception and uses the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-36FF16DE", "36FF16DE", "Plugins", "AzureStorage", "FailedToLoadAzureStorageItems", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToLoadAzureStorageItems(Exception exception)
        {
            var message = PelneRexExceptions.AzureStorage.FailedToLoadAzureStorageItems;
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-36FF16DE", ResourceKey = "FailedToLoadAzureStorageItems", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToLoadAzureStorageItems", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// One format argument: arg0 fills {0} in both the current and the invariant message.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-7CC297AC", "7CC297AC", "Plugins", "AzureStorage", "FailedToReturnFolderContentsFromAzureContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToReturnFolderContentsFromAzureContainer(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToReturnFolderContentsFromAzureContainer, arg0);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-7CC297AC", ResourceKey = "FailedToReturnFolderContentsFromAzureContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToReturnFolderContentsFromAzureContainer", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same single-argument pattern, with its own code, key and inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-A92375C8", "A92375C8", "Plugins", "AzureStorage", "FailedToSearchAzureStorageFileItemWithName", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToSearchAzureStorageFileItemWithName(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToSearchAzureStorageFileItemWithName, arg0);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-A92375C8", ResourceKey = "FailedToSearchAzureStorageFileItemWithName", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToSearchAzureStorageFileItemWithName", CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two format arguments; the key and code are separate from the near-identical metadata
        /// factory below, so each resource text is looked up independently.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-1DA9BBA5", "1DA9BBA5", "Plugins", "AzureStorage", "FailedToUpdateAzureFileMetaForFilenameInContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUpdateAzureFileMetaForFilenameInContainer(Exception exception, object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToUpdateAzureFileMetaForFilenameInContainer, arg0, arg1);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-1DA9BBA5", ResourceKey = "FailedToUpdateAzureFileMetaForFilenameInContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUpdateAzureFileMetaForFilenameInContainer", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two format arguments again. Its ResourceKey and the GetString name must match the
        /// resource property used on the next line, or the invariant copy comes back null.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-663AF614", "663AF614", "Plugins", "AzureStorage", "FailedToUpdateTheMetadataForTheAzureFileInContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUpdateTheMetadataForTheAzureFileInContainer(Exception exception, object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToUpdateTheMetadataForTheAzureFileInContainer, arg0, arg1);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-663AF614", ResourceKey = "FailedToUpdateTheMetadataForTheAzureFileInContainer", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUpdateTheMetadataForTheAzureFileInContainer", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The only factory with three format arguments. Call sites must pass all three in the
        /// order the template's placeholders expect.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-A87950A8", "A87950A8", "Plugins", "AzureStorage", "FailedToUploadTheAzureFileToContainerFromFilePath", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUploadTheAzureFileToContainerFromFilePath(Exception exception, object arg0, object arg1, object arg2)
        {
            // arg0, arg1 and arg2 fill {0}, {1} and {2}. A template using {3} would throw
            // FormatException, while a template that omits one of them silently drops that value.
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToUploadTheAzureFileToContainerFromFilePath, arg0, arg1, arg2);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-A87950A8", ResourceKey = "FailedToUploadTheAzureFileToContainerFromFilePath", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                // The same three values are formatted into the invariant text, keeping both
                // messages aligned placeholder by placeholder.
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUploadTheAzureFileToContainerFromFilePath", CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Two format arguments and an inner exception, built the same way as the other
        /// two-argument factories.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-19F48286", "19F48286", "Plugins", "AzureStorage", "FailedToUploadTheAzureFileToTheContainerAndBlob", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUploadTheAzureFileToTheContainerAndBlob(Exception exception, object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.AzureStorage.FailedToUploadTheAzureFileToTheContainerAndBlob, arg0, arg1);
            var ex = new AzureStoragePelneRexException(message, exception) { ExceptionCode = "Plugins-AzureStorage-19F48286", ResourceKey = "FailedToUploadTheAzureFileToTheContainerAndBlob", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUploadTheAzureFileToTheContainerAndBlob", CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Like CannotAddABlankMetadataKey, this takes no arguments and builds through the
        /// message-only constructor, so no inner exception is attached here.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-5DEF3947", "5DEF3947", "Plugins", "AzureStorage", "RootFolderNotFound", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException RootFolderNotFound()
        {
            var message = PelneRexExceptions.AzureStorage.RootFolderNotFound;
            var ex = new AzureStoragePelneRexException(message) { ExceptionCode = "Plugins-AzureStorage-5DEF3947", ResourceKey = "RootFolderNotFound", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins" };
            if (!PelneRexExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                // The plain invariant lookup with no formatting, so a missing resource name yields
                // a null InvariantMessage rather than an exception.
                ex.InvariantMessage = PelneRexExceptions.AzureStorage.ResourceManager.GetString("RootFolderNotFound", CultureInfo.InvariantCulture);
            }
            // As in every factory, AddMetadata is the final step, and its result is returned to
            // the caller.
            return ex.AddMetadata();
        }
    }
}
