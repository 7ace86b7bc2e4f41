/*
 * Defines ControlUserException and a set of static factories that each build one user-facing
 * control error. Each factory pairs a fixed code beginning Client-Control- with a key in the
 * Control resources of the Client group. A factory takes its text from UserExceptions.Control,
 * replaces the default code and resource fields that the constructors set, stores an
 * invariant-culture copy of the text when the resource culture is not invariant, and returns the
 * result of AddMetadata. Factories return the exception rather than throw it, so callers write
 * throw ControlUserException.Name(...). The WithMessage overloads skip the resource lookup and
 * keep the generic dynamic code.
 */
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    // Client-Control-0000000
    //"Error code used for all dynamically produced ControlUserExceptions.";
    public class ControlUserException : UserException
    {
        /// <summary>
        /// Sets the same four defaults as the other two constructors. An instance created with new,
        /// without a factory, therefore reports the dynamic code Client-Control-0000000 and the
        /// DynamicMessage key. No message is passed, so Message is whatever the parameterless base
        /// UserException constructor leaves.
        /// </summary>
        public ControlUserException()
        {
            // These four assignments are copied into all three constructors. If a default changes,
            // edit every copy, or instances built through different overloads will carry different
            // codes or keys.
            this.ResourceFileName = "Control";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Control-0000000";
        }
        /// <summary>
        /// Used by the one-argument WithMessage and by every factory that has no inner exception.
        /// The text reaches Exception.Message through base(message). A factory's object initializer
        /// runs after this constructor body, so the defaults assigned here last only until the
        /// initializer replaces them.
        /// </summary>
        public ControlUserException(string message) : base(message)
        {
            this.ResourceFileName = "Control";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Control-0000000";
        }
        /// <summary>
        /// Used by the two-argument WithMessage and by every factory that wraps a cause.
        /// base(message, inner) stores the cause as InnerException. System.Exception accepts a null
        /// inner, so passing null simply leaves InnerException null rather than failing.
        /// </summary>
        public ControlUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Control";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Control-0000000";
        }
        // Client-Control-0000000
        //"Error code used for all dynamically produced ControlUserExceptions.";
        [ExceptionDisplay("Client-Control-0000000", "0000000", "Client", "Control", "WithMessage", "ControlUserException")]
        public static ControlUserException WithMessage(string message)
        {
            // Passes the caller's text through unchanged, with no resource lookup and no
            // InvariantMessage, and keeps the default code Client-Control-0000000 and key
            // DynamicMessage. For example, WithMessage("Port must be numeric") carries exactly
            // that text in every UI culture. AddMetadata is still applied, as in the other
            // factories.
            return (new ControlUserException(message)).AddMetadata<ControlUserException>();
        }
        // Client-Control-0000000
        //"Error code used for all dynamically produced ControlUserExceptions.";
        public static ControlUserException WithMessage(string message, System.Exception exception)
        {
            // Behaves like the one-argument overload but keeps the caller's exception as
            // InnerException. Only the one-argument form carries the ExceptionDisplay attribute
            // for the dynamic code; this overload has none.
            return (new ControlUserException(message, exception)).AddMetadata<ControlUserException>();
        }
        // Client-Control-83183D58
        //The address you have configured is not valid.;
        [ExceptionDisplay("Client-Control-83183D58", "83183D58", "Client", "Control", "AddressProvidedIsNotValid", "ControlUserException")]
        public static ControlUserException AddressProvidedIsNotValid()
        {
            // The initializer runs after the one-argument constructor and replaces its defaults.
            // ExceptionCode becomes Client-Control-83183D58 and ResourceKey becomes
            // AddressProvidedIsNotValid, matching the first and fifth attribute arguments above.
            // Message comes from the UserExceptions.Control property of the same name. No inner
            // exception is attached, so InnerException is null.
            var exception = (new ControlUserException(UserExceptions.Control.AddressProvidedIsNotValid)
            {
                ExceptionCode = "Client-Control-83183D58",
                ResourceKey = "AddressProvidedIsNotValid",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            // The invariant copy is fetched only when the Culture of the resource class is not the
            // invariant UI culture. In that case InvariantMessage is never assigned here and keeps
            // whatever value construction gave it. Every factory below repeats this same test
            // before its lookup.
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // Looks up the same key again, this time with CultureInfo.InvariantCulture, which
                // makes ResourceManager use the neutral resources. GetString returns null for a
                // key it cannot find, so this literal must stay identical to ResourceKey and to
                // the property used for Message.
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("AddressProvidedIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata<ControlUserException>() is called last, after all fields are set. Its
            // typed result, not the local, is what reaches the caller, so any change to the fields
            // must happen before this call.
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-83FA4DB5
        //The address you have configured is not valid: {0};
        [ExceptionDisplay("Client-Control-83FA4DB5", "83FA4DB5", "Client", "Control", "AddressProvidedIsNotValidWithMessage", "ControlUserException")]
        public static ControlUserException AddressProvidedIsNotValidWithMessage(System.Exception exception, object arg0)
        {
            // The local is named exception_ because the parameter already uses the name exception,
            // and C# rejects a local with the same name. string.Format puts arg0 into {0}: if the
            // template is the one recorded above and arg0 is "ftp:/x", Message reads "The address
            // you have configured is not valid: ftp:/x". A null arg0 becomes an empty string.
            var exception_ = (new ControlUserException(string.Format(UserExceptions.Control.AddressProvidedIsNotValidWithMessage, arg0), exception)
            {
                ExceptionCode = "Client-Control-83FA4DB5",
                ResourceKey = "AddressProvidedIsNotValidWithMessage",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // Only the template comes from the invariant resources. This string.Format call
                // passes no format provider, so arg0 is still formatted with the current culture.
                // For example, arg0 = 1234.5 renders as 1234,5 under a German culture in both
                // Message and InvariantMessage.
                exception_.InvariantMessage = string.Format(UserExceptions.Control.ResourceManager.GetString("AddressProvidedIsNotValidWithMessage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-4F4E830
        //The asset chosen cannot be used as an HTML template, please choose another;
        [ExceptionDisplay("Client-Control-4F4E830", "4F4E830", "Client", "Control", "AssetChosenCannotBeUsedAsHtmlTemplate", "ControlUserException")]
        public static ControlUserException AssetChosenCannotBeUsedAsHtmlTemplate()
        {
            // Has no parameters, so it always uses the one-argument constructor and the result
            // always has a null InnerException. FailedToApplySelectedHtmlTemplateToPageLayout
            // further down differs: it wraps a caught cause under its own code.
            var exception = (new ControlUserException(UserExceptions.Control.AssetChosenCannotBeUsedAsHtmlTemplate)
            {
                ExceptionCode = "Client-Control-4F4E830",
                ResourceKey = "AssetChosenCannotBeUsedAsHtmlTemplate",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            // The culture test here is unrelated to the attribute above. It reads
            // UserExceptions.Control.Culture at the moment the factory runs, so changing that
            // culture between calls changes whether InvariantMessage is filled.
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("AssetChosenCannotBeUsedAsHtmlTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-5B8BAA1C
        //The file you chose could not be loaded.;
        [ExceptionDisplay("Client-Control-5B8BAA1C", "5B8BAA1C", "Client", "Control", "ChosenFileCouldNotBeLoaded", "ControlUserException")]
        public static ControlUserException ChosenFileCouldNotBeLoaded(System.Exception exception)
        {
            // Wraps the caught cause: the two-argument constructor stores it as InnerException,
            // while Message holds only the fixed resource text. Any detail of the load failure,
            // such as a path or an I/O error, survives only in the inner exception.
            var exception_ = (new ControlUserException(UserExceptions.Control.ChosenFileCouldNotBeLoaded, exception)
            {
                ExceptionCode = "Client-Control-5B8BAA1C",
                ResourceKey = "ChosenFileCouldNotBeLoaded",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            // The lookup uses the literal key ChosenFileCouldNotBeLoaded. It matches ResourceKey
            // exactly, so a resource rename has to touch both strings, plus the
            // UserExceptions.Control property used for Message.
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("ChosenFileCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-1BA70E32
        //Content can only be shared when creating content in rich-text mode;
        [ExceptionDisplay("Client-Control-1BA70E32", "1BA70E32", "Client", "Control", "ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode", "ControlUserException")]
        public static ControlUserException ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode()
        {
            // Parameterless, so every call yields the same code, key and text, apart from whatever
            // AddMetadata contributes. The code Client-Control-1BA70E32 and the key must stay
            // paired with the first and fifth attribute arguments.
            var exception = (new ControlUserException(UserExceptions.Control.ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode)
            {
                ExceptionCode = "Client-Control-1BA70E32",
                ResourceKey = "ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-7BBB5919
        //The data sample provided is empty or could not be found.;
        [ExceptionDisplay("Client-Control-7BBB5919", "7BBB5919", "Client", "Control", "DataSampleIsEmptyOrCouldNotBeFound", "ControlUserException")]
        public static ControlUserException DataSampleIsEmptyOrCouldNotBeFound(System.Exception exception)
        {
            // Although the resource text speaks of an empty or missing sample, this factory
            // requires an exception argument and stores it as InnerException.
            // FailedToLoadSampleData further down also wraps a cause, under a different code and
            // key.
            var exception_ = (new ControlUserException(UserExceptions.Control.DataSampleIsEmptyOrCouldNotBeFound, exception)
            {
                ExceptionCode = "Client-Control-7BBB5919",
                ResourceKey = "DataSampleIsEmptyOrCouldNotBeFound",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("DataSampleIsEmptyOrCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-7E55B2B3
        //The dependent files worker completed, but no error information was provided. Please contact support for assistance checking this issue.;
        [ExceptionDisplay("Client-Control-7E55B2B3", "7E55B2B3", "Client", "Control", "DependentFilesWorkerCompletedButNoErrorInformationWasProvided", "ControlUserException")]
        public static ControlUserException DependentFilesWorkerCompletedButNoErrorInformationWasProvided(System.Exception exception)
        {
            // Requires an exception argument and stores it as InnerException, even though the text
            // says no error information was provided. The caller decides what to pass, possibly
            // null, and Message stays the fixed resource entry either way.
            var exception_ = (new ControlUserException(UserExceptions.Control.DependentFilesWorkerCompletedButNoErrorInformationWasProvided, exception)
            {
                ExceptionCode = "Client-Control-7E55B2B3",
                ResourceKey = "DependentFilesWorkerCompletedButNoErrorInformationWasProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("DependentFilesWorkerCompletedButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-FF659F38
        //Embedding this link will cause a circular reference.;
        [ExceptionDisplay("Client-Control-FF659F38", "FF659F38", "Client", "Control", "EmbeddingThisLinkWillCauseCircularReference", "ControlUserException")]
        public static ControlUserException EmbeddingThisLinkWillCauseCircularReference()
        {
            // Takes no inner exception and no format argument. Message is the plain resource
            // entry, and nothing identifying the link involved is added to it.
            var exception = (new ControlUserException(UserExceptions.Control.EmbeddingThisLinkWillCauseCircularReference)
            {
                ExceptionCode = "Client-Control-FF659F38",
                ResourceKey = "EmbeddingThisLinkWillCauseCircularReference",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("EmbeddingThisLinkWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-E98E3DFF
        //Error occurred while searching for items;
        [ExceptionDisplay("Client-Control-E98E3DFF", "E98E3DFF", "Client", "Control", "ErrorOccurredWhileSearchingForItems", "ControlUserException")]
        public static ControlUserException ErrorOccurredWhileSearchingForItems(System.Exception exception)
        {
            // The original exception is kept as InnerException. ExceptionCode
            // Client-Control-E98E3DFF separates this case from FailedToStartSearch and
            // PleaseWaitUntilCurrentSearchHasCompleted further down, which have their own codes.
            var exception_ = (new ControlUserException(UserExceptions.Control.ErrorOccurredWhileSearchingForItems, exception)
            {
                ExceptionCode = "Client-Control-E98E3DFF",
                ResourceKey = "ErrorOccurredWhileSearchingForItems",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("ErrorOccurredWhileSearchingForItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-88B773A8
        //Error occurred while updating list of validation issues;
        [ExceptionDisplay("Client-Control-88B773A8", "88B773A8", "Client", "Control", "ErrorOccurredWhileUpdatingListOfValidationIssues", "ControlUserException")]
        public static ControlUserException ErrorOccurredWhileUpdatingListOfValidationIssues(System.Exception exception)
        {
            // Built like the other wrapping factories; only the code, the key and the resource
            // text differ. The key literal appears here, in the invariant lookup and as the
            // attribute's fifth argument, so renaming it means editing each occurrence together.
            var exception_ = (new ControlUserException(UserExceptions.Control.ErrorOccurredWhileUpdatingListOfValidationIssues, exception)
            {
                ExceptionCode = "Client-Control-88B773A8",
                ResourceKey = "ErrorOccurredWhileUpdatingListOfValidationIssues",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("ErrorOccurredWhileUpdatingListOfValidationIssues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-D97FF5A2
        //Failed to add a new attribute;
        [ExceptionDisplay("Client-Control-D97FF5A2", "D97FF5A2", "Client", "Control", "FailedToAddANewAttribute", "ControlUserException")]
        public static ControlUserException FailedToAddANewAttribute(System.Exception exception)
        {
            // FailedToAddANewAttribute and FailedToAddANewMetaItem below are built the same way
            // and differ only in code, key and resource text. Keep their ExceptionCode values
            // distinct, because the code is the one field here that does not come from resources.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToAddANewAttribute, exception)
            {
                ExceptionCode = "Client-Control-D97FF5A2",
                ResourceKey = "FailedToAddANewAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToAddANewAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-CC422C08
        //Failed to add a new meta item;
        [ExceptionDisplay("Client-Control-CC422C08", "CC422C08", "Client", "Control", "FailedToAddANewMetaItem", "ControlUserException")]
        public static ControlUserException FailedToAddANewMetaItem(System.Exception exception)
        {
            // The cause passed in becomes InnerException. The user sees only the fixed
            // FailedToAddANewMetaItem text, looked up through UserExceptions.Control with the
            // resource class's current Culture.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToAddANewMetaItem, exception)
            {
                ExceptionCode = "Client-Control-CC422C08",
                ResourceKey = "FailedToAddANewMetaItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToAddANewMetaItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-6C7D089D
        //Failed to add new external metadata item to file;
        [ExceptionDisplay("Client-Control-6C7D089D", "6C7D089D", "Client", "Control", "FailedToAddNewExternalMetadataItemToFile", "ControlUserException")]
        public static ControlUserException FailedToAddNewExternalMetadataItemToFile(System.Exception exception)
        {
            // Paired with FailedToRemoveSelectedExternalMetadataItemFromFile further down. Both
            // wrap a cause and use separate codes, so the add and remove failures can be told
            // apart by ExceptionCode alone.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToAddNewExternalMetadataItemToFile, exception)
            {
                ExceptionCode = "Client-Control-6C7D089D",
                ResourceKey = "FailedToAddNewExternalMetadataItemToFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // When the resource culture is not invariant, the neutral text for
                // FailedToAddNewExternalMetadataItemToFile is stored alongside the localized
                // Message. The two strings then differ only by language, because this key has no
                // format arguments.
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToAddNewExternalMetadataItemToFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-3493B1AE
        //Failed to add new toolbar button to control;
        [ExceptionDisplay("Client-Control-3493B1AE", "3493B1AE", "Client", "Control", "FailedToAddNewToolbarButtonToControl", "ControlUserException")]
        public static ControlUserException FailedToAddNewToolbarButtonToControl(System.Exception exception)
        {
            // Wraps the failure with the code Client-Control-3493B1AE. The parameter can be null;
            // the two-argument constructor still runs, leaving InnerException null while the code
            // and key are set as usual.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToAddNewToolbarButtonToControl, exception)
            {
                ExceptionCode = "Client-Control-3493B1AE",
                ResourceKey = "FailedToAddNewToolbarButtonToControl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToAddNewToolbarButtonToControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-E06A48A0
        //Failed to apply the selected HTML template to the page layout;
        [ExceptionDisplay("Client-Control-E06A48A0", "E06A48A0", "Client", "Control", "FailedToApplySelectedHtmlTemplateToPageLayout", "ControlUserException")]
        public static ControlUserException FailedToApplySelectedHtmlTemplateToPageLayout(System.Exception exception)
        {
            // Wraps a cause raised while applying a template, unlike
            // AssetChosenCannotBeUsedAsHtmlTemplate above. That factory takes no argument and
            // carries no inner exception.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToApplySelectedHtmlTemplateToPageLayout, exception)
            {
                ExceptionCode = "Client-Control-E06A48A0",
                ResourceKey = "FailedToApplySelectedHtmlTemplateToPageLayout",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToApplySelectedHtmlTemplateToPageLayout", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-A7383DA5
        //Failed to change editor to use HTML mode;
        [ExceptionDisplay("Client-Control-A7383DA5", "A7383DA5", "Client", "Control", "FailedToChangeEditorToUseHtmlMode", "ControlUserException")]
        public static ControlUserException FailedToChangeEditorToUseHtmlMode(System.Exception exception)
        {
            // FailedToChangeEditorToUseHtmlMode and FailedToChangeEditorToUseRichTextMode below
            // form a pair, one code for each direction of the mode switch. Both store the caught
            // exception as InnerException.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToChangeEditorToUseHtmlMode, exception)
            {
                ExceptionCode = "Client-Control-A7383DA5",
                ResourceKey = "FailedToChangeEditorToUseHtmlMode",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToChangeEditorToUseHtmlMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-F087DFD5
        //Failed to change editor to use rich text mode;
        [ExceptionDisplay("Client-Control-F087DFD5", "F087DFD5", "Client", "Control", "FailedToChangeEditorToUseRichTextMode", "ControlUserException")]
        public static ControlUserException FailedToChangeEditorToUseRichTextMode(System.Exception exception)
        {
            // The rich-text direction of the mode switch, under code Client-Control-F087DFD5. Its
            // construction matches the HTML-mode factory above except for the code, the key and
            // the resource property used for Message.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToChangeEditorToUseRichTextMode, exception)
            {
                ExceptionCode = "Client-Control-F087DFD5",
                ResourceKey = "FailedToChangeEditorToUseRichTextMode",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToChangeEditorToUseRichTextMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-CDD06FB9
        //Failed to copy content from the rich text editor to the clipboard;
        [ExceptionDisplay("Client-Control-CDD06FB9", "CDD06FB9", "Client", "Control", "FailedToCopyContentFromTheRichTextEditorToTheClipboard", "ControlUserException")]
        public static ControlUserException FailedToCopyContentFromTheRichTextEditorToTheClipboard(System.Exception exception)
        {
            // Covers copying out of the editor to the clipboard. The reverse direction is
            // FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor, whose key is
            // spelled exactly as written there and must be kept that way wherever it is
            // referenced.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToCopyContentFromTheRichTextEditorToTheClipboard, exception)
            {
                ExceptionCode = "Client-Control-CDD06FB9",
                ResourceKey = "FailedToCopyContentFromTheRichTextEditorToTheClipboard",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToCopyContentFromTheRichTextEditorToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-16725589
        //Failed to download and export the usage list;
        [ExceptionDisplay("Client-Control-16725589", "16725589", "Client", "Control", "FailedToDownloadAndExportTheUsageList", "ControlUserException")]
        public static ControlUserException FailedToDownloadAndExportTheUsageList(System.Exception exception)
        {
            // FailedToDownloadAndExportTheUsageList and FailedToExportTheUsageList further down
            // both wrap a cause. They use different codes and keys, so which factory a caller
            // picks decides which text the user sees.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToDownloadAndExportTheUsageList, exception)
            {
                ExceptionCode = "Client-Control-16725589",
                ResourceKey = "FailedToDownloadAndExportTheUsageList",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToDownloadAndExportTheUsageList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-219388FE
        //Failed to edit content format for embedded object;
        [ExceptionDisplay("Client-Control-219388FE", "219388FE", "Client", "Control", "FailedToEditContentFormatForEmbeddedObject", "ControlUserException")]
        public static ControlUserException FailedToEditContentFormatForEmbeddedObject(System.Exception exception)
        {
            // Wraps the failure under code Client-Control-219388FE. The resource key literal is
            // repeated in the invariant lookup, and the two copies must match for InvariantMessage
            // to be found.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToEditContentFormatForEmbeddedObject, exception)
            {
                ExceptionCode = "Client-Control-219388FE",
                ResourceKey = "FailedToEditContentFormatForEmbeddedObject",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToEditContentFormatForEmbeddedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-30DA4D06
        //Failed to edit inbound message list asset;
        [ExceptionDisplay("Client-Control-30DA4D06", "30DA4D06", "Client", "Control", "FailedToEditInboundMessageListAsset", "ControlUserException")]
        public static ControlUserException FailedToEditInboundMessageListAsset(System.Exception exception)
        {
            // Stores the caught exception as InnerException.
            // MessageListContainsNoMessageSlotsToDisplayContent further down reports a related
            // condition without any inner exception.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToEditInboundMessageListAsset, exception)
            {
                ExceptionCode = "Client-Control-30DA4D06",
                ResourceKey = "FailedToEditInboundMessageListAsset",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToEditInboundMessageListAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-BED7BDC6
        //Failed to edit selected embedded object;
        [ExceptionDisplay("Client-Control-BED7BDC6", "BED7BDC6", "Client", "Control", "FailedToEditSelectedEmbeddedObject", "ControlUserException")]
        public static ControlUserException FailedToEditSelectedEmbeddedObject(System.Exception exception)
        {
            // Built like FailedToEditContentFormatForEmbeddedObject above, with its own code and
            // key. Both take exactly one exception argument and no format argument.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToEditSelectedEmbeddedObject, exception)
            {
                ExceptionCode = "Client-Control-BED7BDC6",
                ResourceKey = "FailedToEditSelectedEmbeddedObject",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToEditSelectedEmbeddedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-9A36266E
        //Failed to edit share content button;
        [ExceptionDisplay("Client-Control-9A36266E", "9A36266E", "Client", "Control", "FailedToEditShareContentButton", "ControlUserException")]
        public static ControlUserException FailedToEditShareContentButton(System.Exception exception)
        {
            // Share-content buttons have three factories: this one and
            // FailedToInsertShareContentButton both wrap a cause, while
            // ThisShareContentButtonTypeIsNotCurrentlySupported takes no argument at all.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToEditShareContentButton, exception)
            {
                ExceptionCode = "Client-Control-9A36266E",
                ResourceKey = "FailedToEditShareContentButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToEditShareContentButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-7E8A06D
        //Failed to edit social button;
        [ExceptionDisplay("Client-Control-7E8A06D", "7E8A06D", "Client", "Control", "FailedToEditSocialButton", "ControlUserException")]
        public static ControlUserException FailedToEditSocialButton(System.Exception exception)
        {
            // Social buttons have a parallel set of three factories. Here, unlike the
            // share-content set, ThisSocialButtonTypeIsNotCurrentlySupported also requires an
            // exception argument.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToEditSocialButton, exception)
            {
                ExceptionCode = "Client-Control-7E8A06D",
                ResourceKey = "FailedToEditSocialButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToEditSocialButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-219412DA
        //Failed to export the usage list;
        [ExceptionDisplay("Client-Control-219412DA", "219412DA", "Client", "Control", "FailedToExportTheUsageList", "ControlUserException")]
        public static ControlUserException FailedToExportTheUsageList(System.Exception exception)
        {
            // The export-only variant, under code Client-Control-219412DA. It differs from
            // FailedToDownloadAndExportTheUsageList above only in code, key and resource text.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToExportTheUsageList, exception)
            {
                ExceptionCode = "Client-Control-219412DA",
                ResourceKey = "FailedToExportTheUsageList",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToExportTheUsageList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-6CCA9368
        //Failed to handle change in attribute property;
        [ExceptionDisplay("Client-Control-6CCA9368", "6CCA9368", "Client", "Control", "FailedToHandleChangeInAttributeProperty", "ControlUserException")]
        public static ControlUserException FailedToHandleChangeInAttributeProperty(System.Exception exception)
        {
            // Wraps a failure raised while handling a property change. The sibling factory below
            // covers the CurrentFile property under a separate code.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToHandleChangeInAttributeProperty, exception)
            {
                ExceptionCode = "Client-Control-6CCA9368",
                ResourceKey = "FailedToHandleChangeInAttributeProperty",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToHandleChangeInAttributeProperty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-1F060027
        //Failed to handle change in CurrentFile property;
        [ExceptionDisplay("Client-Control-1F060027", "1F060027", "Client", "Control", "FailedToHandleChangeInCurrentfileProperty", "ControlUserException")]
        public static ControlUserException FailedToHandleChangeInCurrentfileProperty(System.Exception exception)
        {
            // The key is spelled FailedToHandleChangeInCurrentfileProperty, with a lower-case f,
            // in the method name, in ResourceKey and in the lookup literal alike. Resource names
            // are matched with that exact spelling, so it must be kept.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToHandleChangeInCurrentfileProperty, exception)
            {
                ExceptionCode = "Client-Control-1F060027",
                ResourceKey = "FailedToHandleChangeInCurrentfileProperty",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToHandleChangeInCurrentfileProperty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-E2CD854A
        //Failed to initialize database explorer tree;
        [ExceptionDisplay("Client-Control-E2CD854A", "E2CD854A", "Client", "Control", "FailedToInitializeDatabaseExplorerTree", "ControlUserException")]
        public static ControlUserException FailedToInitializeDatabaseExplorerTree(System.Exception exception)
        {
            // Stores the caught exception as InnerException. FailedToUpdateListOfVisibleTables and
            // TableIsNoLongerAvailable further down report related table conditions under their
            // own codes.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInitializeDatabaseExplorerTree, exception)
            {
                ExceptionCode = "Client-Control-E2CD854A",
                ResourceKey = "FailedToInitializeDatabaseExplorerTree",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInitializeDatabaseExplorerTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-811673F5
        //Failed to initiate sending test email messages;
        [ExceptionDisplay("Client-Control-811673F5", "811673F5", "Client", "Control", "FailedToInitiateSendingTestEmailMessages", "ControlUserException")]
        public static ControlUserException FailedToInitiateSendingTestEmailMessages(System.Exception exception)
        {
            // One exception argument, no format argument. The result carries code
            // Client-Control-811673F5 and the fixed text for
            // FailedToInitiateSendingTestEmailMessages.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInitiateSendingTestEmailMessages, exception)
            {
                ExceptionCode = "Client-Control-811673F5",
                ResourceKey = "FailedToInitiateSendingTestEmailMessages",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-A6B82A4E
        //Failed to insert current personalized link;
        [ExceptionDisplay("Client-Control-A6B82A4E", "A6B82A4E", "Client", "Control", "FailedToInsertCurrentPersonalizedLink", "ControlUserException")]
        public static ControlUserException FailedToInsertCurrentPersonalizedLink(System.Exception exception)
        {
            // First of the insert-link factories: FailedToInsertCurrentPersonalizedLink,
            // FailedToInsertForwardToFriendButton and FailedToInsertHyperlinkProvidedIntoTextbox
            // each wrap a cause under a distinct code.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInsertCurrentPersonalizedLink, exception)
            {
                ExceptionCode = "Client-Control-A6B82A4E",
                ResourceKey = "FailedToInsertCurrentPersonalizedLink",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInsertCurrentPersonalizedLink", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-FCECE313
        //Failed to insert forward to friend button;
        [ExceptionDisplay("Client-Control-FCECE313", "FCECE313", "Client", "Control", "FailedToInsertForwardToFriendButton", "ControlUserException")]
        public static ControlUserException FailedToInsertForwardToFriendButton(System.Exception exception)
        {
            // Built the same way as the personalized-link factory above. Only the code
            // Client-Control-FCECE313, the key and the resource property differ.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInsertForwardToFriendButton, exception)
            {
                ExceptionCode = "Client-Control-FCECE313",
                ResourceKey = "FailedToInsertForwardToFriendButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInsertForwardToFriendButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-D89F7A02
        //Failed to insert hyperlink provided into textbox;
        [ExceptionDisplay("Client-Control-D89F7A02", "D89F7A02", "Client", "Control", "FailedToInsertHyperlinkProvidedIntoTextbox", "ControlUserException")]
        public static ControlUserException FailedToInsertHyperlinkProvidedIntoTextbox(System.Exception exception)
        {
            // Wraps a failure to insert a hyperlink.
            // HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser further down takes
            // no arguments and carries no inner exception.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInsertHyperlinkProvidedIntoTextbox, exception)
            {
                ExceptionCode = "Client-Control-D89F7A02",
                ResourceKey = "FailedToInsertHyperlinkProvidedIntoTextbox",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInsertHyperlinkProvidedIntoTextbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-80A696F1
        //Failed to insert share content button;
        [ExceptionDisplay("Client-Control-80A696F1", "80A696F1", "Client", "Control", "FailedToInsertShareContentButton", "ControlUserException")]
        public static ControlUserException FailedToInsertShareContentButton(System.Exception exception)
        {
            // The insert counterpart of FailedToEditShareContentButton. It shares the same
            // construction but has its own code and key.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInsertShareContentButton, exception)
            {
                ExceptionCode = "Client-Control-80A696F1",
                ResourceKey = "FailedToInsertShareContentButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInsertShareContentButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-98229538
        //Failed to insert social button;
        [ExceptionDisplay("Client-Control-98229538", "98229538", "Client", "Control", "FailedToInsertSocialButton", "ControlUserException")]
        public static ControlUserException FailedToInsertSocialButton(System.Exception exception)
        {
            // The insert counterpart of FailedToEditSocialButton. The caught exception becomes
            // InnerException, and the user sees only the fixed resource text.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInsertSocialButton, exception)
            {
                ExceptionCode = "Client-Control-98229538",
                ResourceKey = "FailedToInsertSocialButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInsertSocialButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-76FA695
        //Failed to insert text provided into textbox;
        [ExceptionDisplay("Client-Control-76FA695", "76FA695", "Client", "Control", "FailedToInsertTextProvidedIntoTextbox", "ControlUserException")]
        public static ControlUserException FailedToInsertTextProvidedIntoTextbox(System.Exception exception)
        {
            // FailedToInsertTextProvidedIntoTextbox and the factory below differ only in code, key
            // and text. The inserted text itself is not added to Message by either one.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInsertTextProvidedIntoTextbox, exception)
            {
                ExceptionCode = "Client-Control-76FA695",
                ResourceKey = "FailedToInsertTextProvidedIntoTextbox",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInsertTextProvidedIntoTextbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-5A08166D
        //Failed to insert text provided into textbox at provided insert position;
        [ExceptionDisplay("Client-Control-5A08166D", "5A08166D", "Client", "Control", "FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition", "ControlUserException")]
        public static ControlUserException FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition(System.Exception exception)
        {
            // Code Client-Control-5A08166D covers an insert at a given position. The position is
            // not a parameter here, so it does not appear in Message.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition, exception)
            {
                ExceptionCode = "Client-Control-5A08166D",
                ResourceKey = "FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-1E7207A1
        //Failed to load list of dependent files;
        [ExceptionDisplay("Client-Control-1E7207A1", "1E7207A1", "Client", "Control", "FailedToLoadListOfDependentFiles", "ControlUserException")]
        public static ControlUserException FailedToLoadListOfDependentFiles(System.Exception exception)
        {
            // Wraps the cause under code Client-Control-1E7207A1.
            // FailedToShowListOfModifiedDependentFiles and
            // DependentFilesWorkerCompletedButNoErrorInformationWasProvided report other
            // dependent-file failures under separate codes.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToLoadListOfDependentFiles, exception)
            {
                ExceptionCode = "Client-Control-1E7207A1",
                ResourceKey = "FailedToLoadListOfDependentFiles",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToLoadListOfDependentFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-B1926787
        //Failed to load news feed;
        [ExceptionDisplay("Client-Control-B1926787", "B1926787", "Client", "Control", "FailedToLoadNewsFeed", "ControlUserException")]
        public static ControlUserException FailedToLoadNewsFeed(System.Exception exception)
        {
            // The feed factories are FailedToLoadNewsFeed, FailedToParseFeedForUrl,
            // FailedToShowFeedForUrl and FormatOfThisFeedIsNotCurrentlySupported. Only the two
            // ...ForUrl factories put an argument into Message.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToLoadNewsFeed, exception)
            {
                ExceptionCode = "Client-Control-B1926787",
                ResourceKey = "FailedToLoadNewsFeed",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToLoadNewsFeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-742FA620
        //Failed to load sample data;
        [ExceptionDisplay("Client-Control-742FA620", "742FA620", "Client", "Control", "FailedToLoadSampleData", "ControlUserException")]
        public static ControlUserException FailedToLoadSampleData(System.Exception exception)
        {
            // Wraps a cause while loading sample data. DataSampleIsEmptyOrCouldNotBeFound above
            // uses a separate code for a related case.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToLoadSampleData, exception)
            {
                ExceptionCode = "Client-Control-742FA620",
                ResourceKey = "FailedToLoadSampleData",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToLoadSampleData", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-7A7882D5
        //Failed to load serialiazor object from file;
        [ExceptionDisplay("Client-Control-7A7882D5", "7A7882D5", "Client", "Control", "FailedToLoadSerializorObjectFromFile", "ControlUserException")]
        public static ControlUserException FailedToLoadSerializorObjectFromFile(System.Exception exception)
        {
            // The key is spelled FailedToLoadSerializorObjectFromFile throughout. The lookup
            // literal and ResourceKey must keep that exact spelling, or GetString will not find
            // the entry.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToLoadSerializorObjectFromFile, exception)
            {
                ExceptionCode = "Client-Control-7A7882D5",
                ResourceKey = "FailedToLoadSerializorObjectFromFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToLoadSerializorObjectFromFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-FFC636C5
        //Failed to load storage item from Id;
        [ExceptionDisplay("Client-Control-FFC636C5", "FFC636C5", "Client", "Control", "FailedToLoadStorageItemFromId", "ControlUserException")]
        public static ControlUserException FailedToLoadStorageItemFromId(System.Exception exception)
        {
            // Stores the caught exception as InnerException. The Id that failed to load is not a
            // parameter, so it appears only if the inner exception records it.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToLoadStorageItemFromId, exception)
            {
                ExceptionCode = "Client-Control-FFC636C5",
                ResourceKey = "FailedToLoadStorageItemFromId",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToLoadStorageItemFromId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-B5EA5D63
        //Failed to open last approved file;
        [ExceptionDisplay("Client-Control-B5EA5D63", "B5EA5D63", "Client", "Control", "FailedToOpenLastApprovedFile", "ControlUserException")]
        public static ControlUserException FailedToOpenLastApprovedFile(System.Exception exception)
        {
            // FailedToOpenLastApprovedFile and FailedToOpenLatestFile below share the same
            // construction. Each has its own code, so callers choose the one matching the file
            // version they tried to open.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToOpenLastApprovedFile, exception)
            {
                ExceptionCode = "Client-Control-B5EA5D63",
                ResourceKey = "FailedToOpenLastApprovedFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToOpenLastApprovedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-CF269D75
        //Failed to open latest file;
        [ExceptionDisplay("Client-Control-CF269D75", "CF269D75", "Client", "Control", "FailedToOpenLatestFile", "ControlUserException")]
        public static ControlUserException FailedToOpenLatestFile(System.Exception exception)
        {
            // Code Client-Control-CF269D75, key FailedToOpenLatestFile, and one exception argument
            // that becomes InnerException.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToOpenLatestFile, exception)
            {
                ExceptionCode = "Client-Control-CF269D75",
                ResourceKey = "FailedToOpenLatestFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToOpenLatestFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-64B96FAF
        //Failed to parse feed for url: {0};
        [ExceptionDisplay("Client-Control-64B96FAF", "64B96FAF", "Client", "Control", "FailedToParseFeedForUrl", "ControlUserException")]
        public static ControlUserException FailedToParseFeedForUrl(System.Exception exception, object arg0)
        {
            var exception_ = (new ControlUserException(string.Format(UserExceptions.Control.FailedToParseFeedForUrl, arg0), exception)
            {
                ExceptionCode = "Client-Control-64B96FAF",
                ResourceKey = "FailedToParseFeedForUrl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same arg0, so a URL passed in appears in
                // both Message and InvariantMessage. Any argument, whether a string, a Uri or
                // null, is turned into text by string.Format, and null becomes an empty string.
                exception_.InvariantMessage = string.Format(UserExceptions.Control.ResourceManager.GetString("FailedToParseFeedForUrl", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-81F3805B
        //Failed to pasate special content from the clipboard to the rich-text editor;
        [ExceptionDisplay("Client-Control-81F3805B", "81F3805B", "Client", "Control", "FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor", "ControlUserException")]
        public static ControlUserException FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor(System.Exception exception)
        {
            // The paste direction of the clipboard pair. The key
            // FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor appears three times
            // in this method with the same spelling, and all three copies must stay aligned.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor, exception)
            {
                ExceptionCode = "Client-Control-81F3805B",
                ResourceKey = "FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-C6116A51
        //Failed to refresh the database item usage;
        [ExceptionDisplay("Client-Control-C6116A51", "C6116A51", "Client", "Control", "FailedToRefreshTheDatabaseItemUsage", "ControlUserException")]
        public static ControlUserException FailedToRefreshTheDatabaseItemUsage(System.Exception exception)
        {
            // Wraps the cause with code Client-Control-C6116A51. No format argument is taken, so
            // Message is the plain resource text.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToRefreshTheDatabaseItemUsage, exception)
            {
                ExceptionCode = "Client-Control-C6116A51",
                ResourceKey = "FailedToRefreshTheDatabaseItemUsage",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToRefreshTheDatabaseItemUsage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-367EA30
        //Failed to remove selected external metadata item from file;
        [ExceptionDisplay("Client-Control-367EA30", "367EA30", "Client", "Control", "FailedToRemoveSelectedExternalMetadataItemFromFile", "ControlUserException")]
        public static ControlUserException FailedToRemoveSelectedExternalMetadataItemFromFile(System.Exception exception)
        {
            // The removal counterpart of FailedToAddNewExternalMetadataItemToFile, built
            // identically and distinguished by code Client-Control-367EA30 and its own key.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToRemoveSelectedExternalMetadataItemFromFile, exception)
            {
                ExceptionCode = "Client-Control-367EA30",
                ResourceKey = "FailedToRemoveSelectedExternalMetadataItemFromFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToRemoveSelectedExternalMetadataItemFromFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-E2B46D92
        //Failed to remove selected meta items;
        [ExceptionDisplay("Client-Control-E2B46D92", "E2B46D92", "Client", "Control", "FailedToRemoveSelectedMetaItems", "ControlUserException")]
        public static ControlUserException FailedToRemoveSelectedMetaItems(System.Exception exception)
        {
            // Stores the caught exception as InnerException. FailedToAddANewMetaItem above is the
            // matching add failure under its own code.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToRemoveSelectedMetaItems, exception)
            {
                ExceptionCode = "Client-Control-E2B46D92",
                ResourceKey = "FailedToRemoveSelectedMetaItems",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToRemoveSelectedMetaItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-4F0F259D
        //Failed to remove selected text part;
        [ExceptionDisplay("Client-Control-4F0F259D", "4F0F259D", "Client", "Control", "FailedToRemoveSelectedTextPart", "ControlUserException")]
        public static ControlUserException FailedToRemoveSelectedTextPart(System.Exception exception)
        {
            // FailedToRemoveSelectedTextPart, FailedToShowListOfTextPartsThatCanBeAdded and
            // NoTextPartsHaveBeenConfiguredToBeAdded cover text parts. Only the last of these
            // takes no exception argument.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToRemoveSelectedTextPart, exception)
            {
                ExceptionCode = "Client-Control-4F0F259D",
                ResourceKey = "FailedToRemoveSelectedTextPart",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToRemoveSelectedTextPart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-620C26DB
        //Failed to retrieve chosen serializor object from chosen storage item;
        [ExceptionDisplay("Client-Control-620C26DB", "620C26DB", "Client", "Control", "FailedToRetrieveChosenSerializorObjectFromChosenStorageItem", "ControlUserException")]
        public static ControlUserException FailedToRetrieveChosenSerializorObjectFromChosenStorageItem(System.Exception exception)
        {
            // Wraps a cause, using the same Serializor spelling as
            // FailedToLoadSerializorObjectFromFile. The key literal must match the resource name
            // exactly for the invariant lookup.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToRetrieveChosenSerializorObjectFromChosenStorageItem, exception)
            {
                ExceptionCode = "Client-Control-620C26DB",
                ResourceKey = "FailedToRetrieveChosenSerializorObjectFromChosenStorageItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToRetrieveChosenSerializorObjectFromChosenStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-8D65589C
        //Failed to retrieve values;
        [ExceptionDisplay("Client-Control-8D65589C", "8D65589C", "Client", "Control", "FailedToRetrieveValues", "ControlUserException")]
        public static ControlUserException FailedToRetrieveValues()
        {
            // Has no parameters, so InnerException is always null.
            // FailedToRetrieveValuesForAttribute, directly below, requires an exception argument
            // instead.
            var exception = (new ControlUserException(UserExceptions.Control.FailedToRetrieveValues)
            {
                ExceptionCode = "Client-Control-8D65589C",
                ResourceKey = "FailedToRetrieveValues",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToRetrieveValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-7CE3FDE9
        //Failed to retrieve values for attribute;
        [ExceptionDisplay("Client-Control-7CE3FDE9", "7CE3FDE9", "Client", "Control", "FailedToRetrieveValuesForAttribute", "ControlUserException")]
        public static ControlUserException FailedToRetrieveValuesForAttribute(System.Exception exception)
        {
            // Requires an exception argument and stores it as InnerException. The attribute
            // concerned is not a parameter and does not appear in Message.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToRetrieveValuesForAttribute, exception)
            {
                ExceptionCode = "Client-Control-7CE3FDE9",
                ResourceKey = "FailedToRetrieveValuesForAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToRetrieveValuesForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-20F793A2
        //Failed to select text provided;
        [ExceptionDisplay("Client-Control-20F793A2", "20F793A2", "Client", "Control", "FailedToSelectTextProvided", "ControlUserException")]
        public static ControlUserException FailedToSelectTextProvided(System.Exception exception)
        {
            // One exception argument and the fixed text for FailedToSelectTextProvided. The text
            // that failed to be selected is not part of Message.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToSelectTextProvided, exception)
            {
                ExceptionCode = "Client-Control-20F793A2",
                ResourceKey = "FailedToSelectTextProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToSelectTextProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-3E9D4B99
        //Failed to show feed for url: {0};
        [ExceptionDisplay("Client-Control-3E9D4B99", "3E9D4B99", "Client", "Control", "FailedToShowFeedForUrl", "ControlUserException")]
        public static ControlUserException FailedToShowFeedForUrl(System.Exception exception, object arg0)
        {
            var exception_ = (new ControlUserException(string.Format(UserExceptions.Control.FailedToShowFeedForUrl, arg0), exception)
            {
                ExceptionCode = "Client-Control-3E9D4B99",
                ResourceKey = "FailedToShowFeedForUrl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same arg0, so both messages name the
                // same URL. Only the surrounding words can differ between them.
                exception_.InvariantMessage = string.Format(UserExceptions.Control.ResourceManager.GetString("FailedToShowFeedForUrl", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-2AC59D15
        //Failed to show list of modified dependent files;
        [ExceptionDisplay("Client-Control-2AC59D15", "2AC59D15", "Client", "Control", "FailedToShowListOfModifiedDependentFiles", "ControlUserException")]
        public static ControlUserException FailedToShowListOfModifiedDependentFiles(System.Exception exception)
        {
            // Wraps the cause with code Client-Control-2AC59D15. The list of modified files is not
            // passed in, so it does not appear in Message.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToShowListOfModifiedDependentFiles, exception)
            {
                ExceptionCode = "Client-Control-2AC59D15",
                ResourceKey = "FailedToShowListOfModifiedDependentFiles",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToShowListOfModifiedDependentFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-8B414B74
        //Failed to show list of pre-built layouts to choose from;
        [ExceptionDisplay("Client-Control-8B414B74", "8B414B74", "Client", "Control", "FailedToShowListOfPreBuiltLayoutsToChooseFrom", "ControlUserException")]
        public static ControlUserException FailedToShowListOfPreBuiltLayoutsToChooseFrom(System.Exception exception)
        {
            // One exception argument, stored as InnerException. The result carries code
            // Client-Control-8B414B74 and key FailedToShowListOfPreBuiltLayoutsToChooseFrom.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToShowListOfPreBuiltLayoutsToChooseFrom, exception)
            {
                ExceptionCode = "Client-Control-8B414B74",
                ResourceKey = "FailedToShowListOfPreBuiltLayoutsToChooseFrom",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToShowListOfPreBuiltLayoutsToChooseFrom", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-41B5190F
        //Failed to show list of text parts that can be added;
        [ExceptionDisplay("Client-Control-41B5190F", "41B5190F", "Client", "Control", "FailedToShowListOfTextPartsThatCanBeAdded", "ControlUserException")]
        public static ControlUserException FailedToShowListOfTextPartsThatCanBeAdded(System.Exception exception)
        {
            // Wraps a failure to show the addable text parts.
            // NoTextPartsHaveBeenConfiguredToBeAdded further down takes no exception argument.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToShowListOfTextPartsThatCanBeAdded, exception)
            {
                ExceptionCode = "Client-Control-41B5190F",
                ResourceKey = "FailedToShowListOfTextPartsThatCanBeAdded",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToShowListOfTextPartsThatCanBeAdded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-1B7543EE
        //Failed to start loading values for attribute provided;
        [ExceptionDisplay("Client-Control-1B7543EE", "1B7543EE", "Client", "Control", "FailedToStartLoadingValuesForAttributeProvided", "ControlUserException")]
        public static ControlUserException FailedToStartLoadingValuesForAttributeProvided(System.Exception exception)
        {
            // The value-loading factories are FailedToStartLoadingValuesForAttributeProvided,
            // FailedToStartLoadingValuesUsingNewSearchText and
            // FailedToStartValueListAsynchronousOperation. Each wraps a cause under a distinct
            // code.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToStartLoadingValuesForAttributeProvided, exception)
            {
                ExceptionCode = "Client-Control-1B7543EE",
                ResourceKey = "FailedToStartLoadingValuesForAttributeProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToStartLoadingValuesForAttributeProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-E5CA8BB
        //Failed to start loading values using new search text;
        [ExceptionDisplay("Client-Control-E5CA8BB", "E5CA8BB", "Client", "Control", "FailedToStartLoadingValuesUsingNewSearchText", "ControlUserException")]
        public static ControlUserException FailedToStartLoadingValuesUsingNewSearchText(System.Exception exception)
        {
            // Built the same way as the attribute-driven loader above. Only the code
            // Client-Control-E5CA8BB, the key and the resource text differ.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToStartLoadingValuesUsingNewSearchText, exception)
            {
                ExceptionCode = "Client-Control-E5CA8BB",
                ResourceKey = "FailedToStartLoadingValuesUsingNewSearchText",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToStartLoadingValuesUsingNewSearchText", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-8AF1B626
        //Failed to start search;
        [ExceptionDisplay("Client-Control-8AF1B626", "8AF1B626", "Client", "Control", "FailedToStartSearch", "ControlUserException")]
        public static ControlUserException FailedToStartSearch(System.Exception exception)
        {
            // Wraps a cause under code Client-Control-8AF1B626.
            // PleaseWaitUntilCurrentSearchHasCompleted further down takes no arguments and has no
            // inner exception.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToStartSearch, exception)
            {
                ExceptionCode = "Client-Control-8AF1B626",
                ResourceKey = "FailedToStartSearch",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToStartSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-50489D60
        //Failed to start value list asynchronous operation;
        [ExceptionDisplay("Client-Control-50489D60", "50489D60", "Client", "Control", "FailedToStartValueListAsynchronousOperation", "ControlUserException")]
        public static ControlUserException FailedToStartValueListAsynchronousOperation(System.Exception exception)
        {
            // Stores the caught exception as InnerException. The key
            // FailedToStartValueListAsynchronousOperation is used unchanged in ResourceKey and in
            // the invariant lookup.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToStartValueListAsynchronousOperation, exception)
            {
                ExceptionCode = "Client-Control-50489D60",
                ResourceKey = "FailedToStartValueListAsynchronousOperation",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToStartValueListAsynchronousOperation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-B32C83B8
        //Failed to update chart for attribute;
        [ExceptionDisplay("Client-Control-B32C83B8", "B32C83B8", "Client", "Control", "FailedToUpdateChartForAttribute", "ControlUserException")]
        public static ControlUserException FailedToUpdateChartForAttribute(System.Exception exception)
        {
            // Wraps the cause with code Client-Control-B32C83B8. The group of
            // SelectedAttributeCannotBeUsed... factories further down takes no exception argument.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToUpdateChartForAttribute, exception)
            {
                ExceptionCode = "Client-Control-B32C83B8",
                ResourceKey = "FailedToUpdateChartForAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToUpdateChartForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-D808C875
        //Failed to update current file approval status;
        [ExceptionDisplay("Client-Control-D808C875", "D808C875", "Client", "Control", "FailedToUpdateCurrentFileApprovalStatus", "ControlUserException")]
        public static ControlUserException FailedToUpdateCurrentFileApprovalStatus(System.Exception exception)
        {
            // One exception argument. The result carries the fixed text for
            // FailedToUpdateCurrentFileApprovalStatus and code Client-Control-D808C875.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToUpdateCurrentFileApprovalStatus, exception)
            {
                ExceptionCode = "Client-Control-D808C875",
                ResourceKey = "FailedToUpdateCurrentFileApprovalStatus",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToUpdateCurrentFileApprovalStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-E8C1B591
        //Failed to update list of visible tables;
        [ExceptionDisplay("Client-Control-E8C1B591", "E8C1B591", "Client", "Control", "FailedToUpdateListOfVisibleTables", "ControlUserException")]
        public static ControlUserException FailedToUpdateListOfVisibleTables(System.Exception exception)
        {
            // Stores the caught exception as InnerException. TableIsNoLongerAvailable further down
            // names a single table through its format argument.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToUpdateListOfVisibleTables, exception)
            {
                ExceptionCode = "Client-Control-E8C1B591",
                ResourceKey = "FailedToUpdateListOfVisibleTables",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToUpdateListOfVisibleTables", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-F39D4487
        //Failed to upload specified file;
        [ExceptionDisplay("Client-Control-F39D4487", "F39D4487", "Client", "Control", "FailedToUploadSpecifiedFile", "ControlUserException")]
        public static ControlUserException FailedToUploadSpecifiedFile(System.Exception exception)
        {
            // Wraps the upload failure. The file is not a parameter, so its name is not added to
            // Message.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToUploadSpecifiedFile, exception)
            {
                ExceptionCode = "Client-Control-F39D4487",
                ResourceKey = "FailedToUploadSpecifiedFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToUploadSpecifiedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-931B9877
        //Failed to view file information;
        [ExceptionDisplay("Client-Control-931B9877", "931B9877", "Client", "Control", "FailedToViewFileInformation", "ControlUserException")]
        public static ControlUserException FailedToViewFileInformation(System.Exception exception)
        {
            // Code Client-Control-931B9877. As in every wrapping factory here, the parameter named
            // exception becomes InnerException, and the local exception_ holds the new instance.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToViewFileInformation, exception)
            {
                ExceptionCode = "Client-Control-931B9877",
                ResourceKey = "FailedToViewFileInformation",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToViewFileInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-72FA7F5F
        //Failed to view fulfillment state chooser;
        [ExceptionDisplay("Client-Control-72FA7F5F", "72FA7F5F", "Client", "Control", "FailedToViewFulfillmentStateChooser", "ControlUserException")]
        public static ControlUserException FailedToViewFulfillmentStateChooser(System.Exception exception)
        {
            // One exception argument and the fixed text for FailedToViewFulfillmentStateChooser.
            // The invariant copy is added under the same culture test as elsewhere.
            var exception_ = (new ControlUserException(UserExceptions.Control.FailedToViewFulfillmentStateChooser, exception)
            {
                ExceptionCode = "Client-Control-72FA7F5F",
                ResourceKey = "FailedToViewFulfillmentStateChooser",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FailedToViewFulfillmentStateChooser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-25A87C03
        //Format of this feed is not currently supported.;
        [ExceptionDisplay("Client-Control-25A87C03", "25A87C03", "Client", "Control", "FormatOfThisFeedIsNotCurrentlySupported", "ControlUserException")]
        public static ControlUserException FormatOfThisFeedIsNotCurrentlySupported()
        {
            // Takes no arguments, so the result has no inner exception and a constant Message for
            // a given resource culture.
            var exception = (new ControlUserException(UserExceptions.Control.FormatOfThisFeedIsNotCurrentlySupported)
            {
                ExceptionCode = "Client-Control-25A87C03",
                ResourceKey = "FormatOfThisFeedIsNotCurrentlySupported",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("FormatOfThisFeedIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-D40F6D76
        //The HTML content could not be loaded and converted to rich-text format because the HTML content did not contain a body tag. Content was: {0};
        [ExceptionDisplay("Client-Control-D40F6D76", "D40F6D76", "Client", "Control", "HtmlCouldNotBeConvertedToRichText", "ControlUserException")]
        public static ControlUserException HtmlCouldNotBeConvertedToRichText(System.Exception exception, object arg0)
        {
            // arg0 is placed into the template, so the offending content becomes part of Message.
            // If arg0 is "<p>Hi</p>", Message ends "Content was: <p>Hi</p>", assuming the template
            // shown above. Large content yields an equally large message.
            var exception_ = (new ControlUserException(string.Format(UserExceptions.Control.HtmlCouldNotBeConvertedToRichText, arg0), exception)
            {
                ExceptionCode = "Client-Control-D40F6D76",
                ResourceKey = "HtmlCouldNotBeConvertedToRichText",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template. The content therefore
                // appears twice on the exception when the resource culture is not invariant.
                exception_.InvariantMessage = string.Format(UserExceptions.Control.ResourceManager.GetString("HtmlCouldNotBeConvertedToRichText", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-BC8F8F43
        //The hyperlink selected doesn't start with http or https so cannot be opened in a web browser.;
        [ExceptionDisplay("Client-Control-BC8F8F43", "BC8F8F43", "Client", "Control", "HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "ControlUserException")]
        public static ControlUserException HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            // Takes no arguments; the hyperlink that was rejected is not carried in Message or in
            // any field set here.
            var exception = (new ControlUserException(UserExceptions.Control.HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser)
            {
                ExceptionCode = "Client-Control-BC8F8F43",
                ResourceKey = "HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-718CB97
        //The message list contains no message slots to display content in.;
        [ExceptionDisplay("Client-Control-718CB97", "718CB97", "Client", "Control", "MessageListContainsNoMessageSlotsToDisplayContent", "ControlUserException")]
        public static ControlUserException MessageListContainsNoMessageSlotsToDisplayContent()
        {
            // Parameterless, with code Client-Control-718CB97 and a null InnerException.
            // FailedToEditInboundMessageListAsset above wraps a cause instead.
            var exception = (new ControlUserException(UserExceptions.Control.MessageListContainsNoMessageSlotsToDisplayContent)
            {
                ExceptionCode = "Client-Control-718CB97",
                ResourceKey = "MessageListContainsNoMessageSlotsToDisplayContent",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("MessageListContainsNoMessageSlotsToDisplayContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-CFF5148E
        //No text parts have been configured to be added;
        [ExceptionDisplay("Client-Control-CFF5148E", "CFF5148E", "Client", "Control", "NoTextPartsHaveBeenConfiguredToBeAdded", "ControlUserException")]
        public static ControlUserException NoTextPartsHaveBeenConfiguredToBeAdded()
        {
            // Takes no arguments, so the result has a null InnerException. The other text-part
            // factories in this class wrap a caught exception.
            var exception = (new ControlUserException(UserExceptions.Control.NoTextPartsHaveBeenConfiguredToBeAdded)
            {
                ExceptionCode = "Client-Control-CFF5148E",
                ResourceKey = "NoTextPartsHaveBeenConfiguredToBeAdded",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("NoTextPartsHaveBeenConfiguredToBeAdded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-3C6D2EFA
        //One or more items above are invalid;
        [ExceptionDisplay("Client-Control-3C6D2EFA", "3C6D2EFA", "Client", "Control", "OneOrMoreItemsAboveAreInvalid", "ControlUserException")]
        public static ControlUserException OneOrMoreItemsAboveAreInvalid(System.Exception exception)
        {
            // Although the text refers to items above being invalid, this factory requires an
            // exception argument and stores it as InnerException under code
            // Client-Control-3C6D2EFA.
            var exception_ = (new ControlUserException(UserExceptions.Control.OneOrMoreItemsAboveAreInvalid, exception)
            {
                ExceptionCode = "Client-Control-3C6D2EFA",
                ResourceKey = "OneOrMoreItemsAboveAreInvalid",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("OneOrMoreItemsAboveAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-A5DD93B7
        //Please change editor to use HTML before attempting to load content from existing file;
        [ExceptionDisplay("Client-Control-A5DD93B7", "A5DD93B7", "Client", "Control", "PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile", "ControlUserException")]
        public static ControlUserException PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile()
        {
            // Parameterless, under code Client-Control-A5DD93B7. It stands apart from
            // FailedToChangeEditorToUseHtmlMode, which wraps a cause under its own code.
            var exception = (new ControlUserException(UserExceptions.Control.PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile)
            {
                ExceptionCode = "Client-Control-A5DD93B7",
                ResourceKey = "PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-26F8C2EB
        //Please wait until current search has completed;
        [ExceptionDisplay("Client-Control-26F8C2EB", "26F8C2EB", "Client", "Control", "PleaseWaitUntilCurrentSearchHasCompleted", "ControlUserException")]
        public static ControlUserException PleaseWaitUntilCurrentSearchHasCompleted()
        {
            // Takes no arguments, so every call yields the same code and key, and InnerException
            // is null.
            var exception = (new ControlUserException(UserExceptions.Control.PleaseWaitUntilCurrentSearchHasCompleted)
            {
                ExceptionCode = "Client-Control-26F8C2EB",
                ResourceKey = "PleaseWaitUntilCurrentSearchHasCompleted",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("PleaseWaitUntilCurrentSearchHasCompleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-79619C4D
        //Plugin designer for type provided could not be found: {0};
        [ExceptionDisplay("Client-Control-79619C4D", "79619C4D", "Client", "Control", "PluginDesignerForTypeProvidedCouldNotBeFound", "ControlUserException")]
        public static ControlUserException PluginDesignerForTypeProvidedCouldNotBeFound(System.Exception exception, object arg0)
        {
            // arg0 fills {0}. If arg0 is a Type, string.Format uses its ToString and prints the
            // full type name, so a type Gallery in namespace Plugins yields "...could not be
            // found: Plugins.Gallery". The cause is kept as InnerException.
            var exception_ = (new ControlUserException(string.Format(UserExceptions.Control.PluginDesignerForTypeProvidedCouldNotBeFound, arg0), exception)
            {
                ExceptionCode = "Client-Control-79619C4D",
                ResourceKey = "PluginDesignerForTypeProvidedCouldNotBeFound",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // The invariant text receives the same arg0 and so names the same type. A null
                // arg0 leaves the text ending in an empty string after the colon.
                exception_.InvariantMessage = string.Format(UserExceptions.Control.ResourceManager.GetString("PluginDesignerForTypeProvidedCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-6C8EAC9C
        //Plugin designer found for type {0} does not create IContentInsert instance.;
        [ExceptionDisplay("Client-Control-6C8EAC9C", "6C8EAC9C", "Client", "Control", "PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance", "ControlUserException")]
        public static ControlUserException PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance(System.Exception exception, object arg0)
        {
            // Here {0} sits inside the template rather than at its end, so arg0 appears
            // mid-sentence: with the template noted above and arg0 "Plugins.Gallery", Message
            // reads "Plugin designer found for type Plugins.Gallery does not create IContentInsert
            // instance."
            var exception_ = (new ControlUserException(string.Format(UserExceptions.Control.PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance, arg0), exception)
            {
                ExceptionCode = "Client-Control-6C8EAC9C",
                ResourceKey = "PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same arg0. When the resource culture is
                // invariant, this step is skipped and Message alone holds the formatted text.
                exception_.InvariantMessage = string.Format(UserExceptions.Control.ResourceManager.GetString("PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-70868485
        //The selected attribute cannot be used as it cannot be used in database queries, please choose another;
        [ExceptionDisplay("Client-Control-70868485", "70868485", "Client", "Control", "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries()
        {
            // First of five SelectedAttributeCannotBeUsed... factories. All five take no
            // arguments, carry no inner exception, and differ only in code, key and text.
            var exception = (new ControlUserException(UserExceptions.Control.SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries)
            {
                ExceptionCode = "Client-Control-70868485",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-FF17590D
        //The selected attribute cannot be used as it does not expose any values, please choose another;
        [ExceptionDisplay("Client-Control-FF17590D", "FF17590D", "Client", "Control", "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues()
        {
            // Parameterless, under code Client-Control-FF17590D. Callers choose among the sibling
            // factories by the reason an attribute was rejected; nothing in the exception records
            // the attribute itself.
            var exception = (new ControlUserException(UserExceptions.Control.SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues)
            {
                ExceptionCode = "Client-Control-FF17590D",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-4BAD2A2
        //The selected attribute cannot be used as it is not a parameter attribute, please choose another;
        [ExceptionDisplay("Client-Control-4BAD2A2", "4BAD2A2", "Client", "Control", "SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute()
        {
            // Code Client-Control-4BAD2A2 with key
            // SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute.
            // SelectedAttributeCannotBeUsedInThisContext below uses a separate code and key.
            var exception = (new ControlUserException(UserExceptions.Control.SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute)
            {
                ExceptionCode = "Client-Control-4BAD2A2",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-F368BC83
        //The selected attribute cannot be used as it is not numeric, please choose another;
        [ExceptionDisplay("Client-Control-F368BC83", "F368BC83", "Client", "Control", "SelectedAttributeCannotBeUsedAsItIsNotNumeric", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItIsNotNumeric()
        {
            // Parameterless, with code Client-Control-F368BC83. Message is the plain resource
            // text, and no format argument is involved.
            var exception = (new ControlUserException(UserExceptions.Control.SelectedAttributeCannotBeUsedAsItIsNotNumeric)
            {
                ExceptionCode = "Client-Control-F368BC83",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItIsNotNumeric",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotNumeric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-25F1E6E0
        //The selected attribute cannot be used in this context as it it not a parameter, please choose another;
        [ExceptionDisplay("Client-Control-25F1E6E0", "25F1E6E0", "Client", "Control", "SelectedAttributeCannotBeUsedInThisContext", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedInThisContext()
        {
            // Last of the attribute-rejection factories. Its key
            // SelectedAttributeCannotBeUsedInThisContext is shorter than the others in the group
            // but is used the same way in ResourceKey and in the lookup.
            var exception = (new ControlUserException(UserExceptions.Control.SelectedAttributeCannotBeUsedInThisContext)
            {
                ExceptionCode = "Client-Control-25F1E6E0",
                ResourceKey = "SelectedAttributeCannotBeUsedInThisContext",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedInThisContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-C8A6F411
        //Table '{0}' is no longer available.;
        [ExceptionDisplay("Client-Control-C8A6F411", "C8A6F411", "Client", "Control", "TableIsNoLongerAvailable", "ControlUserException")]
        public static ControlUserException TableIsNoLongerAvailable(object arg0)
        {
            // The only formatting factory without an inner exception, so it uses the one-argument
            // constructor. If arg0 is "Orders" and the template is the one recorded above, Message
            // reads "Table 'Orders' is no longer available."
            var exception = (new ControlUserException(string.Format(UserExceptions.Control.TableIsNoLongerAvailable, arg0))
            {
                ExceptionCode = "Client-Control-C8A6F411",
                ResourceKey = "TableIsNoLongerAvailable",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template. A null arg0 produces empty
                // quotes in both messages: Table '' is no longer available.
                exception.InvariantMessage = string.Format(UserExceptions.Control.ResourceManager.GetString("TableIsNoLongerAvailable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-33B78A91
        //There is no content in chosen file.;
        [ExceptionDisplay("Client-Control-33B78A91", "33B78A91", "Client", "Control", "ThereIsNoContentInChosenFile", "ControlUserException")]
        public static ControlUserException ThereIsNoContentInChosenFile()
        {
            // Takes no arguments; the chosen file is not named in Message, and InnerException is
            // null.
            var exception = (new ControlUserException(UserExceptions.Control.ThereIsNoContentInChosenFile)
            {
                ExceptionCode = "Client-Control-33B78A91",
                ResourceKey = "ThereIsNoContentInChosenFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("ThereIsNoContentInChosenFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-D7D08F39
        //This share content button type is not currently supported;
        [ExceptionDisplay("Client-Control-D7D08F39", "D7D08F39", "Client", "Control", "ThisShareContentButtonTypeIsNotCurrentlySupported", "ControlUserException")]
        public static ControlUserException ThisShareContentButtonTypeIsNotCurrentlySupported()
        {
            // Parameterless, so the unsupported button type is not recorded.
            // ThisSocialButtonTypeIsNotCurrentlySupported below requires an exception argument
            // instead.
            var exception = (new ControlUserException(UserExceptions.Control.ThisShareContentButtonTypeIsNotCurrentlySupported)
            {
                ExceptionCode = "Client-Control-D7D08F39",
                ResourceKey = "ThisShareContentButtonTypeIsNotCurrentlySupported",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("ThisShareContentButtonTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        // Client-Control-4EDC6E0E
        //This social button type is not currently supported;
        [ExceptionDisplay("Client-Control-4EDC6E0E", "4EDC6E0E", "Client", "Control", "ThisSocialButtonTypeIsNotCurrentlySupported", "ControlUserException")]
        public static ControlUserException ThisSocialButtonTypeIsNotCurrentlySupported(System.Exception exception)
        {
            // Requires an exception argument and stores it as InnerException, unlike the
            // share-content counterpart above, which takes none. Callers therefore need an
            // exception, or null, to pass.
            var exception_ = (new ControlUserException(UserExceptions.Control.ThisSocialButtonTypeIsNotCurrentlySupported, exception)
            {
                ExceptionCode = "Client-Control-4EDC6E0E",
                ResourceKey = "ThisSocialButtonTypeIsNotCurrentlySupported",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception_.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("ThisSocialButtonTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_.AddMetadata<ControlUserException>();
        }
        // Client-Control-D7577144
        //Web form contains no parameters;
        [ExceptionDisplay("Client-Control-D7577144", "D7577144", "Client", "Control", "WebFormContainsNoParameters", "ControlUserException")]
        public static ControlUserException WebFormContainsNoParameters()
        {
            // Parameterless, under code Client-Control-D7577144. The result has a null
            // InnerException and the fixed text for WebFormContainsNoParameters.
            var exception = (new ControlUserException(UserExceptions.Control.WebFormContainsNoParameters)
            {
                ExceptionCode = "Client-Control-D7577144",
                ResourceKey = "WebFormContainsNoParameters",
                ResourceFileName = "Control",
                ResourceGroupName = "Client"
            });
            if (!UserExceptions.Control.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Control.ResourceManager.GetString("WebFormContainsNoParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, AddMetadata runs on the fully populated instance, and its
            // return value is what the caller throws.
            return exception.AddMetadata<ControlUserException>();
        }
    }
}
