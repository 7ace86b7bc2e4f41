/*
 * Builds user-facing PageUserException objects for page-level failures, one static factory per
 * failure, such as opening views, running searches, controlling workflows and refreshing lists.
 * Each factory reads its localized text from the Page resource class in that class's current
 * culture. It passes the text, and for most factories the caught exception, to the constructor,
 * then stamps the exception code and the resource key, file and group that identify the text. When
 * the resource culture is not the invariant UI culture, it also reads the same key under the
 * invariant culture into InvariantMessage. AddMetadata runs last, and its result is what the
 * factory returns; the factories never throw it themselves.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute's first argument repeats the ExceptionCode set below: group "Client", file
        /// "Page" and the hex tail 832C7481. That tail is also the second argument, and the fifth
        /// argument is the resource key. If one copy is edited without the others, the attribute
        /// and the returned object name different codes.
        /// </summary>
        [ExceptionDisplay("Client-Page-832C7481", "832C7481", "Client", "Page", "FailedToOpenSelectedScheduleView", "PageUserException")]
        public static PageUserException FailedToOpenSelectedScheduleView(Exception exception)
        {
            // The text is read once, before the exception exists, in whatever culture the Page
            // resource class holds at this moment; a later culture change does not touch this
            // instance.
            var message = Globalization.UserExceptions.Page.FailedToOpenSelectedScheduleView;
            // The caught exception is handed to the constructor together with the text, and the
            // four initializer properties record which resource entry the text came from.
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-832C7481",
                ResourceKey = "FailedToOpenSelectedScheduleView",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture looks the key up for that
                // culture, not for Page.Culture. The key string must match the resource
                // property read above character for character, or the lookup returns null.
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenSelectedScheduleView", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step, after InvariantMessage may have been assigned, and its
            // return value, not ex itself, is what the caller receives and is expected to throw.
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Same construction as the schedule-view factory; for example, "Client-Page-B01CD908" is
        /// ResourceGroupName "Client", ResourceFileName "Page" and the hex part that the attribute
        /// also carries alone.
        /// </summary>
        [ExceptionDisplay("Client-Page-B01CD908", "B01CD908", "Client", "Page", "FailedToOpenSpecifiedDashboard", "PageUserException")]
        public static PageUserException FailedToOpenSpecifiedDashboard(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenSpecifiedDashboard;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-B01CD908",
                ResourceKey = "FailedToOpenSpecifiedDashboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When this test is false the branch is skipped, and this method leaves
            // InvariantMessage unassigned.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key literal duplicates ResourceKey, the attribute's key argument and the
                // property read into message, so renaming the resource means updating all four in
                // step.
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenSpecifiedDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Reports a failure to open a report; the caught exception is required by the signature
        /// and goes straight to the constructor.
        /// </summary>
        [ExceptionDisplay("Client-Page-F88072AE", "F88072AE", "Client", "Page", "FailedToOpenSpecifiedReport", "PageUserException")]
        public static PageUserException FailedToOpenSpecifiedReport(Exception exception)
        {
            // The property name, the ResourceKey value and the GetString key are all
            // FailedToOpenSpecifiedReport; a mismatch between them makes the two messages come
            // from different entries.
            var message = Globalization.UserExceptions.Page.FailedToOpenSpecifiedReport;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-F88072AE",
                ResourceKey = "FailedToOpenSpecifiedReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenSpecifiedReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning instead of throwing lets the caller choose where the exception is raised,
            // so the stack trace starts at the caller's throw, not here.
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Wiki-page open failure; each factory differs from its neighbours only in the resource
        /// key and the hex code, which must stay unique to keep the codes distinguishable.
        /// </summary>
        [ExceptionDisplay("Client-Page-F6DFD265", "F6DFD265", "Client", "Page", "FailedToOpenSpecifiedWikiPage", "PageUserException")]
        public static PageUserException FailedToOpenSpecifiedWikiPage(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenSpecifiedWikiPage;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-F6DFD265",
                ResourceKey = "FailedToOpenSpecifiedWikiPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The culture check runs after construction, so the localized message is already set
            // whether or not the invariant copy is added.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenSpecifiedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Workflow-instance open failure, built with the caught exception and the code
        /// Client-Page-78321EC4.
        /// </summary>
        [ExceptionDisplay("Client-Page-78321EC4", "78321EC4", "Client", "Page", "FailedToOpenWorkflowInstance", "PageUserException")]
        public static PageUserException FailedToOpenWorkflowInstance(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenWorkflowInstance;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-78321EC4",
                ResourceKey = "FailedToOpenWorkflowInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Clipboard paste failure; ResourceFileName "Page" and ResourceGroupName "Client" are the
        /// same fixed pair used by every factory in this class.
        /// </summary>
        [ExceptionDisplay("Client-Page-AA4E5FB0", "AA4E5FB0", "Client", "Page", "FailedToPasteBlockFromClipboardIntoAudience", "PageUserException")]
        public static PageUserException FailedToPasteBlockFromClipboardIntoAudience(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToPasteBlockFromClipboardIntoAudience;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-AA4E5FB0",
                ResourceKey = "FailedToPasteBlockFromClipboardIntoAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Reading the invariant text only when the cultures differ avoids a second lookup of
            // identical text when the resource class is already invariant.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPasteBlockFromClipboardIntoAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Workflow pause failure; wraps the caught exception with the Page resource text under
        /// code Client-Page-7CEC76F5.
        /// </summary>
        [ExceptionDisplay("Client-Page-7CEC76F5", "7CEC76F5", "Client", "Page", "FailedToPauseWorkflow", "PageUserException")]
        public static PageUserException FailedToPauseWorkflow(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToPauseWorkflow;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-7CEC76F5",
                ResourceKey = "FailedToPauseWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPauseWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Unlike most factories here, this one takes no argument and calls the message-only
        /// constructor, so no caught exception is passed along with it.
        /// </summary>
        [ExceptionDisplay("Client-Page-9F97735A", "9F97735A", "Client", "Page", "FailedToPerformAudienceInstanceSearch", "PageUserException")]
        public static PageUserException FailedToPerformAudienceInstanceSearch()
        {
            var message = Globalization.UserExceptions.Page.FailedToPerformAudienceInstanceSearch;
            // Only the text reaches the constructor, yet code, key, file and group are still set,
            // so this instance names its resource entry like the others.
            var ex = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-9F97735A",
                ResourceKey = "FailedToPerformAudienceInstanceSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformAudienceInstanceSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called with the same type argument as in the factories that take an
            // exception; the missing exception changes nothing in this final step.
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Failure of the checks run before a new item is created; the caught exception travels in
        /// through the constructor.
        /// </summary>
        [ExceptionDisplay("Client-Page-8B5A08F6", "8B5A08F6", "Client", "Page", "FailedToPerformChecksBeforeNewItemIsCreated", "PageUserException")]
        public static PageUserException FailedToPerformChecksBeforeNewItemIsCreated(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToPerformChecksBeforeNewItemIsCreated;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-8B5A08F6",
                ResourceKey = "FailedToPerformChecksBeforeNewItemIsCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The invariant text is fetched by key through ResourceManager, not through a typed
            // property, because the property always answers in Page.Culture.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformChecksBeforeNewItemIsCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Failure of a find inside content, built with the caught exception under code
        /// Client-Page-5F2B54C8.
        /// </summary>
        [ExceptionDisplay("Client-Page-5F2B54C8", "5F2B54C8", "Client", "Page", "FailedToPerformFindWithinContent", "PageUserException")]
        public static PageUserException FailedToPerformFindWithinContent(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToPerformFindWithinContent;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-5F2B54C8",
                ResourceKey = "FailedToPerformFindWithinContent",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformFindWithinContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// General search failure, distinct from the audience-instance and workflow-instance
        /// searches, which have their own codes and take no exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-382B6793", "382B6793", "Client", "Page", "FailedToPerformSearch", "PageUserException")]
        public static PageUserException FailedToPerformSearch(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToPerformSearch;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-382B6793",
                ResourceKey = "FailedToPerformSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Parameterless like FailedToPerformAudienceInstanceSearch, so it uses the message-only
        /// constructor and carries no caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-EAB4CB5B", "EAB4CB5B", "Client", "Page", "FailedToPerformSearchOnWorkflowInstances", "PageUserException")]
        public static PageUserException FailedToPerformSearchOnWorkflowInstances()
        {
            var message = Globalization.UserExceptions.Page.FailedToPerformSearchOnWorkflowInstances;
            var ex = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-EAB4CB5B",
                ResourceKey = "FailedToPerformSearchOnWorkflowInstances",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The literal here must equal the ResourceKey set above,
                // FailedToPerformSearchOnWorkflowInstances, so that both messages come from one
                // entry.
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformSearchOnWorkflowInstances", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Workflow play failure; pairs with the pause and re-activate factories, and each has its
        /// own code.
        /// </summary>
        [ExceptionDisplay("Client-Page-4614A013", "4614A013", "Client", "Page", "FailedToPlayWorkflow", "PageUserException")]
        public static PageUserException FailedToPlayWorkflow(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToPlayWorkflow;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-4614A013",
                ResourceKey = "FailedToPlayWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The check reads Page.Culture at call time, so the same factory may fill
            // InvariantMessage in one call and skip it in another if the culture is changed
            // between them.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPlayWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Workflow re-activation failure, with the capital A kept in the key, the property and the
        /// attribute exactly as spelled.
        /// </summary>
        [ExceptionDisplay("Client-Page-585CB525", "585CB525", "Client", "Page", "FailedToReActivateWorkflow", "PageUserException")]
        public static PageUserException FailedToReActivateWorkflow(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToReActivateWorkflow;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-585CB525",
                ResourceKey = "FailedToReActivateWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToReActivateWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// File re-analysis failure; wraps the caught exception under code Client-Page-3275149D.
        /// </summary>
        [ExceptionDisplay("Client-Page-3275149D", "3275149D", "Client", "Page", "FailedToReAnalyzeFile", "PageUserException")]
        public static PageUserException FailedToReAnalyzeFile(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToReAnalyzeFile;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-3275149D",
                ResourceKey = "FailedToReAnalyzeFile",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The InvariantCulture argument selects the neutral resources regardless of
                // Page.Culture, which is the point of this second lookup.
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToReAnalyzeFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Failure refreshing all engagement-group panels, built from the caught exception and the
        /// Page resource text.
        /// </summary>
        [ExceptionDisplay("Client-Page-A0D6D5FB", "A0D6D5FB", "Client", "Page", "FailedToRefreshAllEngagementGroupPanels", "PageUserException")]
        public static PageUserException FailedToRefreshAllEngagementGroupPanels(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshAllEngagementGroupPanels;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-A0D6D5FB",
                ResourceKey = "FailedToRefreshAllEngagementGroupPanels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshAllEngagementGroupPanels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Calendar refresh failure; the hex code appears twice in the attribute and once in the
        /// initializer, and all three must agree.
        /// </summary>
        [ExceptionDisplay("Client-Page-847DCDB3", "847DCDB3", "Client", "Page", "FailedToRefreshCalendar", "PageUserException")]
        public static PageUserException FailedToRefreshCalendar(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshCalendar;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-847DCDB3",
                ResourceKey = "FailedToRefreshCalendar",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCalendar", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// The key FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS appears in the
        /// attribute, the resource property, ResourceKey and the GetString call; all four must be
        /// spelled identically, including the final capital S.
        /// </summary>
        [ExceptionDisplay("Client-Page-F7EC5C41", "F7EC5C41", "Client", "Page", "FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS", "PageUserException")]
        public static PageUserException FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-F7EC5C41",
                ResourceKey = "FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory here, the metadata step follows the optional invariant message,
            // so it sees the object in its finished state.
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Status refresh failure under code Client-Page-C7F9B9B0, with the caught exception passed
        /// to the constructor.
        /// </summary>
        [ExceptionDisplay("Client-Page-C7F9B9B0", "C7F9B9B0", "Client", "Page", "FailedToRefreshCurrentStatus", "PageUserException")]
        public static PageUserException FailedToRefreshCurrentStatus(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshCurrentStatus;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-C7F9B9B0",
                ResourceKey = "FailedToRefreshCurrentStatus",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCurrentStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Failure refreshing system health and tasks together; one code covers both, so callers
        /// cannot tell from the code which part failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-5E28BFA8", "5E28BFA8", "Client", "Page", "FailedToRefreshCurrentSystemHealthAndTasks", "PageUserException")]
        public static PageUserException FailedToRefreshCurrentSystemHealthAndTasks(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshCurrentSystemHealthAndTasks;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-5E28BFA8",
                ResourceKey = "FailedToRefreshCurrentSystemHealthAndTasks",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCurrentSystemHealthAndTasks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Customer-view refresh failure, built like the other refresh factories from the caught
        /// exception and the Page text.
        /// </summary>
        [ExceptionDisplay("Client-Page-FB2E82A8", "FB2E82A8", "Client", "Page", "FailedToRefreshCustomerView", "PageUserException")]
        public static PageUserException FailedToRefreshCustomerView(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshCustomerView;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-FB2E82A8",
                ResourceKey = "FailedToRefreshCustomerView",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCustomerView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// The third parameterless factory; the housekeeping-log refresh failure is reported
        /// without a caught exception, through the message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-Page-47B062DC", "47B062DC", "Client", "Page", "FailedToRefreshHousekeepingLog", "PageUserException")]
        public static PageUserException FailedToRefreshHousekeepingLog()
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshHousekeepingLog;
            var ex = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-47B062DC",
                ResourceKey = "FailedToRefreshHousekeepingLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // With no inner exception, the localized and invariant messages and the code are
                // the only details this instance carries.
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshHousekeepingLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Failure refreshing the list of interactions; wraps the caught exception under code
        /// Client-Page-AD60C407.
        /// </summary>
        [ExceptionDisplay("Client-Page-AD60C407", "AD60C407", "Client", "Page", "FailedToRefreshListOfInteractions", "PageUserException")]
        public static PageUserException FailedToRefreshListOfInteractions(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshListOfInteractions;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-AD60C407",
                ResourceKey = "FailedToRefreshListOfInteractions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshListOfInteractions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Failure refreshing the list of published instances; its key differs from the wiki-page
        /// list only in wording, so the two must not be swapped when copied.
        /// </summary>
        [ExceptionDisplay("Client-Page-2648CBB2", "2648CBB2", "Client", "Page", "FailedToRefreshListOfPublishedInstances", "PageUserException")]
        public static PageUserException FailedToRefreshListOfPublishedInstances(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshListOfPublishedInstances;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-2648CBB2",
                ResourceKey = "FailedToRefreshListOfPublishedInstances",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshListOfPublishedInstances", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Wiki-page list refresh failure, separate from FailedToRefreshWikiBrowser, which has its
        /// own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-92DA6088", "92DA6088", "Client", "Page", "FailedToRefreshListOfWikiPages", "PageUserException")]
        public static PageUserException FailedToRefreshListOfWikiPages(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshListOfWikiPages;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-92DA6088",
                ResourceKey = "FailedToRefreshListOfWikiPages",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshListOfWikiPages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Message-list refresh failure, built from the caught exception with code
        /// Client-Page-2240149F.
        /// </summary>
        [ExceptionDisplay("Client-Page-2240149F", "2240149F", "Client", "Page", "FailedToRefreshMessageLists", "PageUserException")]
        public static PageUserException FailedToRefreshMessageLists(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshMessageLists;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-2240149F",
                ResourceKey = "FailedToRefreshMessageLists",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshMessageLists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Failure refreshing the published-content tracker; the caught exception goes to the
        /// constructor with the localized text.
        /// </summary>
        [ExceptionDisplay("Client-Page-C60CB112", "C60CB112", "Client", "Page", "FailedToRefreshPublishedContentTracker", "PageUserException")]
        public static PageUserException FailedToRefreshPublishedContentTracker(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshPublishedContentTracker;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-C60CB112",
                ResourceKey = "FailedToRefreshPublishedContentTracker",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // A culture for which IsInvariantUICulture is true skips the invariant lookup
            // entirely, so InvariantMessage holds whatever the base type defaults to.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshPublishedContentTracker", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Trigger-tracker refresh failure, the counterpart of the published-content tracker
        /// factory, with its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-7CACD3A5", "7CACD3A5", "Client", "Page", "FailedToRefreshTriggerTracker", "PageUserException")]
        public static PageUserException FailedToRefreshTriggerTracker(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshTriggerTracker;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-7CACD3A5",
                ResourceKey = "FailedToRefreshTriggerTracker",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshTriggerTracker", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        /// <summary>
        /// Wiki-browser refresh failure; to add a factory like this one, copy the whole block and
        /// change the key in all four places and the hex code in all three.
        /// </summary>
        [ExceptionDisplay("Client-Page-F1FE5775", "F1FE5775", "Client", "Page", "FailedToRefreshWikiBrowser", "PageUserException")]
        public static PageUserException FailedToRefreshWikiBrowser(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToRefreshWikiBrowser;
            var ex = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-F1FE5775",
                ResourceKey = "FailedToRefreshWikiBrowser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshWikiBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The object returned here has already passed through AddMetadata, so callers should
            // throw this return value rather than build a new PageUserException themselves.
            return ex.AddMetadata<PageUserException>();
        }
    }
}
