/*
 * Builds the user-facing exceptions for the client's Explorer area. Each exception carries a code,
 * a resource key, resource file and group names, and a message read from the Explorer resource
 * class. The constructors set a generic fallback identity. The static factories override it
 * through an object initializer, add an invariant-culture copy of the message when the resource
 * culture is not invariant, and return the result of AddMetadata. Most factories are tagged with
 * ExceptionDisplay, whose arguments repeat that factory's code, suffix, group, file, method and
 * class names. The attribute, the initializer and the resource key therefore have to be kept in
 * step by hand.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Derives from UserException. The static factories are the main way instances get their
    /// specific codes. The constructors alone give every instance the "DynamicMessage" key and the
    /// "Client-Explorer-0000000" code, which suit a message supplied directly by the caller.
    /// </summary>
    public class ExplorerUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same four values. A change to the fallback identity
        /// has to be repeated in each of them, or instances will differ depending on which overload
        /// built them.
        /// </summary>
        public ExplorerUserException()
        {
            // The file name "Explorer" and group name "Client" match the second and first segments
            // of the exception code, so the code and the resource location describe the same area.
            ResourceFileName = "Explorer";
            ResourceGroupName = "Client";
            // "DynamicMessage" marks the text as coming from the caller rather than from a named
            // resource entry. The factories below replace this key with their own.
            ResourceKey = "DynamicMessage";
            // The code is the group, the file and a suffix joined by hyphens. This suffix is the
            // one given in WithMessage's ExceptionDisplay attribute.
            ExceptionCode = $"Client-Explorer-0000000";
        }
        /// <summary>
        /// The caller's text goes straight to the base class as the message, with no resource
        /// lookup and no invariant copy.
        /// </summary>
        public ExplorerUserException(string message) : base(message)
        {
            ResourceFileName = "Explorer";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = $"Client-Explorer-0000000";
        }
        /// <summary>
        /// Same as the single-message overload, but it also keeps the caught exception as the inner
        /// exception, so the original failure and its stack stay reachable.
        /// </summary>
        public ExplorerUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Explorer";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = $"Client-Explorer-0000000";
        }
        /// <summary>
        /// The attribute's six arguments are the full code, its suffix, group, file, factory method
        /// name and class name. They restate what the constructor assigns, so editing one without
        /// the other makes the attribute and the thrown instance disagree.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-0000000", "0000000", "Client", "Explorer", "WithMessage", "ExplorerUserException")]
        public static ExplorerUserException WithMessage(string message)
        {
            // Unlike the named factories, this path sets no InvariantMessage, because the caller's
            // text has no resource key to look up in another culture.
            return new ExplorerUserException(message).AddMetadata();
        }
        /// <summary>
        /// Same as the single-argument WithMessage, with the caught exception kept as inner. This
        /// overload has no ExceptionDisplay attribute of its own.
        /// </summary>
        public static ExplorerUserException WithMessage(string message, Exception exception)
        {
            return new ExplorerUserException(message, exception).AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-623EC20D", "623EC20D", "Client", "Explorer", "FailedToAcceptValuesChosenAndCloseDialog", "ExplorerUserException")]
        public static ExplorerUserException FailedToAcceptValuesChosenAndCloseDialog(Exception exception)
        {
            // The initializer runs after the constructor, so it overwrites the "DynamicMessage"
            // key and the all-zero code. The message passed to the base class is the resource text
            // for the resource class's current culture.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToAcceptValuesChosenAndCloseDialog, exception)
            {
                ExceptionCode = "Client-Explorer-623EC20D",
                ResourceKey = "FailedToAcceptValuesChosenAndCloseDialog",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            // When the resource culture is not the invariant one, the localized message and the
            // invariant text can differ, so the invariant text is stored separately. For an
            // invariant culture the property is not touched here.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The literal key must equal the resource property read above and the ResourceKey
                // set in the initializer. Renaming one of them means renaming all three. GetString
                // returns null when no entry matches the key; the ! operator only silences the
                // nullable warning and does not check.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToAcceptValuesChosenAndCloseDialog", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // AddMetadata runs last, after the code, keys and invariant text are assigned, so it
            // receives the fully configured instance. Its return value is what the factory hands
            // back.
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-F3661ACC", "F3661ACC", "Client", "Explorer", "FailedToAddNewCustomValueToListOfSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToAddNewCustomValueToListOfSelectedValues(Exception exception)
        {
            // Follows the same sequence as the other factories: localized text plus inner
            // exception, identity overridden in the initializer, optional invariant copy, then
            // AddMetadata.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToAddNewCustomValueToListOfSelectedValues, exception)
            {
                ExceptionCode = "Client-Explorer-F3661ACC",
                ResourceKey = "FailedToAddNewCustomValueToListOfSelectedValues",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Reads the same key as the initializer's ResourceKey, but from the invariant
                // culture.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToAddNewCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-8D48FC6E", "8D48FC6E", "Client", "Explorer", "FailedToAddSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToAddSelectedValues(Exception exception)
        {
            // The suffix in ExceptionCode must match the second argument of this factory's
            // ExceptionDisplay attribute.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToAddSelectedValues, exception)
            {
                ExceptionCode = "Client-Explorer-8D48FC6E",
                ResourceKey = "FailedToAddSelectedValues",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Looked up with CultureInfo.InvariantCulture explicitly, so the result does not
                // depend on the current thread's UI culture.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToAddSelectedValues", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-621BCD52", "621BCD52", "Client", "Explorer", "FailedToCopyDataViewerResultsToClipboard", "ExplorerUserException")]
        public static ExplorerUserException FailedToCopyDataViewerResultsToClipboard(Exception exception)
        {
            // Takes only the caught exception. The message text is fixed by the resource entry and
            // cannot carry details from the failure, which are reachable only through the inner
            // exception.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToCopyDataViewerResultsToClipboard, exception)
            {
                ExceptionCode = "Client-Explorer-621BCD52",
                ResourceKey = "FailedToCopyDataViewerResultsToClipboard",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The invariant copy is a plain string. It is set once here and not refreshed if
                // the culture changes later.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToCopyDataViewerResultsToClipboard", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-C5A263B3", "C5A263B3", "Client", "Explorer", "FailedToCopySelectedValuesToClipboard", "ExplorerUserException")]
        public static ExplorerUserException FailedToCopySelectedValuesToClipboard(Exception exception)
        {
            // The resource file and group are assigned again in the initializer with the same
            // values the constructor already set. The instance ends up with the same file and
            // group either way.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToCopySelectedValuesToClipboard, exception)
            {
                ExceptionCode = "Client-Explorer-C5A263B3",
                ResourceKey = "FailedToCopySelectedValuesToClipboard",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Skipped entirely when IsInvariantUICulture reports true for the resource
                // culture.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToCopySelectedValuesToClipboard", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-3C71B497", "3C71B497", "Client", "Explorer", "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToDisplayPopupToAddCustomValueToListOfSelectedValues(Exception exception)
        {
            // Uses the same code layout as the rest: group, file and the suffix from the
            // attribute, joined by hyphens.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToDisplayPopupToAddCustomValueToListOfSelectedValues, exception)
            {
                ExceptionCode = "Client-Explorer-3C71B497",
                ResourceKey = "FailedToDisplayPopupToAddCustomValueToListOfSelectedValues",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The key string here is the factory's own method name, as it is in every other
                // factory in this class.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-7778CE48", "7778CE48", "Client", "Explorer", "FailedToInitialize", "ExplorerUserException")]
        public static ExplorerUserException FailedToInitialize(Exception exception)
        {
            // Wraps whatever exception was caught, as inner. The caller decides when to throw or
            // show the returned instance; this method only builds it.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToInitialize, exception)
            {
                ExceptionCode = "Client-Explorer-7778CE48",
                ResourceKey = "FailedToInitialize",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The resource manager is shared through UserExceptions.Explorer, so the lookup
                // needs no per-instance state.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToInitialize", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-811673F5", "811673F5", "Client", "Explorer", "FailedToInitiateSendingTestEmailMessages", "ExplorerUserException")]
        public static ExplorerUserException FailedToInitiateSendingTestEmailMessages(Exception exception)
        {
            // The initializer values must stay the same as the ExceptionDisplay arguments on this
            // method.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToInitiateSendingTestEmailMessages, exception)
            {
                ExceptionCode = "Client-Explorer-811673F5",
                ResourceKey = "FailedToInitiateSendingTestEmailMessages",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The invariant text is stored alongside Message and does not replace it; Message
                // keeps the localized text.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-AC047D16", "AC047D16", "Client", "Explorer", "FailedToPasteClipboardAsSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToPasteClipboardAsSelectedValues(Exception exception)
        {
            // Built the same way as the other factories that take an inner exception.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToPasteClipboardAsSelectedValues, exception)
            {
                ExceptionCode = "Client-Explorer-AC047D16",
                ResourceKey = "FailedToPasteClipboardAsSelectedValues",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Only the culture argument differs from the localized lookup; the key is the
                // same.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-D233B5BB", "D233B5BB", "Client", "Explorer", "FailedToRemoveSelectedValues", "ExplorerUserException")]
        public static ExplorerUserException FailedToRemoveSelectedValues(Exception exception)
        {
            // The code suffix and the resource key together identify this case. Two factories
            // sharing a suffix would make their codes collide.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToRemoveSelectedValues, exception)
            {
                ExceptionCode = "Client-Explorer-D233B5BB",
                ResourceKey = "FailedToRemoveSelectedValues",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The same lookup pattern as the factories above.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToRemoveSelectedValues", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-27A3AFD3", "27A3AFD3", "Client", "Explorer", "FailedToRetrieveResultsFromServer", "ExplorerUserException")]
        public static ExplorerUserException FailedToRetrieveResultsFromServer(Exception exception)
        {
            // The server failure is passed through as inner, so its own message and type survive
            // next to the user-facing text.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToRetrieveResultsFromServer, exception)
            {
                ExceptionCode = "Client-Explorer-27A3AFD3",
                ResourceKey = "FailedToRetrieveResultsFromServer",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Invariant copy of the same entry.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToRetrieveResultsFromServer", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-8AF1B626", "8AF1B626", "Client", "Explorer", "FailedToStartSearch", "ExplorerUserException")]
        public static ExplorerUserException FailedToStartSearch(Exception exception)
        {
            // The inner exception carries the cause; the message stays the fixed resource text.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToStartSearch, exception)
            {
                ExceptionCode = "Client-Explorer-8AF1B626",
                ResourceKey = "FailedToStartSearch",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The same key again, read from the invariant culture.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToStartSearch", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-BF36EE10", "BF36EE10", "Client", "Explorer", "FailedToUpdateContentPreview", "ExplorerUserException")]
        public static ExplorerUserException FailedToUpdateContentPreview(Exception exception)
        {
            // Uses the same build sequence as the factories above.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToUpdateContentPreview, exception)
            {
                ExceptionCode = "Client-Explorer-BF36EE10",
                ResourceKey = "FailedToUpdateContentPreview",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Invariant counterpart of the text passed to the base constructor.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToUpdateContentPreview", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-C5AF14C", "C5AF14C", "Client", "Explorer", "FailedToViewPreviewSelected", "ExplorerUserException")]
        public static ExplorerUserException FailedToViewPreviewSelected(Exception exception)
        {
            // The suffix in this code has seven characters, and the attribute's suffix argument
            // repeats it exactly, so the two still agree.
            var ex = new ExplorerUserException(UserExceptions.Explorer.FailedToViewPreviewSelected, exception)
            {
                ExceptionCode = "Client-Explorer-C5AF14C",
                ResourceKey = "FailedToViewPreviewSelected",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The lookup is keyed by the same name as ResourceKey.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("FailedToViewPreviewSelected", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-510C9592", "510C9592", "Client", "Explorer", "LoadcontentworkerCompletedButNoStringOrErrorWasReturned", "ExplorerUserException")]
        public static ExplorerUserException LoadcontentworkerCompletedButNoStringOrErrorWasReturned(Exception exception)
        {
            // Takes an inner exception like most factories; any detail of what went wrong has to
            // travel there.
            var ex = new ExplorerUserException(UserExceptions.Explorer.LoadcontentworkerCompletedButNoStringOrErrorWasReturned, exception)
            {
                ExceptionCode = "Client-Explorer-510C9592",
                ResourceKey = "LoadcontentworkerCompletedButNoStringOrErrorWasReturned",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The invariant lookup uses the same literal key.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("LoadcontentworkerCompletedButNoStringOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-79A4C0D", "79A4C0D", "Client", "Explorer", "OfValuesCouldNotBeConvertedToCorrectDataType", "ExplorerUserException")]
        public static ExplorerUserException OfValuesCouldNotBeConvertedToCorrectDataType(object arg0)
        {
            // string.Format replaces each {0} in the localized resource text with arg0's string
            // form; a null arg0 becomes an empty string. If the resource text held {1} or higher,
            // Format would throw FormatException while the exception is being built. This factory
            // takes no inner exception.
            var ex = new ExplorerUserException(string.Format(UserExceptions.Explorer.OfValuesCouldNotBeConvertedToCorrectDataType, arg0))
            {
                ExceptionCode = "Client-Explorer-79A4C0D",
                ResourceKey = "OfValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The same argument is formatted into the invariant text, so both copies show the
                // same value and differ only in wording.
                ex.InvariantMessage = string.Format(UserExceptions.Explorer.ResourceManager.GetString("OfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-3A19D911", "3A19D911", "Client", "Explorer", "OneOfValuesCouldNotBeConvertedToCorrectDataType", "ExplorerUserException")]
        public static ExplorerUserException OneOfValuesCouldNotBeConvertedToCorrectDataType()
        {
            // Takes no arguments and has no inner exception, so it suits a condition the caller
            // detects itself rather than one reported by a caught exception.
            var ex = new ExplorerUserException(UserExceptions.Explorer.OneOfValuesCouldNotBeConvertedToCorrectDataType)
            {
                ExceptionCode = "Client-Explorer-3A19D911",
                ResourceKey = "OneOfValuesCouldNotBeConvertedToCorrectDataType",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Unformatted, because this resource entry is used without arguments.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("OneOfValuesCouldNotBeConvertedToCorrectDataType", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-26F8C2EB", "26F8C2EB", "Client", "Explorer", "PleaseWaitUntilCurrentSearchHasCompleted", "ExplorerUserException")]
        public static ExplorerUserException PleaseWaitUntilCurrentSearchHasCompleted(Exception exception)
        {
            // Takes an inner exception like the failure factories, though the message is a fixed
            // instruction from the resources.
            var ex = new ExplorerUserException(UserExceptions.Explorer.PleaseWaitUntilCurrentSearchHasCompleted, exception)
            {
                ExceptionCode = "Client-Explorer-26F8C2EB",
                ResourceKey = "PleaseWaitUntilCurrentSearchHasCompleted",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The same invariant-copy step as the rest.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("PleaseWaitUntilCurrentSearchHasCompleted", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-9614B1E7", "9614B1E7", "Client", "Explorer", "ResultsRequestedCouldNotBeFound", "ExplorerUserException")]
        public static ExplorerUserException ResultsRequestedCouldNotBeFound()
        {
            // No inner exception and no arguments. The instance records only that the requested
            // results were not found, not which results.
            var ex = new ExplorerUserException(UserExceptions.Explorer.ResultsRequestedCouldNotBeFound)
            {
                ExceptionCode = "Client-Explorer-9614B1E7",
                ResourceKey = "ResultsRequestedCouldNotBeFound",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Stored only for a non-invariant culture, like every other factory here.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("ResultsRequestedCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-86AC78C", "86AC78C", "Client", "Explorer", "SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned", "ExplorerUserException")]
        public static ExplorerUserException SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned(Exception exception)
        {
            // The code suffix, like the one in FailedToViewPreviewSelected, is seven characters
            // and matches its attribute argument.
            var ex = new ExplorerUserException(UserExceptions.Explorer.SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned, exception)
            {
                ExceptionCode = "Client-Explorer-86AC78C",
                ResourceKey = "SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The same key as ResourceKey, read invariantly.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("SearchworkerCompletedButNoPagedsearchresultOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-B8EDC25", "B8EDC25", "Client", "Explorer", "TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed", "ExplorerUserException")]
        public static ExplorerUserException TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed(Exception exception, object arg0)
        {
            // Combines both patterns: arg0 is formatted into the localized text and the caught
            // exception is kept as inner. The parameter order is exception first, then arg0.
            var ex = new ExplorerUserException(string.Format(UserExceptions.Explorer.TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed, arg0), exception)
            {
                ExceptionCode = "Client-Explorer-B8EDC25",
                ResourceKey = "TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // Formats the invariant text with the same arg0, so the value appears in both
                // copies.
                ex.InvariantMessage = string.Format(UserExceptions.Explorer.ResourceManager.GetString("TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return ex.AddMetadata();
        }        [ExceptionDisplay("Client-Explorer-9903FA61", "9903FA61", "Client", "Explorer", "WorkerCompletedButNoResultsWereReturned", "ExplorerUserException")]
        public static ExplorerUserException WorkerCompletedButNoResultsWereReturned(Exception exception)
        {
            // Wraps the caught exception as inner; the message comes unchanged from the resource
            // entry.
            var ex = new ExplorerUserException(UserExceptions.Explorer.WorkerCompletedButNoResultsWereReturned, exception)
            {
                ExceptionCode = "Client-Explorer-9903FA61",
                ResourceKey = "WorkerCompletedButNoResultsWereReturned",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Explorer.Culture))
            {
                // The same key as the initializer's ResourceKey.
                ex.InvariantMessage = UserExceptions.Explorer.ResourceManager.GetString("WorkerCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata();
        }    }
}
