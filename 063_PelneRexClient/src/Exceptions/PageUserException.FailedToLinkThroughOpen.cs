/*
 * Builds the PageUserException instances used for page-level failures in the client, one factory
 * per entry in the Page user-exception resources. Each factory reads the localized text from the
 * Globalization.UserExceptions.Page resource class and constructs the exception, wrapping the
 * caught exception when one is passed. It stamps the exception with a code plus the resource key,
 * file and group, then returns the result of AddMetadata. When the resource class's culture is not
 * the invariant UI culture, a second lookup fills InvariantMessage, so a culture-neutral text
 * travels with the localized one. The factories only return the exception; raising it is left to
 * the caller.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

#pragma warning disable 1591 // disable missing XML comment warning

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The code, hex suffix, group, file, key and type name in this attribute are literals that
        /// match the initializer below. None is derived from another, so renaming the resource
        /// entry means changing the method name, the attribute and the initializer together.
        /// </summary>
        [ExceptionDisplay("Client-Page-DC91BD10", "DC91BD10", "Client", "Page", "FailedToLinkThisInteractionToOrganizationNode", "PageUserException")]
        public static PageUserException FailedToLinkThisInteractionToOrganizationNode(Exception exception)
        {
            // Reading the resource property gives the text for the Page resource class's current
            // culture. It is used as is, with no formatting, because this factory takes no value
            // to substitute.
            var message = Globalization.UserExceptions.Page.FailedToLinkThisInteractionToOrganizationNode;
            // The caught exception becomes InnerException, so its type and stack stay reachable
            // for logging. ExceptionCode joins the group, the file and the attribute's hex suffix
            // with hyphens: Client, Page and DC91BD10 give Client-Page-DC91BD10.
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-DC91BD10", ResourceKey = "FailedToLinkThisInteractionToOrganizationNode", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // With the Page culture set to a non-invariant culture, message holds the localized
            // text and this lookup stores the neutral text for the same key in InvariantMessage.
            // Under the invariant culture the branch is skipped and InvariantMessage is not set
            // here, since message is already neutral. GetString yields null when the key is absent
            // from the neutral resources.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLinkThisInteractionToOrganizationNode", System.Globalization.CultureInfo.InvariantCulture); }
            // AddMetadata runs last, after every property above is assigned, so it works on the
            // fully populated exception. Its return value is what the caller receives.
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Same wrapping shape as the factory above. The ResourceKey string, the resource property
        /// read below and the method name are the same identifier, which keeps the message, the key
        /// and the invariant lookup pointing at one entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-5727B6BC", "5727B6BC", "Client", "Page", "FailedToLinkThisWikiPageToSpecifiedFile", "PageUserException")]
        public static PageUserException FailedToLinkThisWikiPageToSpecifiedFile(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToLinkThisWikiPageToSpecifiedFile;
            // The inner exception passed in is kept as InnerException. Passing null simply yields
            // an exception without one, because the value is handed straight to the constructor.
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-5727B6BC", ResourceKey = "FailedToLinkThisWikiPageToSpecifiedFile", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLinkThisWikiPageToSpecifiedFile", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception for a failure to load and show a file. Only the key and the hex
        /// suffix differ from the neighbouring factories; the construction steps and their order
        /// are identical.
        /// </summary>
        [ExceptionDisplay("Client-Page-7CE3EEA1", "7CE3EEA1", "Client", "Page", "FailedToLoadAndViewFileProvided", "PageUserException")]
        public static PageUserException FailedToLoadAndViewFileProvided(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadAndViewFileProvided;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-7CE3EEA1", ResourceKey = "FailedToLoadAndViewFileProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The invariant lookup repeats the key as a string literal rather than reusing
            // message, because message already holds the localized text and cannot be turned back
            // into the neutral one.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadAndViewFileProvided", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception raised while loading an audience into the designer. The group Client
        /// and the file Page are the same for every factory in this class.
        /// </summary>
        [ExceptionDisplay("Client-Page-1ECF1B03", "1ECF1B03", "Client", "Page", "FailedToLoadAudienceIntoDesigner", "PageUserException")]
        public static PageUserException FailedToLoadAudienceIntoDesigner(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadAudienceIntoDesigner;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-1ECF1B03", ResourceKey = "FailedToLoadAudienceIntoDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadAudienceIntoDesigner", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Takes no exception, so the message-only constructor is used and the result carries no
        /// InnerException. It suits failures detected by a check rather than by a catch.
        /// </summary>
        [ExceptionDisplay("Client-Page-2C799B4B", "2C799B4B", "Client", "Page", "FailedToLoadAudienceToViewThisInstance", "PageUserException")]
        public static PageUserException FailedToLoadAudienceToViewThisInstance()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadAudienceToViewThisInstance;
            // Apart from the missing inner exception, the initializer sets the same four
            // properties as the wrapping factories, so display and lookup by code work the same
            // way for both kinds.
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-2C799B4B", ResourceKey = "FailedToLoadAudienceToViewThisInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadAudienceToViewThisInstance", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Parameterless like the one above: the returned exception has only the localized message,
        /// the code Client-Page-410DD684 and the resource identifiers.
        /// </summary>
        [ExceptionDisplay("Client-Page-410DD684", "410DD684", "Client", "Page", "FailedToLoadChosenExportTemplate", "PageUserException")]
        public static PageUserException FailedToLoadChosenExportTemplate()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadChosenExportTemplate;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-410DD684", ResourceKey = "FailedToLoadChosenExportTemplate", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // When the neutral resources lack this key, InvariantMessage becomes null rather than
            // failing, because no formatting is applied to the lookup result here.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadChosenExportTemplate", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Another check-style factory with no inner exception. Its key is the longest-named Page
        /// entry so far, and the same string appears in the attribute, the initializer and the
        /// invariant lookup.
        /// </summary>
        [ExceptionDisplay("Client-Page-13E31605", "13E31605", "Client", "Page", "FailedToLoadChosenParentPlanToAddSelectedPlanAsChild", "PageUserException")]
        public static PageUserException FailedToLoadChosenParentPlanToAddSelectedPlanAsChild()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadChosenParentPlanToAddSelectedPlanAsChild;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-13E31605", ResourceKey = "FailedToLoadChosenParentPlanToAddSelectedPlanAsChild", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadChosenParentPlanToAddSelectedPlanAsChild", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// The only factory here that takes a substitution value. arg0 is typed as object, so any
        /// value can be passed, and it is formatted into both the localized and the invariant text.
        /// </summary>
        [ExceptionDisplay("Client-Page-A32F44A4", "A32F44A4", "Client", "Page", "FailedToLoadConfigurationPagePlugin", "PageUserException")]
        public static PageUserException FailedToLoadConfigurationPagePlugin(Exception exception, System.Object arg0)
        {
            // string.Format puts arg0 into the {0} placeholder of the localized template, using
            // the current culture for numbers and dates. A null arg0 formats as an empty string. A
            // template without a placeholder simply ignores the value.
            var message = string.Format(Globalization.UserExceptions.Page.FailedToLoadConfigurationPagePlugin, arg0);
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-A32F44A4", ResourceKey = "FailedToLoadConfigurationPagePlugin", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The invariant text is formatted with the same arg0, so both messages name the same
            // value. If the key is missing from the neutral resources, GetString returns null and
            // string.Format throws ArgumentNullException, so the entry must exist there.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = string.Format(Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadConfigurationPagePlugin", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            // The formatted text, not the raw template, is what the exception carries. Code that
            // needs the template again has ResourceKey and ResourceFileName to look it up.
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to load the current plan or interaction. The caught exception is
        /// required by the signature and is kept as InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Page-C99BA49B", "C99BA49B", "Client", "Page", "FailedToLoadCurrentPlanOrInteraction", "PageUserException")]
        public static PageUserException FailedToLoadCurrentPlanOrInteraction(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadCurrentPlanOrInteraction;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-C99BA49B", ResourceKey = "FailedToLoadCurrentPlanOrInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadCurrentPlanOrInteraction", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception from loading a dashboard part into a cell. Its code,
        /// Client-Page-7210A2F5, is the value that identifies this failure, independent of the
        /// display language.
        /// </summary>
        [ExceptionDisplay("Client-Page-7210A2F5", "7210A2F5", "Client", "Page", "FailedToLoadDashboardPartIntoThisCell", "PageUserException")]
        public static PageUserException FailedToLoadDashboardPartIntoThisCell(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadDashboardPartIntoThisCell;
            // The object initializer assigns these properties right after construction, so callers
            // never see a PageUserException from this factory without its code and resource
            // identifiers.
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-7210A2F5", ResourceKey = "FailedToLoadDashboardPartIntoThisCell", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadDashboardPartIntoThisCell", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a designer that cannot be loaded for a subscription group. The
        /// message comes only from the resource and carries no caller data.
        /// </summary>
        [ExceptionDisplay("Client-Page-F7684AFE", "F7684AFE", "Client", "Page", "FailedToLoadDesignerForSubscriptionGroup", "PageUserException")]
        public static PageUserException FailedToLoadDesignerForSubscriptionGroup()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadDesignerForSubscriptionGroup;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-F7684AFE", ResourceKey = "FailedToLoadDesignerForSubscriptionGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadDesignerForSubscriptionGroup", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Check-style factory for a dropped dashboard part that fails to load. It differs from the
        /// cell-loading factory above by having no inner exception and its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-88A1FBB1", "88A1FBB1", "Client", "Page", "FailedToLoadDroppedDashboardPart", "PageUserException")]
        public static PageUserException FailedToLoadDroppedDashboardPart()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadDroppedDashboardPart;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-88A1FBB1", ResourceKey = "FailedToLoadDroppedDashboardPart", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadDroppedDashboardPart", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// No inner exception. The resource key is long, and any typo in the three copies of this
        /// key would make the invariant lookup return null while the localized property still
        /// compiles.
        /// </summary>
        [ExceptionDisplay("Client-Page-E04E12F3", "E04E12F3", "Client", "Page", "FailedToLoadEngagementActivityToViewThisEngagementActivityInstance", "PageUserException")]
        public static PageUserException FailedToLoadEngagementActivityToViewThisEngagementActivityInstance()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadEngagementActivityToViewThisEngagementActivityInstance;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-E04E12F3", ResourceKey = "FailedToLoadEngagementActivityToViewThisEngagementActivityInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The key string must match the property name used for message, because one is checked
            // by the compiler and the other is only resolved when the code runs.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadEngagementActivityToViewThisEngagementActivityInstance", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception from loading an engagement group, keeping it as InnerException
        /// alongside the localized message.
        /// </summary>
        [ExceptionDisplay("Client-Page-BF06312C", "BF06312C", "Client", "Page", "FailedToLoadEngagementGroup", "PageUserException")]
        public static PageUserException FailedToLoadEngagementGroup(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadEngagementGroup;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-BF06312C", ResourceKey = "FailedToLoadEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadEngagementGroup", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed interaction load. This is distinct from the plan-or-interaction factory
        /// above: each has its own code and key, so the two can be told apart.
        /// </summary>
        [ExceptionDisplay("Client-Page-9BEE451A", "9BEE451A", "Client", "Page", "FailedToLoadInteraction", "PageUserException")]
        public static PageUserException FailedToLoadInteraction(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadInteraction;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-9BEE451A", ResourceKey = "FailedToLoadInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadInteraction", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a missing latest audience behind an audience instance. The
        /// code Client-Page-22517399 ends with the same suffix that the attribute's second argument
        /// holds.
        /// </summary>
        [ExceptionDisplay("Client-Page-22517399", "22517399", "Client", "Page", "FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance", "PageUserException")]
        public static PageUserException FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-22517399", ResourceKey = "FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadLatestAudienceUsedToGenerateThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Check-style factory for an item whose parent cannot be loaded. No substitution is done,
        /// so the message cannot say which item.
        /// </summary>
        [ExceptionDisplay("Client-Page-4D120CC2", "4D120CC2", "Client", "Page", "FailedToLoadThisItemsParent", "PageUserException")]
        public static PageUserException FailedToLoadThisItemsParent()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadThisItemsParent;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-4D120CC2", ResourceKey = "FailedToLoadThisItemsParent", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadThisItemsParent", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a wiki page being viewed that cannot be loaded. It has no
        /// inner exception, unlike the wiki navigation and linking factories, which wrap one.
        /// </summary>
        [ExceptionDisplay("Client-Page-82EB0060", "82EB0060", "Client", "Page", "FailedToLoadWikiPageBeingViewed", "PageUserException")]
        public static PageUserException FailedToLoadWikiPageBeingViewed()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadWikiPageBeingViewed;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-82EB0060", ResourceKey = "FailedToLoadWikiPageBeingViewed", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadWikiPageBeingViewed", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Check-style factory for a workflow that is needed to show a workflow instance and cannot
        /// be loaded. It is built the same way as the audience and engagement-activity
        /// counterparts.
        /// </summary>
        [ExceptionDisplay("Client-Page-F9F57F53", "F9F57F53", "Client", "Page", "FailedToLoadWorkflowToViewThisWorkflowInstance", "PageUserException")]
        public static PageUserException FailedToLoadWorkflowToViewThisWorkflowInstance()
        {
            var message = Globalization.UserExceptions.Page.FailedToLoadWorkflowToViewThisWorkflowInstance;
            var wrapped = new PageUserException(message) { ExceptionCode = "Client-Page-F9F57F53", ResourceKey = "FailedToLoadWorkflowToViewThisWorkflowInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToLoadWorkflowToViewThisWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception from paging forward through search results. Its code differs from
        /// the backward-paging factory below, so each direction is reported separately.
        /// </summary>
        [ExceptionDisplay("Client-Page-CD9DBFD0", "CD9DBFD0", "Client", "Page", "FailedToMoveToNextSearchResultsPage", "PageUserException")]
        public static PageUserException FailedToMoveToNextSearchResultsPage(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToMoveToNextSearchResultsPage;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-CD9DBFD0", ResourceKey = "FailedToMoveToNextSearchResultsPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToMoveToNextSearchResultsPage", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// The backward-paging counterpart of the factory above. Apart from its key and code, it is
        /// built in the same way.
        /// </summary>
        [ExceptionDisplay("Client-Page-C6463710", "C6463710", "Client", "Page", "FailedToMoveToPreviousSearchResultsPage", "PageUserException")]
        public static PageUserException FailedToMoveToPreviousSearchResultsPage(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToMoveToPreviousSearchResultsPage;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-C6463710", ResourceKey = "FailedToMoveToPreviousSearchResultsPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToMoveToPreviousSearchResultsPage", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception from navigating to an administration node. The caught exception is
        /// kept so its details survive behind the user-facing text.
        /// </summary>
        [ExceptionDisplay("Client-Page-166765F4", "166765F4", "Client", "Page", "FailedToNavigateToSpecifiedAdministrationNode", "PageUserException")]
        public static PageUserException FailedToNavigateToSpecifiedAdministrationNode(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToNavigateToSpecifiedAdministrationNode;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-166765F4", ResourceKey = "FailedToNavigateToSpecifiedAdministrationNode", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToNavigateToSpecifiedAdministrationNode", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed wiki page navigation. The caught exception becomes InnerException; the
        /// message itself names no page because there is no argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-A6502B83", "A6502B83", "Client", "Page", "FailedToNavigateToWikiPage", "PageUserException")]
        public static PageUserException FailedToNavigateToWikiPage(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToNavigateToWikiPage;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-A6502B83", ResourceKey = "FailedToNavigateToWikiPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToNavigateToWikiPage", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to open an audience instance. The opening factories from here to the end
        /// all take the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-D0836951", "D0836951", "Client", "Page", "FailedToOpenAudienceInstance", "PageUserException")]
        public static PageUserException FailedToOpenAudienceInstance(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenAudienceInstance;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-D0836951", ResourceKey = "FailedToOpenAudienceInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenAudienceInstance", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to open a chosen metric, with the code Client-Page-802F1D94 matching the
        /// attribute.
        /// </summary>
        [ExceptionDisplay("Client-Page-802F1D94", "802F1D94", "Client", "Page", "FailedToOpenChosenMetric", "PageUserException")]
        public static PageUserException FailedToOpenChosenMetric(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenChosenMetric;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-802F1D94", ResourceKey = "FailedToOpenChosenMetric", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenChosenMetric", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to open a chosen realtime decision. The steps are the same as the other
        /// wrapping factories: the message, the initializer, the optional invariant text, then
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Page-6041D967", "6041D967", "Client", "Page", "FailedToOpenChosenRealtimeDecision", "PageUserException")]
        public static PageUserException FailedToOpenChosenRealtimeDecision(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenChosenRealtimeDecision;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-6041D967", ResourceKey = "FailedToOpenChosenRealtimeDecision", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenChosenRealtimeDecision", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to open an existing plan. Any change to how these factories build
        /// exceptions has to be repeated in every method, since each one spells the steps out
        /// itself.
        /// </summary>
        [ExceptionDisplay("Client-Page-B8E07B58", "B8E07B58", "Client", "Page", "FailedToOpenExistingPlan", "PageUserException")]
        public static PageUserException FailedToOpenExistingPlan(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenExistingPlan;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-B8E07B58", ResourceKey = "FailedToOpenExistingPlan", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenExistingPlan", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to open the latest audience snapshot instance, the last factory in this
        /// part. It uses the same code, key and culture handling as all those above.
        /// </summary>
        [ExceptionDisplay("Client-Page-8FA3325C", "8FA3325C", "Client", "Page", "FailedToOpenLatestAudienceSnapshotInstance", "PageUserException")]
        public static PageUserException FailedToOpenLatestAudienceSnapshotInstance(Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToOpenLatestAudienceSnapshotInstance;
            var wrapped = new PageUserException(message, exception) { ExceptionCode = "Client-Page-8FA3325C", ResourceKey = "FailedToOpenLatestAudienceSnapshotInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // As everywhere in this class, the neutral lookup happens only when the Page culture
            // is not invariant, so under the invariant culture the neutral text is read just once,
            // as message.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture()) { wrapped.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToOpenLatestAudienceSnapshotInstance", System.Globalization.CultureInfo.InvariantCulture); }
            return wrapped.AddMetadata();
        }
    }
}
