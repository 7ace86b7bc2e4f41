/*
 * Builds PageUserException values for failures in the client's page features, with one static
 * factory per failure code. Each factory reads the localized message from the Page resource class
 * and, in most factories, wraps the caught exception as the inner exception. It then stamps the
 * code and resource coordinates onto the new exception. When the resource culture is not
 * invariant, it also stores a culture-neutral copy of the text, and it passes the result through
 * AddMetadata before returning it. The factories build but never throw, so callers must throw what
 * they get back. The ExceptionDisplay attribute on each factory repeats that factory's code,
 * resource group, file and key, so both must change together.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// The user exception type that represents a page user exception.
    /// </summary>
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception F88072AE.
        /// </summary>
        [ExceptionDisplay("Client-Page-F88072AE", "F88072AE", "Client", "Page", "FailedToOpenSpecifiedReport", "PageUserException")]
        public static PageUserException FailedToOpenSpecifiedReport(Exception exception)
        {
            // The message is read from the Page resource property when the constructor runs,
            // before the initializer assigns the code fields. The caught exception becomes the
            // inner exception, and nothing here rejects a null argument.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToOpenSpecifiedReport, exception)
            {
                ExceptionCode = "Client-Page-F88072AE",
                ResourceKey = "FailedToOpenSpecifiedReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // IsInvariantUICulture is given the same Culture property that the resource class
            // uses. Only when it returns false is a second, culture-neutral copy of the text
            // stored, because the Message above may then be in another language.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // GetString with the invariant culture reads the neutral entry for this key. The
                // literal must match ResourceKey and the property read above; a standard
                // ResourceManager returns null for an unknown key, and that null would be stored
                // here.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenSpecifiedReport", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The factory returns the exception rather than throwing it, so the caller writes
            // throw PageUserException.FailedToOpenSpecifiedReport(ex). AddMetadata runs last,
            // after every field above is assigned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception F6DFD265.
        /// </summary>
        [ExceptionDisplay("Client-Page-F6DFD265", "F6DFD265", "Client", "Page", "FailedToOpenSpecifiedWikiPage", "PageUserException")]
        public static PageUserException FailedToOpenSpecifiedWikiPage(Exception exception)
        {
            // ExceptionCode "Client-Page-F6DFD265" is ResourceGroupName "Client", ResourceFileName
            // "Page" and the id F6DFD265 joined by hyphens. The attribute's first argument holds
            // the same string and must be edited with it.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToOpenSpecifiedWikiPage, exception)
            {
                ExceptionCode = "Client-Page-F6DFD265",
                ResourceKey = "FailedToOpenSpecifiedWikiPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // When the culture check returns true, this block is skipped and the factory never
            // assigns InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // "FailedToOpenSpecifiedWikiPage" appears as the resource property, ResourceKey,
                // this lookup key and the attribute's fifth argument. A rename has to touch all
                // four.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenSpecifiedWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The value returned is whatever AddMetadata yields for e, typed as PageUserException.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 78321EC4.
        /// </summary>
        [ExceptionDisplay("Client-Page-78321EC4", "78321EC4", "Client", "Page", "FailedToOpenWorkflowInstance", "PageUserException")]
        public static PageUserException FailedToOpenWorkflowInstance(Exception exception)
        {
            // The caught workflow-instance failure is kept as InnerException, so its own message
            // and stack stay reachable from the user-facing exception.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToOpenWorkflowInstance, exception)
            {
                ExceptionCode = "Client-Page-78321EC4",
                ResourceKey = "FailedToOpenWorkflowInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The Culture tested here is the same one that chose the localized text above, so the
            // two messages can differ only when this check fails.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The neutral text is read straight from the ResourceManager with an explicit
                // culture, bypassing the resource class's Culture property.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Calling this factory without throw only builds and decorates an exception object;
            // nothing propagates.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception AA4E5FB0.
        /// </summary>
        [ExceptionDisplay("Client-Page-AA4E5FB0", "AA4E5FB0", "Client", "Page", "FailedToPasteBlockFromClipboardIntoAudience", "PageUserException")]
        public static PageUserException FailedToPasteBlockFromClipboardIntoAudience(Exception exception)
        {
            // ResourceGroupName "Client" and ResourceFileName "Page" match the third and fourth
            // attribute arguments. ResourceKey matches the property used for the message.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPasteBlockFromClipboardIntoAudience, exception)
            {
                ExceptionCode = "Client-Page-AA4E5FB0",
                ResourceKey = "FailedToPasteBlockFromClipboardIntoAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The negated check means the invariant copy is added only for a resource culture that
            // is not invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The neutral entry for the paste-into-audience key is looked up, and its key must
                // match the property name used in the constructor call.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPasteBlockFromClipboardIntoAudience", System.Globalization.CultureInfo.InvariantCulture);
            }

            // As in every factory in this class, the metadata step is applied before the exception
            // leaves the method.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 7CEC76F5.
        /// </summary>
        [ExceptionDisplay("Client-Page-7CEC76F5", "7CEC76F5", "Client", "Page", "FailedToPauseWorkflow", "PageUserException")]
        public static PageUserException FailedToPauseWorkflow(Exception exception)
        {
            // The pause-workflow failure wraps the caught exception and uses id 7CEC76F5 in both
            // the code and the attribute.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPauseWorkflow, exception)
            {
                ExceptionCode = "Client-Page-7CEC76F5",
                ResourceKey = "FailedToPauseWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the same culture gate as the other factories. Skipping it would leave only
            // the localized Message on the exception.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key literal "FailedToPauseWorkflow" duplicates ResourceKey, so both must be
                // renamed together.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPauseWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The metadata step is the last step, and its result is handed back to the caller for
            // throwing.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 9F97735A.
        /// </summary>
        [ExceptionDisplay("Client-Page-9F97735A", "9F97735A", "Client", "Page", "FailedToPerformAudienceInstanceSearch", "PageUserException")]
        public static PageUserException FailedToPerformAudienceInstanceSearch()
        {
            // This factory takes no parameter, so the one-argument constructor is used and no
            // inner exception is attached. Use it only where there is no caught exception to
            // carry.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPerformAudienceInstanceSearch)
            {
                ExceptionCode = "Client-Page-9F97735A",
                ResourceKey = "FailedToPerformAudienceInstanceSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The lack of an inner exception does not change the culture handling. The invariant
            // copy still depends only on the resource culture.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral text for the audience-instance search key.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformAudienceInstanceSearch", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Even without an inner exception, the result passes through AddMetadata like every
            // other factory.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 8B5A08F6.
        /// </summary>
        [ExceptionDisplay("Client-Page-8B5A08F6", "8B5A08F6", "Client", "Page", "FailedToPerformChecksBeforeNewItemIsCreated", "PageUserException")]
        public static PageUserException FailedToPerformChecksBeforeNewItemIsCreated(Exception exception)
        {
            // The caught exception from the pre-creation checks becomes the inner exception, and
            // the code "Client-Page-8B5A08F6" is stamped after construction.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPerformChecksBeforeNewItemIsCreated, exception)
            {
                ExceptionCode = "Client-Page-8B5A08F6",
                ResourceKey = "FailedToPerformChecksBeforeNewItemIsCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The invariant text is added only when the check reports a non-invariant resource
            // culture.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key literal has to equal the Page property used for the message, so that
                // both strings describe the same failure.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformChecksBeforeNewItemIsCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The caller receives the decorated exception and is responsible for throwing it.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 5F2B54C8.
        /// </summary>
        [ExceptionDisplay("Client-Page-5F2B54C8", "5F2B54C8", "Client", "Page", "FailedToPerformFindWithinContent", "PageUserException")]
        public static PageUserException FailedToPerformFindWithinContent(Exception exception)
        {
            // This wraps the failure of the find-within-content operation, and the id 5F2B54C8
            // ties this code to its attribute.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPerformFindWithinContent, exception)
            {
                ExceptionCode = "Client-Page-5F2B54C8",
                ResourceKey = "FailedToPerformFindWithinContent",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // With a non-invariant culture, Message and InvariantMessage can end up in different
            // languages, and both are kept.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral entry for "FailedToPerformFindWithinContent".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformFindWithinContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The value comes back from AddMetadata rather than directly from the initializer.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 382B6793.
        /// </summary>
        [ExceptionDisplay("Client-Page-382B6793", "382B6793", "Client", "Page", "FailedToPerformSearch", "PageUserException")]
        public static PageUserException FailedToPerformSearch(Exception exception)
        {
            // The general search failure keeps the caught exception as InnerException. Its code,
            // "Client-Page-382B6793", must stay unique among the codes in this class.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPerformSearch, exception)
            {
                ExceptionCode = "Client-Page-382B6793",
                ResourceKey = "FailedToPerformSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This culture gate is the same one used by the other factories.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The neutral text for the search key is looked up here. If the resource has no
                // such entry, a standard ResourceManager yields null.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformSearch", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the decorated exception for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception EAB4CB5B.
        /// </summary>
        [ExceptionDisplay("Client-Page-EAB4CB5B", "EAB4CB5B", "Client", "Page", "FailedToPerformSearchOnWorkflowInstances", "PageUserException")]
        public static PageUserException FailedToPerformSearchOnWorkflowInstances()
        {
            // This factory takes no argument, so the workflow-instance search failure carries no
            // inner exception. Only the message and codes identify it.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPerformSearchOnWorkflowInstances)
            {
                ExceptionCode = "Client-Page-EAB4CB5B",
                ResourceKey = "FailedToPerformSearchOnWorkflowInstances",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The invariant copy is still added for a non-invariant culture, even though there is
            // no inner exception.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral text for "FailedToPerformSearchOnWorkflowInstances".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPerformSearchOnWorkflowInstances", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the result of AddMetadata, as every factory here does.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 4614A013.
        /// </summary>
        [ExceptionDisplay("Client-Page-4614A013", "4614A013", "Client", "Page", "FailedToPlayWorkflow", "PageUserException")]
        public static PageUserException FailedToPlayWorkflow(Exception exception)
        {
            // The play-workflow failure wraps the caught exception and stamps code
            // "Client-Page-4614A013".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToPlayWorkflow, exception)
            {
                ExceptionCode = "Client-Page-4614A013",
                ResourceKey = "FailedToPlayWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // Only a non-invariant resource culture triggers the neutral lookup.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key literal has to stay in step with ResourceKey and the attribute's fifth
                // argument.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToPlayWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The decorated exception goes back to the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 585CB525.
        /// </summary>
        [ExceptionDisplay("Client-Page-585CB525", "585CB525", "Client", "Page", "FailedToReActivateWorkflow", "PageUserException")]
        public static PageUserException FailedToReActivateWorkflow(Exception exception)
        {
            // The reactivation failure keeps the caught exception inside; the code suffix 585CB525
            // matches the attribute's second argument.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToReActivateWorkflow, exception)
            {
                ExceptionCode = "Client-Page-585CB525",
                ResourceKey = "FailedToReActivateWorkflow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the culture check; when it is true, InvariantMessage is not touched by this
            // factory.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral entry for "FailedToReActivateWorkflow", keeping its exact
                // casing, since resource keys are looked up by name.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToReActivateWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The metadata step runs after every property is set.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 3275149D.
        /// </summary>
        [ExceptionDisplay("Client-Page-3275149D", "3275149D", "Client", "Page", "FailedToReAnalyzeFile", "PageUserException")]
        public static PageUserException FailedToReAnalyzeFile(Exception exception)
        {
            // The file re-analysis failure wraps the caught exception under code
            // "Client-Page-3275149D".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToReAnalyzeFile, exception)
            {
                ExceptionCode = "Client-Page-3275149D",
                ResourceKey = "FailedToReAnalyzeFile",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The same culture gate decides whether a neutral copy is stored.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The neutral text for the re-analysis key is looked up.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToReAnalyzeFile", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the decorated exception rather than throwing it.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception A0D6D5FB.
        /// </summary>
        [ExceptionDisplay("Client-Page-A0D6D5FB", "A0D6D5FB", "Client", "Page", "FailedToRefreshAllEngagementGroupPanels", "PageUserException")]
        public static PageUserException FailedToRefreshAllEngagementGroupPanels(Exception exception)
        {
            // The panel refresh failure keeps the caught exception as InnerException and the code
            // as "Client-Page-A0D6D5FB".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshAllEngagementGroupPanels, exception)
            {
                ExceptionCode = "Client-Page-A0D6D5FB",
                ResourceKey = "FailedToRefreshAllEngagementGroupPanels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The invariant message is needed only when the resource culture is not invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral entry for "FailedToRefreshAllEngagementGroupPanels".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshAllEngagementGroupPanels", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The caller throws the value returned here.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 847DCDB3.
        /// </summary>
        [ExceptionDisplay("Client-Page-847DCDB3", "847DCDB3", "Client", "Page", "FailedToRefreshCalendar", "PageUserException")]
        public static PageUserException FailedToRefreshCalendar(Exception exception)
        {
            // The calendar refresh failure wraps the caught exception under id 847DCDB3, which
            // also appears in the attribute.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshCalendar, exception)
            {
                ExceptionCode = "Client-Page-847DCDB3",
                ResourceKey = "FailedToRefreshCalendar",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the culture check that gates the neutral lookup.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key literal must match the resource property used above.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCalendar", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the result of AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception F7EC5C41.
        /// </summary>
        [ExceptionDisplay("Client-Page-F7EC5C41", "F7EC5C41", "Client", "Page", "FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS", "PageUserException")]
        public static PageUserException FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS(Exception exception)
        {
            // The key "FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS" is used verbatim,
            // including its final capital S, in the property, ResourceKey, lookup and attribute.
            // Changing one spelling alone breaks the match.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS, exception)
            {
                ExceptionCode = "Client-Page-F7EC5C41",
                ResourceKey = "FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The neutral lookup happens only for a non-invariant resource culture.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The same long key is passed to GetString, and any mismatch here yields a null
                // neutral message from a standard ResourceManager.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshChartUsingCurrentDateRangeAndNodeFilterS", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The decorated exception is returned for the caller to throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception C7F9B9B0.
        /// </summary>
        [ExceptionDisplay("Client-Page-C7F9B9B0", "C7F9B9B0", "Client", "Page", "FailedToRefreshCurrentStatus", "PageUserException")]
        public static PageUserException FailedToRefreshCurrentStatus(Exception exception)
        {
            // The current-status refresh failure wraps the caught exception under code
            // "Client-Page-C7F9B9B0".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshCurrentStatus, exception)
            {
                ExceptionCode = "Client-Page-C7F9B9B0",
                ResourceKey = "FailedToRefreshCurrentStatus",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the same culture gate used throughout the class.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral text for "FailedToRefreshCurrentStatus".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCurrentStatus", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the value produced by AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 5E28BFA8.
        /// </summary>
        [ExceptionDisplay("Client-Page-5E28BFA8", "5E28BFA8", "Client", "Page", "FailedToRefreshCurrentSystemHealthAndTasks", "PageUserException")]
        public static PageUserException FailedToRefreshCurrentSystemHealthAndTasks(Exception exception)
        {
            // The health-and-tasks refresh failure keeps the caught exception as its inner
            // exception, with id 5E28BFA8.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshCurrentSystemHealthAndTasks, exception)
            {
                ExceptionCode = "Client-Page-5E28BFA8",
                ResourceKey = "FailedToRefreshCurrentSystemHealthAndTasks",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The invariant copy is stored only when the resource culture is not invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key literal duplicates ResourceKey and must change with it.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCurrentSystemHealthAndTasks", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The caller is responsible for throwing the returned exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception FB2E82A8.
        /// </summary>
        [ExceptionDisplay("Client-Page-FB2E82A8", "FB2E82A8", "Client", "Page", "FailedToRefreshCustomerView", "PageUserException")]
        public static PageUserException FailedToRefreshCustomerView(Exception exception)
        {
            // The customer view refresh failure wraps the caught exception and stamps code
            // "Client-Page-FB2E82A8".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshCustomerView, exception)
            {
                ExceptionCode = "Client-Page-FB2E82A8",
                ResourceKey = "FailedToRefreshCustomerView",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the culture check for the optional neutral message.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral entry for "FailedToRefreshCustomerView".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshCustomerView", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 47B062DC.
        /// </summary>
        [ExceptionDisplay("Client-Page-47B062DC", "47B062DC", "Client", "Page", "FailedToRefreshHousekeepingLog", "PageUserException")]
        public static PageUserException FailedToRefreshHousekeepingLog()
        {
            // This factory has no parameter, so the housekeeping log failure carries no inner
            // exception, like the other two parameterless factories in this class.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshHousekeepingLog)
            {
                ExceptionCode = "Client-Page-47B062DC",
                ResourceKey = "FailedToRefreshHousekeepingLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The culture gate applies just as in the wrapping factories.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral text for "FailedToRefreshHousekeepingLog".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshHousekeepingLog", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Even without a cause attached, the exception goes through AddMetadata before it is
            // returned.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception AD60C407.
        /// </summary>
        [ExceptionDisplay("Client-Page-AD60C407", "AD60C407", "Client", "Page", "FailedToRefreshListOfInteractions", "PageUserException")]
        public static PageUserException FailedToRefreshListOfInteractions(Exception exception)
        {
            // The interactions list refresh failure wraps the caught exception under id AD60C407.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshListOfInteractions, exception)
            {
                ExceptionCode = "Client-Page-AD60C407",
                ResourceKey = "FailedToRefreshListOfInteractions",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // A neutral copy is added only for a non-invariant resource culture.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key must equal the resource property name used in the constructor call.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshListOfInteractions", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the result of the metadata step.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 2648CBB2.
        /// </summary>
        [ExceptionDisplay("Client-Page-2648CBB2", "2648CBB2", "Client", "Page", "FailedToRefreshListOfPublishedInstances", "PageUserException")]
        public static PageUserException FailedToRefreshListOfPublishedInstances(Exception exception)
        {
            // The published instances refresh failure keeps the caught exception as
            // InnerException, with code "Client-Page-2648CBB2".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshListOfPublishedInstances, exception)
            {
                ExceptionCode = "Client-Page-2648CBB2",
                ResourceKey = "FailedToRefreshListOfPublishedInstances",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the same culture check as elsewhere in the class.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral entry for "FailedToRefreshListOfPublishedInstances".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshListOfPublishedInstances", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The decorated exception is handed back to the caller.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 92DA6088.
        /// </summary>
        [ExceptionDisplay("Client-Page-92DA6088", "92DA6088", "Client", "Page", "FailedToRefreshListOfWikiPages", "PageUserException")]
        public static PageUserException FailedToRefreshListOfWikiPages(Exception exception)
        {
            // The wiki pages list refresh failure wraps the caught exception under id 92DA6088.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshListOfWikiPages, exception)
            {
                ExceptionCode = "Client-Page-92DA6088",
                ResourceKey = "FailedToRefreshListOfWikiPages",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The invariant message depends only on the resource culture, not on the inner
            // exception.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral text for "FailedToRefreshListOfWikiPages".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshListOfWikiPages", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the value from AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 2240149F.
        /// </summary>
        [ExceptionDisplay("Client-Page-2240149F", "2240149F", "Client", "Page", "FailedToRefreshMessageLists", "PageUserException")]
        public static PageUserException FailedToRefreshMessageLists(Exception exception)
        {
            // The message lists refresh failure keeps the caught exception as its cause, with code
            // "Client-Page-2240149F".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshMessageLists, exception)
            {
                ExceptionCode = "Client-Page-2240149F",
                ResourceKey = "FailedToRefreshMessageLists",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This culture gate guards the neutral lookup.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key literal matches ResourceKey and the attribute's fifth argument.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshMessageLists", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The caller throws the returned exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception C60CB112.
        /// </summary>
        [ExceptionDisplay("Client-Page-C60CB112", "C60CB112", "Client", "Page", "FailedToRefreshPublishedContentTracker", "PageUserException")]
        public static PageUserException FailedToRefreshPublishedContentTracker(Exception exception)
        {
            // The published content tracker refresh failure wraps the caught exception under id
            // C60CB112.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshPublishedContentTracker, exception)
            {
                ExceptionCode = "Client-Page-C60CB112",
                ResourceKey = "FailedToRefreshPublishedContentTracker",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The invariant text is stored only for a non-invariant culture.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral entry for "FailedToRefreshPublishedContentTracker".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshPublishedContentTracker", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the decorated exception.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 7CACD3A5.
        /// </summary>
        [ExceptionDisplay("Client-Page-7CACD3A5", "7CACD3A5", "Client", "Page", "FailedToRefreshTriggerTracker", "PageUserException")]
        public static PageUserException FailedToRefreshTriggerTracker(Exception exception)
        {
            // The trigger tracker refresh failure keeps the caught exception inside, with code
            // "Client-Page-7CACD3A5".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshTriggerTracker, exception)
            {
                ExceptionCode = "Client-Page-7CACD3A5",
                ResourceKey = "FailedToRefreshTriggerTracker",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the same culture check as the other factories.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral text for "FailedToRefreshTriggerTracker".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshTriggerTracker", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the result of AddMetadata.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception F1FE5775.
        /// </summary>
        [ExceptionDisplay("Client-Page-F1FE5775", "F1FE5775", "Client", "Page", "FailedToRefreshWikiBrowser", "PageUserException")]
        public static PageUserException FailedToRefreshWikiBrowser(Exception exception)
        {
            // The wiki browser refresh failure wraps the caught exception under id F1FE5775.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRefreshWikiBrowser, exception)
            {
                ExceptionCode = "Client-Page-F1FE5775",
                ResourceKey = "FailedToRefreshWikiBrowser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // The neutral lookup happens only when the resource culture is not invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // The key literal must stay identical to ResourceKey.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRefreshWikiBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The decorated exception is handed back for throwing.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 169C1BC9.
        /// </summary>
        [ExceptionDisplay("Client-Page-169C1BC9", "169C1BC9", "Client", "Page", "FailedToRemoveBlockFromAudience", "PageUserException")]
        public static PageUserException FailedToRemoveBlockFromAudience(Exception exception)
        {
            // The remove-from-audience failure keeps the caught exception as InnerException, with
            // code "Client-Page-169C1BC9".
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRemoveBlockFromAudience, exception)
            {
                ExceptionCode = "Client-Page-169C1BC9",
                ResourceKey = "FailedToRemoveBlockFromAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This culture gate decides whether InvariantMessage is assigned.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral entry for "FailedToRemoveBlockFromAudience".
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRemoveBlockFromAudience", System.Globalization.CultureInfo.InvariantCulture);
            }

            // This returns the value produced by the metadata step.
            return e.AddMetadata();
        }

        /// <summary>
        /// Creates a new <see cref="PageUserException"/> exception that represents the exception 84417256.
        /// </summary>
        [ExceptionDisplay("Client-Page-84417256", "84417256", "Client", "Page", "FailedToRemoveBlockFromDesigner", "PageUserException")]
        public static PageUserException FailedToRemoveBlockFromDesigner(Exception exception)
        {
            // The remove-from-designer failure wraps the caught exception under id 84417256, which
            // is also listed in the attribute.
            var e = new PageUserException(Client.Exceptions.Globalization.UserExceptions.Page.FailedToRemoveBlockFromDesigner, exception)
            {
                ExceptionCode = "Client-Page-84417256",
                ResourceKey = "FailedToRemoveBlockFromDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };

            // This is the same culture check as in every other factory in the class.
            if (!ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.UserExceptions.Page.Culture))
            {
                // This reads the neutral text for "FailedToRemoveBlockFromDesigner"; the key must
                // match the property used above.
                e.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToRemoveBlockFromDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }

            // As with every factory here, the caller receives the decorated exception and must
            // throw it.
            return e.AddMetadata();
        }
    }
}
