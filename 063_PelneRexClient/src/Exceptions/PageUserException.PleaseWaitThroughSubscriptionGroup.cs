/*
 * Builds user-facing PageUserException objects, one static factory per message, and hands each one
 * back to the caller instead of throwing it. Every factory reads its text from the Page resource
 * accessor of the Client globalization resources. It then stamps a fixed exception code plus the
 * resource key, file and group that produced the text. When the accessor's culture is not reported
 * as invariant, it also fetches the same key in the invariant culture. Three factories take one
 * argument and pass it through string.Format into both texts, and every factory ends by returning
 * the result of AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// Exception code: Client-Page-B50CFD45
        /// </summary>
        [ExceptionDisplay("Client-Page-B50CFD45", "B50CFD45", "Client", "Page", "PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile", "PageUserException")]
        public static PageUserException PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile()
        {
            string exceptionMessage;
            // The generated property and the key string passed to GetString further down must name
            // the same resource entry. Otherwise the localized and invariant messages would come
            // from different entries.
            exceptionMessage = UserExceptions.Page.PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile;
            // The object initializer fills the code and resource coordinates as part of
            // construction, so every later step sees them set. The code joins group, file and
            // token with hyphens: Client, Page and B50CFD45 give Client-Page-B50CFD45, the same
            // value as the attribute's first argument.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-B50CFD45",
                ResourceKey = "PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When the accessor's culture already counts as invariant, the text read above is the
            // invariant text, so a second lookup is skipped and this method leaves
            // InvariantMessage unassigned.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key has no entry, so a mistyped
                // key here leaves InvariantMessage null rather than raising an error.
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseWaitUntilCurrentUploadCompletesOrCancelThisUploadBeforeUploadingNewFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory returns the exception without throwing it, so callers must write throw
            // themselves. Whatever AddMetadata returns is passed straight through as the result.
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-BC187BA2
        /// </summary>
        [ExceptionDisplay("Client-Page-BC187BA2", "BC187BA2", "Client", "Page", "PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed", "PageUserException")]
        public static PageUserException PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed()
        {
            string exceptionMessage;
            // The accessor property is read on every call and nothing is cached in this method, so
            // each exception gets the text the accessor yields at that moment.
            exceptionMessage = UserExceptions.Page.PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed;
            // ResourceFileName and ResourceGroupName hold Page and Client in every factory in this
            // file. Only ExceptionCode and ResourceKey set this factory apart, here BC187BA2 and
            // the key that also names the method.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-BC187BA2",
                ResourceKey = "PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The check reads the accessor's own Culture setting, not the thread's UI culture, so
            // the decision follows whatever culture the accessor is set to.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This key string repeats ResourceKey and must be renamed along with it. The
                // compiler checks only the property name used to set exceptionMessage, not this
                // literal.
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("PleaseWaitUntilPageCompletesRefreshSoResultsCannotBeDisplayed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-F01A2406
        /// </summary>
        [ExceptionDisplay("Client-Page-F01A2406", "F01A2406", "Client", "Page", "RealtimeDecisionCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException RealtimeDecisionCouldntBeOpenedInDesigner()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.RealtimeDecisionCouldntBeOpenedInDesigner;
            // The ExceptionDisplay attribute above repeats the code, token, group, file, key and
            // class name as literals. Nothing in this method ties the two together, so any change
            // here must be copied to the attribute by hand.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-F01A2406",
                ResourceKey = "RealtimeDecisionCouldntBeOpenedInDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When this branch runs, the exception carries two texts: the one passed to the
            // constructor in the accessor's culture, and InvariantMessage in the invariant
            // culture.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("RealtimeDecisionCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after the invariant lookup. Calling it earlier would hand it
            // an exception whose InvariantMessage is not yet set.
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-3934B0C7
        /// </summary>
        [ExceptionDisplay("Client-Page-3934B0C7", "3934B0C7", "Client", "Page", "RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported", "PageUserException")]
        public static PageUserException RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported;
            // No inner exception is passed to the constructor. The result carries only the text,
            // code and resource coordinates set in this method, plus whatever AddMetadata adds.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-3934B0C7",
                ResourceKey = "RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup asks for CultureInfo.InvariantCulture explicitly, so the result does
                // not depend on the current thread's UI culture.
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("RemovingItemFromParentThatHasntBeenLoadedIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-F0268A32
        /// </summary>
        [ExceptionDisplay("Client-Page-F0268A32", "F0268A32", "Client", "Page", "RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges", "PageUserException")]
        public static PageUserException RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges()
        {
            string exceptionMessage;
            // No parameters are taken and no formatting step runs, so the resource text is used
            // exactly as stored. Braces in it cannot cause a format error here, unlike the three
            // SelectionRule factories.
            exceptionMessage = UserExceptions.Page.RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges;
            // The code's last part, F0268A32, also appears alone as the attribute's second
            // argument. Keep it equal to the suffix of ExceptionCode when either is edited.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-F0268A32",
                ResourceKey = "RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("RepeatOfNewPasswordMustMatchNewPasswordToApplyChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-5F36C876
        /// </summary>
        [ExceptionDisplay("Client-Page-5F36C876", "5F36C876", "Client", "Page", "ReportCouldNotBeOpened", "PageUserException")]
        public static PageUserException ReportCouldNotBeOpened()
        {
            string exceptionMessage;
            // The method name, the accessor property and ResourceKey all read
            // ReportCouldNotBeOpened. Keeping the three identical is what lets the invariant
            // lookup find the same entry.
            exceptionMessage = UserExceptions.Page.ReportCouldNotBeOpened;
            // The token 5F36C876 differs from every other token in this file. Anything matching on
            // ExceptionCode can therefore tell this exception apart from its neighbours.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-5F36C876",
                ResourceKey = "ReportCouldNotBeOpened",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ReportCouldNotBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-3186CE24
        /// </summary>
        [ExceptionDisplay("Client-Page-3186CE24", "3186CE24", "Client", "Page", "ReportToBeEditedIsNotSupported", "PageUserException")]
        public static PageUserException ReportToBeEditedIsNotSupported()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.ReportToBeEditedIsNotSupported;
            // The same four properties are set in every factory. A factory copied from this one
            // needs new values for the code, key and accessor property, and a matching attribute.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-3186CE24",
                ResourceKey = "ReportToBeEditedIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // For a culture the check does not treat as invariant, GetString with InvariantCulture
            // returns the neutral resource text for this key, or null if there is none.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ReportToBeEditedIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-70868485
        /// </summary>
        [ExceptionDisplay("Client-Page-70868485", "70868485", "Client", "Page", "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", "PageUserException")]
        public static PageUserException SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries;
            // ExceptionCode is a string, so the all-digit token 70868485 is stored as text after
            // the Client-Page- prefix, not as a number.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-70868485",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-FF17590D
        /// </summary>
        [ExceptionDisplay("Client-Page-FF17590D", "FF17590D", "Client", "Page", "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", "PageUserException")]
        public static PageUserException SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues;
            // Only the token FF17590D and the key distinguish this from the attribute factory just
            // above. The two messages share nothing else.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-FF17590D",
                ResourceKey = "SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-25F1E6E0
        /// </summary>
        [ExceptionDisplay("Client-Page-25F1E6E0", "25F1E6E0", "Client", "Page", "SelectedAttributeCannotBeUsedInThisContext", "PageUserException")]
        public static PageUserException SelectedAttributeCannotBeUsedInThisContext()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedAttributeCannotBeUsedInThisContext;
            // The message takes no arguments, so the text cannot name the attribute or context
            // involved. Only the SelectionRule factories further down insert a caller-supplied
            // value.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-25F1E6E0",
                ResourceKey = "SelectedAttributeCannotBeUsedInThisContext",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAttributeCannotBeUsedInThisContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-B88BEDB8
        /// </summary>
        [ExceptionDisplay("Client-Page-B88BEDB8", "B88BEDB8", "Client", "Page", "SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList", "PageUserException")]
        public static PageUserException SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList;
            // The key and the accessor property both name
            // SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList. The attribute's fifth
            // argument repeats it, so renaming the entry touches four places.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-B88BEDB8",
                ResourceKey = "SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedAudienceCannotBeUsedAsItMakesUseOfThisCellList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-104691
        /// </summary>
        [ExceptionDisplay("Client-Page-104691", "104691", "Client", "Page", "SelectedBlockCouldNotBeRemoved", "PageUserException")]
        public static PageUserException SelectedBlockCouldNotBeRemoved()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedBlockCouldNotBeRemoved;
            // The code here is Client-Page-104691. The attribute's first two arguments carry
            // Client-Page-104691 and 104691, so all three places agree.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-104691",
                ResourceKey = "SelectedBlockCouldNotBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedBlockCouldNotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-37D02B0C
        /// </summary>
        [ExceptionDisplay("Client-Page-37D02B0C", "37D02B0C", "Client", "Page", "SelectedConnectionCouldNotBeRemoved", "PageUserException")]
        public static PageUserException SelectedConnectionCouldNotBeRemoved()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedConnectionCouldNotBeRemoved;
            // This factory and the next one have similar keys, CouldNotBeRemoved and
            // WasNotRemoved. Each has its own resource entry and code, so picking one changes both
            // the text and the ExceptionCode the caller sees.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-37D02B0C",
                ResourceKey = "SelectedConnectionCouldNotBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedConnectionCouldNotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-3E2AE57D
        /// </summary>
        [ExceptionDisplay("Client-Page-3E2AE57D", "3E2AE57D", "Client", "Page", "SelectedConnectionWasNotRemoved", "PageUserException")]
        public static PageUserException SelectedConnectionWasNotRemoved()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedConnectionWasNotRemoved;
            // Same construction as the factory just above, with its own token 3E2AE57D and its own
            // resource entry.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-3E2AE57D",
                ResourceKey = "SelectedConnectionWasNotRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedConnectionWasNotRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-4B7E1EC4
        /// </summary>
        [ExceptionDisplay("Client-Page-4B7E1EC4", "4B7E1EC4", "Client", "Page", "SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard", "PageUserException")]
        public static PageUserException SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard;
            // The invariant text is looked up below under the same key, so both messages describe
            // the same condition in different cultures.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-4B7E1EC4",
                ResourceKey = "SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedEngagementGroupHasAlreadyBeenAddedToEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-14A479EE
        /// </summary>
        [ExceptionDisplay("Client-Page-14A479EE", "14A479EE", "Client", "Page", "SelectedItemWasNotRemoved", "PageUserException")]
        public static PageUserException SelectedItemWasNotRemoved()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedItemWasNotRemoved;
            // ResourceGroupName Client and ResourceFileName Page match the first and second parts
            // of ExceptionCode, Client-Page-14A479EE.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-14A479EE",
                ResourceKey = "SelectedItemWasNotRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedItemWasNotRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-E4CDB450
        /// </summary>
        [ExceptionDisplay("Client-Page-E4CDB450", "E4CDB450", "Client", "Page", "SelectedNoteCouldNotBeRemoved", "PageUserException")]
        public static PageUserException SelectedNoteCouldNotBeRemoved()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedNoteCouldNotBeRemoved;
            // Construction and lookup follow the same order as every factory here: localized text,
            // initializer, optional invariant text, then AddMetadata.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-E4CDB450",
                ResourceKey = "SelectedNoteCouldNotBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedNoteCouldNotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-8C92515F
        /// </summary>
        [ExceptionDisplay("Client-Page-8C92515F", "8C92515F", "Client", "Page", "SelectedPlanCouldNotBeFoundOnThisPage", "PageUserException")]
        public static PageUserException SelectedPlanCouldNotBeFoundOnThisPage()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedPlanCouldNotBeFoundOnThisPage;
            // The exception has no field for which plan was selected; the caller gets only the
            // fixed text and code.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-8C92515F",
                ResourceKey = "SelectedPlanCouldNotBeFoundOnThisPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedPlanCouldNotBeFoundOnThisPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-6115C790
        /// </summary>
        [ExceptionDisplay("Client-Page-6115C790", "6115C790", "Client", "Page", "SelectedWorkflowInstanceHasNotYetBeenCreated", "PageUserException")]
        public static PageUserException SelectedWorkflowInstanceHasNotYetBeenCreated()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SelectedWorkflowInstanceHasNotYetBeenCreated;
            // The token 6115C790 and the key are the only values that differ from the neighbouring
            // factories.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-6115C790",
                ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-E5F7988C
        /// </summary>
        [ExceptionDisplay("Client-Page-E5F7988C", "E5F7988C", "Client", "Page", "SelectionRuleIsNotValidAndAnExportCannotBeStarted", "PageUserException")]
        public static PageUserException SelectionRuleIsNotValidAndAnExportCannotBeStarted(Object arg0)
        {
            string exceptionMessage;
            // string.Format replaces {0} in the resource text with arg0's string form, and a null
            // arg0 becomes an empty string. If the text held a {1} placeholder, Format would throw
            // a FormatException here, before any exception object exists.
            exceptionMessage = string.Format(UserExceptions.Page.SelectionRuleIsNotValidAndAnExportCannotBeStarted, arg0);
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-E5F7988C",
                ResourceKey = "SelectionRuleIsNotValidAndAnExportCannotBeStarted",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text receives the same arg0, so both messages show the same value.
                // string.Format without a provider uses the current culture, so a value of 3.5
                // under a culture with a decimal comma appears as 3,5 in both texts.
                exception.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("SelectionRuleIsNotValidAndAnExportCannotBeStarted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-4F694A4F
        /// </summary>
        [ExceptionDisplay("Client-Page-4F694A4F", "4F694A4F", "Client", "Page", "SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated", "PageUserException")]
        public static PageUserException SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated(Object arg0)
        {
            string exceptionMessage;
            // arg0 is typed as Object, so any value is accepted and formatted through its
            // ToString. The caller decides what text appears in place of {0}.
            exceptionMessage = string.Format(UserExceptions.Page.SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated, arg0);
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-4F694A4F",
                ResourceKey = "SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // If GetString returns null for this key, string.Format throws
                // ArgumentNullException inside this branch, and the factory then returns nothing.
                exception.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("SelectionRuleIsNotValidAndAWaterfallReportCannotBeCreated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-B3FFD289
        /// </summary>
        [ExceptionDisplay("Client-Page-B3FFD289", "B3FFD289", "Client", "Page", "SelectionRuleIsNotValidAndCountCannotBeRefreshed", "PageUserException")]
        public static PageUserException SelectionRuleIsNotValidAndCountCannotBeRefreshed(Object arg0)
        {
            string exceptionMessage;
            // The localized text is formatted right away, so the exception's message is fixed at
            // creation and never re-renders arg0 later.
            exceptionMessage = string.Format(UserExceptions.Page.SelectionRuleIsNotValidAndCountCannotBeRefreshed, arg0);
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-B3FFD289",
                ResourceKey = "SelectionRuleIsNotValidAndCountCannotBeRefreshed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant branch repeats the same formatting with the same single argument,
                // keeping both texts filled from one caller-supplied value.
                exception.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("SelectionRuleIsNotValidAndCountCannotBeRefreshed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-939B08C2
        /// </summary>
        [ExceptionDisplay("Client-Page-939B08C2", "939B08C2", "Client", "Page", "SpecificVersionOfLandingPageCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException SpecificVersionOfLandingPageCouldntBeOpenedInDesigner()
        {
            string exceptionMessage;
            // The message takes no version or page identifier. The caller gets only the fixed text
            // and the code Client-Page-939B08C2.
            exceptionMessage = UserExceptions.Page.SpecificVersionOfLandingPageCouldntBeOpenedInDesigner;
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-939B08C2",
                ResourceKey = "SpecificVersionOfLandingPageCouldntBeOpenedInDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SpecificVersionOfLandingPageCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-E39D50D0
        /// </summary>
        [ExceptionDisplay("Client-Page-E39D50D0", "E39D50D0", "Client", "Page", "SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner()
        {
            string exceptionMessage;
            // Same construction as the landing-page factory above, with a separate key and token
            // E39D50D0. Each editor case gets its own code.
            exceptionMessage = UserExceptions.Page.SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner;
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-E39D50D0",
                ResourceKey = "SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SpecificVersionOfThisDigitalAssetCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-A55CAF84
        /// </summary>
        [ExceptionDisplay("Client-Page-A55CAF84", "A55CAF84", "Client", "Page", "SpecificVersionOfThisOfferCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException SpecificVersionOfThisOfferCouldntBeOpenedInDesigner()
        {
            string exceptionMessage;
            // The third of the designer-related factories. Its code, Client-Page-A55CAF84, must
            // stay distinct from the two before it.
            exceptionMessage = UserExceptions.Page.SpecificVersionOfThisOfferCouldntBeOpenedInDesigner;
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-A55CAF84",
                ResourceKey = "SpecificVersionOfThisOfferCouldntBeOpenedInDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SpecificVersionOfThisOfferCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        /// <summary>
        /// Exception code: Client-Page-DAE20B35
        /// </summary>
        [ExceptionDisplay("Client-Page-DAE20B35", "DAE20B35", "Client", "Page", "SubscriptionGroupCouldntBeOpened", "PageUserException")]
        public static PageUserException SubscriptionGroupCouldntBeOpened()
        {
            string exceptionMessage;
            exceptionMessage = UserExceptions.Page.SubscriptionGroupCouldntBeOpened;
            // Initializer values here are Client-Page-DAE20B35, SubscriptionGroupCouldntBeOpened,
            // Page and Client, the same values the attribute lists in the same order.
            var exception = new PageUserException(exceptionMessage)
            {
                ExceptionCode = "Client-Page-DAE20B35",
                ResourceKey = "SubscriptionGroupCouldntBeOpened",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SubscriptionGroupCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception goes back to the caller through AddMetadata, as in every other factory
            // in this file.
            return exception.AddMetadata();
        }
    }
}
