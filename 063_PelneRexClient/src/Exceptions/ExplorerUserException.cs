/*
 * Builds user-facing exceptions for the Explorer part of the client, each tagged with an exception
 * code and the resource coordinates that locate its message text. Three constructors give every
 * instance the generic DynamicMessage key and the fallback code ending in 0000000. The static
 * factory methods overwrite those defaults through object initializers and load the localized
 * message from the Explorer resource class. When that class's culture is not the invariant UI
 * culture, they also store the invariant-culture text in InvariantMessage. Each factory ends by
 * passing the finished exception through AddMetadata, and where an ExceptionDisplay attribute is
 * present it repeats that factory's code, file and names.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// A user-facing exception from the 'Explorer' module of the 'Client' application. 
    /// 
    /// This exception derives from PelneRex.Shared.Exceptions.UserException.
    /// </summary>
    public class ExplorerUserException : UserException
    {
        /// <summary>
        /// The base constructor runs first, then this body stamps the generic resource coordinates
        /// and code. An instance built this way reports the DynamicMessage key rather than a
        /// specific message resource.
        /// </summary>
        public ExplorerUserException()
            : base()
        {
            // ResourceFileName and ResourceGroupName together name the Explorer resource set in
            // the Client group. The factories set the same two values again in their initializers,
            // so the pair matches whichever path creates the exception.
            this.ResourceFileName = "Explorer";
            this.ResourceGroupName = "Client";
            // DynamicMessage stands for text supplied by the caller rather than looked up by key;
            // each message-specific factory replaces it with its own key.
            this.ResourceKey = "DynamicMessage";
            // Fallback code shared by all three constructors and kept by both WithMessage
            // factories. The other factories overwrite it with the code written in their
            // ExceptionDisplay attribute.
            this.ExceptionCode = "Client-Explorer-0000000";
        }

        /// <summary>
        /// Takes caller text as Message. The four assignments mirror the parameterless constructor,
        /// so changing a default means changing it in all three constructors.
        /// </summary>
        public ExplorerUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Explorer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Explorer-0000000";
        }

        /// <summary>
        /// Keeps the given exception as InnerException. Factories that take an exception build
        /// through this constructor; those without one use the message-only constructor.
        /// </summary>
        public ExplorerUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Explorer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Explorer-0000000";
        }

        /// <summary>
        /// The attribute's first argument equals the code the constructor assigns, so the display
        /// data and the runtime code agree for this factory.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-0000000", "0000000", "Client", "Explorer", "WithMessage", "ExplorerUserException")]
        public static ExplorerUserException WithMessage(string message)
        {
            // Wraps free text with no resource lookup, so InvariantMessage is left as the base
            // class sets it. The generic argument makes AddMetadata return the instance typed as
            // ExplorerUserException, which is handed straight back.
            return new ExplorerUserException(message).AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Same as the one-argument overload, but the given exception becomes InnerException. The
        /// code stays the 0000000 fallback from the constructor.
        /// </summary>
        public static ExplorerUserException WithMessage(string message, System.Exception exception)
        {
            return new ExplorerUserException(message, exception).AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Attribute arguments, in order: full code, the code's suffix, group, resource file,
        /// factory name and class name. The full code must match the ExceptionCode literal in the
        /// initializer below, and the same pattern holds for each attributed factory that follows.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-623EC20D", "623EC20D", "Client", "Explorer", "FailedToAcceptValuesChosenAndCloseDialog", "ExplorerUserException")]
        public static ExplorerUserException FailedToAcceptValuesChosenAndCloseDialog(System.Exception exception)
        {
            // The localized text comes from the static property of the same name on the Explorer
            // resource class; the matching ResourceKey below names that same entry.
            string message = Globalization.UserExceptions.Explorer.FailedToAcceptValuesChosenAndCloseDialog;
            // The object initializer runs after the constructor body, so these four values replace
            // the constructor defaults. Here the result carries code Client-Explorer-623EC20D and
            // key FailedToAcceptValuesChosenAndCloseDialog instead of the 0000000 code and
            // DynamicMessage.
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-623EC20D",ResourceKey = "FailedToAcceptValuesChosenAndCloseDialog",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            // InvariantMessage is filled only when this extension check reports a non-invariant
            // culture for the resource class. Otherwise it is left as the base class sets it, and
            // no second lookup happens.
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture returns the neutral
                // resource text for the same key, giving a culture-independent copy beside the
                // localized Message. GetString yields null when the key is absent.
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToAcceptValuesChosenAndCloseDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every property has been set, so anything it reads
            // from the instance reflects this factory's code, key and messages rather than the
            // constructor defaults.
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Same build sequence as the factory above under code Client-Explorer-F3661ACC. Message
        /// holds only the resource text; details of the passed exception remain reachable through
        /// InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-F3661ACC", "F3661ACC", "Client", "Explorer", "FailedToAddNewCustomValueToListOfSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToAddNewCustomValueToListOfSelectedValues(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToAddNewCustomValueToListOfSelectedValues;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-F3661ACC",ResourceKey = "FailedToAddNewCustomValueToListOfSelectedValues",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToAddNewCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Follows the same steps with code Client-Explorer-8D48FC6E and key
        /// FailedToAddSelectedValues; both the attribute and the initializer must be edited
        /// together if the code changes.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-8D48FC6E", "8D48FC6E", "Client", "Explorer", "FailedToAddSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToAddSelectedValues(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToAddSelectedValues;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-8D48FC6E",ResourceKey = "FailedToAddSelectedValues",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToAddSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Key and factory name are identical, FailedToCopyDataViewerResultsToClipboard. That one
        /// string appears four times (attribute, property read, initializer, invariant lookup), and
        /// all four must stay equal for the lookups to hit the same resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-621BCD52", "621BCD52", "Client", "Explorer", "FailedToCopyDataViewerResultsToClipboard", "ExplorerUserException")]
        public static ExplorerUserException FailedToCopyDataViewerResultsToClipboard(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToCopyDataViewerResultsToClipboard;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-621BCD52",ResourceKey = "FailedToCopyDataViewerResultsToClipboard",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToCopyDataViewerResultsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-C5A263B3. The passed exception may be null; it is simply stored as
        /// InnerException through the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-C5A263B3", "C5A263B3", "Client", "Explorer", "FailedToCopySelectedValuesToClipboard", "ExplorerUserException")]
        public static ExplorerUserException FailedToCopySelectedValuesToClipboard(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToCopySelectedValuesToClipboard;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-C5A263B3",ResourceKey = "FailedToCopySelectedValuesToClipboard",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToCopySelectedValuesToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Same sequence for the popup failure, code Client-Explorer-3C71B497; the long key is used
        /// verbatim as the resource entry name in both lookups.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-3C71B497", "3C71B497", "Client", "Explorer", "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToDisplayPopupToAddCustomValueToListOfSelectedValues(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToDisplayPopupToAddCustomValueToListOfSelectedValues;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-3C71B497",ResourceKey = "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Worked example: FailedToInitialize(ex) yields Message set to the localized
        /// FailedToInitialize text, InnerException ex, ExceptionCode Client-Explorer-7778CE48,
        /// ResourceKey FailedToInitialize, ResourceFileName Explorer and ResourceGroupName Client,
        /// plus InvariantMessage when the culture check passes.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-7778CE48", "7778CE48", "Client", "Explorer", "FailedToInitialize", "ExplorerUserException")]
        public static ExplorerUserException FailedToInitialize(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToInitialize;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-7778CE48",ResourceKey = "FailedToInitialize",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToInitialize", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-811673F5. The text is read once for the current setting and, if
        /// needed, once more for the invariant culture; nothing is cached between calls.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-811673F5", "811673F5", "Client", "Explorer", "FailedToInitiateSendingTestEmailMessages", "ExplorerUserException")]
        public static ExplorerUserException FailedToInitiateSendingTestEmailMessages(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToInitiateSendingTestEmailMessages;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-811673F5",ResourceKey = "FailedToInitiateSendingTestEmailMessages",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-AC047D16, built the same way as the clipboard factories above, with
        /// the caught exception kept as inner.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-AC047D16", "AC047D16", "Client", "Explorer", "FailedToPasteClipboardAsSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToPasteClipboardAsSelectedValues(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToPasteClipboardAsSelectedValues;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-AC047D16",ResourceKey = "FailedToPasteClipboardAsSelectedValues",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-D233B5BB and key FailedToRemoveSelectedValues; the four resource
        /// properties are set in the same order as every other factory's initializer.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-D233B5BB", "D233B5BB", "Client", "Explorer", "FailedToRemoveSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToRemoveSelectedValues(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToRemoveSelectedValues;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-D233B5BB",ResourceKey = "FailedToRemoveSelectedValues",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToRemoveSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-27A3AFD3. The server-side failure passed in is not copied into the
        /// text; callers reach it through InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-27A3AFD3", "27A3AFD3", "Client", "Explorer", "FailedToRetrieveResultsFromServer", "ExplorerUserException")]
        public static ExplorerUserException FailedToRetrieveResultsFromServer(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToRetrieveResultsFromServer;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-27A3AFD3",ResourceKey = "FailedToRetrieveResultsFromServer",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToRetrieveResultsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-8AF1B626. Each call builds a new instance, so repeated failures
        /// never share state.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-8AF1B626", "8AF1B626", "Client", "Explorer", "FailedToStartSearch", "ExplorerUserException")]
        public static ExplorerUserException FailedToStartSearch(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToStartSearch;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-8AF1B626",ResourceKey = "FailedToStartSearch",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToStartSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-BF36EE10, key FailedToUpdateContentPreview; same localized and
        /// invariant lookup pair as the factories above.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-BF36EE10", "BF36EE10", "Client", "Explorer", "FailedToUpdateContentPreview", "ExplorerUserException")]
        public static ExplorerUserException FailedToUpdateContentPreview(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToUpdateContentPreview;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-BF36EE10",ResourceKey = "FailedToUpdateContentPreview",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToUpdateContentPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-C5AF14C, taken exactly as written in both the attribute and the
        /// initializer.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-C5AF14C", "C5AF14C", "Client", "Explorer", "FailedToViewPreviewSelected", "ExplorerUserException")]
        public static ExplorerUserException FailedToViewPreviewSelected(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.FailedToViewPreviewSelected;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-C5AF14C",ResourceKey = "FailedToViewPreviewSelected",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("FailedToViewPreviewSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-510C9592. The key keeps its stored casing, Loadcontentworker, and
        /// resource lookup depends on that exact spelling.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-510C9592", "510C9592", "Client", "Explorer", "LoadcontentworkerCompletedButNoStringOrErrorWasReturned", "ExplorerUserException")]
        public static ExplorerUserException LoadcontentworkerCompletedButNoStringOrErrorWasReturned(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.LoadcontentworkerCompletedButNoStringOrErrorWasReturned;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-510C9592",ResourceKey = "LoadcontentworkerCompletedButNoStringOrErrorWasReturned",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("LoadcontentworkerCompletedButNoStringOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Takes a format argument instead of an inner exception, so the result has no
        /// InnerException and is built through the message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-79A4C0D", "79A4C0D", "Client", "Explorer", "OfValuesCouldNotBeConvertedToCorrectDataType", "ExplorerUserException")]
        public static ExplorerUserException OfValuesCouldNotBeConvertedToCorrectDataType(object arg0)
        {
            // string.Format fills the resource text's placeholders with arg0. If the text holds
            // {0} and arg0 is 12, Message shows 12 there; a null arg0 renders as an empty string,
            // and a template that refers to {1} or higher throws FormatException because only one
            // argument is supplied.
            string message = string.Format(Globalization.UserExceptions.Explorer.OfValuesCouldNotBeConvertedToCorrectDataType, arg0);
            var exceptionToReturn = new ExplorerUserException(message)
            {ExceptionCode = "Client-Explorer-79A4C0D",ResourceKey = "OfValuesCouldNotBeConvertedToCorrectDataType",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both messages carry
                // the same value. If GetString returned null here, string.Format would throw
                // ArgumentNullException.
                exceptionToReturn.InvariantMessage = string.Format(Globalization.UserExceptions.Explorer.ResourceManager.GetString("OfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// The parameterless counterpart of the formatted factory above uses the text as stored,
        /// without string.Format, so braces in it are not interpreted.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-3A19D911", "3A19D911", "Client", "Explorer", "OneOfValuesCouldNotBeConvertedToCorrectDataType", "ExplorerUserException")]
        public static ExplorerUserException OneOfValuesCouldNotBeConvertedToCorrectDataType()
        {
            string message = Globalization.UserExceptions.Explorer.OneOfValuesCouldNotBeConvertedToCorrectDataType;
            // With no exception parameter, this uses the message-only constructor; InnerException
            // stays null.
            var exceptionToReturn = new ExplorerUserException(message)
            {ExceptionCode = "Client-Explorer-3A19D911",ResourceKey = "OneOfValuesCouldNotBeConvertedToCorrectDataType",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("OneOfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-26F8C2EB. This factory still requires an exception argument and
        /// stores it as inner, like the failure factories.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-26F8C2EB", "26F8C2EB", "Client", "Explorer", "PleaseWaitUntilCurrentSearchHasCompleted", "ExplorerUserException")]
        public static ExplorerUserException PleaseWaitUntilCurrentSearchHasCompleted(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.PleaseWaitUntilCurrentSearchHasCompleted;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-26F8C2EB",ResourceKey = "PleaseWaitUntilCurrentSearchHasCompleted",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("PleaseWaitUntilCurrentSearchHasCompleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Takes no arguments. The result has code Client-Explorer-9614B1E7, the stored resource
        /// text and no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-9614B1E7", "9614B1E7", "Client", "Explorer", "ResultsRequestedCouldNotBeFound", "ExplorerUserException")]
        public static ExplorerUserException ResultsRequestedCouldNotBeFound()
        {
            string message = Globalization.UserExceptions.Explorer.ResultsRequestedCouldNotBeFound;
            var exceptionToReturn = new ExplorerUserException(message)
            {ExceptionCode = "Client-Explorer-9614B1E7",ResourceKey = "ResultsRequestedCouldNotBeFound",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("ResultsRequestedCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-86AC78C. The key keeps its stored casing, Searchworker and
        /// Pagedsearchresult, which the resource lookup relies on.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-86AC78C", "86AC78C", "Client", "Explorer", "SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned", "ExplorerUserException")]
        public static ExplorerUserException SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-86AC78C",ResourceKey = "SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Parameter order differs from the other formatted factory: the exception comes first and
        /// the format argument second, and both the inner exception and the formatted text are
        /// kept.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-B8EDC25", "B8EDC25", "Client", "Explorer", "TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed", "ExplorerUserException")]
        public static ExplorerUserException TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed(System.Exception exception, object arg0)
        {
            // arg0 is substituted into the localized template. For example, arg0 of 42 appears as
            // 42 wherever the text uses {0}.
            string message = string.Format(Globalization.UserExceptions.Explorer.TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed, arg0);
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-B8EDC25",ResourceKey = "TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same arg0, so InvariantMessage and
                // Message differ only in language, not in the value shown.
                exceptionToReturn.InvariantMessage = string.Format(Globalization.UserExceptions.Explorer.ResourceManager.GetString("TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }

        /// <summary>
        /// Code Client-Explorer-9903FA61, same sequence as the other exception-taking factories.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-9903FA61", "9903FA61", "Client", "Explorer", "WorkerCompletedButNoResultsWereReturned", "ExplorerUserException")]
        public static ExplorerUserException WorkerCompletedButNoResultsWereReturned(System.Exception exception)
        {
            string message = Globalization.UserExceptions.Explorer.WorkerCompletedButNoResultsWereReturned;
            var exceptionToReturn = new ExplorerUserException(message, exception)
            {ExceptionCode = "Client-Explorer-9903FA61",ResourceKey = "WorkerCompletedButNoResultsWereReturned",ResourceFileName = "Explorer",ResourceGroupName = "Client"};
            if (!Globalization.UserExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = Globalization.UserExceptions.Explorer.ResourceManager.GetString("WorkerCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns whatever AddMetadata gives back for this instance, with code and key already
            // set to WorkerCompletedButNoResultsWereReturned values.
            return exceptionToReturn.AddMetadata<ExplorerUserException>();
        }
    }
}
