/*
 * Builds PageUserException values for page-level failures in the client, one static factory per
 * failure, each marked with an ExceptionDisplay attribute whose code, group, file and key match
 * what the method writes onto the exception. Every factory runs the same steps in the same order.
 * It reads the localized message from UserExceptions.Page, constructs the exception (wrapping the
 * caught exception when one is passed in) and stamps the code and resource fields. When the
 * resource culture is not invariant it also fetches an invariant-culture copy of the message, and
 * it returns whatever AddMetadata gives back. None of these methods throws the exception; each
 * returns it to the caller.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// Failed to find the current file context within report viewer.
        /// </summary>
        [ExceptionDisplay("Client-Page-8C441A8C", "8C441A8C", "Client", "Page", "FailedToFindCurrentFileContextWithinReportViewer", "PageUserException")]
        public static PageUserException FailedToFindCurrentFileContextWithinReportViewer(System.Exception exception)
        {
            // The property name, the ResourceKey string and the attribute's key argument are three
            // separate copies of one name. Only the property is checked by the compiler, so
            // renaming a resource means updating both string copies by hand.
            var text = UserExceptions.Page.FailedToFindCurrentFileContextWithinReportViewer;
            // The caught exception goes to the constructor as the inner exception. ExceptionCode
            // repeats the attribute's first argument, which is "Client-Page-" followed by its
            // second argument. ResourceGroupName and ResourceFileName repeat its third and fourth
            // arguments, so edits to one side must be mirrored on the other.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-8C441A8C", ResourceKey = "FailedToFindCurrentFileContextWithinReportViewer", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // InvariantMessage is assigned only when this check returns false; otherwise the
            // exception keeps whatever InvariantMessage the constructor gave it. In both cases the
            // value returned by AddMetadata<PageUserException>, not e itself, is what the caller
            // receives.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This lookup calls GetString with the invariant culture. The key must be spelled
                // exactly like ResourceKey, or InvariantMessage can come back null.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinReportViewer", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to get details for selected audience snapshot instance.
        /// </summary>
        [ExceptionDisplay("Client-Page-C867CB2B", "C867CB2B", "Client", "Page", "FailedToGetDetailsForSelectedAudienceSnapshotInstance", "PageUserException")]
        public static PageUserException FailedToGetDetailsForSelectedAudienceSnapshotInstance()
        {
            // This factory and the reporting-page one are the two in this group with no exception
            // parameter, so their results carry only a message and no wrapped cause.
            var text = UserExceptions.Page.FailedToGetDetailsForSelectedAudienceSnapshotInstance;
            // With nothing caught to wrap, the message-only constructor is used. The object
            // initializer still sets the same four fields as every other factory here.
            var e = new PageUserException(text) { ExceptionCode = "Client-Page-C867CB2B", ResourceKey = "FailedToGetDetailsForSelectedAudienceSnapshotInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The invariant lookup does not depend on whether there is an inner exception, so it
            // runs here exactly as in the wrapping factories.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when no resource with this name is found
                // for the invariant culture, and InvariantMessage then ends up null.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToGetDetailsForSelectedAudienceSnapshotInstance", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to get unique part name from current dashboard.
        /// </summary>
        [ExceptionDisplay("Client-Page-3BC392A4", "3BC392A4", "Client", "Page", "FailedToGetUniquePartNameFromCurrentDashboard", "PageUserException")]
        public static PageUserException FailedToGetUniquePartNameFromCurrentDashboard(System.Exception exception)
        {
            // The localized message is read from the UserExceptions.Page property of the same
            // name. The identical key string appears again in the initializer and in the lookup
            // below.
            var text = UserExceptions.Page.FailedToGetUniquePartNameFromCurrentDashboard;
            // Object-initializer assignments run after the constructor has finished with the
            // message and inner exception. ExceptionCode here is Client-Page-3BC392A4, matching
            // the attribute.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-3BC392A4", ResourceKey = "FailedToGetUniquePartNameFromCurrentDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // This test decides only whether a second, invariant copy of the message is fetched;
            // the message already passed to the constructor is not changed.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture explicitly makes this lookup ignore
                // whatever culture was used for the message above.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToGetUniquePartNameFromCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to handle current item changing.
        /// </summary>
        [ExceptionDisplay("Client-Page-4E89FE1", "4E89FE1", "Client", "Page", "FailedToHandleCurrentItemChanging", "PageUserException")]
        public static PageUserException FailedToHandleCurrentItemChanging(System.Exception exception)
        {
            // The key FailedToHandleCurrentItemChanging serves as property name, ResourceKey and
            // lookup key alike.
            var text = UserExceptions.Page.FailedToHandleCurrentItemChanging;
            // The code suffix is stored exactly as the attribute gives it, seven characters after
            // "Client-Page-". Both copies must match character for character.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-4E89FE1", ResourceKey = "FailedToHandleCurrentItemChanging", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The same culture test as the others: a false result leads to the invariant lookup,
            // and a true result skips it.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup key must be spelled the same as ResourceKey on the line above, or the
                // invariant message can come back null.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToHandleCurrentItemChanging", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the browser page before it has been shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-1A3044C2", "1A3044C2", "Client", "Page", "FailedToInitializeBrowserPageBeforeItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializeBrowserPageBeforeItHasBeenShown(System.Exception exception)
        {
            // This key is the browser-page variant; the generic page-before-shown failure has its
            // own key and code further down.
            var text = UserExceptions.Page.FailedToInitializeBrowserPageBeforeItHasBeenShown;
            // Code 1A3044C2 appears here and in the attribute; the inner exception is the one the
            // caller passes in.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-1A3044C2", ResourceKey = "FailedToInitializeBrowserPageBeforeItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The invariant copy is fetched only for a non-invariant resource culture, as in every
            // factory here.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // If the invariant resources have no entry for this name, GetString yields null
                // and InvariantMessage is left null.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeBrowserPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize dashboard viewer.
        /// </summary>
        [ExceptionDisplay("Client-Page-E516A206", "E516A206", "Client", "Page", "FailedToInitializeDashboardViewer", "PageUserException")]
        public static PageUserException FailedToInitializeDashboardViewer(System.Exception exception)
        {
            // The message for dashboard-viewer initialization comes from its own resource,
            // separate from the dashboard-viewer page resource used by the next factory.
            var text = UserExceptions.Page.FailedToInitializeDashboardViewer;
            // ResourceFileName "Page" and ResourceGroupName "Client" are the same for every
            // factory in this group; only the code and key change.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-E516A206", ResourceKey = "FailedToInitializeDashboardViewer", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant-culture message is stored beside the localized one, so both texts
                // travel with the exception.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeDashboardViewer", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize dashboard viewer page.
        /// </summary>
        [ExceptionDisplay("Client-Page-103ABF01", "103ABF01", "Client", "Page", "FailedToInitializeDashboardViewerPage", "PageUserException")]
        public static PageUserException FailedToInitializeDashboardViewerPage(System.Exception exception)
        {
            // This key differs from the one above only by the trailing "Page", so the two are easy
            // to swap by mistake.
            var text = UserExceptions.Page.FailedToInitializeDashboardViewerPage;
            // Code 103ABF01 belongs to this key alone; reusing another factory's code here would
            // make two failures indistinguishable by ExceptionCode.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-103ABF01", ResourceKey = "FailedToInitializeDashboardViewerPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key string must stay identical to ResourceKey and to the property read
                // above.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeDashboardViewerPage", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize designer toolbox.
        /// </summary>
        [ExceptionDisplay("Client-Page-72BB30F8", "72BB30F8", "Client", "Page", "FailedToInitializeDesignerToolbox", "PageUserException")]
        public static PageUserException FailedToInitializeDesignerToolbox(System.Exception exception)
        {
            // The designer-toolbox failure follows the same pattern as the other wrapping
            // factories.
            var text = UserExceptions.Page.FailedToInitializeDesignerToolbox;
            // The inner exception and code 72BB30F8 are both set before the invariant lookup runs.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-72BB30F8", ResourceKey = "FailedToInitializeDesignerToolbox", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // A null result from GetString is stored as is; nothing here substitutes a
                // fallback text.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeDesignerToolbox", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the engagement group designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-A4F5AB3B", "A4F5AB3B", "Client", "Page", "FailedToInitializeEngagementGroupDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeEngagementGroupDesigner(System.Exception exception)
        {
            // The message comes from the FailedToInitializeEngagementGroupDesigner property.
            var text = UserExceptions.Page.FailedToInitializeEngagementGroupDesigner;
            // The attribute's second argument, A4F5AB3B, is the part of ExceptionCode after the
            // "Client-Page-" prefix.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-A4F5AB3B", ResourceKey = "FailedToInitializeEngagementGroupDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This lookup uses the invariant culture regardless of the culture that produced
                // the message.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeEngagementGroupDesigner", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize interaction designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-281D5ACF", "281D5ACF", "Client", "Page", "FailedToInitializeInteractionDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeInteractionDesigner(System.Exception exception)
        {
            // The key for interaction-designer initialization is used unchanged in three places
            // within this method.
            var text = UserExceptions.Page.FailedToInitializeInteractionDesigner;
            // The caller's exception is preserved as the inner exception; code 281D5ACF is copied
            // from the attribute.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-281D5ACF", ResourceKey = "FailedToInitializeInteractionDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // GetString is called only on the non-invariant path, so invariant cultures avoid
                // a second lookup.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeInteractionDesigner", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the message list designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-965A529E", "965A529E", "Client", "Page", "FailedToInitializeMessageListDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeMessageListDesigner(System.Exception exception)
        {
            // The message-list designer and message-list tracker below use separate keys and
            // codes.
            var text = UserExceptions.Page.FailedToInitializeMessageListDesigner;
            // Code 965A529E ties this factory to its ExceptionDisplay entry.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-965A529E", ResourceKey = "FailedToInitializeMessageListDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup key matches ResourceKey exactly.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeMessageListDesigner", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the message list tracker.
        /// </summary>
        [ExceptionDisplay("Client-Page-3E9F9EA5", "3E9F9EA5", "Client", "Page", "FailedToInitializeMessageListTracker", "PageUserException")]
        public static PageUserException FailedToInitializeMessageListTracker(System.Exception exception)
        {
            // The tracker key differs from the designer key above only in its last word.
            var text = UserExceptions.Page.FailedToInitializeMessageListTracker;
            // Code 3E9F9EA5 and key FailedToInitializeMessageListTracker must match the attribute.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-3E9F9EA5", ResourceKey = "FailedToInitializeMessageListTracker", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // A missing invariant entry leaves InvariantMessage null; it does not stop the
                // exception from being built.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeMessageListTracker", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize metric designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-162B9F1", "162B9F1", "Client", "Page", "FailedToInitializeMetricDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeMetricDesigner(System.Exception exception)
        {
            // The metric-designer message comes from its own property on UserExceptions.Page.
            var text = UserExceptions.Page.FailedToInitializeMetricDesigner;
            // The suffix 162B9F1 has seven characters, like a few other codes in this group, and
            // is copied verbatim from the attribute.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-162B9F1", ResourceKey = "FailedToInitializeMetricDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant copy is looked up by the same key string as ResourceKey.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeMetricDesigner", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the offer designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-19F57AD9", "19F57AD9", "Client", "Page", "FailedToInitializeOfferDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeOfferDesigner(System.Exception exception)
        {
            // Offer-designer initialization uses the same build sequence as the other designers.
            var text = UserExceptions.Page.FailedToInitializeOfferDesigner;
            // Code 19F57AD9 and the inner exception are fixed here; AddMetadata runs only after
            // InvariantMessage has been decided.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-19F57AD9", ResourceKey = "FailedToInitializeOfferDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The explicit invariant culture makes this result independent of the culture used
                // for the message above.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the page.
        /// </summary>
        [ExceptionDisplay("Client-Page-B6445C03", "B6445C03", "Client", "Page", "FailedToInitializePage", "PageUserException")]
        public static PageUserException FailedToInitializePage(System.Exception exception)
        {
            // FailedToInitializePage and FailedToInitializeThePage share the same summary text but
            // are distinct keys with distinct codes.
            var text = UserExceptions.Page.FailedToInitializePage;
            // This key carries code B6445C03, while the "ThePage" key further down carries
            // F5663B88. A caller's choice between them decides which code is reported.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-B6445C03", ResourceKey = "FailedToInitializePage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup must use this key and not the similarly worded "ThePage" key.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePage", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the page before it has been shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-B254FE7E", "B254FE7E", "Client", "Page", "FailedToInitializePageBeforeItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializePageBeforeItHasBeenShown(System.Exception exception)
        {
            // This is the generic page-before-shown failure; the browser-page variant has its own
            // key.
            var text = UserExceptions.Page.FailedToInitializePageBeforeItHasBeenShown;
            // Code B254FE7E matches the attribute's first two arguments combined.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-B254FE7E", ResourceKey = "FailedToInitializePageBeforeItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text is fetched only when the culture check fails.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize plan schedule page.
        /// </summary>
        [ExceptionDisplay("Client-Page-C018A7A5", "C018A7A5", "Client", "Page", "FailedToInitializePlanSchedulePage", "PageUserException")]
        public static PageUserException FailedToInitializePlanSchedulePage(System.Exception exception)
        {
            // The plan-schedule page key is used here as the property name, as ResourceKey and for
            // the lookup.
            var text = UserExceptions.Page.FailedToInitializePlanSchedulePage;
            // Code C018A7A5 is paired with this key in the attribute above.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-C018A7A5", ResourceKey = "FailedToInitializePlanSchedulePage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // If the name is absent for the invariant culture, InvariantMessage becomes null.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePlanSchedulePage", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize published content tracker.
        /// </summary>
        [ExceptionDisplay("Client-Page-DF23169", "DF23169", "Client", "Page", "FailedToInitializePublishedContentTracker", "PageUserException")]
        public static PageUserException FailedToInitializePublishedContentTracker(System.Exception exception)
        {
            // Published-content tracker initialization follows the common pattern.
            var text = UserExceptions.Page.FailedToInitializePublishedContentTracker;
            // The suffix DF23169 has seven characters and must be copied exactly as the attribute
            // shows it.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-DF23169", ResourceKey = "FailedToInitializePublishedContentTracker", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key string here must match ResourceKey exactly.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePublishedContentTracker", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize realtime decision designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-A40D84D2", "A40D84D2", "Client", "Page", "FailedToInitializeRealtimeDecisionDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeRealtimeDecisionDesigner(System.Exception exception)
        {
            // The realtime decision designer message is read from its own property.
            var text = UserExceptions.Page.FailedToInitializeRealtimeDecisionDesigner;
            // Code A40D84D2 pairs with FailedToInitializeRealtimeDecisionDesigner in the
            // attribute.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-A40D84D2", ResourceKey = "FailedToInitializeRealtimeDecisionDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant lookup ignores the culture that produced the message above.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeRealtimeDecisionDesigner", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize reporting page after it has been shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-6625A95F", "6625A95F", "Client", "Page", "FailedToInitializeReportingPageAfterItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializeReportingPageAfterItHasBeenShown()
        {
            // This is the second factory with no exception parameter. The message is the only
            // input to the exception.
            var text = UserExceptions.Page.FailedToInitializeReportingPageAfterItHasBeenShown;
            // The message-only constructor is used, and code 6625A95F and the resource fields are
            // set as in the wrapping factories.
            var e = new PageUserException(text) { ExceptionCode = "Client-Page-6625A95F", ResourceKey = "FailedToInitializeReportingPageAfterItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // With no inner exception, this invariant message and the localized text are the
                // only description the exception carries.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeReportingPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize rule designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-EF8241F3", "EF8241F3", "Client", "Page", "FailedToInitializeRuleDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeRuleDesigner(System.Exception exception)
        {
            // The rule-designer key follows the same three-way naming as the other factories.
            var text = UserExceptions.Page.FailedToInitializeRuleDesigner;
            // Code EF8241F3 is copied from the attribute, and the caller's exception becomes the
            // inner exception.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-EF8241F3", ResourceKey = "FailedToInitializeRuleDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // A null result from GetString is kept as is.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeRuleDesigner", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize single customer view page.
        /// </summary>
        [ExceptionDisplay("Client-Page-1F0EE072", "1F0EE072", "Client", "Page", "FailedToInitializeSingleCustomerViewPage", "PageUserException")]
        public static PageUserException FailedToInitializeSingleCustomerViewPage(System.Exception exception)
        {
            // The single customer view page has its own key and code, separate from the generic
            // page failures.
            var text = UserExceptions.Page.FailedToInitializeSingleCustomerViewPage;
            // Code 1F0EE072 and ResourceKey must match the ExceptionDisplay arguments.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-1F0EE072", ResourceKey = "FailedToInitializeSingleCustomerViewPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This lookup is by exact name in the invariant culture.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeSingleCustomerViewPage", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize the page.
        /// </summary>
        [ExceptionDisplay("Client-Page-F5663B88", "F5663B88", "Client", "Page", "FailedToInitializeThePage", "PageUserException")]
        public static PageUserException FailedToInitializeThePage(System.Exception exception)
        {
            // This key shares its summary with FailedToInitializePage but resolves to its own
            // resource and code.
            var text = UserExceptions.Page.FailedToInitializeThePage;
            // Code F5663B88 distinguishes this failure from B6445C03, even though the two
            // summaries read the same.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-F5663B88", ResourceKey = "FailedToInitializeThePage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup uses "ThePage" in the key, matching ResourceKey on the line above.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeThePage", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize trigger tracker.
        /// </summary>
        [ExceptionDisplay("Client-Page-6BDAA520", "6BDAA520", "Client", "Page", "FailedToInitializeTriggerTracker", "PageUserException")]
        public static PageUserException FailedToInitializeTriggerTracker(System.Exception exception)
        {
            // The trigger-tracker message is read from its own property.
            var text = UserExceptions.Page.FailedToInitializeTriggerTracker;
            // Code 6BDAA520 is paired with this key in the attribute.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-6BDAA520", ResourceKey = "FailedToInitializeTriggerTracker", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Only non-invariant cultures reach this lookup.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeTriggerTracker", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initialize user profile page after it has been shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-ED901F97", "ED901F97", "Client", "Page", "FailedToInitializeUserProfilePageAfterItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializeUserProfilePageAfterItHasBeenShown(System.Exception exception)
        {
            // This key is the user-profile counterpart of the reporting-page failure above, but
            // unlike that one it wraps a caught exception.
            var text = UserExceptions.Page.FailedToInitializeUserProfilePageAfterItHasBeenShown;
            // Code ED901F97 and the inner exception are set together with the resource fields.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-ED901F97", ResourceKey = "FailedToInitializeUserProfilePageAfterItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key string must stay in step with ResourceKey.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeUserProfilePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to initiateview test on this audience.
        /// </summary>
        [ExceptionDisplay("Client-Page-9BD67DF3", "9BD67DF3", "Client", "Page", "FailedToInitiateviewTestOnThisAudience", "PageUserException")]
        public static PageUserException FailedToInitiateviewTestOnThisAudience(System.Exception exception)
        {
            // The key is spelled FailedToInitiateviewTestOnThisAudience, exactly as the generated
            // property is named. All three copies must keep that spelling for the lookup to match.
            var text = UserExceptions.Page.FailedToInitiateviewTestOnThisAudience;
            // Code 9BD67DF3 pairs with this spelling of the key in the attribute.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-9BD67DF3", ResourceKey = "FailedToInitiateviewTestOnThisAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // A key spelled differently here than in ResourceKey would make GetString return
                // null.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitiateviewTestOnThisAudience", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to insert hyperlink.
        /// </summary>
        [ExceptionDisplay("Client-Page-58571565", "58571565", "Client", "Page", "FailedToInsertHyperlink", "PageUserException")]
        public static PageUserException FailedToInsertHyperlink(System.Exception exception)
        {
            // The hyperlink-insertion failure and the wiki-link failure below use separate keys
            // and codes.
            var text = UserExceptions.Page.FailedToInsertHyperlink;
            // Code 58571565 is copied from the attribute's first argument.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-58571565", ResourceKey = "FailedToInsertHyperlink", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant copy of the message is looked up by the same key.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInsertHyperlink", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Failed to insert link into current wiki page.
        /// </summary>
        [ExceptionDisplay("Client-Page-A8D46919", "A8D46919", "Client", "Page", "FailedToInsertLinkIntoCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToInsertLinkIntoCurrentWikiPage(System.Exception exception)
        {
            // This is the last factory in the group and follows the same build sequence as all the
            // others.
            var text = UserExceptions.Page.FailedToInsertLinkIntoCurrentWikiPage;
            // Code A8D46919 and key FailedToInsertLinkIntoCurrentWikiPage match the
            // ExceptionDisplay entry above.
            var e = new PageUserException(text, exception) { ExceptionCode = "Client-Page-A8D46919", ResourceKey = "FailedToInsertLinkIntoCurrentWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // As in every factory, a name missing from the invariant resources leaves
                // InvariantMessage null, and the result still goes through AddMetadata.
                e.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInsertLinkIntoCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            } return e.AddMetadata<PageUserException>();
        }
    }
}
