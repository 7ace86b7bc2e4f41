/*
 * Builds PageUserException instances, one static factory per message key in the Page resource file
 * of the Client group, each wrapping an exception the caller passes in. Every factory follows the
 * same path. It reads the localized text from the ResCulture property named after the key and
 * constructs the exception with that text and the inner exception. It then stamps a fixed error
 * code plus the resource key, file and group names. When the resource culture is not invariant, it
 * fetches the same key under the invariant culture into InvariantMessage. Finally it calls
 * AddMetadata and returns the exception rather than throwing it, so the caller chooses where to
 * throw.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using ResCulture = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page;

    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute arguments mirror the values set below: full ExceptionCode, its hexadecimal
        /// suffix, group name, resource file name, method name and type name. Nothing ties them to
        /// the initializer, so a changed code or key has to be edited in both places.
        /// </summary>
        [ExceptionDisplay("Client-Page-4166B6FE", "4166B6FE", "Client", "Page", nameof(FailedToSetSelectedPageAsDefaultWikiPage), "PageUserException")]
        public static PageUserException FailedToSetSelectedPageAsDefaultWikiPage(Exception exception)
        {
            // The constructor receives the localized text and the caught exception. The object
            // initializer runs after the constructor finishes, so the four properties below
            // replace whatever the constructor may have put there.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToSetSelectedPageAsDefaultWikiPage,
                    exception)
                {
                    ExceptionCode = "Client-Page-4166B6FE",
                    ResourceKey = "FailedToSetSelectedPageAsDefaultWikiPage",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            // The invariant copy is fetched only when the helper reports that ResCulture.Culture
            // is not the invariant culture. In the other case this factory does not assign
            // InvariantMessage at all.
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                // ResourceManager.GetString returns null when no resource exists for the key, so
                // this string literal must match the resource entry exactly, or InvariantMessage
                // ends up null.
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToSetSelectedPageAsDefaultWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after the code, the resource names and the optional
            // invariant text are in place, so it sees the finished object. Its type argument keeps
            // the returned value typed as PageUserException.
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Uses code 8E9E51C2 with the resource key FailedToSetSelectedSystemTasksToRunNow. Note
        /// the plural Tasks, which separates it from the next factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-8E9E51C2", "8E9E51C2", "Client", "Page", nameof(FailedToSetSelectedSystemTasksToRunNow), "PageUserException")]
        public static PageUserException FailedToSetSelectedSystemTasksToRunNow(Exception exception)
        {
            // The caught exception is forwarded unchanged as the second constructor argument. The
            // first argument is read from ResCulture at call time, so it follows the culture the
            // resource class holds at that moment.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToSetSelectedSystemTasksToRunNow,
                    exception)
                {
                    ExceptionCode = "Client-Page-8E9E51C2",
                    ResourceKey = "FailedToSetSelectedSystemTasksToRunNow",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            // Example: under a non-invariant culture, this factory yields ExceptionCode
            // Client-Page-8E9E51C2 and gets both the localized and the invariant text for
            // FailedToSetSelectedSystemTasksToRunNow. Under the invariant culture it skips the
            // second lookup.
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToSetSelectedSystemTasksToRunNow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Differs from the factory above only by the singular Task in its key and by its code
        /// 83BBA4E7. The two keys are separate resource entries, so changing one message leaves the
        /// other as it was.
        /// </summary>
        [ExceptionDisplay("Client-Page-83BBA4E7", "83BBA4E7", "Client", "Page", nameof(FailedToSetSelectedSystemTaskToRunNow), "PageUserException")]
        public static PageUserException FailedToSetSelectedSystemTaskToRunNow(Exception exception)
        {
            // ResourceKey, ResourceFileName and ResourceGroupName together name the entry the
            // message came from: key FailedToSetSelectedSystemTaskToRunNow in file Page of group
            // Client.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToSetSelectedSystemTaskToRunNow,
                    exception)
                {
                    ExceptionCode = "Client-Page-83BBA4E7",
                    ResourceKey = "FailedToSetSelectedSystemTaskToRunNow",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToSetSelectedSystemTaskToRunNow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The ExceptionCode follows the shape group-file-suffix. With group Client, file Page and
        /// suffix 1942C6EE, this gives Client-Page-1942C6EE, which is the first attribute argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-1942C6EE", "1942C6EE", "Client", "Page", nameof(FailedToSetSystemHealthMonitorTaskToRunNow), "PageUserException")]
        public static PageUserException FailedToSetSystemHealthMonitorTaskToRunNow(Exception exception)
        {
            // ResCulture is a using alias for the Page resource class under
            // Globalization.UserExceptions. Every lookup here, localized and invariant alike, goes
            // through that one class.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToSetSystemHealthMonitorTaskToRunNow,
                    exception)
                {
                    ExceptionCode = "Client-Page-1942C6EE",
                    ResourceKey = "FailedToSetSystemHealthMonitorTaskToRunNow",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                // This passes CultureInfo.InvariantCulture explicitly, so the result does not
                // depend on the current thread culture.
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToSetSystemHealthMonitorTaskToRunNow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 9FE843B8 is paired with key FailedToShowAudienceMetadata. The attribute uses nameof
        /// for the method name, while ResourceKey below is a plain string literal.
        /// </summary>
        [ExceptionDisplay("Client-Page-9FE843B8", "9FE843B8", "Client", "Page", nameof(FailedToShowAudienceMetadata), "PageUserException")]
        public static PageUserException FailedToShowAudienceMetadata(Exception exception)
        {
            // Renaming this method updates the nameof argument in the attribute but not the
            // literal key strings. The resource lookups keep using the old key until those strings
            // are edited too.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowAudienceMetadata,
                    exception)
                {
                    ExceptionCode = "Client-Page-9FE843B8",
                    ResourceKey = "FailedToShowAudienceMetadata",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowAudienceMetadata", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 2DDB7C17 goes with key FailedToShowCreateControlCellsPopup. The same key text
        /// appears in the ResCulture property name, in ResourceKey and in the invariant lookup, and
        /// all three must agree.
        /// </summary>
        [ExceptionDisplay("Client-Page-2DDB7C17", "2DDB7C17", "Client", "Page", nameof(FailedToShowCreateControlCellsPopup), "PageUserException")]
        public static PageUserException FailedToShowCreateControlCellsPopup(Exception exception)
        {
            // Each call creates a new exception object. Nothing is cached or shared between calls,
            // so two failures produce two independent exceptions.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowCreateControlCellsPopup,
                    exception)
                {
                    ExceptionCode = "Client-Page-2DDB7C17",
                    ResourceKey = "FailedToShowCreateControlCellsPopup",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            // The check reads ResCulture.Culture on every call, so a culture change made on the
            // resource class between calls alters whether InvariantMessage is filled.
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowCreateControlCellsPopup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 1D6210EF with key FailedToShowFieldAnalysis. The resource file and group names are
        /// the same Page and Client used by every factory here.
        /// </summary>
        [ExceptionDisplay("Client-Page-1D6210EF", "1D6210EF", "Client", "Page", nameof(FailedToShowFieldAnalysis), "PageUserException")]
        public static PageUserException FailedToShowFieldAnalysis(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowFieldAnalysis,
                    exception)
                {
                    ExceptionCode = "Client-Page-1D6210EF",
                    ResourceKey = "FailedToShowFieldAnalysis",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowFieldAnalysis", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The object returned by AddMetadata is what the caller receives, typed as
            // PageUserException.
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 43CF9D62 with key FailedToShowValidationIssuesForCurrentEngagementGroup. This is
        /// one of the longest keys here, and it is copied verbatim into four places inside the
        /// method.
        /// </summary>
        [ExceptionDisplay("Client-Page-43CF9D62", "43CF9D62", "Client", "Page", nameof(FailedToShowValidationIssuesForCurrentEngagementGroup), "PageUserException")]
        public static PageUserException FailedToShowValidationIssuesForCurrentEngagementGroup(Exception exception)
        {
            // The constructor takes the message text and the inner exception together. A caller
            // that has no caught exception would have to pass one in anyway, since this factory
            // has no overload without that parameter.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowValidationIssuesForCurrentEngagementGroup,
                    exception)
                {
                    ExceptionCode = "Client-Page-43CF9D62",
                    ResourceKey = "FailedToShowValidationIssuesForCurrentEngagementGroup",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowValidationIssuesForCurrentEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code F64AA595 with key FailedToShowWarningsForCurrentItem. This opens a run of three
        /// factories that differ only in the final word of the key: Item, Metric and
        /// RealtimeDecision.
        /// </summary>
        [ExceptionDisplay("Client-Page-F64AA595", "F64AA595", "Client", "Page", nameof(FailedToShowWarningsForCurrentItem), "PageUserException")]
        public static PageUserException FailedToShowWarningsForCurrentItem(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowWarningsForCurrentItem,
                    exception)
                {
                    ExceptionCode = "Client-Page-F64AA595",
                    ResourceKey = "FailedToShowWarningsForCurrentItem",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                // When the resource culture is already invariant, this lookup would return the
                // same text as the constructor message, which is why the condition above skips it.
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowWarningsForCurrentItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 35D34DAA with key FailedToShowWarningsForCurrentMetric. Its suffix and its resource
        /// entry are independent of the neighbouring Item and RealtimeDecision factories.
        /// </summary>
        [ExceptionDisplay("Client-Page-35D34DAA", "35D34DAA", "Client", "Page", nameof(FailedToShowWarningsForCurrentMetric), "PageUserException")]
        public static PageUserException FailedToShowWarningsForCurrentMetric(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowWarningsForCurrentMetric,
                    exception)
                {
                    ExceptionCode = "Client-Page-35D34DAA",
                    ResourceKey = "FailedToShowWarningsForCurrentMetric",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowWarningsForCurrentMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 2E1EA58B with key FailedToShowWarningsForCurrentRealtimeDecision, the last of the
        /// three warnings factories.
        /// </summary>
        [ExceptionDisplay("Client-Page-2E1EA58B", "2E1EA58B", "Client", "Page", nameof(FailedToShowWarningsForCurrentRealtimeDecision), "PageUserException")]
        public static PageUserException FailedToShowWarningsForCurrentRealtimeDecision(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowWarningsForCurrentRealtimeDecision,
                    exception)
                {
                    ExceptionCode = "Client-Page-2E1EA58B",
                    ResourceKey = "FailedToShowWarningsForCurrentRealtimeDecision",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowWarningsForCurrentRealtimeDecision", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 4E6C3B51 with key FailedToShowWorkflowBuilder. The second attribute argument is the
        /// suffix alone, and the first is that suffix with the Client-Page- prefix.
        /// </summary>
        [ExceptionDisplay("Client-Page-4E6C3B51", "4E6C3B51", "Client", "Page", nameof(FailedToShowWorkflowBuilder), "PageUserException")]
        public static PageUserException FailedToShowWorkflowBuilder(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToShowWorkflowBuilder,
                    exception)
                {
                    ExceptionCode = "Client-Page-4E6C3B51",
                    ResourceKey = "FailedToShowWorkflowBuilder",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToShowWorkflowBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Because the factory returns rather than throws, a caller typically writes throw
            // followed by a call to this method, or stores the result for later.
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code EE205081 with key FailedToStartASystemHealthRefresh. This keeps the article A
        /// inside the key, so the resource entry must be spelled the same way.
        /// </summary>
        [ExceptionDisplay("Client-Page-EE205081", "EE205081", "Client", "Page", nameof(FailedToStartASystemHealthRefresh), "PageUserException")]
        public static PageUserException FailedToStartASystemHealthRefresh(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartASystemHealthRefresh,
                    exception)
                {
                    ExceptionCode = "Client-Page-EE205081",
                    ResourceKey = "FailedToStartASystemHealthRefresh",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartASystemHealthRefresh", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 400A5458 with key FailedToStartASystemTaskRefresh. This has the same shape as the
        /// factory above but a different resource entry and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-400A5458", "400A5458", "Client", "Page", nameof(FailedToStartASystemTaskRefresh), "PageUserException")]
        public static PageUserException FailedToStartASystemTaskRefresh(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartASystemTaskRefresh,
                    exception)
                {
                    ExceptionCode = "Client-Page-400A5458",
                    ResourceKey = "FailedToStartASystemTaskRefresh",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartASystemTaskRefresh", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 2EC68BA4 with key FailedToStartAudienceInstancesSearch.
        /// </summary>
        [ExceptionDisplay("Client-Page-2EC68BA4", "2EC68BA4", "Client", "Page", nameof(FailedToStartAudienceInstancesSearch), "PageUserException")]
        public static PageUserException FailedToStartAudienceInstancesSearch(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartAudienceInstancesSearch,
                    exception)
                {
                    ExceptionCode = "Client-Page-2EC68BA4",
                    ResourceKey = "FailedToStartAudienceInstancesSearch",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            // Example: with a non-invariant resource culture, InvariantMessage receives the
            // invariant text of FailedToStartAudienceInstancesSearch. The constructor message
            // stays in the localized language.
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartAudienceInstancesSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 55AF41A7 with key FailedToStartAuditLogSearch.
        /// </summary>
        [ExceptionDisplay("Client-Page-55AF41A7", "55AF41A7", "Client", "Page", nameof(FailedToStartAuditLogSearch), "PageUserException")]
        public static PageUserException FailedToStartAuditLogSearch(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartAuditLogSearch,
                    exception)
                {
                    ExceptionCode = "Client-Page-55AF41A7",
                    ResourceKey = "FailedToStartAuditLogSearch",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartAuditLogSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code DA81D128 with key FailedToStartBackgroundInitializationOfDashboardViewerPage. Every
        /// copy of this long literal must be kept identical for the lookups to succeed.
        /// </summary>
        [ExceptionDisplay("Client-Page-DA81D128", "DA81D128", "Client", "Page", nameof(FailedToStartBackgroundInitializationOfDashboardViewerPage), "PageUserException")]
        public static PageUserException FailedToStartBackgroundInitializationOfDashboardViewerPage(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartBackgroundInitializationOfDashboardViewerPage,
                    exception)
                {
                    ExceptionCode = "Client-Page-DA81D128",
                    ResourceKey = "FailedToStartBackgroundInitializationOfDashboardViewerPage",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartBackgroundInitializationOfDashboardViewerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 4BD4DDF3 with key FailedToStartBackgroundStatusUpdate, singular. The next factory
        /// uses a longer, plural key and a different code.
        /// </summary>
        [ExceptionDisplay("Client-Page-4BD4DDF3", "4BD4DDF3", "Client", "Page", nameof(FailedToStartBackgroundStatusUpdate), "PageUserException")]
        public static PageUserException FailedToStartBackgroundStatusUpdate(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartBackgroundStatusUpdate,
                    exception)
                {
                    ExceptionCode = "Client-Page-4BD4DDF3",
                    ResourceKey = "FailedToStartBackgroundStatusUpdate",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartBackgroundStatusUpdate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This suffix, 9DA01DF, has seven hexadecimal digits where most others here have eight.
        /// The attribute and the initializer both use the seven-character form, so any search by
        /// code has to match Client-Page-9DA01DF exactly.
        /// </summary>
        [ExceptionDisplay("Client-Page-9DA01DF", "9DA01DF", "Client", "Page", nameof(FailedToStartBackgroundStatusUpdatesForThisInteraction), "PageUserException")]
        public static PageUserException FailedToStartBackgroundStatusUpdatesForThisInteraction(Exception exception)
        {
            // Key FailedToStartBackgroundStatusUpdatesForThisInteraction is a separate resource
            // entry from FailedToStartBackgroundStatusUpdate, even though the two names share a
            // prefix.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartBackgroundStatusUpdatesForThisInteraction,
                    exception)
                {
                    ExceptionCode = "Client-Page-9DA01DF",
                    ResourceKey = "FailedToStartBackgroundStatusUpdatesForThisInteraction",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartBackgroundStatusUpdatesForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code BAA3C295 with key FailedToStartBulkImport.
        /// </summary>
        [ExceptionDisplay("Client-Page-BAA3C295", "BAA3C295", "Client", "Page", nameof(FailedToStartBulkImport), "PageUserException")]
        public static PageUserException FailedToStartBulkImport(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartBulkImport,
                    exception)
                {
                    ExceptionCode = "Client-Page-BAA3C295",
                    ResourceKey = "FailedToStartBulkImport",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartBulkImport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 1AE2C632 with key FailedToStartDelayedSearchUsingWaitTimer.
        /// </summary>
        [ExceptionDisplay("Client-Page-1AE2C632", "1AE2C632", "Client", "Page", nameof(FailedToStartDelayedSearchUsingWaitTimer), "PageUserException")]
        public static PageUserException FailedToStartDelayedSearchUsingWaitTimer(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartDelayedSearchUsingWaitTimer,
                    exception)
                {
                    ExceptionCode = "Client-Page-1AE2C632",
                    ResourceKey = "FailedToStartDelayedSearchUsingWaitTimer",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            // Only the invariant text is gated by this condition. The localized message, the error
            // code and the resource names are set on every path.
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartDelayedSearchUsingWaitTimer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code EC01ABCF with key FailedToStartDownloadAndExport.
        /// </summary>
        [ExceptionDisplay("Client-Page-EC01ABCF", "EC01ABCF", "Client", "Page", nameof(FailedToStartDownloadAndExport), "PageUserException")]
        public static PageUserException FailedToStartDownloadAndExport(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartDownloadAndExport,
                    exception)
                {
                    ExceptionCode = "Client-Page-EC01ABCF",
                    ResourceKey = "FailedToStartDownloadAndExport",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartDownloadAndExport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code F1B858DE with key FailedToStartFileUploadProcess.
        /// </summary>
        [ExceptionDisplay("Client-Page-F1B858DE", "F1B858DE", "Client", "Page", nameof(FailedToStartFileUploadProcess), "PageUserException")]
        public static PageUserException FailedToStartFileUploadProcess(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartFileUploadProcess,
                    exception)
                {
                    ExceptionCode = "Client-Page-F1B858DE",
                    ResourceKey = "FailedToStartFileUploadProcess",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartFileUploadProcess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code EBE36FA4 with key FailedToStartHousekeepingLogRefresh.
        /// </summary>
        [ExceptionDisplay("Client-Page-EBE36FA4", "EBE36FA4", "Client", "Page", nameof(FailedToStartHousekeepingLogRefresh), "PageUserException")]
        public static PageUserException FailedToStartHousekeepingLogRefresh(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartHousekeepingLogRefresh,
                    exception)
                {
                    ExceptionCode = "Client-Page-EBE36FA4",
                    ResourceKey = "FailedToStartHousekeepingLogRefresh",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartHousekeepingLogRefresh", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 6149B0F5 with key FailedToStartLoadingCompanyInformation. This begins four
        /// factories whose keys start with FailedToStartLoading.
        /// </summary>
        [ExceptionDisplay("Client-Page-6149B0F5", "6149B0F5", "Client", "Page", nameof(FailedToStartLoadingCompanyInformation), "PageUserException")]
        public static PageUserException FailedToStartLoadingCompanyInformation(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartLoadingCompanyInformation,
                    exception)
                {
                    ExceptionCode = "Client-Page-6149B0F5",
                    ResourceKey = "FailedToStartLoadingCompanyInformation",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartLoadingCompanyInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 9F5E7885 with key FailedToStartLoadingEngagementGroupInBackground.
        /// </summary>
        [ExceptionDisplay("Client-Page-9F5E7885", "9F5E7885", "Client", "Page", nameof(FailedToStartLoadingEngagementGroupInBackground), "PageUserException")]
        public static PageUserException FailedToStartLoadingEngagementGroupInBackground(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartLoadingEngagementGroupInBackground,
                    exception)
                {
                    ExceptionCode = "Client-Page-9F5E7885",
                    ResourceKey = "FailedToStartLoadingEngagementGroupInBackground",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartLoadingEngagementGroupInBackground", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code 1BDE3331 with key FailedToStartLoadingInteractionInBackground. It has the same
        /// shape as the factory above but its own resource entry and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-1BDE3331", "1BDE3331", "Client", "Page", nameof(FailedToStartLoadingInteractionInBackground), "PageUserException")]
        public static PageUserException FailedToStartLoadingInteractionInBackground(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartLoadingInteractionInBackground,
                    exception)
                {
                    ExceptionCode = "Client-Page-1BDE3331",
                    ResourceKey = "FailedToStartLoadingInteractionInBackground",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartLoadingInteractionInBackground", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code B3608DA6 with key FailedToStartLoadingValuesForSelectedDimension.
        /// </summary>
        [ExceptionDisplay("Client-Page-B3608DA6", "B3608DA6", "Client", "Page", nameof(FailedToStartLoadingValuesForSelectedDimension), "PageUserException")]
        public static PageUserException FailedToStartLoadingValuesForSelectedDimension(Exception exception)
        {
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartLoadingValuesForSelectedDimension,
                    exception)
                {
                    ExceptionCode = "Client-Page-B3608DA6",
                    ResourceKey = "FailedToStartLoadingValuesForSelectedDimension",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartLoadingValuesForSelectedDimension", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pageUserException.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This suffix, CB098F7, also has seven hexadecimal digits. Client-Page-CB098F7 is the
        /// exact string stored in both the attribute and ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Page-CB098F7", "CB098F7", "Client", "Page", nameof(FailedToStartSavingAudienceSnapshots), "PageUserException")]
        public static PageUserException FailedToStartSavingAudienceSnapshots(Exception exception)
        {
            // Key FailedToStartSavingAudienceSnapshots is used for the localized text here, for
            // ResourceKey, and for the invariant lookup further down.
            var pageUserException = new PageUserException(
                    ResCulture.FailedToStartSavingAudienceSnapshots,
                    exception)
                {
                    ExceptionCode = "Client-Page-CB098F7",
                    ResourceKey = "FailedToStartSavingAudienceSnapshots",
                    ResourceFileName = "Page",
                    ResourceGroupName = "Client",
                };
            if (!ExceptionExtensions.IsInvariantUICulture(ResCulture.Culture))
            {
                pageUserException.InvariantMessage = ResCulture.ResourceManager.GetString("FailedToStartSavingAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory here, AddMetadata is the final step, and its result is returned
            // to the caller unthrown.
            return pageUserException.AddMetadata<PageUserException>();
        }
    }
}
#pragma warning restore 1591
