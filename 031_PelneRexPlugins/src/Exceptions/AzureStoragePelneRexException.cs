/*
 * Builds the exceptions raised for Azure storage failures, each tagged with a fixed exception code
 * and with the resource file, group and key of its message text. The constructors stamp generic
 * defaults: the code ending 0000000 and the key DynamicMessage. Each static factory reads its
 * message from the generated resource property, formatting in its arguments where it has any, and
 * hands that text to a constructor. An object initializer then replaces the defaults with the
 * factory's own code and key. When the resource class's Culture is not judged invariant, the
 * factory also looks up the same key in the invariant culture and stores it in InvariantMessage.
 * Every factory returns what AddMetadata gives back for the new instance.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage are
    /// assigned here but declared in PelneRexException. Only the static factories set a specific
    /// code and key and call AddMetadata, so an instance made with a bare constructor keeps the
    /// generic Plugins-AzureStorage-0000000 code and the DynamicMessage key.
    /// </summary>
    public class AzureStoragePelneRexException
        : PelneRexException
    {
        /// <summary>
        /// No message is passed to the base. The four assignments give the instance the same
        /// generic code and key that the other two constructors set.
        /// </summary>
        public AzureStoragePelneRexException()
        {
            // These defaults are set in the constructor body. An object initializer written after
            // the constructor call, as in each factory that names a resource key, runs later and
            // replaces them. WithMessage has no initializer, so it keeps them.
            ResourceFileName = "AzureStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        /// <summary>
        /// The base stores the message exactly as given, with no resource lookup or formatting.
        /// ResourceKey therefore stays DynamicMessage: the text does not come from a resource
        /// entry.
        /// </summary>
        public AzureStoragePelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzureStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base unchanged, which keeps the cause chain. The
        /// defaults match the other constructors, so every constructor path carries the same
        /// generic code.
        /// </summary>
        public AzureStoragePelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        /// <summary>
        /// The attribute's first argument repeats the generic code set by the constructor, and its
        /// second argument is that code's suffix after Plugins-AzureStorage-. Editing one without
        /// the others leaves the attribute and the code on the instance different.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-0000000", "0000000", "Plugins", "AzureStorage", "WithMessage", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException WithMessage(string message)
        {
            // No InvariantMessage is set on this path, because the caller's text has no resource
            // entry to look up in the invariant culture. AddMetadata runs on the instance before
            // it is returned.
            return new AzureStoragePelneRexException(message).AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// Works like the one-argument overload but keeps the exception as the inner exception. It
        /// has no ExceptionDisplay attribute of its own.
        /// </summary>
        public static AzureStoragePelneRexException WithMessage(string message, System.Exception exception)
        {
            return new AzureStoragePelneRexException(message, exception).AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// Takes no arguments because its message is the resource property read directly, with no
        /// string.Format call and no placeholders to fill.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-8E3A3C55", "8E3A3C55", "Plugins", "AzureStorage", "CannotAddABlankMetadataKey", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException CannotAddABlankMetadataKey()
        {
            // The resource text is read first and passed to the constructor, which sets the
            // generic defaults. The object initializer then runs and overwrites all four values
            // with this factory's code, key, file and group. If the initializer were dropped, the
            // instance would report the generic code and the DynamicMessage key despite carrying
            // resource text.
            var result = new AzureStoragePelneRexException(Globalization.PelneRexExceptions.AzureStorage.CannotAddABlankMetadataKey)
            {
                ExceptionCode = "Plugins-AzureStorage-8E3A3C55",
                ResourceKey = "CannotAddABlankMetadataKey",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            // If the resource Culture counts as the invariant UI culture, the message above
            // already is the invariant text, so InvariantMessage is left unassigned. Otherwise a
            // second lookup fetches the invariant-culture text, and the instance carries both
            // versions.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // GetString is called with the invariant culture. It does not use the Culture
                // property checked above, so a change to that property alone does not change this
                // text.
                result.InvariantMessage = Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("CannotAddABlankMetadataKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers receive the value AddMetadata returns; its generic argument types that value
            // as this class.
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// The caught exception becomes the inner exception. The message takes no arguments, so the
        /// details of the failure survive only through that inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-35411F73", "35411F73", "Plugins", "AzureStorage", "FailedToCreateANewAzureStorageConnectorObject", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToCreateANewAzureStorageConnectorObject(System.Exception exception)
        {
            var result = new AzureStoragePelneRexException(Globalization.PelneRexExceptions.AzureStorage.FailedToCreateANewAzureStorageConnectorObject, exception)
            {
                ExceptionCode = "Plugins-AzureStorage-35411F73",
                ResourceKey = "FailedToCreateANewAzureStorageConnectorObject",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            // With a non-invariant Culture, Message holds whatever the resource property returned
            // and InvariantMessage holds the invariant-culture text for the same key. With an
            // invariant Culture, only Message is filled.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // If the invariant resources lack this key, ResourceManager.GetString returns null
                // and InvariantMessage becomes null. There is no string.Format call here that
                // could fail on that null.
                result.InvariantMessage = Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToCreateANewAzureStorageConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// arg0 is typed object, so any value can be passed. string.Format turns it into text, and
        /// a null arg0 becomes an empty string in the message rather than an error.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-B6DEEA0A", "B6DEEA0A", "Plugins", "AzureStorage", "FailedToCreateFolderInParentFolderProvided", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToCreateFolderInParentFolderProvided(System.Exception exception, object arg0)
        {
            // The same arg0 is formatted into this localized template and into the invariant
            // template below, so both messages describe the same failure. For example, with a
            // template "Cannot create {0}" and arg0 "reports", Message would read "Cannot create
            // reports".
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToCreateFolderInParentFolderProvided, arg0), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-B6DEEA0A",
                ResourceKey = "FailedToCreateFolderInParentFolderProvided",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // Here a null from GetString reaches string.Format, which throws
                // ArgumentNullException while the exception is being built. The key must therefore
                // exist in the invariant resources whenever Culture is not invariant.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToCreateFolderInParentFolderProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// arg0 fills placeholder {0} of both the localized and the invariant templates, and the
        /// exception is kept as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-6B7AA627", "6B7AA627", "Plugins", "AzureStorage", "FailedToCreateTheAzureContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToCreateTheAzureContainer(System.Exception exception, object arg0)
        {
            // Only arg0 is supplied, so a template that refers to {1} or higher would make
            // string.Format throw FormatException here instead of producing this exception.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToCreateTheAzureContainer, arg0), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-6B7AA627",
                ResourceKey = "FailedToCreateTheAzureContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToCreateTheAzureContainer", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// Codes are plain strings. The code in this attribute and the ExceptionCode below must
        /// match character for character for the two to agree.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-273C0D6", "273C0D6", "Plugins", "AzureStorage", "FailedToDeleteTheAzureContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToDeleteTheAzureContainer(System.Exception exception, object arg0)
        {
            // arg0 is formatted into the localized template, and the invariant copy below uses the
            // same argument, so both messages name the same value.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToDeleteTheAzureContainer, arg0), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-273C0D6",
                ResourceKey = "FailedToDeleteTheAzureContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // This is the same lookup-then-format step as above, with the template taken in
                // the invariant culture rather than through the Culture property.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToDeleteTheAzureContainer", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0} and arg1 fills {1} in both templates, in that order. Swapping the
        /// arguments at the call site swaps them in both messages.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-F6F0A594", "F6F0A594", "Plugins", "AzureStorage", "FailedToDeleteTheAzureFileFromContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToDeleteTheAzureFileFromContainer(System.Exception exception, object arg0, object arg1)
        {
            // For example, with a template "Cannot delete {0} from {1}", arg0 "a.txt" and arg1
            // "docs", Message would read "Cannot delete a.txt from docs", and InvariantMessage
            // would get the same two values.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToDeleteTheAzureFileFromContainer, arg0, arg1), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-F6F0A594",
                ResourceKey = "FailedToDeleteTheAzureFileFromContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToDeleteTheAzureFileFromContainer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// The inner exception comes first in the parameter list and the format arguments follow,
        /// matching the order of {0} and {1} in the templates.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-14A6F304", "14A6F304", "Plugins", "AzureStorage", "FailedToDownloadTheAzureBlobFileFromContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToDownloadTheAzureBlobFileFromContainer(System.Exception exception, object arg0, object arg1)
        {
            // The formatted localized text becomes the message. The caught exception stays
            // reachable through the result's InnerException.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToDownloadTheAzureBlobFileFromContainer, arg0, arg1), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-14A6F304",
                ResourceKey = "FailedToDownloadTheAzureBlobFileFromContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // Both arguments are formatted again against the invariant template. A template
                // with fewer placeholders simply ignores the extra argument.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToDownloadTheAzureBlobFileFromContainer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// arg0 and arg1 are object, so a Uri or any other type can be passed. string.Format calls
        /// each argument's ToString to build the text.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-AA6DAEA2", "AA6DAEA2", "Plugins", "AzureStorage", "FailedToGetFileFromAzureUsingTheUriFilenameContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToGetFileFromAzureUsingTheUriFilenameContainer(System.Exception exception, object arg0, object arg1)
        {
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToGetFileFromAzureUsingTheUriFilenameContainer, arg0, arg1), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-AA6DAEA2",
                ResourceKey = "FailedToGetFileFromAzureUsingTheUriFilenameContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // Only the template is invariant here. string.Format without a format provider
                // formats arg0 and arg1 in the current thread culture, so a number or date
                // argument can appear in local form inside InvariantMessage.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToGetFileFromAzureUsingTheUriFilenameContainer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureStorage-34CB18E", "34CB18E", "Plugins", "AzureStorage", "FailedToGetTheMetadataForTheAzureFileFromContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToGetTheMetadataForTheAzureFileFromContainer(System.Exception exception, object arg0, object arg1)
        {
            // The localized template receives arg0 and arg1 in the same order as the invariant
            // lookup below.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToGetTheMetadataForTheAzureFileFromContainer, arg0, arg1), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-34CB18E",
                ResourceKey = "FailedToGetTheMetadataForTheAzureFileFromContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // A missing invariant entry makes string.Format throw ArgumentNullException here,
                // because GetString returns null for an unknown key.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToGetTheMetadataForTheAzureFileFromContainer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// Has no format arguments, so Message is the resource text as returned, and the exception
        /// is kept as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-36FF16DE", "36FF16DE", "Plugins", "AzureStorage", "FailedToLoadAzureStorageItems", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToLoadAzureStorageItems(System.Exception exception)
        {
            var result = new AzureStoragePelneRexException(Globalization.PelneRexExceptions.AzureStorage.FailedToLoadAzureStorageItems, exception)
            {
                ExceptionCode = "Plugins-AzureStorage-36FF16DE",
                ResourceKey = "FailedToLoadAzureStorageItems",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // Assigned straight from GetString, so InvariantMessage is null rather than an
                // error if the invariant resources lack this key.
                result.InvariantMessage = Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToLoadAzureStorageItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureStorage-7CC297AC", "7CC297AC", "Plugins", "AzureStorage", "FailedToReturnFolderContentsFromAzureContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToReturnFolderContentsFromAzureContainer(System.Exception exception, object arg0)
        {
            // arg0 is the single value formatted into {0}. A null arg0 produces an empty segment
            // in the text rather than an exception.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToReturnFolderContentsFromAzureContainer, arg0), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-7CC297AC",
                ResourceKey = "FailedToReturnFolderContentsFromAzureContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // The invariant text is formatted with the same arg0, so both messages name the
                // same value.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToReturnFolderContentsFromAzureContainer", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureStorage-A92375C8", "A92375C8", "Plugins", "AzureStorage", "FailedToSearchAzureStorageFileItemWithName", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToSearchAzureStorageFileItemWithName(System.Exception exception, object arg0)
        {
            // The single argument fills {0} of the localized template, and the caught exception
            // becomes the inner exception.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToSearchAzureStorageFileItemWithName, arg0), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-A92375C8",
                ResourceKey = "FailedToSearchAzureStorageFileItemWithName",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // This depends on the invariant resources having this key, since a null template
                // makes string.Format throw.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToSearchAzureStorageFileItemWithName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureStorage-1DA9BBA5", "1DA9BBA5", "Plugins", "AzureStorage", "FailedToUpdateAzureFileMetaForFilenameInContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUpdateAzureFileMetaForFilenameInContainer(System.Exception exception, object arg0, object arg1)
        {
            // Two arguments again, in the order {0} then {1}, applied to the localized template
            // here and to the invariant template below.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToUpdateAzureFileMetaForFilenameInContainer, arg0, arg1), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-1DA9BBA5",
                ResourceKey = "FailedToUpdateAzureFileMetaForFilenameInContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // Each argument's ToString runs a second time here. An argument whose text changes
                // between calls could differ between Message and InvariantMessage.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUpdateAzureFileMetaForFilenameInContainer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureStorage-663AF614", "663AF614", "Plugins", "AzureStorage", "FailedToUpdateTheMetadataForTheAzureFileInContainer", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUpdateTheMetadataForTheAzureFileInContainer(System.Exception exception, object arg0, object arg1)
        {
            // The formatting and the initializer override follow the same pattern as the other
            // two-argument factories, each with its own code and key.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToUpdateTheMetadataForTheAzureFileInContainer, arg0, arg1), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-663AF614",
                ResourceKey = "FailedToUpdateTheMetadataForTheAzureFileInContainer",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // The invariant text receives arg0 and arg1 in the same positions as the localized
                // message.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUpdateTheMetadataForTheAzureFileInContainer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// This is the only factory with three format arguments: arg0, arg1 and arg2 fill {0}, {1}
        /// and {2} of both templates.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-A87950A8", "A87950A8", "Plugins", "AzureStorage", "FailedToUploadTheAzureFileToContainerFromFilePath", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUploadTheAzureFileToContainerFromFilePath(System.Exception exception, object arg0, object arg1, object arg2)
        {
            // For example, with a template "Cannot upload {0} to {1} from {2}" and arguments
            // "a.txt", "docs" and "C:\\in", Message would read "Cannot upload a.txt to docs from
            // C:\\in". A template that uses {3} would throw FormatException.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToUploadTheAzureFileToContainerFromFilePath, arg0, arg1, arg2), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-A87950A8",
                ResourceKey = "FailedToUploadTheAzureFileToContainerFromFilePath",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // All three arguments are passed again in the same order. Adding an argument to
                // the template means adding it to both string.Format calls.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUploadTheAzureFileToContainerFromFilePath", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-AzureStorage-19F48286", "19F48286", "Plugins", "AzureStorage", "FailedToUploadTheAzureFileToTheContainerAndBlob", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException FailedToUploadTheAzureFileToTheContainerAndBlob(System.Exception exception, object arg0, object arg1)
        {
            // The localized message takes two arguments, and the exception is kept as the inner
            // exception.
            var result = new AzureStoragePelneRexException(string.Format(Globalization.PelneRexExceptions.AzureStorage.FailedToUploadTheAzureFileToTheContainerAndBlob, arg0, arg1), exception)
            {
                ExceptionCode = "Plugins-AzureStorage-19F48286",
                ResourceKey = "FailedToUploadTheAzureFileToTheContainerAndBlob",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // The invariant text is formatted with the same two arguments, in the same order
                // as the localized message.
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("FailedToUploadTheAzureFileToTheContainerAndBlob", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

        /// <summary>
        /// Takes neither arguments nor a caught exception, so the result is built without an inner
        /// exception and its message is the resource text as returned.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureStorage-5DEF3947", "5DEF3947", "Plugins", "AzureStorage", "RootFolderNotFound", "AzureStoragePelneRexException")]
        public static AzureStoragePelneRexException RootFolderNotFound()
        {
            // Uses the one-argument constructor, so no inner exception is passed to the base.
            var result = new AzureStoragePelneRexException(Globalization.PelneRexExceptions.AzureStorage.RootFolderNotFound)
            {
                ExceptionCode = "Plugins-AzureStorage-5DEF3947",
                ResourceKey = "RootFolderNotFound",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.AzureStorage.Culture))
            {
                // This is a direct GetString lookup with no formatting, so a missing key leaves
                // InvariantMessage null.
                result.InvariantMessage = Globalization.PelneRexExceptions.AzureStorage.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the code, key and messages are all in place.
            return result.AddMetadata<AzureStoragePelneRexException>();
        }

    }
}
