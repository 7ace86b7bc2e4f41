/*
 * Builds localized, user-facing exceptions of type ControlUserException through one static factory
 * per message in the Control resource set of the Client group. Each named factory reads its text
 * from the Control resource class, formats it with a single argument when it takes one, and
 * creates the exception through one of the three constructors. An object initializer then replaces
 * the DynamicMessage defaults that the constructor body set. When Control.Culture is not judged
 * invariant, an invariant-culture copy of the text goes into InvariantMessage. Every factory ends
 * with AddMetadata<ControlUserException>() and returns that result rather than throwing it, so the
 * caller decides when to throw.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    
    
    /// <summary>
    /// Inherits UserException and declares no fields of its own. ResourceFileName,
    /// ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage are inherited, and this
    /// class only assigns them. Each ExceptionDisplay attribute below repeats values its method
    /// assigns, in this order: the full code, the code suffix, the group name, the file name, the
    /// factory's own name and the class name.
    /// </summary>
    public class ControlUserException : PelneRex.Shared.Exceptions.UserException
    {
        
        /// <summary>
        /// Leaves the message to the base class's parameterless constructor and sets the generic
        /// values: file Control, group Client, key DynamicMessage and code Client-Control-0000000.
        /// The WithMessage factories keep these values unchanged.
        /// </summary>
        public ControlUserException()
        {
            // The same four assignments appear in all three constructors. Whichever overload a
            // factory picks, the properties start from these values before any object initializer
            // runs.
            this.ResourceFileName = "Control";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Control-0000000";
        }
        
        /// <summary>
        /// Hands the already-built message text to the base constructor. Named factories that have
        /// no inner exception use this overload and then overwrite ResourceKey and ExceptionCode in
        /// their initializers.
        /// </summary>
        public ControlUserException(string message) : 
                base(message)
        {
            this.ResourceFileName = "Control";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Control-0000000";
        }
        
        /// <summary>
        /// Hands both the message and the caught exception to the base constructor unchanged. Every
        /// named factory that takes a System.Exception parameter goes through this overload.
        /// </summary>
        public ControlUserException(string message, System.Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "Control";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Control-0000000";
        }
        
        /// <summary>
        /// Wraps caller-supplied text with no resource lookup, so the constructor's DynamicMessage
        /// key and Client-Control-0000000 code stay in place. This factory sets no
        /// InvariantMessage. The text reaches the user in whatever language the caller wrote it.
        /// The attribute names the display entry WithMessage even though ResourceKey stays
        /// DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Client-Control-0000000", "0000000", "Client", "Control", "WithMessage", "ControlUserException")]
        public static ControlUserException WithMessage(string message)
        {
            // Returns the result of AddMetadata rather than the freshly constructed object.
            // Callers must use the returned value and throw it themselves.
            return new ControlUserException(message).AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Does the same as the single-argument WithMessage but also forwards the caught exception
        /// as the inner exception. Code and key come from the two-argument constructor, so both
        /// overloads produce Client-Control-0000000 with key DynamicMessage.
        /// </summary>
        public static ControlUserException WithMessage(string message, System.Exception exception)
        {
            return new ControlUserException(message, exception).AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Shows the pattern every parameterless named factory follows: look up the localized text,
        /// construct, override code and key, add the invariant copy if needed, then call
        /// AddMetadata. The result carries ExceptionCode Client-Control-83183D58, which is the
        /// prefix Client-Control- followed by the attribute's second argument 83183D58. The
        /// attribute's first argument and the initializer's ExceptionCode must be kept identical by
        /// hand.
        /// </summary>
        [ExceptionDisplay("Client-Control-83183D58", "83183D58", "Client", "Control", "AddressProvidedIsNotValid", "ControlUserException")]
        public static ControlUserException AddressProvidedIsNotValid()
        {
            // The text is read once, at the moment the factory runs, and is fixed in Message from
            // then on. A later change of resource culture does not alter an exception that already
            // exists.
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.AddressProvidedIsNotValid;
            // An object initializer runs after the constructor body, so these values replace
            // DynamicMessage and the default code. ResourceFileName and ResourceGroupName are
            // assigned the same values the constructor already set, so those two end up unchanged.
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-83183D58",
                ResourceKey = "AddressProvidedIsNotValid",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Control.Culture is re-read on every call, so changing it between calls changes
            // whether later exceptions get an invariant copy. When IsInvariantUICulture returns
            // true, this block is skipped and the factory never assigns InvariantMessage.
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // The lookup uses the key string in the invariant culture, so the key must match
                // the resource entry name exactly. If the key is missing, GetString yields null
                // and InvariantMessage is null.
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("AddressProvidedIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after code, key, Message and InvariantMessage are all final,
            // so it works on the finished object. Moving any assignment below this call would
            // leave it out of whatever AddMetadata records.
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Formatted variant: takes the caught exception plus one value for the text's {0}
        /// placeholder. It formats the localized text and the invariant text with the same arg0, so
        /// the two messages differ only in their template. The code is Client-Control-83FA4DB5,
        /// distinct from the unformatted AddressProvidedIsNotValid.
        /// </summary>
        [ExceptionDisplay("Client-Control-83FA4DB5", "83FA4DB5", "Client", "Control", "AddressProvidedIsNotValidWithMessage", "ControlUserException")]
        public static ControlUserException AddressProvidedIsNotValidWithMessage(System.Exception exception, object arg0)
        {
            // The resource text may use only placeholder {0}, because only one argument is
            // supplied; a {1} would make string.Format throw FormatException. A null arg0 is
            // written as an empty string. For a template of the form "A {0} B" and arg0 = 42,
            // Message becomes "A 42 B".
            string Message = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.AddressProvidedIsNotValidWithMessage, arg0);
            // The local is named exception1 only because the parameter already holds the name
            // exception. The parameter is what becomes the inner exception.
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-83FA4DB5",
                ResourceKey = "AddressProvidedIsNotValidWithMessage",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // Here a missing invariant entry does not simply leave a null: GetString would
                // return null and string.Format throws ArgumentNullException on a null format. The
                // key therefore has to exist in the neutral resources whenever this branch runs.
                exception1.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("AddressProvidedIsNotValidWithMessage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The local that was built and modified above is the one passed to AddMetadata. The
            // parameter named exception is reachable only as the inner exception given to the
            // constructor.
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Takes no exception and no argument, so it uses the message-only constructor and yields
        /// code Client-Control-4F4E830 with key AssetChosenCannotBeUsedAsHtmlTemplate. This suffix
        /// has seven characters where most have eight. The code and the attribute both copy it
        /// literally, and nothing in this class depends on a fixed suffix width.
        /// </summary>
        [ExceptionDisplay("Client-Control-4F4E830", "4F4E830", "Client", "Control", "AssetChosenCannotBeUsedAsHtmlTemplate", "ControlUserException")]
        public static ControlUserException AssetChosenCannotBeUsedAsHtmlTemplate()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.AssetChosenCannotBeUsedAsHtmlTemplate;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-4F4E830",
                ResourceKey = "AssetChosenCannotBeUsedAsHtmlTemplate",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The check runs after the initializer. When it is skipped, the exception still has
            // its localized Message and its final code and key.
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("AssetChosenCannotBeUsedAsHtmlTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception: the localized ChosenFileCouldNotBeLoaded text becomes the
        /// message, and the argument goes to the two-argument constructor as the inner exception.
        /// The entry takes no format argument, so any detail about which file failed or why is
        /// carried only by that inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Control-5B8BAA1C", "5B8BAA1C", "Client", "Control", "ChosenFileCouldNotBeLoaded", "ControlUserException")]
        public static ControlUserException ChosenFileCouldNotBeLoaded(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.ChosenFileCouldNotBeLoaded;
            // Renaming this entry means changing several literals together: the Control property,
            // ResourceKey, the GetString key and the method name in the attribute. The compiler
            // checks only the property; the string literals fail silently.
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-5B8BAA1C",
                ResourceKey = "ChosenFileCouldNotBeLoaded",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("ChosenFileCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory for the ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode
        /// entry, code Client-Control-1BA70E32. With no inner exception and no argument, Message
        /// and InvariantMessage differ only in the culture that this same entry is read in.
        /// </summary>
        [ExceptionDisplay("Client-Control-1BA70E32", "1BA70E32", "Client", "Control", "ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode", "ControlUserException")]
        public static ControlUserException ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-1BA70E32",
                ResourceKey = "ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the supplied exception under the DataSampleIsEmptyOrCouldNotBeFound entry with
        /// code Client-Control-7BBB5919. There is no overload without an exception, so this factory
        /// always builds through the two-argument constructor, even for the empty case its key
        /// names.
        /// </summary>
        [ExceptionDisplay("Client-Control-7BBB5919", "7BBB5919", "Client", "Control", "DataSampleIsEmptyOrCouldNotBeFound", "ControlUserException")]
        public static ControlUserException DataSampleIsEmptyOrCouldNotBeFound(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.DataSampleIsEmptyOrCouldNotBeFound;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-7BBB5919",
                ResourceKey = "DataSampleIsEmptyOrCouldNotBeFound",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("DataSampleIsEmptyOrCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Builds the DependentFilesWorkerCompletedButNoErrorInformationWasProvided exception
        /// around whatever exception the caller passes, code Client-Control-7E55B2B3. Apart from
        /// the fixed text, this method adds no information about the worker.
        /// </summary>
        [ExceptionDisplay("Client-Control-7E55B2B3", "7E55B2B3", "Client", "Control", "DependentFilesWorkerCompletedButNoErrorInformationWasProvided", "ControlUserException")]
        public static ControlUserException DependentFilesWorkerCompletedButNoErrorInformationWasProvided(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.DependentFilesWorkerCompletedButNoErrorInformationWasProvided;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-7E55B2B3",
                ResourceKey = "DependentFilesWorkerCompletedButNoErrorInformationWasProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("DependentFilesWorkerCompletedButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// The EmbeddingThisLinkWillCauseCircularReference text stands alone, so the factory takes
        /// no inner exception or argument and uses the message-only constructor. Code is
        /// Client-Control-FF659F38. The circularity check itself happens at the call site, not
        /// here.
        /// </summary>
        [ExceptionDisplay("Client-Control-FF659F38", "FF659F38", "Client", "Control", "EmbeddingThisLinkWillCauseCircularReference", "ControlUserException")]
        public static ControlUserException EmbeddingThisLinkWillCauseCircularReference()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.EmbeddingThisLinkWillCauseCircularReference;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-FF659F38",
                ResourceKey = "EmbeddingThisLinkWillCauseCircularReference",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("EmbeddingThisLinkWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps a caught exception under the ErrorOccurredWhileSearchingForItems entry, code
        /// Client-Control-E98E3DFF. This factory covers a search that failed while running;
        /// FailedToStartSearch and PleaseWaitUntilCurrentSearchHasCompleted have their own codes.
        /// </summary>
        [ExceptionDisplay("Client-Control-E98E3DFF", "E98E3DFF", "Client", "Control", "ErrorOccurredWhileSearchingForItems", "ControlUserException")]
        public static ControlUserException ErrorOccurredWhileSearchingForItems(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.ErrorOccurredWhileSearchingForItems;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-E98E3DFF",
                ResourceKey = "ErrorOccurredWhileSearchingForItems",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("ErrorOccurredWhileSearchingForItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under ErrorOccurredWhileUpdatingListOfValidationIssues, code
        /// Client-Control-88B773A8. The factory only builds the object; the caller still has to
        /// throw it or hand it on.
        /// </summary>
        [ExceptionDisplay("Client-Control-88B773A8", "88B773A8", "Client", "Control", "ErrorOccurredWhileUpdatingListOfValidationIssues", "ControlUserException")]
        public static ControlUserException ErrorOccurredWhileUpdatingListOfValidationIssues(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.ErrorOccurredWhileUpdatingListOfValidationIssues;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-88B773A8",
                ResourceKey = "ErrorOccurredWhileUpdatingListOfValidationIssues",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("ErrorOccurredWhileUpdatingListOfValidationIssues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToAddANewAttribute, code Client-Control-D97FF5A2. Each
        /// call creates a new instance, so two failures produce two separate objects with the same
        /// code and text but their own inner exceptions.
        /// </summary>
        [ExceptionDisplay("Client-Control-D97FF5A2", "D97FF5A2", "Client", "Control", "FailedToAddANewAttribute", "ControlUserException")]
        public static ControlUserException FailedToAddANewAttribute(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToAddANewAttribute;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-D97FF5A2",
                ResourceKey = "FailedToAddANewAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToAddANewAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the exception under FailedToAddANewMetaItem with code Client-Control-CC422C08.
        /// ResourceKey stores the entry name alongside ResourceFileName Control and
        /// ResourceGroupName Client; together the three name where the text came from.
        /// ExceptionCode names the factory.
        /// </summary>
        [ExceptionDisplay("Client-Control-CC422C08", "CC422C08", "Client", "Control", "FailedToAddANewMetaItem", "ControlUserException")]
        public static ControlUserException FailedToAddANewMetaItem(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToAddANewMetaItem;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-CC422C08",
                ResourceKey = "FailedToAddANewMetaItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToAddANewMetaItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Code Client-Control-6C7D089D, inner exception chained.
        /// FailedToRemoveSelectedExternalMetadataItemFromFile is the matching factory for removal,
        /// with its own code 367EA30, so adding and removing stay distinguishable.
        /// </summary>
        [ExceptionDisplay("Client-Control-6C7D089D", "6C7D089D", "Client", "Control", "FailedToAddNewExternalMetadataItemToFile", "ControlUserException")]
        public static ControlUserException FailedToAddNewExternalMetadataItemToFile(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToAddNewExternalMetadataItemToFile;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-6C7D089D",
                ResourceKey = "FailedToAddNewExternalMetadataItemToFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToAddNewExternalMetadataItemToFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory with code Client-Control-3493B1AE and key
        /// FailedToAddNewToolbarButtonToControl. The key appears in the initializer and again in
        /// the invariant lookup, and the two literals must match for InvariantMessage to hold the
        /// same entry as Message.
        /// </summary>
        [ExceptionDisplay("Client-Control-3493B1AE", "3493B1AE", "Client", "Control", "FailedToAddNewToolbarButtonToControl", "ControlUserException")]
        public static ControlUserException FailedToAddNewToolbarButtonToControl(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToAddNewToolbarButtonToControl;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-3493B1AE",
                ResourceKey = "FailedToAddNewToolbarButtonToControl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToAddNewToolbarButtonToControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception with code Client-Control-E06A48A0.
        /// AssetChosenCannotBeUsedAsHtmlTemplate takes no exception and has a different code, so
        /// the two cases can be told apart by code alone.
        /// </summary>
        [ExceptionDisplay("Client-Control-E06A48A0", "E06A48A0", "Client", "Control", "FailedToApplySelectedHtmlTemplateToPageLayout", "ControlUserException")]
        public static ControlUserException FailedToApplySelectedHtmlTemplateToPageLayout(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToApplySelectedHtmlTemplateToPageLayout;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-E06A48A0",
                ResourceKey = "FailedToApplySelectedHtmlTemplateToPageLayout",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToApplySelectedHtmlTemplateToPageLayout", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// One of a pair with FailedToChangeEditorToUseRichTextMode. Both chain an inner exception
        /// but have separate keys and codes, A7383DA5 here, so the code records which of the two
        /// modes was being switched to.
        /// </summary>
        [ExceptionDisplay("Client-Control-A7383DA5", "A7383DA5", "Client", "Control", "FailedToChangeEditorToUseHtmlMode", "ControlUserException")]
        public static ControlUserException FailedToChangeEditorToUseHtmlMode(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToChangeEditorToUseHtmlMode;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-A7383DA5",
                ResourceKey = "FailedToChangeEditorToUseHtmlMode",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToChangeEditorToUseHtmlMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Counterpart of FailedToChangeEditorToUseHtmlMode with the same shape; only the entry
        /// read and the code Client-Control-F087DFD5 differ.
        /// </summary>
        [ExceptionDisplay("Client-Control-F087DFD5", "F087DFD5", "Client", "Control", "FailedToChangeEditorToUseRichTextMode", "ControlUserException")]
        public static ControlUserException FailedToChangeEditorToUseRichTextMode(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToChangeEditorToUseRichTextMode;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-F087DFD5",
                ResourceKey = "FailedToChangeEditorToUseRichTextMode",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToChangeEditorToUseRichTextMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory, code Client-Control-CDD06FB9. The invariant copy comes from
        /// ResourceManager.GetString with CultureInfo.InvariantCulture, which resolves to the
        /// neutral resources rather than a satellite culture, so the InvariantMessage text does not
        /// depend on the user's language.
        /// </summary>
        [ExceptionDisplay("Client-Control-CDD06FB9", "CDD06FB9", "Client", "Control", "FailedToCopyContentFromTheRichTextEditorToTheClipboard", "ControlUserException")]
        public static ControlUserException FailedToCopyContentFromTheRichTextEditorToTheClipboard(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToCopyContentFromTheRichTextEditorToTheClipboard;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-CDD06FB9",
                ResourceKey = "FailedToCopyContentFromTheRichTextEditorToTheClipboard",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToCopyContentFromTheRichTextEditorToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// FailedToDownloadAndExportTheUsageList and FailedToExportTheUsageList are separate
        /// factories with separate codes, 16725589 here. They share the same structure, so choosing
        /// one over the other changes only the text and the code.
        /// </summary>
        [ExceptionDisplay("Client-Control-16725589", "16725589", "Client", "Control", "FailedToDownloadAndExportTheUsageList", "ControlUserException")]
        public static ControlUserException FailedToDownloadAndExportTheUsageList(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToDownloadAndExportTheUsageList;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-16725589",
                ResourceKey = "FailedToDownloadAndExportTheUsageList",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToDownloadAndExportTheUsageList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception with code Client-Control-219388FE and key
        /// FailedToEditContentFormatForEmbeddedObject. FailedToEditSelectedEmbeddedObject is a
        /// separate entry with code BED7BDC6.
        /// </summary>
        [ExceptionDisplay("Client-Control-219388FE", "219388FE", "Client", "Control", "FailedToEditContentFormatForEmbeddedObject", "ControlUserException")]
        public static ControlUserException FailedToEditContentFormatForEmbeddedObject(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToEditContentFormatForEmbeddedObject;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-219388FE",
                ResourceKey = "FailedToEditContentFormatForEmbeddedObject",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToEditContentFormatForEmbeddedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToEditInboundMessageListAsset, code
        /// Client-Control-30DA4D06. The entry takes no argument, so the message never names the
        /// asset; only the inner exception can carry that.
        /// </summary>
        [ExceptionDisplay("Client-Control-30DA4D06", "30DA4D06", "Client", "Control", "FailedToEditInboundMessageListAsset", "ControlUserException")]
        public static ControlUserException FailedToEditInboundMessageListAsset(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToEditInboundMessageListAsset;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-30DA4D06",
                ResourceKey = "FailedToEditInboundMessageListAsset",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToEditInboundMessageListAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToEditSelectedEmbeddedObject, code
        /// Client-Control-BED7BDC6. It follows the same lookup, initializer, invariant copy and
        /// AddMetadata order as every named factory.
        /// </summary>
        [ExceptionDisplay("Client-Control-BED7BDC6", "BED7BDC6", "Client", "Control", "FailedToEditSelectedEmbeddedObject", "ControlUserException")]
        public static ControlUserException FailedToEditSelectedEmbeddedObject(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToEditSelectedEmbeddedObject;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-BED7BDC6",
                ResourceKey = "FailedToEditSelectedEmbeddedObject",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToEditSelectedEmbeddedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToEditShareContentButton with code
        /// Client-Control-9A36266E. The inserting counterpart is FailedToInsertShareContentButton
        /// with code 80A696F1.
        /// </summary>
        [ExceptionDisplay("Client-Control-9A36266E", "9A36266E", "Client", "Control", "FailedToEditShareContentButton", "ControlUserException")]
        public static ControlUserException FailedToEditShareContentButton(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToEditShareContentButton;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-9A36266E",
                ResourceKey = "FailedToEditShareContentButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToEditShareContentButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToEditSocialButton, code Client-Control-7E8A06D,
        /// another seven-character suffix copied literally. The inserting counterpart is
        /// FailedToInsertSocialButton with code 98229538.
        /// </summary>
        [ExceptionDisplay("Client-Control-7E8A06D", "7E8A06D", "Client", "Control", "FailedToEditSocialButton", "ControlUserException")]
        public static ControlUserException FailedToEditSocialButton(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToEditSocialButton;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-7E8A06D",
                ResourceKey = "FailedToEditSocialButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToEditSocialButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Export-only counterpart of FailedToDownloadAndExportTheUsageList, code
        /// Client-Control-219412DA. It chains the caught exception in the same way.
        /// </summary>
        [ExceptionDisplay("Client-Control-219412DA", "219412DA", "Client", "Control", "FailedToExportTheUsageList", "ControlUserException")]
        public static ControlUserException FailedToExportTheUsageList(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToExportTheUsageList;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-219412DA",
                ResourceKey = "FailedToExportTheUsageList",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToExportTheUsageList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToHandleChangeInAttributeProperty, code
        /// Client-Control-6CCA9368. A sibling factory exists for the current-file property with
        /// code 1F060027.
        /// </summary>
        [ExceptionDisplay("Client-Control-6CCA9368", "6CCA9368", "Client", "Control", "FailedToHandleChangeInAttributeProperty", "ControlUserException")]
        public static ControlUserException FailedToHandleChangeInAttributeProperty(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToHandleChangeInAttributeProperty;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-6CCA9368",
                ResourceKey = "FailedToHandleChangeInAttributeProperty",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToHandleChangeInAttributeProperty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Code Client-Control-1F060027. ResourceManager lookups are case-sensitive unless
        /// IgnoreCase is set, so the lowercase f in FailedToHandleChangeInCurrentfileProperty must
        /// appear exactly the same way in the resource entry name.
        /// </summary>
        [ExceptionDisplay("Client-Control-1F060027", "1F060027", "Client", "Control", "FailedToHandleChangeInCurrentfileProperty", "ControlUserException")]
        public static ControlUserException FailedToHandleChangeInCurrentfileProperty(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToHandleChangeInCurrentfileProperty;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-1F060027",
                ResourceKey = "FailedToHandleChangeInCurrentfileProperty",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToHandleChangeInCurrentfileProperty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToInitializeDatabaseExplorerTree, code
        /// Client-Control-E2CD854A. The message is fixed text; the initialization error itself
        /// travels as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Control-E2CD854A", "E2CD854A", "Client", "Control", "FailedToInitializeDatabaseExplorerTree", "ControlUserException")]
        public static ControlUserException FailedToInitializeDatabaseExplorerTree(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInitializeDatabaseExplorerTree;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-E2CD854A",
                ResourceKey = "FailedToInitializeDatabaseExplorerTree",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInitializeDatabaseExplorerTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToInitiateSendingTestEmailMessages, code
        /// Client-Control-811673F5. No recipient or message detail is formatted into the text.
        /// </summary>
        [ExceptionDisplay("Client-Control-811673F5", "811673F5", "Client", "Control", "FailedToInitiateSendingTestEmailMessages", "ControlUserException")]
        public static ControlUserException FailedToInitiateSendingTestEmailMessages(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInitiateSendingTestEmailMessages;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-811673F5",
                ResourceKey = "FailedToInitiateSendingTestEmailMessages",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToInsertCurrentPersonalizedLink, code
        /// Client-Control-A6B82A4E, using the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Control-A6B82A4E", "A6B82A4E", "Client", "Control", "FailedToInsertCurrentPersonalizedLink", "ControlUserException")]
        public static ControlUserException FailedToInsertCurrentPersonalizedLink(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInsertCurrentPersonalizedLink;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-A6B82A4E",
                ResourceKey = "FailedToInsertCurrentPersonalizedLink",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInsertCurrentPersonalizedLink", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToInsertForwardToFriendButton, code
        /// Client-Control-FCECE313. Like every factory here, it creates the exception but leaves
        /// throwing to the caller.
        /// </summary>
        [ExceptionDisplay("Client-Control-FCECE313", "FCECE313", "Client", "Control", "FailedToInsertForwardToFriendButton", "ControlUserException")]
        public static ControlUserException FailedToInsertForwardToFriendButton(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInsertForwardToFriendButton;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-FCECE313",
                ResourceKey = "FailedToInsertForwardToFriendButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInsertForwardToFriendButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToInsertHyperlinkProvidedIntoTextbox, code
        /// Client-Control-D89F7A02. The hyperlink is not passed in, so it cannot appear in either
        /// message.
        /// </summary>
        [ExceptionDisplay("Client-Control-D89F7A02", "D89F7A02", "Client", "Control", "FailedToInsertHyperlinkProvidedIntoTextbox", "ControlUserException")]
        public static ControlUserException FailedToInsertHyperlinkProvidedIntoTextbox(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInsertHyperlinkProvidedIntoTextbox;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-D89F7A02",
                ResourceKey = "FailedToInsertHyperlinkProvidedIntoTextbox",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInsertHyperlinkProvidedIntoTextbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Insert counterpart of FailedToEditShareContentButton: the same structure with code
        /// Client-Control-80A696F1.
        /// </summary>
        [ExceptionDisplay("Client-Control-80A696F1", "80A696F1", "Client", "Control", "FailedToInsertShareContentButton", "ControlUserException")]
        public static ControlUserException FailedToInsertShareContentButton(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInsertShareContentButton;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-80A696F1",
                ResourceKey = "FailedToInsertShareContentButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInsertShareContentButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Insert counterpart of FailedToEditSocialButton: it chains the caught exception with code
        /// Client-Control-98229538.
        /// </summary>
        [ExceptionDisplay("Client-Control-98229538", "98229538", "Client", "Control", "FailedToInsertSocialButton", "ControlUserException")]
        public static ControlUserException FailedToInsertSocialButton(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInsertSocialButton;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-98229538",
                ResourceKey = "FailedToInsertSocialButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInsertSocialButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToInsertTextProvidedIntoTextbox, code
        /// Client-Control-76FA695. The variant that includes an insert position is a separate
        /// factory with code 5A08166D.
        /// </summary>
        [ExceptionDisplay("Client-Control-76FA695", "76FA695", "Client", "Control", "FailedToInsertTextProvidedIntoTextbox", "ControlUserException")]
        public static ControlUserException FailedToInsertTextProvidedIntoTextbox(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInsertTextProvidedIntoTextbox;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-76FA695",
                ResourceKey = "FailedToInsertTextProvidedIntoTextbox",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInsertTextProvidedIntoTextbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for
        /// FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition, code
        /// Client-Control-5A08166D. Neither the text nor the position is passed in, so neither
        /// appears in the message.
        /// </summary>
        [ExceptionDisplay("Client-Control-5A08166D", "5A08166D", "Client", "Control", "FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition", "ControlUserException")]
        public static ControlUserException FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-5A08166D",
                ResourceKey = "FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToLoadListOfDependentFiles, code
        /// Client-Control-1E7207A1. Showing the modified dependent files and a worker that ends
        /// without error information each have their own factory and code.
        /// </summary>
        [ExceptionDisplay("Client-Control-1E7207A1", "1E7207A1", "Client", "Control", "FailedToLoadListOfDependentFiles", "ControlUserException")]
        public static ControlUserException FailedToLoadListOfDependentFiles(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToLoadListOfDependentFiles;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-1E7207A1",
                ResourceKey = "FailedToLoadListOfDependentFiles",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToLoadListOfDependentFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToLoadNewsFeed, code Client-Control-B1926787.
        /// Unlike FailedToParseFeedForUrl and FailedToShowFeedForUrl, it takes no argument, so no
        /// URL appears in the text.
        /// </summary>
        [ExceptionDisplay("Client-Control-B1926787", "B1926787", "Client", "Control", "FailedToLoadNewsFeed", "ControlUserException")]
        public static ControlUserException FailedToLoadNewsFeed(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToLoadNewsFeed;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-B1926787",
                ResourceKey = "FailedToLoadNewsFeed",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToLoadNewsFeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToLoadSampleData, code Client-Control-742FA620.
        /// DataSampleIsEmptyOrCouldNotBeFound is a separate entry with code 7BBB5919.
        /// </summary>
        [ExceptionDisplay("Client-Control-742FA620", "742FA620", "Client", "Control", "FailedToLoadSampleData", "ControlUserException")]
        public static ControlUserException FailedToLoadSampleData(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToLoadSampleData;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-742FA620",
                ResourceKey = "FailedToLoadSampleData",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToLoadSampleData", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception with code Client-Control-7A7882D5. The key is spelled
        /// FailedToLoadSerializorObjectFromFile, and the resource entry must use the same spelling
        /// for both lookups to find it.
        /// </summary>
        [ExceptionDisplay("Client-Control-7A7882D5", "7A7882D5", "Client", "Control", "FailedToLoadSerializorObjectFromFile", "ControlUserException")]
        public static ControlUserException FailedToLoadSerializorObjectFromFile(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToLoadSerializorObjectFromFile;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-7A7882D5",
                ResourceKey = "FailedToLoadSerializorObjectFromFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToLoadSerializorObjectFromFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToLoadStorageItemFromId, code
        /// Client-Control-FFC636C5. The id is not a parameter, so it appears in neither Message nor
        /// InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Control-FFC636C5", "FFC636C5", "Client", "Control", "FailedToLoadStorageItemFromId", "ControlUserException")]
        public static ControlUserException FailedToLoadStorageItemFromId(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToLoadStorageItemFromId;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-FFC636C5",
                ResourceKey = "FailedToLoadStorageItemFromId",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToLoadStorageItemFromId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToOpenLastApprovedFile, code Client-Control-B5EA5D63.
        /// FailedToOpenLatestFile is the companion entry with code CF269D75.
        /// </summary>
        [ExceptionDisplay("Client-Control-B5EA5D63", "B5EA5D63", "Client", "Control", "FailedToOpenLastApprovedFile", "ControlUserException")]
        public static ControlUserException FailedToOpenLastApprovedFile(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToOpenLastApprovedFile;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-B5EA5D63",
                ResourceKey = "FailedToOpenLastApprovedFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToOpenLastApprovedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Companion of FailedToOpenLastApprovedFile: it chains the caught exception with code
        /// Client-Control-CF269D75.
        /// </summary>
        [ExceptionDisplay("Client-Control-CF269D75", "CF269D75", "Client", "Control", "FailedToOpenLatestFile", "ControlUserException")]
        public static ControlUserException FailedToOpenLatestFile(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToOpenLatestFile;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-CF269D75",
                ResourceKey = "FailedToOpenLatestFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToOpenLatestFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Takes the caught exception and one argument, formats both texts with it and uses code
        /// Client-Control-64B96FAF. Per its name, arg0 is the URL, but any object is accepted and
        /// turned into text by string.Format.
        /// </summary>
        [ExceptionDisplay("Client-Control-64B96FAF", "64B96FAF", "Client", "Control", "FailedToParseFeedForUrl", "ControlUserException")]
        public static ControlUserException FailedToParseFeedForUrl(System.Exception exception, object arg0)
        {
            // This string.Format overload takes no IFormatProvider, so arg0 is rendered under the
            // thread's current culture. A Uri renders through its ToString, and a null arg0
            // becomes an empty string, so a call with null still yields a message.
            string Message = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.FailedToParseFeedForUrl, arg0);
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-64B96FAF",
                ResourceKey = "FailedToParseFeedForUrl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // Only the template is invariant here; arg0 is still formatted under the current
                // culture. A numeric arg0 such as 1234.5 under a culture that uses a comma decimal
                // separator appears as 1234,5 in both Message and InvariantMessage.
                exception1.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToParseFeedForUrl", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory with code Client-Control-81F3805B. The key
        /// FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor is used with exactly
        /// this spelling in the initializer, the lookup and the attribute, and the resource entry
        /// has to carry the same spelling.
        /// </summary>
        [ExceptionDisplay("Client-Control-81F3805B", "81F3805B", "Client", "Control", "FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor", "ControlUserException")]
        public static ControlUserException FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-81F3805B",
                ResourceKey = "FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToRefreshTheDatabaseItemUsage, code
        /// Client-Control-C6116A51. The usage-list export factories are separate and have their own
        /// codes.
        /// </summary>
        [ExceptionDisplay("Client-Control-C6116A51", "C6116A51", "Client", "Control", "FailedToRefreshTheDatabaseItemUsage", "ControlUserException")]
        public static ControlUserException FailedToRefreshTheDatabaseItemUsage(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToRefreshTheDatabaseItemUsage;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-C6116A51",
                ResourceKey = "FailedToRefreshTheDatabaseItemUsage",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToRefreshTheDatabaseItemUsage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Removal counterpart of FailedToAddNewExternalMetadataItemToFile: it chains the caught
        /// exception with code Client-Control-367EA30, whose suffix has seven characters.
        /// </summary>
        [ExceptionDisplay("Client-Control-367EA30", "367EA30", "Client", "Control", "FailedToRemoveSelectedExternalMetadataItemFromFile", "ControlUserException")]
        public static ControlUserException FailedToRemoveSelectedExternalMetadataItemFromFile(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToRemoveSelectedExternalMetadataItemFromFile;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-367EA30",
                ResourceKey = "FailedToRemoveSelectedExternalMetadataItemFromFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToRemoveSelectedExternalMetadataItemFromFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Removal counterpart of FailedToAddANewMetaItem: it uses code Client-Control-E2B46D92 and
        /// key FailedToRemoveSelectedMetaItems, and chains the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Control-E2B46D92", "E2B46D92", "Client", "Control", "FailedToRemoveSelectedMetaItems", "ControlUserException")]
        public static ControlUserException FailedToRemoveSelectedMetaItems(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToRemoveSelectedMetaItems;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-E2B46D92",
                ResourceKey = "FailedToRemoveSelectedMetaItems",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToRemoveSelectedMetaItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToRemoveSelectedTextPart, code
        /// Client-Control-4F0F259D. The text part is not passed in, so it appears in neither
        /// message.
        /// </summary>
        [ExceptionDisplay("Client-Control-4F0F259D", "4F0F259D", "Client", "Control", "FailedToRemoveSelectedTextPart", "ControlUserException")]
        public static ControlUserException FailedToRemoveSelectedTextPart(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToRemoveSelectedTextPart;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-4F0F259D",
                ResourceKey = "FailedToRemoveSelectedTextPart",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToRemoveSelectedTextPart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory, code Client-Control-620C26DB. It shares the Serializor spelling
        /// with FailedToLoadSerializorObjectFromFile, and the entry key must match it character for
        /// character.
        /// </summary>
        [ExceptionDisplay("Client-Control-620C26DB", "620C26DB", "Client", "Control", "FailedToRetrieveChosenSerializorObjectFromChosenStorageItem", "ControlUserException")]
        public static ControlUserException FailedToRetrieveChosenSerializorObjectFromChosenStorageItem(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToRetrieveChosenSerializorObjectFromChosenStorageItem;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-620C26DB",
                ResourceKey = "FailedToRetrieveChosenSerializorObjectFromChosenStorageItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToRetrieveChosenSerializorObjectFromChosenStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only despite its Failed prefix: FailedToRetrieveValues takes no exception, so it
        /// uses the one-argument constructor with code Client-Control-8D65589C.
        /// FailedToRetrieveValuesForAttribute is the variant that chains an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Control-8D65589C", "8D65589C", "Client", "Control", "FailedToRetrieveValues", "ControlUserException")]
        public static ControlUserException FailedToRetrieveValues()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToRetrieveValues;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-8D65589C",
                ResourceKey = "FailedToRetrieveValues",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToRetrieveValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception sibling of FailedToRetrieveValues with code Client-Control-7CE3FDE9. The
        /// attribute is not passed in, so the message does not name it.
        /// </summary>
        [ExceptionDisplay("Client-Control-7CE3FDE9", "7CE3FDE9", "Client", "Control", "FailedToRetrieveValuesForAttribute", "ControlUserException")]
        public static ControlUserException FailedToRetrieveValuesForAttribute(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToRetrieveValuesForAttribute;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-7CE3FDE9",
                ResourceKey = "FailedToRetrieveValuesForAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToRetrieveValuesForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToSelectTextProvided, code
        /// Client-Control-20F793A2, and follows the same order of steps as the other
        /// inner-exception factories.
        /// </summary>
        [ExceptionDisplay("Client-Control-20F793A2", "20F793A2", "Client", "Control", "FailedToSelectTextProvided", "ControlUserException")]
        public static ControlUserException FailedToSelectTextProvided(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToSelectTextProvided;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-20F793A2",
                ResourceKey = "FailedToSelectTextProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToSelectTextProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Takes the caught exception and one argument, like FailedToParseFeedForUrl, but has its
        /// own key and code, Client-Control-3E9D4B99. The two factories cover different points
        /// where a feed can fail.
        /// </summary>
        [ExceptionDisplay("Client-Control-3E9D4B99", "3E9D4B99", "Client", "Control", "FailedToShowFeedForUrl", "ControlUserException")]
        public static ControlUserException FailedToShowFeedForUrl(System.Exception exception, object arg0)
        {
            // The localized template must contain at most a {0} placeholder. Literal braces in the
            // text have to be doubled as {{ and }}, or string.Format throws FormatException before
            // the exception object is even created.
            string Message = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.FailedToShowFeedForUrl, arg0);
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-3E9D4B99",
                ResourceKey = "FailedToShowFeedForUrl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // This runs a second string.Format over the neutral template with the same arg0.
                // If the neutral and localized templates use placeholders differently, only this
                // call can fail, after Message has already been built successfully.
                exception1.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToShowFeedForUrl", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToShowListOfModifiedDependentFiles, code
        /// Client-Control-2AC59D15. Loading the dependent-file list is a separate factory with code
        /// 1E7207A1.
        /// </summary>
        [ExceptionDisplay("Client-Control-2AC59D15", "2AC59D15", "Client", "Control", "FailedToShowListOfModifiedDependentFiles", "ControlUserException")]
        public static ControlUserException FailedToShowListOfModifiedDependentFiles(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToShowListOfModifiedDependentFiles;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-2AC59D15",
                ResourceKey = "FailedToShowListOfModifiedDependentFiles",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToShowListOfModifiedDependentFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToShowListOfPreBuiltLayoutsToChooseFrom, code
        /// Client-Control-8B414B74, built through the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Control-8B414B74", "8B414B74", "Client", "Control", "FailedToShowListOfPreBuiltLayoutsToChooseFrom", "ControlUserException")]
        public static ControlUserException FailedToShowListOfPreBuiltLayoutsToChooseFrom(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToShowListOfPreBuiltLayoutsToChooseFrom;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-8B414B74",
                ResourceKey = "FailedToShowListOfPreBuiltLayoutsToChooseFrom",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToShowListOfPreBuiltLayoutsToChooseFrom", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception with code Client-Control-41B5190F. When no text parts are
        /// configured at all, NoTextPartsHaveBeenConfiguredToBeAdded is the message-only factory
        /// for that case.
        /// </summary>
        [ExceptionDisplay("Client-Control-41B5190F", "41B5190F", "Client", "Control", "FailedToShowListOfTextPartsThatCanBeAdded", "ControlUserException")]
        public static ControlUserException FailedToShowListOfTextPartsThatCanBeAdded(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToShowListOfTextPartsThatCanBeAdded;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-41B5190F",
                ResourceKey = "FailedToShowListOfTextPartsThatCanBeAdded",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToShowListOfTextPartsThatCanBeAdded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToStartLoadingValuesForAttributeProvided, code
        /// Client-Control-1B7543EE. Loading with new search text has its own factory with code
        /// E5CA8BB.
        /// </summary>
        [ExceptionDisplay("Client-Control-1B7543EE", "1B7543EE", "Client", "Control", "FailedToStartLoadingValuesForAttributeProvided", "ControlUserException")]
        public static ControlUserException FailedToStartLoadingValuesForAttributeProvided(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToStartLoadingValuesForAttributeProvided;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-1B7543EE",
                ResourceKey = "FailedToStartLoadingValuesForAttributeProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToStartLoadingValuesForAttributeProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory with code Client-Control-E5CA8BB, a seven-character suffix. The
        /// search text is not passed in and so is not shown in the message.
        /// </summary>
        [ExceptionDisplay("Client-Control-E5CA8BB", "E5CA8BB", "Client", "Control", "FailedToStartLoadingValuesUsingNewSearchText", "ControlUserException")]
        public static ControlUserException FailedToStartLoadingValuesUsingNewSearchText(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToStartLoadingValuesUsingNewSearchText;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-E5CA8BB",
                ResourceKey = "FailedToStartLoadingValuesUsingNewSearchText",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToStartLoadingValuesUsingNewSearchText", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToStartSearch, code Client-Control-8AF1B626. A
        /// search that is still running when another is requested uses the message-only
        /// PleaseWaitUntilCurrentSearchHasCompleted instead.
        /// </summary>
        [ExceptionDisplay("Client-Control-8AF1B626", "8AF1B626", "Client", "Control", "FailedToStartSearch", "ControlUserException")]
        public static ControlUserException FailedToStartSearch(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToStartSearch;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-8AF1B626",
                ResourceKey = "FailedToStartSearch",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToStartSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToStartValueListAsynchronousOperation, code
        /// Client-Control-50489D60. The factory runs synchronously; only the operation its text
        /// refers to is asynchronous.
        /// </summary>
        [ExceptionDisplay("Client-Control-50489D60", "50489D60", "Client", "Control", "FailedToStartValueListAsynchronousOperation", "ControlUserException")]
        public static ControlUserException FailedToStartValueListAsynchronousOperation(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToStartValueListAsynchronousOperation;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-50489D60",
                ResourceKey = "FailedToStartValueListAsynchronousOperation",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToStartValueListAsynchronousOperation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToUpdateChartForAttribute, code
        /// Client-Control-B32C83B8. The attribute is not a parameter, so it is absent from the
        /// text.
        /// </summary>
        [ExceptionDisplay("Client-Control-B32C83B8", "B32C83B8", "Client", "Control", "FailedToUpdateChartForAttribute", "ControlUserException")]
        public static ControlUserException FailedToUpdateChartForAttribute(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToUpdateChartForAttribute;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-B32C83B8",
                ResourceKey = "FailedToUpdateChartForAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToUpdateChartForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToUpdateCurrentFileApprovalStatus, code
        /// Client-Control-D808C875, using the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Control-D808C875", "D808C875", "Client", "Control", "FailedToUpdateCurrentFileApprovalStatus", "ControlUserException")]
        public static ControlUserException FailedToUpdateCurrentFileApprovalStatus(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToUpdateCurrentFileApprovalStatus;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-D808C875",
                ResourceKey = "FailedToUpdateCurrentFileApprovalStatus",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToUpdateCurrentFileApprovalStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception with code Client-Control-E8C1B591. A single table that has
        /// disappeared is reported by TableIsNoLongerAvailable instead, which carries the table as
        /// an argument but no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Control-E8C1B591", "E8C1B591", "Client", "Control", "FailedToUpdateListOfVisibleTables", "ControlUserException")]
        public static ControlUserException FailedToUpdateListOfVisibleTables(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToUpdateListOfVisibleTables;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-E8C1B591",
                ResourceKey = "FailedToUpdateListOfVisibleTables",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToUpdateListOfVisibleTables", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Inner-exception factory for FailedToUploadSpecifiedFile, code Client-Control-F39D4487.
        /// The file is not a parameter, so only the inner exception can identify it.
        /// </summary>
        [ExceptionDisplay("Client-Control-F39D4487", "F39D4487", "Client", "Control", "FailedToUploadSpecifiedFile", "ControlUserException")]
        public static ControlUserException FailedToUploadSpecifiedFile(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToUploadSpecifiedFile;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-F39D4487",
                ResourceKey = "FailedToUploadSpecifiedFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToUploadSpecifiedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception under FailedToViewFileInformation, code
        /// Client-Control-931B9877, in the same order of steps as its neighbours.
        /// </summary>
        [ExceptionDisplay("Client-Control-931B9877", "931B9877", "Client", "Control", "FailedToViewFileInformation", "ControlUserException")]
        public static ControlUserException FailedToViewFileInformation(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToViewFileInformation;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-931B9877",
                ResourceKey = "FailedToViewFileInformation",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToViewFileInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under FailedToViewFulfillmentStateChooser, code
        /// Client-Control-72FA7F5F, using the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Control-72FA7F5F", "72FA7F5F", "Client", "Control", "FailedToViewFulfillmentStateChooser", "ControlUserException")]
        public static ControlUserException FailedToViewFulfillmentStateChooser(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FailedToViewFulfillmentStateChooser;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-72FA7F5F",
                ResourceKey = "FailedToViewFulfillmentStateChooser",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FailedToViewFulfillmentStateChooser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory with code Client-Control-25A87C03. Unlike the feed factories that
        /// chain a caught exception, this one reports a condition rather than a failure, so there
        /// is nothing to chain.
        /// </summary>
        [ExceptionDisplay("Client-Control-25A87C03", "25A87C03", "Client", "Control", "FormatOfThisFeedIsNotCurrentlySupported", "ControlUserException")]
        public static ControlUserException FormatOfThisFeedIsNotCurrentlySupported()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.FormatOfThisFeedIsNotCurrentlySupported;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-25A87C03",
                ResourceKey = "FormatOfThisFeedIsNotCurrentlySupported",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("FormatOfThisFeedIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// The only factory that converts content and also formats an argument: it takes the caught
        /// exception plus arg0 and yields code Client-Control-D40F6D76. Both texts are formatted
        /// with arg0.
        /// </summary>
        [ExceptionDisplay("Client-Control-D40F6D76", "D40F6D76", "Client", "Control", "HtmlCouldNotBeConvertedToRichText", "ControlUserException")]
        public static ControlUserException HtmlCouldNotBeConvertedToRichText(System.Exception exception, object arg0)
        {
            // Message is built before the constructor runs, so a FormatException from a template
            // with more placeholders than the single argument escapes from this factory instead of
            // producing an exception object.
            string Message = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.HtmlCouldNotBeConvertedToRichText, arg0);
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-D40F6D76",
                ResourceKey = "HtmlCouldNotBeConvertedToRichText",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // The invariant text repeats the format step with the same arg0 object. Any
                // expensive ToString on arg0 therefore runs twice when the resource culture is not
                // invariant.
                exception1.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("HtmlCouldNotBeConvertedToRichText", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory with code Client-Control-BC8F8F43. The check of the hyperlink's
        /// scheme is done by the caller; this method only builds the exception and takes no link,
        /// so the rejected address is not shown.
        /// </summary>
        [ExceptionDisplay("Client-Control-BC8F8F43", "BC8F8F43", "Client", "Control", "HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "ControlUserException")]
        public static ControlUserException HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-BC8F8F43",
                ResourceKey = "HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Takes no arguments and builds with the message-only constructor, code
        /// Client-Control-718CB97, a seven-character suffix copied verbatim into both the attribute
        /// and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Control-718CB97", "718CB97", "Client", "Control", "MessageListContainsNoMessageSlotsToDisplayContent", "ControlUserException")]
        public static ControlUserException MessageListContainsNoMessageSlotsToDisplayContent()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.MessageListContainsNoMessageSlotsToDisplayContent;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-718CB97",
                ResourceKey = "MessageListContainsNoMessageSlotsToDisplayContent",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("MessageListContainsNoMessageSlotsToDisplayContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory for NoTextPartsHaveBeenConfiguredToBeAdded, code
        /// Client-Control-CFF5148E. It pairs with FailedToShowListOfTextPartsThatCanBeAdded, which
        /// chains an exception instead.
        /// </summary>
        [ExceptionDisplay("Client-Control-CFF5148E", "CFF5148E", "Client", "Control", "NoTextPartsHaveBeenConfiguredToBeAdded", "ControlUserException")]
        public static ControlUserException NoTextPartsHaveBeenConfiguredToBeAdded()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.NoTextPartsHaveBeenConfiguredToBeAdded;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-CFF5148E",
                ResourceKey = "NoTextPartsHaveBeenConfiguredToBeAdded",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("NoTextPartsHaveBeenConfiguredToBeAdded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Although OneOrMoreItemsAboveAreInvalid reads like a validation message, this factory
        /// requires an exception and chains it through the two-argument constructor, with code
        /// Client-Control-3C6D2EFA.
        /// </summary>
        [ExceptionDisplay("Client-Control-3C6D2EFA", "3C6D2EFA", "Client", "Control", "OneOrMoreItemsAboveAreInvalid", "ControlUserException")]
        public static ControlUserException OneOrMoreItemsAboveAreInvalid(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.OneOrMoreItemsAboveAreInvalid;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-3C6D2EFA",
                ResourceKey = "OneOrMoreItemsAboveAreInvalid",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("OneOrMoreItemsAboveAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory, code Client-Control-A5DD93B7. The editor's mode is not checked
        /// here; the caller detects the wrong mode and only then asks for this exception.
        /// </summary>
        [ExceptionDisplay("Client-Control-A5DD93B7", "A5DD93B7", "Client", "Control", "PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile", "ControlUserException")]
        public static ControlUserException PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-A5DD93B7",
                ResourceKey = "PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory for PleaseWaitUntilCurrentSearchHasCompleted, code
        /// Client-Control-26F8C2EB. No state about the running search is kept or read here; the
        /// caller decides that a search is in progress.
        /// </summary>
        [ExceptionDisplay("Client-Control-26F8C2EB", "26F8C2EB", "Client", "Control", "PleaseWaitUntilCurrentSearchHasCompleted", "ControlUserException")]
        public static ControlUserException PleaseWaitUntilCurrentSearchHasCompleted()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.PleaseWaitUntilCurrentSearchHasCompleted;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-26F8C2EB",
                ResourceKey = "PleaseWaitUntilCurrentSearchHasCompleted",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("PleaseWaitUntilCurrentSearchHasCompleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Chains the caught exception and formats arg0 into both texts, code
        /// Client-Control-79619C4D. It pairs with the factory for a designer that exists but does
        /// not create the expected instance.
        /// </summary>
        [ExceptionDisplay("Client-Control-79619C4D", "79619C4D", "Client", "Control", "PluginDesignerForTypeProvidedCouldNotBeFound", "ControlUserException")]
        public static ControlUserException PluginDesignerForTypeProvidedCouldNotBeFound(System.Exception exception, object arg0)
        {
            // arg0 is an object, so passing a System.Type writes its ToString form, the type's
            // full name, into the message. Passing null yields the template with an empty gap.
            string Message = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.PluginDesignerForTypeProvidedCouldNotBeFound, arg0);
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-79619C4D",
                ResourceKey = "PluginDesignerForTypeProvidedCouldNotBeFound",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // The invariant copy follows the same rule as Message. If the neutral template for
                // this key is missing, GetString returns null and string.Format throws
                // ArgumentNullException here rather than leaving InvariantMessage empty.
                exception1.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("PluginDesignerForTypeProvidedCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Companion of PluginDesignerForTypeProvidedCouldNotBeFound, code Client-Control-6C8EAC9C.
        /// It also takes the caught exception plus one argument for the template.
        /// </summary>
        [ExceptionDisplay("Client-Control-6C8EAC9C", "6C8EAC9C", "Client", "Control", "PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance", "ControlUserException")]
        public static ControlUserException PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance(System.Exception exception, object arg0)
        {
            // The key PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance is
            // matched case-sensitively by default, so the lowercase parts of Icontentinsert must
            // match the entry name exactly.
            string Message = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance, arg0);
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-6C8EAC9C",
                ResourceKey = "PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // Formats the neutral template with the same arg0, so both texts name the same
                // type, rendered under the current culture.
                exception1.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// First of five message-only factories that begin with SelectedAttributeCannotBeUsed and
        /// take no arguments. They differ only in entry and code, Client-Control-70868485 here, so
        /// the code is what tells the cases apart in logs.
        /// </summary>
        [ExceptionDisplay("Client-Control-70868485", "70868485", "Client", "Control", "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-70868485",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory for SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues, code
        /// Client-Control-FF17590D. The attribute itself is not passed in, so it is not named in
        /// the message.
        /// </summary>
        [ExceptionDisplay("Client-Control-FF17590D", "FF17590D", "Client", "Control", "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-FF17590D",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Same shape as its SelectedAttribute siblings, with code Client-Control-4BAD2A2, whose
        /// suffix has seven characters.
        /// </summary>
        [ExceptionDisplay("Client-Control-4BAD2A2", "4BAD2A2", "Client", "Control", "SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-4BAD2A2",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory for SelectedAttributeCannotBeUsedAsItIsNotNumeric, code
        /// Client-Control-F368BC83. The numeric check happens at the call site.
        /// </summary>
        [ExceptionDisplay("Client-Control-F368BC83", "F368BC83", "Client", "Control", "SelectedAttributeCannotBeUsedAsItIsNotNumeric", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedAsItIsNotNumeric()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.SelectedAttributeCannotBeUsedAsItIsNotNumeric;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-F368BC83",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItIsNotNumeric",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotNumeric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// The most general of the five SelectedAttribute factories, with code
        /// Client-Control-25F1E6E0. It uses the same message-only construction as the other four.
        /// </summary>
        [ExceptionDisplay("Client-Control-25F1E6E0", "25F1E6E0", "Client", "Control", "SelectedAttributeCannotBeUsedInThisContext", "ControlUserException")]
        public static ControlUserException SelectedAttributeCannotBeUsedInThisContext()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.SelectedAttributeCannotBeUsedInThisContext;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-25F1E6E0",
                ResourceKey = "SelectedAttributeCannotBeUsedInThisContext",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("SelectedAttributeCannotBeUsedInThisContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// The only factory that formats an argument without chaining an exception. It uses the
        /// message-only constructor with a formatted text, code Client-Control-C8A6F411.
        /// </summary>
        [ExceptionDisplay("Client-Control-C8A6F411", "C8A6F411", "Client", "Control", "TableIsNoLongerAvailable", "ControlUserException")]
        public static ControlUserException TableIsNoLongerAvailable(object arg0)
        {
            // With arg0 set to a table name such as "Orders" and a template "A {0} B", Message
            // becomes "A Orders B". With arg0 null, the result is "A  B", with the gap left empty.
            string Message = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.TableIsNoLongerAvailable, arg0);
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-C8A6F411",
                ResourceKey = "TableIsNoLongerAvailable",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                // The invariant copy formats the same arg0, so a table name appears unchanged in
                // both texts. Only the surrounding template switches to the neutral resources.
                exception.InvariantMessage = string.Format(Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("TableIsNoLongerAvailable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory for ThereIsNoContentInChosenFile, code Client-Control-33B78A91. It
        /// covers an empty file, whereas ChosenFileCouldNotBeLoaded chains a load failure.
        /// </summary>
        [ExceptionDisplay("Client-Control-33B78A91", "33B78A91", "Client", "Control", "ThereIsNoContentInChosenFile", "ControlUserException")]
        public static ControlUserException ThereIsNoContentInChosenFile()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.ThereIsNoContentInChosenFile;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-33B78A91",
                ResourceKey = "ThereIsNoContentInChosenFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("ThereIsNoContentInChosenFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory with code Client-Control-D7D08F39. Its social-button counterpart,
        /// ThisSocialButtonTypeIsNotCurrentlySupported, takes an exception, so the two are built
        /// through different constructors.
        /// </summary>
        [ExceptionDisplay("Client-Control-D7D08F39", "D7D08F39", "Client", "Control", "ThisShareContentButtonTypeIsNotCurrentlySupported", "ControlUserException")]
        public static ControlUserException ThisShareContentButtonTypeIsNotCurrentlySupported()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.ThisShareContentButtonTypeIsNotCurrentlySupported;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-D7D08F39",
                ResourceKey = "ThisShareContentButtonTypeIsNotCurrentlySupported",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("ThisShareContentButtonTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Unlike ThisShareContentButtonTypeIsNotCurrentlySupported, this factory requires an
        /// exception and chains it, with code Client-Control-4EDC6E0E. Callers must pass an
        /// exception even though the entry text takes no argument.
        /// </summary>
        [ExceptionDisplay("Client-Control-4EDC6E0E", "4EDC6E0E", "Client", "Control", "ThisSocialButtonTypeIsNotCurrentlySupported", "ControlUserException")]
        public static ControlUserException ThisSocialButtonTypeIsNotCurrentlySupported(System.Exception exception)
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.ThisSocialButtonTypeIsNotCurrentlySupported;
            ControlUserException exception1 = new ControlUserException(Message, exception)
            {
                ExceptionCode = "Client-Control-4EDC6E0E",
                ResourceKey = "ThisSocialButtonTypeIsNotCurrentlySupported",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception1.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("ThisSocialButtonTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<ControlUserException>();
        }
        
        /// <summary>
        /// Message-only factory for WebFormContainsNoParameters, code Client-Control-D7577144. Like
        /// every factory in this class, it returns the result of AddMetadata and leaves throwing to
        /// the caller.
        /// </summary>
        [ExceptionDisplay("Client-Control-D7577144", "D7577144", "Client", "Control", "WebFormContainsNoParameters", "ControlUserException")]
        public static ControlUserException WebFormContainsNoParameters()
        {
            string Message = Client.Exceptions.Globalization.UserExceptions.Control.WebFormContainsNoParameters;
            ControlUserException exception = new ControlUserException(Message)
            {
                ExceptionCode = "Client-Control-D7577144",
                ResourceKey = "WebFormContainsNoParameters",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Control.Culture) == false))
            {
                exception.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Control.ResourceManager.GetString("WebFormContainsNoParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ControlUserException>();
        }
    }
}
