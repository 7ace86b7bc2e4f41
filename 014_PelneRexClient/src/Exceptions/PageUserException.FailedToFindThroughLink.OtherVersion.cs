/*
 * Factory methods on the partial PageUserException class that build, but do not throw, exceptions
 * for failures in client pages, designers, trackers and viewers. Each method creates the exception
 * from text in UserExceptions.Page, passing the caught exception as the inner exception where one
 * is given. It then sets the exception code and the resource key, file name and group name. When
 * the resource culture is not invariant, it also stores the invariant-culture text, and it returns
 * whatever AddMetadata yields. The methods share no state, so they can be called in any order and
 * the caller decides where to throw the result.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute repeats what the method body assigns: the full code, its last segment, the
        /// group, the file, the key and the class name. Nothing in this method links the two, so a
        /// changed key or code must be edited in both places or they disagree.
        /// </summary>
        [ExceptionDisplay("Client-Page-B6445C03", "B6445C03", "Client", "Page", "FailedToInitializePage", "PageUserException")]
        public static PageUserException FailedToInitializePage(Exception exception)
        {
            // The code is built as group, file and last segment joined by hyphens: "Client" + "-"
            // + "Page" + "-" + "B6445C03" gives "Client-Page-B6445C03". The key string must match
            // the UserExceptions.Page member used for the message, or the invariant lookup below
            // reads a different entry.
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializePage, exception) { ExceptionCode = "Client-Page-B6445C03", ResourceKey = "FailedToInitializePage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The check is made on UserExceptions.Page.Culture, not on the thread culture, so the
            // invariant text is fetched only when that resource class is set to a specific
            // culture. Otherwise InvariantMessage keeps whatever the constructor left in it.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with InvariantCulture falls back to the neutral
                // resources, and returns null if the key is absent, so a misspelt key leaves
                // InvariantMessage null rather than failing.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after the code, the resource fields and InvariantMessage are
            // assigned, so it sees their final values; the method returns its result rather than
            // ex itself.
            return ex.AddMetadata();
        }
        /// <summary>
        /// Same steps as FailedToInitializePage, keyed on
        /// FailedToInitializePageBeforeItHasBeenShown with code "Client-Page-B254FE7E". The
        /// supplied exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-B254FE7E", "B254FE7E", "Client", "Page", "FailedToInitializePageBeforeItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializePageBeforeItHasBeenShown(Exception exception)
        {
            // The resource key and the UserExceptions.Page member share one name here, which is
            // what keeps the localized and invariant texts paired.
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializePageBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-B254FE7E", ResourceKey = "FailedToInitializePageBeforeItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Builds the browser-page variant of the before-shown failure, with code
        /// "Client-Page-1A3044C2" and key FailedToInitializeBrowserPageBeforeItHasBeenShown.
        /// </summary>
        [ExceptionDisplay("Client-Page-1A3044C2", "1A3044C2", "Client", "Page", "FailedToInitializeBrowserPageBeforeItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializeBrowserPageBeforeItHasBeenShown(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeBrowserPageBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-1A3044C2", ResourceKey = "FailedToInitializeBrowserPageBeforeItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Same culture check as above; with an invariant resource culture the extra lookup is
            // skipped.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeBrowserPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a dashboard viewer setup failure under code "Client-Page-E516A206" and key
        /// FailedToInitializeDashboardViewer.
        /// </summary>
        [ExceptionDisplay("Client-Page-E516A206", "E516A206", "Client", "Page", "FailedToInitializeDashboardViewer", "PageUserException")]
        public static PageUserException FailedToInitializeDashboardViewer(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeDashboardViewer, exception) { ExceptionCode = "Client-Page-E516A206", ResourceKey = "FailedToInitializeDashboardViewer", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeDashboardViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Separate from FailedToInitializeDashboardViewer: key
        /// FailedToInitializeDashboardViewerPage and code "Client-Page-103ABF01" select a different
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-103ABF01", "103ABF01", "Client", "Page", "FailedToInitializeDashboardViewerPage", "PageUserException")]
        public static PageUserException FailedToInitializeDashboardViewerPage(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeDashboardViewerPage, exception) { ExceptionCode = "Client-Page-103ABF01", ResourceKey = "FailedToInitializeDashboardViewerPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Reads the same key as the localized message, only from the invariant culture.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeDashboardViewerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to get a unique part name from the current dashboard, under code
        /// "Client-Page-3BC392A4".
        /// </summary>
        [ExceptionDisplay("Client-Page-3BC392A4", "3BC392A4", "Client", "Page", "FailedToGetUniquePartNameFromCurrentDashboard", "PageUserException")]
        public static PageUserException FailedToGetUniquePartNameFromCurrentDashboard(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToGetUniquePartNameFromCurrentDashboard, exception) { ExceptionCode = "Client-Page-3BC392A4", ResourceKey = "FailedToGetUniquePartNameFromCurrentDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToGetUniquePartNameFromCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The last code segment here is seven characters, "4E89FE1", and is used as it stands in
        /// both the attribute and ExceptionCode, giving "Client-Page-4E89FE1".
        /// </summary>
        [ExceptionDisplay("Client-Page-4E89FE1", "4E89FE1", "Client", "Page", "FailedToHandleCurrentItemChanging", "PageUserException")]
        public static PageUserException FailedToHandleCurrentItemChanging(Exception exception)
        {
            // The key FailedToHandleCurrentItemChanging names both the localized message member
            // and the invariant lookup.
            var ex = new PageUserException(UserExceptions.Page.FailedToHandleCurrentItemChanging, exception) { ExceptionCode = "Client-Page-4E89FE1", ResourceKey = "FailedToHandleCurrentItemChanging", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToHandleCurrentItemChanging", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a metric designer setup failure; the code segment "162B9F1" is copied unchanged
        /// into the full code "Client-Page-162B9F1".
        /// </summary>
        [ExceptionDisplay("Client-Page-162B9F1", "162B9F1", "Client", "Page", "FailedToInitializeMetricDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeMetricDesigner(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeMetricDesigner, exception) { ExceptionCode = "Client-Page-162B9F1", ResourceKey = "FailedToInitializeMetricDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeMetricDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a message list designer setup failure under code "Client-Page-965A529E" and key
        /// FailedToInitializeMessageListDesigner.
        /// </summary>
        [ExceptionDisplay("Client-Page-965A529E", "965A529E", "Client", "Page", "FailedToInitializeMessageListDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeMessageListDesigner(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeMessageListDesigner, exception) { ExceptionCode = "Client-Page-965A529E", ResourceKey = "FailedToInitializeMessageListDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeMessageListDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Offer designer setup failure, under code "Client-Page-19F57AD9"; it follows the same
        /// create, tag, invariant-text and metadata sequence.
        /// </summary>
        [ExceptionDisplay("Client-Page-19F57AD9", "19F57AD9", "Client", "Page", "FailedToInitializeOfferDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeOfferDesigner(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeOfferDesigner, exception) { ExceptionCode = "Client-Page-19F57AD9", ResourceKey = "FailedToInitializeOfferDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeOfferDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Rule designer setup failure, under code "Client-Page-EF8241F3" and key
        /// FailedToInitializeRuleDesigner.
        /// </summary>
        [ExceptionDisplay("Client-Page-EF8241F3", "EF8241F3", "Client", "Page", "FailedToInitializeRuleDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeRuleDesigner(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeRuleDesigner, exception) { ExceptionCode = "Client-Page-EF8241F3", ResourceKey = "FailedToInitializeRuleDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeRuleDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Engagement group designer setup failure, under code "Client-Page-A4F5AB3B".
        /// </summary>
        [ExceptionDisplay("Client-Page-A4F5AB3B", "A4F5AB3B", "Client", "Page", "FailedToInitializeEngagementGroupDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeEngagementGroupDesigner(Exception exception)
        {
            // The file name stays "Page" and the group "Client" for every factory here, so only
            // the key and the code tell these exceptions apart.
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeEngagementGroupDesigner, exception) { ExceptionCode = "Client-Page-A4F5AB3B", ResourceKey = "FailedToInitializeEngagementGroupDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeEngagementGroupDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Interaction designer setup failure, under code "Client-Page-281D5ACF" and key
        /// FailedToInitializeInteractionDesigner.
        /// </summary>
        [ExceptionDisplay("Client-Page-281D5ACF", "281D5ACF", "Client", "Page", "FailedToInitializeInteractionDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeInteractionDesigner(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeInteractionDesigner, exception) { ExceptionCode = "Client-Page-281D5ACF", ResourceKey = "FailedToInitializeInteractionDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeInteractionDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Realtime decision designer setup failure, under code "Client-Page-A40D84D2".
        /// </summary>
        [ExceptionDisplay("Client-Page-A40D84D2", "A40D84D2", "Client", "Page", "FailedToInitializeRealtimeDecisionDesigner", "PageUserException")]
        public static PageUserException FailedToInitializeRealtimeDecisionDesigner(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeRealtimeDecisionDesigner, exception) { ExceptionCode = "Client-Page-A40D84D2", ResourceKey = "FailedToInitializeRealtimeDecisionDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeRealtimeDecisionDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Published content tracker setup failure; the seven-character segment "DF23169" gives the
        /// full code "Client-Page-DF23169".
        /// </summary>
        [ExceptionDisplay("Client-Page-DF23169", "DF23169", "Client", "Page", "FailedToInitializePublishedContentTracker", "PageUserException")]
        public static PageUserException FailedToInitializePublishedContentTracker(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializePublishedContentTracker, exception) { ExceptionCode = "Client-Page-DF23169", ResourceKey = "FailedToInitializePublishedContentTracker", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePublishedContentTracker", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Message list tracker setup failure, under code "Client-Page-3E9F9EA5", distinct from the
        /// message list designer factory above.
        /// </summary>
        [ExceptionDisplay("Client-Page-3E9F9EA5", "3E9F9EA5", "Client", "Page", "FailedToInitializeMessageListTracker", "PageUserException")]
        public static PageUserException FailedToInitializeMessageListTracker(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeMessageListTracker, exception) { ExceptionCode = "Client-Page-3E9F9EA5", ResourceKey = "FailedToInitializeMessageListTracker", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeMessageListTracker", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Trigger tracker setup failure, under code "Client-Page-6BDAA520" and key
        /// FailedToInitializeTriggerTracker.
        /// </summary>
        [ExceptionDisplay("Client-Page-6BDAA520", "6BDAA520", "Client", "Page", "FailedToInitializeTriggerTracker", "PageUserException")]
        public static PageUserException FailedToInitializeTriggerTracker(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeTriggerTracker, exception) { ExceptionCode = "Client-Page-6BDAA520", ResourceKey = "FailedToInitializeTriggerTracker", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeTriggerTracker", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Designer toolbox setup failure, under code "Client-Page-72BB30F8".
        /// </summary>
        [ExceptionDisplay("Client-Page-72BB30F8", "72BB30F8", "Client", "Page", "FailedToInitializeDesignerToolbox", "PageUserException")]
        public static PageUserException FailedToInitializeDesignerToolbox(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeDesignerToolbox, exception) { ExceptionCode = "Client-Page-72BB30F8", ResourceKey = "FailedToInitializeDesignerToolbox", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeDesignerToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Plan schedule page setup failure, under code "Client-Page-C018A7A5" and key
        /// FailedToInitializePlanSchedulePage.
        /// </summary>
        [ExceptionDisplay("Client-Page-C018A7A5", "C018A7A5", "Client", "Page", "FailedToInitializePlanSchedulePage", "PageUserException")]
        public static PageUserException FailedToInitializePlanSchedulePage(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializePlanSchedulePage, exception) { ExceptionCode = "Client-Page-C018A7A5", ResourceKey = "FailedToInitializePlanSchedulePage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializePlanSchedulePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Key FailedToInitializeThePage is a different resource entry from FailedToInitializePage,
        /// with its own code "Client-Page-F5663B88", although both names suggest the same failure.
        /// </summary>
        [ExceptionDisplay("Client-Page-F5663B88", "F5663B88", "Client", "Page", "FailedToInitializeThePage", "PageUserException")]
        public static PageUserException FailedToInitializeThePage(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeThePage, exception) { ExceptionCode = "Client-Page-F5663B88", ResourceKey = "FailedToInitializeThePage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeThePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to insert a link into the current wiki page, under code
        /// "Client-Page-A8D46919".
        /// </summary>
        [ExceptionDisplay("Client-Page-A8D46919", "A8D46919", "Client", "Page", "FailedToInsertLinkIntoCurrentWikiPage", "PageUserException")]
        public static PageUserException FailedToInsertLinkIntoCurrentWikiPage(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInsertLinkIntoCurrentWikiPage, exception) { ExceptionCode = "Client-Page-A8D46919", ResourceKey = "FailedToInsertLinkIntoCurrentWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInsertLinkIntoCurrentWikiPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a hyperlink insertion failure under code "Client-Page-58571565" and key
        /// FailedToInsertHyperlink.
        /// </summary>
        [ExceptionDisplay("Client-Page-58571565", "58571565", "Client", "Page", "FailedToInsertHyperlink", "PageUserException")]
        public static PageUserException FailedToInsertHyperlink(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInsertHyperlink, exception) { ExceptionCode = "Client-Page-58571565", ResourceKey = "FailedToInsertHyperlink", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInsertHyperlink", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to link an interaction to an organization node, under code
        /// "Client-Page-DC91BD10".
        /// </summary>
        [ExceptionDisplay("Client-Page-DC91BD10", "DC91BD10", "Client", "Page", "FailedToLinkThisInteractionToOrganizationNode", "PageUserException")]
        public static PageUserException FailedToLinkThisInteractionToOrganizationNode(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLinkThisInteractionToOrganizationNode, exception) { ExceptionCode = "Client-Page-DC91BD10", ResourceKey = "FailedToLinkThisInteractionToOrganizationNode", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLinkThisInteractionToOrganizationNode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Single customer view page setup failure, under code "Client-Page-1F0EE072" and key
        /// FailedToInitializeSingleCustomerViewPage.
        /// </summary>
        [ExceptionDisplay("Client-Page-1F0EE072", "1F0EE072", "Client", "Page", "FailedToInitializeSingleCustomerViewPage", "PageUserException")]
        public static PageUserException FailedToInitializeSingleCustomerViewPage(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeSingleCustomerViewPage, exception) { ExceptionCode = "Client-Page-1F0EE072", ResourceKey = "FailedToInitializeSingleCustomerViewPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeSingleCustomerViewPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Unlike the factories above, this one takes no argument, so the exception it builds
        /// carries no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-6625A95F", "6625A95F", "Client", "Page", "FailedToInitializeReportingPageAfterItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializeReportingPageAfterItHasBeenShown()
        {
            // The one-argument constructor is used here, so only the message reaches the base
            // class; the code and resource fields are still set the same way.
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeReportingPageAfterItHasBeenShown) { ExceptionCode = "Client-Page-6625A95F", ResourceKey = "FailedToInitializeReportingPageAfterItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant lookup is the same whether or not an inner exception exists, since
                // it depends only on the key.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeReportingPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure to find the current file context within the report viewer, under code
        /// "Client-Page-8C441A8C".
        /// </summary>
        [ExceptionDisplay("Client-Page-8C441A8C", "8C441A8C", "Client", "Page", "FailedToFindCurrentFileContextWithinReportViewer", "PageUserException")]
        public static PageUserException FailedToFindCurrentFileContextWithinReportViewer(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToFindCurrentFileContextWithinReportViewer, exception) { ExceptionCode = "Client-Page-8C441A8C", ResourceKey = "FailedToFindCurrentFileContextWithinReportViewer", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinReportViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Takes an inner exception, unlike the reporting-page after-shown factory, and uses code
        /// "Client-Page-ED901F97".
        /// </summary>
        [ExceptionDisplay("Client-Page-ED901F97", "ED901F97", "Client", "Page", "FailedToInitializeUserProfilePageAfterItHasBeenShown", "PageUserException")]
        public static PageUserException FailedToInitializeUserProfilePageAfterItHasBeenShown(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToInitializeUserProfilePageAfterItHasBeenShown, exception) { ExceptionCode = "Client-Page-ED901F97", ResourceKey = "FailedToInitializeUserProfilePageAfterItHasBeenShown", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitializeUserProfilePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The method name, key and attribute all use the spelling
        /// FailedToInitiateviewTestOnThisAudience, so any lookup by name has to match it exactly.
        /// </summary>
        [ExceptionDisplay("Client-Page-9BD67DF3", "9BD67DF3", "Client", "Page", "FailedToInitiateviewTestOnThisAudience", "PageUserException")]
        public static PageUserException FailedToInitiateviewTestOnThisAudience(Exception exception)
        {
            // Code "Client-Page-9BD67DF3" and the same key go into the initializer.
            var ex = new PageUserException(UserExceptions.Page.FailedToInitiateviewTestOnThisAudience, exception) { ExceptionCode = "Client-Page-9BD67DF3", ResourceKey = "FailedToInitiateviewTestOnThisAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToInitiateviewTestOnThisAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Second factory with no parameter: the exception has no inner exception and uses code
        /// "Client-Page-C867CB2B".
        /// </summary>
        [ExceptionDisplay("Client-Page-C867CB2B", "C867CB2B", "Client", "Page", "FailedToGetDetailsForSelectedAudienceSnapshotInstance", "PageUserException")]
        public static PageUserException FailedToGetDetailsForSelectedAudienceSnapshotInstance()
        {
            // Built from the message alone, like
            // FailedToInitializeReportingPageAfterItHasBeenShown.
            var ex = new PageUserException(UserExceptions.Page.FailedToGetDetailsForSelectedAudienceSnapshotInstance) { ExceptionCode = "Client-Page-C867CB2B", ResourceKey = "FailedToGetDetailsForSelectedAudienceSnapshotInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToGetDetailsForSelectedAudienceSnapshotInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory here, the value AddMetadata returns is what the caller receives.
            return ex.AddMetadata();
        }
    }
}
