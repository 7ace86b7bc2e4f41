namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to No constraints have been defined.
        /// </summary>
        public static string NoConstraintsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoConstraintsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No contact rule has been selected.
        /// </summary>
        public static string NoContactRuleHasBeenSelected {
            get {
                return ResourceManager.GetString("NoContactRuleHasBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No contacts were pasted from the clipboard due to grid view not having a valid general contact rule.
        /// </summary>
        public static string NoContactsWerePastedFromClipboard {
            get {
                return ResourceManager.GetString("NoContactsWerePastedFromClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No content has been published on web server.
        /// </summary>
        public static string NoContentHasBeenPublishedOnWebServer {
            get {
                return ResourceManager.GetString("NoContentHasBeenPublishedOnWebServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No contexts have been defined.
        /// </summary>
        public static string NoContextsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoContextsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No context specified.
        /// </summary>
        public static string NoContextSpecified {
            get {
                return ResourceManager.GetString("NoContextSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to no count.
        /// </summary>
        public static string NoCount {
            get {
                return ResourceManager.GetString("NoCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No counts have been generated.
        /// </summary>
        public static string NoCountsHaveBeenGenerated {
            get {
                return ResourceManager.GetString("NoCountsHaveBeenGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to no customer views have been configured.
        /// </summary>
        public static string NoCustomerViewsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoCustomerViewsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No customer views have been configured.
        /// </summary>
        public static string NoCustomerViewsHaveBeenConfiguredSentenceCase {
            get {
                return ResourceManager.GetString("NoCustomerViewsHaveBeenConfiguredSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No custom state flow is currently associated with this channel.
        /// </summary>
        public static string NoCustomStateFlowIsCurrentlyAssociatedWithThisChannel {
            get {
                return ResourceManager.GetString("NoCustomStateFlowIsCurrentlyAssociatedWithThisChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No dashboard configured. Please contact your system configurer.
        /// </summary>
        public static string NoDashboardConfiguredPleaseContactYourSystemConfigurer {
            get {
                return ResourceManager.GetString("NoDashboardConfiguredPleaseContactYourSystemConfigurer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data Available.
        /// </summary>
        public static string NoDataAvailable {
            get {
                return ResourceManager.GetString("NoDataAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data Available.
        /// </summary>
        public static string NoDataAvailableProperCase {
            get {
                return ResourceManager.GetString("NoDataAvailableProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data available to copy to clipboard.
        /// </summary>
        public static string NoDataAvailableToCopyToClipboard {
            get {
                return ResourceManager.GetString("NoDataAvailableToCopyToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (No data available).
        /// </summary>
        public static string noDataAvailableWithBrackets {
            get {
                return ResourceManager.GetString("noDataAvailableWithBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No database definitions have been configured.
        /// </summary>
        public static string NoDatabaseDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoDatabaseDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No database keys are currently configured.
        /// </summary>
        public static string NoDatabaseKeysAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoDatabaseKeysAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data extract channel chosen.
        /// </summary>
        public static string NoDataExtractChannelChosen {
            get {
                return ResourceManager.GetString("NoDataExtractChannelChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data input.
        /// </summary>
        public static string NoDataInput {
            get {
                return ResourceManager.GetString("NoDataInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data process projects are currently configured.
        /// </summary>
        public static string NoDataProcessProjectsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoDataProcessProjectsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data process projects configured.
        /// </summary>
        public static string NoDataProcessProjectsConfigured {
            get {
                return ResourceManager.GetString("NoDataProcessProjectsConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data process project selected.
        /// </summary>
        public static string NoDataProcessProjectSelected {
            get {
                return ResourceManager.GetString("NoDataProcessProjectSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data process projects have been defined.
        /// </summary>
        public static string NoDataProcessProjectsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoDataProcessProjectsHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data to display.
        /// </summary>
        public static string NoDataToDisplay {
            get {
                return ResourceManager.GetString("NoDataToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No date range has been specified.
        /// </summary>
        public static string NoDateRangeHasBeenSpecified {
            get {
                return ResourceManager.GetString("NoDateRangeHasBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node.
        /// </summary>
        public static string Node {
            get {
                return ResourceManager.GetString("Node", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node {0}.
        /// </summary>
        public static string Node0SerialNumberWithFormat {
            get {
                return ResourceManager.GetString("Node0SerialNumberWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No decision criteria have been added.
        /// </summary>
        public static string NoDecisionCriteriaHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoDecisionCriteriaHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No decision rule chosen.
        /// </summary>
        public static string NoDecisionRuleChosen {
            get {
                return ResourceManager.GetString("NoDecisionRuleChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No default content available for selected asset.
        /// </summary>
        public static string NoDefaultContentAvailableForSelectedAsset {
            get {
                return ResourceManager.GetString("NoDefaultContentAvailableForSelectedAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No default content to display.
        /// </summary>
        public static string NoDefaultContentToDisplay {
            get {
                return ResourceManager.GetString("NoDefaultContentToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No default FTP location has been configured.
        /// </summary>
        public static string NoDefaultFtpLocationHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoDefaultFtpLocationHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No default page has been configured.
        /// </summary>
        public static string NoDefaultPageHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoDefaultPageHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No default wiki page has been set.
        /// </summary>
        public static string NoDefaultWikiPageHasBeenSet {
            get {
                return ResourceManager.GetString("NoDefaultWikiPageHasBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node filters.
        /// </summary>
        public static string NodeFilters {
            get {
                return ResourceManager.GetString("NodeFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node filters:.
        /// </summary>
        public static string NodeFiltersWithColon {
            get {
                return ResourceManager.GetString("NodeFiltersWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No definition chosen.
        /// </summary>
        public static string NoDefinitionChosen {
            get {
                return ResourceManager.GetString("NoDefinitionChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No definition has been selected.
        /// </summary>
        public static string NoDefinitionHasBeenSelected {
            get {
                return ResourceManager.GetString("NoDefinitionHasBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No delivery methods have been chosen.
        /// </summary>
        public static string NoDeliveryMethodsHaveBeenChosen {
            get {
                return ResourceManager.GetString("NoDeliveryMethodsHaveBeenChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node manager port number:.
        /// </summary>
        public static string NodeManagerPortNumberWithColon {
            get {
                return ResourceManager.GetString("NodeManagerPortNumberWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node manager port:.
        /// </summary>
        public static string NodeManagerPortWithColon {
            get {
                return ResourceManager.GetString("NodeManagerPortWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node manager server:.
        /// </summary>
        public static string NodeManagerServerWithColon {
            get {
                return ResourceManager.GetString("NodeManagerServerWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node parameters.
        /// </summary>
        public static string NodeParameters {
            get {
                return ResourceManager.GetString("NodeParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No description has been provided.
        /// </summary>
        public static string NoDescriptionHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDescriptionHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No details to display.
        /// </summary>
        public static string NoDetailsToDisplay {
            get {
                return ResourceManager.GetString("NoDetailsToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No digital assets were saved due to errors.
        /// </summary>
        public static string NoDigitalAssetsWereSavedDueToErrors {
            get {
                return ResourceManager.GetString("NoDigitalAssetsWereSavedDueToErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No dimensions have been added.
        /// </summary>
        public static string NoDimensionsHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoDimensionsHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No display text for link has been provided.
        /// </summary>
        public static string NoDisplayTextForLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDisplayTextForLinkHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No document database definitions have been configured.
        /// </summary>
        public static string NoDocumentDatabaseDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoDocumentDatabaseDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No document databases are available.
        /// </summary>
        public static string NoDocumentDatabasesAreAvailable {
            get {
                return ResourceManager.GetString("NoDocumentDatabasesAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No editor is available.
        /// </summary>
        public static string NoEditorIsAvailable {
            get {
                return ResourceManager.GetString("NoEditorIsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No element selected.
        /// </summary>
        public static string NoElementSelected {
            get {
                return ResourceManager.GetString("NoElementSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No email results have been generated for this offer.
        /// </summary>
        public static string NoEmailResultsHaveBeenGeneratedForThisOffer {
            get {
                return ResourceManager.GetString("NoEmailResultsHaveBeenGeneratedForThisOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No email results have been selected.
        /// </summary>
        public static string NoEmailResultsHaveBeenSelected {
            get {
                return ResourceManager.GetString("NoEmailResultsHaveBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No engagement activities.
        /// </summary>
        public static string NoEngagementActivities {
            get {
                return ResourceManager.GetString("NoEngagementActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No engagement group is being shown.
        /// </summary>
        public static string NoEngagementGroupIsBeingShown {
            get {
                return ResourceManager.GetString("NoEngagementGroupIsBeingShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No engagement groups are being excluded.
        /// </summary>
        public static string NoEngagementGroupsAreBeingExcluded {
            get {
                return ResourceManager.GetString("NoEngagementGroupsAreBeingExcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No engagement groups have been chosen.
        /// </summary>
        public static string NoEngagementGroupsHaveBeenChosen {
            get {
                return ResourceManager.GetString("NoEngagementGroupsHaveBeenChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No engagement whiteboard is being shown.
        /// </summary>
        public static string NoEngagementWhiteboardIsBeingShown {
            get {
                return ResourceManager.GetString("NoEngagementWhiteboardIsBeingShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No error details were supplied.
        /// </summary>
        public static string NoErrorDetailsWereSupplied {
            get {
                return ResourceManager.GetString("NoErrorDetailsWereSupplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No events to show.
        /// </summary>
        public static string NoEventsToShow {
            get {
                return ResourceManager.GetString("NoEventsToShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No execution services were found.
        /// </summary>
        public static string NoExecutionServicesWereFound {
            get {
                return ResourceManager.GetString("NoExecutionServicesWereFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No explicit links to organization have been specified.
        /// </summary>
        public static string NoExplicitLinksToOrganizationHaveBeenSpecified {
            get {
                return ResourceManager.GetString("NoExplicitLinksToOrganizationHaveBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No export template chosen.
        /// </summary>
        public static string NoExportTemplateChosen {
            get {
                return ResourceManager.GetString("NoExportTemplateChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No export template has been specified.
        /// </summary>
        public static string NoExportTemplateHasBeenSpecified {
            get {
                return ResourceManager.GetString("NoExportTemplateHasBeenSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No file.
        /// </summary>
        public static string NoFile {
            get {
                return ResourceManager.GetString("NoFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files have been attached to this message.
        /// </summary>
        public static string NoFilesHaveBeenAttachedToThisMessageSentenceCase {
            get {
                return ResourceManager.GetString("NoFilesHaveBeenAttachedToThisMessageSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files match current search options.
        /// </summary>
        public static string NoFilesMatchCurrentSearchOptions {
            get {
                return ResourceManager.GetString("NoFilesMatchCurrentSearchOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files or folders are selected, so nothing was copied to the clipboard..
        /// </summary>
        public static string NoFilesOrFoldersAreSelectedSoNothingWasCopiedToClipboard {
            get {
                return ResourceManager.GetString("NoFilesOrFoldersAreSelectedSoNothingWasCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files or folders were copied.
        /// </summary>
        public static string NoFilesOrFoldersWereCopied {
            get {
                return ResourceManager.GetString("NoFilesOrFoldersWereCopied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files or folders were moved.
        /// </summary>
        public static string NoFilesOrFoldersWereMoved {
            get {
                return ResourceManager.GetString("NoFilesOrFoldersWereMoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files were restored as they are all no longer deleted.
        /// </summary>
        public static string NoFilesRestoredAsTheyAreAllNoLongerDeleted {
            get {
                return ResourceManager.GetString("NoFilesRestoredAsTheyAreAllNoLongerDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files to display.
        /// </summary>
        public static string NoFilesToDisplay {
            get {
                return ResourceManager.GetString("NoFilesToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files were copied.
        /// </summary>
        public static string NoFilesWereCopied {
            get {
                return ResourceManager.GetString("NoFilesWereCopied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files were restored.
        /// </summary>
        public static string NoFilesWereRestored {
            get {
                return ResourceManager.GetString("NoFilesWereRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No files were restored, there were {0} errors and {1} file(s) are no longer deleted..
        /// </summary>
        public static string NoFilesWereRestoredThereWere0ErrorSAnd1FileSAreNoLongerDeletedWithFormat {
            get {
                return ResourceManager.GetString("NoFilesWereRestoredThereWere0ErrorSAnd1FileSAreNoLongerDeletedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No filter for outbound communication defined.
        /// </summary>
        public static string NoFilterForOutboundCommunicationDefined {
            get {
                return ResourceManager.GetString("NoFilterForOutboundCommunicationDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No filters have been added.
        /// </summary>
        public static string NoFiltersHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoFiltersHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No folder has been chosen to display security.
        /// </summary>
        public static string NoFolderHasBeenChosenToDisplaySecurity {
            get {
                return ResourceManager.GetString("NoFolderHasBeenChosenToDisplaySecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No forecast is currently being shown.
        /// </summary>
        public static string NoForecastIsCurrentlyBeingShown {
            get {
                return ResourceManager.GetString("NoForecastIsCurrentlyBeingShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No FTP locations are currently configured.
        /// </summary>
        public static string NoFtpLocationsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoFtpLocationsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No fulfillment option has been linked to this channel.
        /// </summary>
        public static string NoFulfillmentOptionHasBeenLinkedToThisChannel {
            get {
                return ResourceManager.GetString("NoFulfillmentOptionHasBeenLinkedToThisChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No fulfillment option has been linked to this channel. Please contact your system administrator..
        /// </summary>
        public static string NoFulfillmentOptionHasBeenLinkedToThisChannelWithMessage {
            get {
                return ResourceManager.GetString("NoFulfillmentOptionHasBeenLinkedToThisChannelWithMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No fulfillment options.
        /// </summary>
        public static string NoFulfillmentOptions {
            get {
                return ResourceManager.GetString("NoFulfillmentOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No fulfillment options available.
        /// </summary>
        public static string NoFulfillmentOptionsAvailable {
            get {
                return ResourceManager.GetString("NoFulfillmentOptionsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No global widgets dashboard part is currently linked to audience definitions.
        /// </summary>
        public static string NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToAudienceDefinitions {
            get {
                return ResourceManager.GetString("NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToAudienceDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No global widgets dashboard part is currently linked to resolution levels.
        /// </summary>
        public static string NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToResolutionLevels {
            get {
                return ResourceManager.GetString("NoGlobalWidgetsDashboardPartIsCurrentlyLinkedToResolutionLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No group level contact rules defined.
        /// </summary>
        public static string NoGroupLevelContactRulesDefined {
            get {
                return ResourceManager.GetString("NoGroupLevelContactRulesDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No helper text was generated for this listener.
        /// </summary>
        public static string NoHelperTextWasGeneratedForThisListener {
            get {
                return ResourceManager.GetString("NoHelperTextWasGeneratedForThisListener", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No hierarchies have been configured.
        /// </summary>
        public static string NoHierarchiesHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoHierarchiesHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No higher limit.
        /// </summary>
        public static string NoHigherLimit {
            get {
                return ResourceManager.GetString("NoHigherLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No HTML templates are available.
        /// </summary>
        public static string NoHTMLTemplatesAreAvailable {
            get {
                return ResourceManager.GetString("NoHTMLTemplatesAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No image.
        /// </summary>
        public static string NoImage {
            get {
                return ResourceManager.GetString("NoImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No information to display.
        /// </summary>
        public static string NoInformationToDisplay {
            get {
                return ResourceManager.GetString("NoInformationToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No information to display as no results are available to make a decision..
        /// </summary>
        public static string NoInformationToDisplayAsNoResultsAvailableToMakeADecision {
            get {
                return ResourceManager.GetString("NoInformationToDisplayAsNoResultsAvailableToMakeADecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No information to display as run in test mode..
        /// </summary>
        public static string NoInformationToDisplayAsRunInTestMode {
            get {
                return ResourceManager.GetString("NoInformationToDisplayAsRunInTestMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No input workflow chosen.
        /// </summary>
        public static string NoInputWorkflowChosen {
            get {
                return ResourceManager.GetString("NoInputWorkflowChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No instance selected.
        /// </summary>
        public static string NoInstanceSelected {
            get {
                return ResourceManager.GetString("NoInstanceSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No instances match filter criteria.
        /// </summary>
        public static string NoInstancesMatchFilterCriteria {
            get {
                return ResourceManager.GetString("NoInstancesMatchFilterCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No instances were found.
        /// </summary>
        public static string NoInstancesWereFound {
            get {
                return ResourceManager.GetString("NoInstancesWereFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No interaction activity channels available.
        /// </summary>
        public static string NoInteractionActivityChannelsAvailable {
            get {
                return ResourceManager.GetString("NoInteractionActivityChannelsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No interaction is being shown.
        /// </summary>
        public static string NoInteractionIsBeingShown {
            get {
                return ResourceManager.GetString("NoInteractionIsBeingShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No interaction selected.
        /// </summary>
        public static string NoInteractionSelected {
            get {
                return ResourceManager.GetString("NoInteractionSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No interactions were found using current search criteria.
        /// </summary>
        public static string NoInteractionsWereFoundUsingCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoInteractionsWereFoundUsingCurrentSearchCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No issues.
        /// </summary>
        public static string NoIssues {
            get {
                return ResourceManager.GetString("NoIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No issues were encountered while validating audience definitions.
        /// </summary>
        public static string NoIssuesWereEncounteredWhileValidatingAudienceDefinitions {
            get {
                return ResourceManager.GetString("NoIssuesWereEncounteredWhileValidatingAudienceDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No issues were encountered while validating channels.
        /// </summary>
        public static string NoIssuesWereEncounteredWhileValidatingChannels {
            get {
                return ResourceManager.GetString("NoIssuesWereEncounteredWhileValidatingChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No items.
        /// </summary>
        public static string NoItems {
            get {
                return ResourceManager.GetString("NoItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No items are selected.
        /// </summary>
        public static string NoItemsAreSelected {
            get {
                return ResourceManager.GetString("NoItemsAreSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No items available.
        /// </summary>
        public static string NoItemsAvailable {
            get {
                return ResourceManager.GetString("NoItemsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No item selected.
        /// </summary>
        public static string NoItemSelected {
            get {
                return ResourceManager.GetString("NoItemSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No items found.
        /// </summary>
        public static string NoItemsFound {
            get {
                return ResourceManager.GetString("NoItemsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No items were found.
        /// </summary>
        public static string NoItemsWereFound {
            get {
                return ResourceManager.GetString("NoItemsWereFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No joins are currently configured.
        /// </summary>
        public static string NoJoinsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoJoinsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No joins have been configured.
        /// </summary>
        public static string NoJoinsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoJoinsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No joins were found that match current filter.
        /// </summary>
        public static string NoJoinsWereFoundThatMatchCurrentFilter {
            get {
                return ResourceManager.GetString("NoJoinsWereFoundThatMatchCurrentFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No label.
        /// </summary>
        public static string NoLabel {
            get {
                return ResourceManager.GetString("NoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No landing page specified.
        /// </summary>
        public static string NoLandingPageSpecified {
            get {
                return ResourceManager.GetString("NoLandingPageSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No license found.
        /// </summary>
        public static string NoLicenseFound {
            get {
                return ResourceManager.GetString("NoLicenseFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No license information found.
        /// </summary>
        public static string NoLicenseInformationFound {
            get {
                return ResourceManager.GetString("NoLicenseInformationFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No limit.
        /// </summary>
        public static string NoLimitInSentenceCase {
            get {
                return ResourceManager.GetString("NoLimitInSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No log entries have been generated.
        /// </summary>
        public static string NoLogEntriesHaveBeenGenerated {
            get {
                return ResourceManager.GetString("NoLogEntriesHaveBeenGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No log messages found.
        /// </summary>
        public static string NoLogMessagesFound {
            get {
                return ResourceManager.GetString("NoLogMessagesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No log messages were returned based on the current search criteria.
        /// </summary>
        public static string NoLogMessagesWereReturnedBasedOnTheCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoLogMessagesWereReturnedBasedOnTheCurrentSearchCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No lower limit.
        /// </summary>
        public static string NoLowerLimit {
            get {
                return ResourceManager.GetString("NoLowerLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No major issues were found with this file.
        /// </summary>
        public static string NoMajorIssuesWereFoundWithThisFile {
            get {
                return ResourceManager.GetString("NoMajorIssuesWereFoundWithThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No managed lists are currently configured.
        /// </summary>
        public static string NoManagedListsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoManagedListsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No matching clients.
        /// </summary>
        public static string NoMatchingClients {
            get {
                return ResourceManager.GetString("NoMatchingClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No matching items were found.
        /// </summary>
        public static string NoMatchingItemsWereFound {
            get {
                return ResourceManager.GetString("NoMatchingItemsWereFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message allocation cap.
        /// </summary>
        public static string NoMessageAllocationCap {
            get {
                return ResourceManager.GetString("NoMessageAllocationCap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message list chosen.
        /// </summary>
        public static string NoMessageListChosen {
            get {
                return ResourceManager.GetString("NoMessageListChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message list has been selected to view messages.
        /// </summary>
        public static string NoMessageListHasBeenSelectedToViewMessages {
            get {
                return ResourceManager.GetString("NoMessageListHasBeenSelectedToViewMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message list has been selected to view outbound states.
        /// </summary>
        public static string NoMessageListHasBeenSelectedToViewOutboundStates {
            get {
                return ResourceManager.GetString("NoMessageListHasBeenSelectedToViewOutboundStates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message lists were found using current search criteria.
        /// </summary>
        public static string NoMessageListsWereFoundUsingCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoMessageListsWereFoundUsingCurrentSearchCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message results available.
        /// </summary>
        public static string NoMessageResultsAvailable {
            get {
                return ResourceManager.GetString("NoMessageResultsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No messages are available in current message list.
        /// </summary>
        public static string NoMessagesAreAvailableInCurrentMessageList {
            get {
                return ResourceManager.GetString("NoMessagesAreAvailableInCurrentMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No messages available.
        /// </summary>
        public static string NoMessagesAvailable {
            get {
                return ResourceManager.GetString("NoMessagesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No messages have been added to this message list.
        /// </summary>
        public static string NoMessagesHaveBeenAddedToThisMessageList {
            get {
                return ResourceManager.GetString("NoMessagesHaveBeenAddedToThisMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message slots have been added.
        /// </summary>
        public static string NoMessageSlotsHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoMessageSlotsHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No message slots have been added to this message list.
        /// </summary>
        public static string NoMessageSlotsHaveBeenAddedToThisMessageList {
            get {
                return ResourceManager.GetString("NoMessageSlotsHaveBeenAddedToThisMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No metadata attributes have been defined.
        /// </summary>
        public static string NoMetadataAttributesHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoMetadataAttributesHaveBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No metadata configured.
        /// </summary>
        public static string NoMetadataConfigured {
            get {
                return ResourceManager.GetString("NoMetadataConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No metadata lists are currently configured.
        /// </summary>
        public static string NoMetadataListsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoMetadataListsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No metric list currently selected.
        /// </summary>
        public static string NoMetricListCurrentlySelected {
            get {
                return ResourceManager.GetString("NoMetricListCurrentlySelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (No metric set).
        /// </summary>
        public static string NoMetricSetWithBrackets {
            get {
                return ResourceManager.GetString("NoMetricSetWithBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No models found.
        /// </summary>
        public static string NoModelsFound {
            get {
                return ResourceManager.GetString("NoModelsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No module information is available.
        /// </summary>
        public static string NoModuleInformationIsAvailable {
            get {
                return ResourceManager.GetString("NoModuleInformationIsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No modules have been loaded.
        /// </summary>
        public static string NoModulesHaveBeenLoaded {
            get {
                return ResourceManager.GetString("NoModulesHaveBeenLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No more broadcast channels available.
        /// </summary>
        public static string NoMoreBroadcastChannelsAvailable {
            get {
                return ResourceManager.GetString("NoMoreBroadcastChannelsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No more than.
        /// </summary>
        public static string NoMoreThan {
            get {
                return ResourceManager.GetString("NoMoreThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No name chosen.
        /// </summary>
        public static string NoNameChosen {
            get {
                return ResourceManager.GetString("NoNameChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No names have been added.
        /// </summary>
        public static string NoNamesHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoNamesHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (No name).
        /// </summary>
        public static string NoNameWithBrackets {
            get {
                return ResourceManager.GetString("NoNameWithBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (None).
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None assigned.
        /// </summary>
        public static string NoneAssigned {
            get {
                return ResourceManager.GetString("NoneAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None available.
        /// </summary>
        public static string NoneAvailable {
            get {
                return ResourceManager.GetString("NoneAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None selected.
        /// </summary>
        public static string NoneSelected {
            get {
                return ResourceManager.GetString("NoneSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None specified.
        /// </summary>
        public static string NoneSpecified {
            get {
                return ResourceManager.GetString("NoneSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (None).
        /// </summary>
        public static string NoneWithBrackets {
            get {
                return ResourceManager.GetString("NoneWithBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No newly created files.
        /// </summary>
        public static string NoNewlyCreatedFiles {
            get {
                return ResourceManager.GetString("NoNewlyCreatedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Non Broadcast Channels are available.
        /// </summary>
        public static string NoNonBroadcastChannelsAreAvailable {
            get {
                return ResourceManager.GetString("NoNonBroadcastChannelsAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No non-restricted items are available.
        /// </summary>
        public static string NoNonRestrictedItemsAreAvailable {
            get {
                return ResourceManager.GetString("NoNonRestrictedItemsAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No NoSQL database definitions have been configured.
        /// </summary>
        public static string NoNoSQLDatabaseDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoNoSQLDatabaseDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No NoSQL database offer history definitions have been configured.
        /// </summary>
        public static string NoNoSQLDatabaseOfferHistoryDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoNoSQLDatabaseOfferHistoryDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No occurrences found.
        /// </summary>
        public static string NoOccurrencesFound {
            get {
                return ResourceManager.GetString("NoOccurrencesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No occurrences found after current cursor position.
        /// </summary>
        public static string NoOccurrencesFoundAfterCurrentCursorPosition {
            get {
                return ResourceManager.GetString("NoOccurrencesFoundAfterCurrentCursorPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No occurrences found prior to current cursor position.
        /// </summary>
        public static string NoOccurrencesFoundPriorToCurrentCursorPosition {
            get {
                return ResourceManager.GetString("NoOccurrencesFoundPriorToCurrentCursorPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No of days fulfillment active:.
        /// </summary>
        public static string NoOfDaysFulfillmentActiveWithColon {
            get {
                return ResourceManager.GetString("NoOfDaysFulfillmentActiveWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No offer channels available.
        /// </summary>
        public static string NoOfferChannelsAvailable {
            get {
                return ResourceManager.GetString("NoOfferChannelsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No offer chosen.
        /// </summary>
        public static string NoOfferChosen {
            get {
                return ResourceManager.GetString("NoOfferChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No offer message list export chosen.
        /// </summary>
        public static string NoOffermessageListexportChosen {
            get {
                return ResourceManager.GetString("NoOffermessageListexportChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No offers chosen.
        /// </summary>
        public static string NoOffersChosen {
            get {
                return ResourceManager.GetString("NoOffersChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No offer selected.
        /// </summary>
        public static string NoOfferSelected {
            get {
                return ResourceManager.GetString("NoOfferSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No online training page has been defined.
        /// </summary>
        public static string NoOnlineTrainingPageHasBeenDefined {
            get {
                return ResourceManager.GetString("NoOnlineTrainingPageHasBeenDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No options.
        /// </summary>
        public static string NoOptions {
            get {
                return ResourceManager.GetString("NoOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No organization nodes available.
        /// </summary>
        public static string NoOrganizationNodesAvailable {
            get {
                return ResourceManager.GetString("NoOrganizationNodesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No outbound states are available in current message list.
        /// </summary>
        public static string NoOutboundStatesAreAvailableInCurrentMessageList {
            get {
                return ResourceManager.GetString("NoOutboundStatesAreAvailableInCurrentMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No outbound states available for selected message list.
        /// </summary>
        public static string NoOutboundStatesAvailableForSelectedMessageList {
            get {
                return ResourceManager.GetString("NoOutboundStatesAvailableForSelectedMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No outputs have been configured.
        /// </summary>
        public static string NoOutputsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoOutputsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No overrides.
        /// </summary>
        public static string NoOverrides {
            get {
                return ResourceManager.GetString("NoOverrides", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No page displayed.
        /// </summary>
        public static string NoPageDisplayed {
            get {
                return ResourceManager.GetString("NoPageDisplayed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No page has been linked to item&lt;br /&gt;&lt;br /&gt;To link a page to this item, add one by clicking on "+New" in the "CMS Pages" tab and choose "Convert" action..
        /// </summary>
        public static string NoPageHasBeenLinkedToItemText {
            get {
                return ResourceManager.GetString("NoPageHasBeenLinkedToItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No page has been linked to {0}&lt;br /&gt;&lt;br /&gt;To link a page to this item, add one by clicking on &quot;+New&quot; in the &quot;CMS Pages&quot; tab and choose &quot;Convert&quot; action..
        /// </summary>
        public static string NoPageHasBeenLinkedToWithFormat {
            get {
                return ResourceManager.GetString("NoPageHasBeenLinkedToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No parameters configured.
        /// </summary>
        public static string NoparametersConfigured {
            get {
                return ResourceManager.GetString("NoparametersConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No plan results are available.
        /// </summary>
        public static string NoPlanResultsAreAvailable {
            get {
                return ResourceManager.GetString("NoPlanResultsAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No plans avaialable.
        /// </summary>
        public static string NoPlansAvaialable {
            get {
                return ResourceManager.GetString("NoPlansAvaialable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No plugins were imported.
        /// </summary>
        public static string NoPluginsWereImported {
            get {
                return ResourceManager.GetString("NoPluginsWereImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No predefined values are available.
        /// </summary>
        public static string NoPredefinedValuesAreAvailable {
            get {
                return ResourceManager.GetString("NoPredefinedValuesAreAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No preview.
        /// </summary>
        public static string NoPreview {
            get {
                return ResourceManager.GetString("NoPreview", resourceCulture);
            }
        }
    }
}
