/*
 * Builds the Page-group errors of type PageUserException, which derives from UserException,
 * through one static factory per failure. Every factory takes its message from the generated
 * UserExceptions.Page resource class, with a caught exception as the cause where the factory has
 * one. It then sets a fixed code and the resource group, file and key. When
 * UserExceptions.Page.Culture is not invariant, it adds the neutral-culture text as
 * InvariantMessage, and it returns the result of AddMetadata. One factory,
 * FailedToLoadConfigurationPagePlugin, also fills a placeholder from its arg0 argument into both
 * texts. Nothing is cached between calls; each call reads the resource culture afresh.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// Each factory carries an ExceptionDisplay attribute whose code, resource group, file and
        /// key repeat the values set on the instance below. Change both together, or the displayed
        /// metadata and the thrown exception will disagree.
        /// </summary>
        [ExceptionDisplay("Client-Page-5727B6BC", "5727B6BC", "Client", "Page", "FailedToLinkThisWikiPageToSpecifiedFile", "PageUserException")]
        public static PageUserException FailedToLinkThisWikiPageToSpecifiedFile(Exception exception)
        {
            // The message passed to the constructor is read from the generated resource property,
            // so it follows UserExceptions.Page.Culture. The inner exception is kept as the cause,
            // so callers keep the original failure for logging.
            var ex = new PageUserException(UserExceptions.Page.FailedToLinkThisWikiPageToSpecifiedFile, exception) { ExceptionCode = "Client-Page-5727B6BC", ResourceKey = "FailedToLinkThisWikiPageToSpecifiedFile", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The invariant copy is only looked up when the resource culture is not invariant.
            // Under an invariant culture, the localized message already is the invariant text, and
            // InvariantMessage stays unset.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture argument resolves against the
                // invariant or neutral resources, not UserExceptions.Page.Culture. This gives a
                // language-neutral message next to the localized one. The key string must match
                // the resource property read on the line that builds the exception.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLinkThisWikiPageToSpecifiedFile", CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after InvariantMessage is assigned, so any metadata it
            // records sees the final state of the exception. Its result is returned as the
            // factory's value.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The view-file factory takes the load failure as its cause. Its code,
        /// Client-Page-7CE3EEA1, is the attribute's group, file and id joined by hyphens.
        /// </summary>
        [ExceptionDisplay("Client-Page-7CE3EEA1", "7CE3EEA1", "Client", "Page", "FailedToLoadAndViewFileProvided", "PageUserException")]
        public static PageUserException FailedToLoadAndViewFileProvided(Exception exception)
        {
            // The initializer's four assignments happen after the constructor body has run, so the
            // constructor cannot read ExceptionCode or any of the resource names.
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadAndViewFileProvided, exception) { ExceptionCode = "Client-Page-7CE3EEA1", ResourceKey = "FailedToLoadAndViewFileProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // IsInvariantUICulture is called in extension form on the CultureInfo held by
            // UserExceptions.Page.Culture. The same resource class supplies both the culture
            // tested here and the ResourceManager used below.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // If the key is missing from the neutral resources, ResourceManager.GetString
                // returns null, so InvariantMessage is left null while the factory still
                // completes.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadAndViewFileProvided", CultureInfo.InvariantCulture);
            }
            // The declared return type is PageUserException, so AddMetadata's result must be of
            // that type. The method contains no throw, and the caller throws or logs what it
            // receives.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Loading an audience into the designer reports 1ECF1B03 and keeps the cause. The
        /// view-instance audience factory below has a different code and takes no cause.
        /// </summary>
        [ExceptionDisplay("Client-Page-1ECF1B03", "1ECF1B03", "Client", "Page", "FailedToLoadAudienceIntoDesigner", "PageUserException")]
        public static PageUserException FailedToLoadAudienceIntoDesigner(Exception exception)
        {
            // Only the strongly typed property in the constructor call is checked by the compiler.
            // The ResourceKey string and the GetString literal are plain text and must be kept
            // equal to it by hand.
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadAudienceIntoDesigner, exception) { ExceptionCode = "Client-Page-1ECF1B03", ResourceKey = "FailedToLoadAudienceIntoDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadAudienceIntoDesigner", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The code suffix after "Client-Page-" is the second attribute argument. Every factory in
        /// this class uses a distinct suffix, so a code identifies exactly one message.
        /// </summary>
        [ExceptionDisplay("Client-Page-2C799B4B", "2C799B4B", "Client", "Page", "FailedToLoadAudienceToViewThisInstance", "PageUserException")]
        public static PageUserException FailedToLoadAudienceToViewThisInstance()
        {
            // Factories without an Exception parameter build an exception with no inner exception.
            // Use them where the failure is detected by the client itself rather than caught from
            // another call.
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadAudienceToViewThisInstance) { ExceptionCode = "Client-Page-2C799B4B", ResourceKey = "FailedToLoadAudienceToViewThisInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Because this factory has no inner exception, anything logging the error sees only
            // the code, the localized text and, under a non-invariant culture, the neutral text.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadAudienceToViewThisInstance", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The export template factory, 410DD684, also takes no cause. Its result depends only on
        /// UserExceptions.Page.Culture at the moment of the call.
        /// </summary>
        [ExceptionDisplay("Client-Page-410DD684", "410DD684", "Client", "Page", "FailedToLoadChosenExportTemplate", "PageUserException")]
        public static PageUserException FailedToLoadChosenExportTemplate()
        {
            // The object initializer sets ExceptionCode and the resource names before the culture
            // check, so they are present whether or not an invariant message is added.
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadChosenExportTemplate) { ExceptionCode = "Client-Page-410DD684", ResourceKey = "FailedToLoadChosenExportTemplate", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadChosenExportTemplate", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The parent plan factory, 13E31605, is parameterless. The result carries no inner
        /// exception, so any exception seen while loading the parent is not attached by this
        /// factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-13E31605", "13E31605", "Client", "Page", "FailedToLoadChosenParentPlanToAddSelectedPlanAsChild", "PageUserException")]
        public static PageUserException FailedToLoadChosenParentPlanToAddSelectedPlanAsChild()
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadChosenParentPlanToAddSelectedPlanAsChild) { ExceptionCode = "Client-Page-13E31605", ResourceKey = "FailedToLoadChosenParentPlanToAddSelectedPlanAsChild", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadChosenParentPlanToAddSelectedPlanAsChild", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the only factory here with a second parameter. The exception comes first and
        /// becomes the cause; arg0 comes second and fills the message placeholder.
        /// </summary>
        [ExceptionDisplay("Client-Page-A32F44A4", "A32F44A4", "Client", "Page", "FailedToLoadConfigurationPagePlugin", "PageUserException")]
        public static PageUserException FailedToLoadConfigurationPagePlugin(Exception exception, object arg0)
        {
            // Only this factory formats its message: arg0 fills the placeholder of the localized
            // text and is applied again to the invariant text. If arg0 is null, string.Format
            // treats it as an empty string, so both messages carry an empty slot instead of
            // throwing.
            var ex = new PageUserException(string.Format(UserExceptions.Page.FailedToLoadConfigurationPagePlugin, arg0), exception) { ExceptionCode = "Client-Page-A32F44A4", ResourceKey = "FailedToLoadConfigurationPagePlugin", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Neither Format call passes a format provider, so arg0 is formatted with the thread's
            // current culture both times. A number such as 1234.5 may therefore show a comma
            // decimal separator even in InvariantMessage.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // string.Format throws ArgumentNullException when GetString returns null for a
                // missing key. Unlike the plain factories, a missing invariant resource here fails
                // the whole factory instead of leaving InvariantMessage null.
                ex.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("FailedToLoadConfigurationPagePlugin", CultureInfo.InvariantCulture), arg0);
            }
            // If either resource text held a placeholder index above {0}, string.Format would
            // throw FormatException before this return. The texts for this key may therefore
            // reference only arg0.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The factory for a failed load of the current plan or interaction keeps its cause and has
        /// code C99BA49B.
        /// </summary>
        [ExceptionDisplay("Client-Page-C99BA49B", "C99BA49B", "Client", "Page", "FailedToLoadCurrentPlanOrInteraction", "PageUserException")]
        public static PageUserException FailedToLoadCurrentPlanOrInteraction(Exception exception)
        {
            // The initializer's ResourceKey is the same literal later passed to GetString.
            // Renaming the resource entry requires updating the attribute, the initializer and the
            // lookup string together.
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadCurrentPlanOrInteraction, exception) { ExceptionCode = "Client-Page-C99BA49B", ResourceKey = "FailedToLoadCurrentPlanOrInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadCurrentPlanOrInteraction", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The dashboard cell factory, 7210A2F5, passes its cause straight to the two-argument
        /// constructor without inspecting it, so a null argument reaches the constructor unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Page-7210A2F5", "7210A2F5", "Client", "Page", "FailedToLoadDashboardPartIntoThisCell", "PageUserException")]
        public static PageUserException FailedToLoadDashboardPartIntoThisCell(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadDashboardPartIntoThisCell, exception) { ExceptionCode = "Client-Page-7210A2F5", ResourceKey = "FailedToLoadDashboardPartIntoThisCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadDashboardPartIntoThisCell", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The subscription group designer factory has no cause parameter and code F7684AFE.
        /// Nothing in it varies between calls except the culture read at call time.
        /// </summary>
        [ExceptionDisplay("Client-Page-F7684AFE", "F7684AFE", "Client", "Page", "FailedToLoadDesignerForSubscriptionGroup", "PageUserException")]
        public static PageUserException FailedToLoadDesignerForSubscriptionGroup()
        {
            // This follows the same pattern as every factory here: localized text from the
            // resource property, fixed code, then an invariant copy when the UI culture is not
            // invariant.
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadDesignerForSubscriptionGroup) { ExceptionCode = "Client-Page-F7684AFE", ResourceKey = "FailedToLoadDesignerForSubscriptionGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadDesignerForSubscriptionGroup", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Dropped dashboard parts report 88A1FBB1 without a cause, while the cell factory above
        /// reports 7210A2F5 with one, so the two load failures stay separate in logs.
        /// </summary>
        [ExceptionDisplay("Client-Page-88A1FBB1", "88A1FBB1", "Client", "Page", "FailedToLoadDroppedDashboardPart", "PageUserException")]
        public static PageUserException FailedToLoadDroppedDashboardPart()
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadDroppedDashboardPart) { ExceptionCode = "Client-Page-88A1FBB1", ResourceKey = "FailedToLoadDroppedDashboardPart", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadDroppedDashboardPart", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The engagement activity factory has the longest key in this class. The same long name
        /// appears in the attribute, the resource property, ResourceKey and the GetString call, and
        /// all four must agree.
        /// </summary>
        [ExceptionDisplay("Client-Page-E04E12F3", "E04E12F3", "Client", "Page", "FailedToLoadEngagementActivityToViewThisEngagementActivityInstance", "PageUserException")]
        public static PageUserException FailedToLoadEngagementActivityToViewThisEngagementActivityInstance()
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadEngagementActivityToViewThisEngagementActivityInstance) { ExceptionCode = "Client-Page-E04E12F3", ResourceKey = "FailedToLoadEngagementActivityToViewThisEngagementActivityInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadEngagementActivityToViewThisEngagementActivityInstance", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Engagement groups, code BF06312C, and interactions below, code 9BEE451A, are covered by
        /// factories that keep the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-BF06312C", "BF06312C", "Client", "Page", "FailedToLoadEngagementGroup", "PageUserException")]
        public static PageUserException FailedToLoadEngagementGroup(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadEngagementGroup, exception) { ExceptionCode = "Client-Page-BF06312C", ResourceKey = "FailedToLoadEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadEngagementGroup", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-9BEE451A", "9BEE451A", "Client", "Page", "FailedToLoadInteraction", "PageUserException")]
        public static PageUserException FailedToLoadInteraction(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadInteraction, exception) { ExceptionCode = "Client-Page-9BEE451A", ResourceKey = "FailedToLoadInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadInteraction", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The latest-audience factory, 22517399, is parameterless, whereas the
        /// open-latest-snapshot factory further down, 8FA3325C, takes a cause; the two are not
        /// interchangeable.
        /// </summary>
        [ExceptionDisplay("Client-Page-22517399", "22517399", "Client", "Page", "FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance", "PageUserException")]
        public static PageUserException FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance()
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance) { ExceptionCode = "Client-Page-22517399", ResourceKey = "FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// FailedToLoadThisItemsParent has no apostrophe because the method name and resource
        /// property must be identifiers. The GetString literal repeats that same spelling.
        /// </summary>
        [ExceptionDisplay("Client-Page-4D120CC2", "4D120CC2", "Client", "Page", "FailedToLoadThisItemsParent", "PageUserException")]
        public static PageUserException FailedToLoadThisItemsParent()
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadThisItemsParent) { ExceptionCode = "Client-Page-4D120CC2", ResourceKey = "FailedToLoadThisItemsParent", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadThisItemsParent", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The wiki page factories split by situation: viewing (82EB0060, no cause), linking
        /// (5727B6BC) and navigating (A6502B83), each with its own key.
        /// </summary>
        [ExceptionDisplay("Client-Page-82EB0060", "82EB0060", "Client", "Page", "FailedToLoadWikiPageBeingViewed", "PageUserException")]
        public static PageUserException FailedToLoadWikiPageBeingViewed()
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadWikiPageBeingViewed) { ExceptionCode = "Client-Page-82EB0060", ResourceKey = "FailedToLoadWikiPageBeingViewed", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadWikiPageBeingViewed", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Viewing a workflow instance reports F9F57F53 with no cause, like the audience and
        /// engagement activity instance factories, which also take none.
        /// </summary>
        [ExceptionDisplay("Client-Page-F9F57F53", "F9F57F53", "Client", "Page", "FailedToLoadWorkflowToViewThisWorkflowInstance", "PageUserException")]
        public static PageUserException FailedToLoadWorkflowToViewThisWorkflowInstance()
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToLoadWorkflowToViewThisWorkflowInstance) { ExceptionCode = "Client-Page-F9F57F53", ResourceKey = "FailedToLoadWorkflowToViewThisWorkflowInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToLoadWorkflowToViewThisWorkflowInstance", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-CD9DBFD0", "CD9DBFD0", "Client", "Page", "FailedToMoveToNextSearchResultsPage", "PageUserException")]
        public static PageUserException FailedToMoveToNextSearchResultsPage(Exception exception)
        {
            // Search-paging and navigation failures wrap the exception thrown by the attempted
            // move, so the cause stays reachable through InnerException.
            var ex = new PageUserException(UserExceptions.Page.FailedToMoveToNextSearchResultsPage, exception) { ExceptionCode = "Client-Page-CD9DBFD0", ResourceKey = "FailedToMoveToNextSearchResultsPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToMoveToNextSearchResultsPage", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The next-page and previous-page factories differ only in key and code, CD9DBFD0 and
        /// C6463710, so a log shows which direction failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-C6463710", "C6463710", "Client", "Page", "FailedToMoveToPreviousSearchResultsPage", "PageUserException")]
        public static PageUserException FailedToMoveToPreviousSearchResultsPage(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToMoveToPreviousSearchResultsPage, exception) { ExceptionCode = "Client-Page-C6463710", ResourceKey = "FailedToMoveToPreviousSearchResultsPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToMoveToPreviousSearchResultsPage", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Administration node navigation keeps its cause. The code 166765F4 is joined with the
        /// group and file as in every other factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-166765F4", "166765F4", "Client", "Page", "FailedToNavigateToSpecifiedAdministrationNode", "PageUserException")]
        public static PageUserException FailedToNavigateToSpecifiedAdministrationNode(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToNavigateToSpecifiedAdministrationNode, exception) { ExceptionCode = "Client-Page-166765F4", ResourceKey = "FailedToNavigateToSpecifiedAdministrationNode", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToNavigateToSpecifiedAdministrationNode", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-A6502B83", "A6502B83", "Client", "Page", "FailedToNavigateToWikiPage", "PageUserException")]
        public static PageUserException FailedToNavigateToWikiPage(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToNavigateToWikiPage, exception) { ExceptionCode = "Client-Page-A6502B83", ResourceKey = "FailedToNavigateToWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToNavigateToWikiPage", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-D0836951", "D0836951", "Client", "Page", "FailedToOpenAudienceInstance", "PageUserException")]
        public static PageUserException FailedToOpenAudienceInstance(Exception exception)
        {
            // Opening an item wraps the failure of the open call. The user sees only the localized
            // text, and the cause is kept as the inner exception.
            var ex = new PageUserException(UserExceptions.Page.FailedToOpenAudienceInstance, exception) { ExceptionCode = "Client-Page-D0836951", ResourceKey = "FailedToOpenAudienceInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToOpenAudienceInstance", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The chosen metric factory and the other open factories from here to the end all take the
        /// caught exception and differ only in code and key.
        /// </summary>
        [ExceptionDisplay("Client-Page-802F1D94", "802F1D94", "Client", "Page", "FailedToOpenChosenMetric", "PageUserException")]
        public static PageUserException FailedToOpenChosenMetric(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToOpenChosenMetric, exception) { ExceptionCode = "Client-Page-802F1D94", ResourceKey = "FailedToOpenChosenMetric", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToOpenChosenMetric", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-6041D967", "6041D967", "Client", "Page", "FailedToOpenChosenRealtimeDecision", "PageUserException")]
        public static PageUserException FailedToOpenChosenRealtimeDecision(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToOpenChosenRealtimeDecision, exception) { ExceptionCode = "Client-Page-6041D967", ResourceKey = "FailedToOpenChosenRealtimeDecision", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToOpenChosenRealtimeDecision", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The existing plan factory, B8E07B58, passes the plain property without formatting, so
        /// any braces in that resource text are shown as written.
        /// </summary>
        [ExceptionDisplay("Client-Page-B8E07B58", "B8E07B58", "Client", "Page", "FailedToOpenExistingPlan", "PageUserException")]
        public static PageUserException FailedToOpenExistingPlan(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToOpenExistingPlan, exception) { ExceptionCode = "Client-Page-B8E07B58", ResourceKey = "FailedToOpenExistingPlan", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToOpenExistingPlan", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The latest audience snapshot factory, 8FA3325C, is kept apart from
        /// FailedToOpenAudienceInstance, D0836951, by code and key, even though both open audience
        /// items.
        /// </summary>
        [ExceptionDisplay("Client-Page-8FA3325C", "8FA3325C", "Client", "Page", "FailedToOpenLatestAudienceSnapshotInstance", "PageUserException")]
        public static PageUserException FailedToOpenLatestAudienceSnapshotInstance(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToOpenLatestAudienceSnapshotInstance, exception) { ExceptionCode = "Client-Page-8FA3325C", ResourceKey = "FailedToOpenLatestAudienceSnapshotInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToOpenLatestAudienceSnapshotInstance", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The schedule view factory, 832C7481, follows the same sequence, and its GetString
        /// literal must match the key in its attribute.
        /// </summary>
        [ExceptionDisplay("Client-Page-832C7481", "832C7481", "Client", "Page", "FailedToOpenSelectedScheduleView", "PageUserException")]
        public static PageUserException FailedToOpenSelectedScheduleView(Exception exception)
        {
            var ex = new PageUserException(UserExceptions.Page.FailedToOpenSelectedScheduleView, exception) { ExceptionCode = "Client-Page-832C7481", ResourceKey = "FailedToOpenSelectedScheduleView", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToOpenSelectedScheduleView", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Page-B01CD908", "B01CD908", "Client", "Page", "FailedToOpenSpecifiedDashboard", "PageUserException")]
        public static PageUserException FailedToOpenSpecifiedDashboard(Exception exception)
        {
            // This is the last factory of this partial class. Further Page errors should repeat
            // the same sequence: attribute, construct with the initializer, invariant copy when
            // the culture is not invariant, then AddMetadata.
            var ex = new PageUserException(UserExceptions.Page.FailedToOpenSpecifiedDashboard, exception) { ExceptionCode = "Client-Page-B01CD908", ResourceKey = "FailedToOpenSpecifiedDashboard", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // GetString resolves this key against the invariant culture whatever Page.Culture
                // is. InvariantMessage is therefore the same text whatever language the message
                // itself is in.
                ex.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedToOpenSpecifiedDashboard", CultureInfo.InvariantCulture);
            }
            // Every factory in this class returns on both paths through the culture check; none of
            // them throws unless the constructor, a lookup or AddMetadata does.
            return ex.AddMetadata();
        }
    }
}
