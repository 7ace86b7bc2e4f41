namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string ChooseWebPublishSiteOrFolder {
            get {
                return ResourceManager.GetString("ChooseWebPublishSiteOrFolder", resourceCulture);
            }
        }
        
        public static string ChooseWhatYouWantToDoNextWithColon {
            get {
                return ResourceManager.GetString("ChooseWhatYouWantToDoNextWithColon", resourceCulture);
            }
        }
        
        public static string ChooseWhetherToPublishContentToCacheAllowingItToBeServedOnRequestByAWebSiteOrWhetherToPublishItDirectlyToAWebSite {
            get {
                return ResourceManager.GetString("ChooseWhetherToPublishContentToCacheAllowingItToBeServedOnRequestByAWebSiteOrWhetherT" +
                        "oPublishItDirectlyToAWebSite", resourceCulture);
            }
        }
        
        public static string ChooseWhetherToPublishRulesAndContentToCacheAllowingDynamicContentToBeServedOnRequestByaWebSiteOrWhetherToPublishRulesOnlyToCacheAndContentToaWebSite {
            get {
                return ResourceManager.GetString("ChooseWhetherToPublishRulesAndContentToCacheAllowingDynamicContentToBeServedOnRequest" +
                        "ByaWebSiteOrWhetherToPublishRulesOnlyToCacheAndContentToaWebSite", resourceCulture);
            }
        }
        
        public static string ChooseWhichNewsFeedsYouDLikeToSeeInYourHomePage {
            get {
                return ResourceManager.GetString("ChooseWhichNewsFeedsYouDLikeToSeeInYourHomePage", resourceCulture);
            }
        }
        
        public static string ChooseWidgetYoudLikeToAddToYourDashboard {
            get {
                return ResourceManager.GetString("ChooseWidgetYoudLikeToAddToYourDashboard", resourceCulture);
            }
        }
        
        public static string ChooseWikiPage {
            get {
                return ResourceManager.GetString("ChooseWikiPage", resourceCulture);
            }
        }
        
        public static string ChooseWithColon {
            get {
                return ResourceManager.GetString("ChooseWithColon", resourceCulture);
            }
        }
        
        public static string ChooseWithFormat {
            get {
                return ResourceManager.GetString("ChooseWithFormat", resourceCulture);
            }
        }
        
        public static string ChooseWithFormatAndEllipsis {
            get {
                return ResourceManager.GetString("ChooseWithFormatAndEllipsis", resourceCulture);
            }
        }
        
        public static string ChooseYourAudience {
            get {
                return ResourceManager.GetString("ChooseYourAudience", resourceCulture);
            }
        }
        
        public static string ChooseYourAudienceWithColon {
            get {
                return ResourceManager.GetString("ChooseYourAudienceWithColon", resourceCulture);
            }
        }
        
        public static string ChooseYourEmailsLayout {
            get {
                return ResourceManager.GetString("ChooseYourEmailsLayout", resourceCulture);
            }
        }
        
        public static string ChooseYourEmailWithColon {
            get {
                return ResourceManager.GetString("ChooseYourEmailWithColon", resourceCulture);
            }
        }
        
        public static string ChooseYourOffer {
            get {
                return ResourceManager.GetString("ChooseYourOffer", resourceCulture);
            }
        }
        
        public static string ChosenAudienceInstanceCannotBeViewedAsItIsOlderThanLatest10Instances {
            get {
                return ResourceManager.GetString("ChosenAudienceInstanceCannotBeViewedAsItIsOlderThanLatest10Instances", resourceCulture);
            }
        }
        
        public static string ChosenDateRangeIsInvalid {
            get {
                return ResourceManager.GetString("ChosenDateRangeIsInvalid", resourceCulture);
            }
        }
        
        public static string ChosenFileIsAlreadyLinkedToThisExternalWebPage {
            get {
                return ResourceManager.GetString("ChosenFileIsAlreadyLinkedToThisExternalWebPage", resourceCulture);
            }
        }
        
        public static string ChosenFileIsAlreadyLinkedToThisWikiPage {
            get {
                return ResourceManager.GetString("ChosenFileIsAlreadyLinkedToThisWikiPage", resourceCulture);
            }
        }
        
        public static string ChosenFileMustHaveTypeWithFormat {
            get {
                return ResourceManager.GetString("ChosenFileMustHaveTypeWithFormat", resourceCulture);
            }
        }
        
        public static string ChosenSelectionRuleDefinesContactsTargetedByThisFilterBlock {
            get {
                return ResourceManager.GetString("ChosenSelectionRuleDefinesContactsTargetedByThisFilterBlock", resourceCulture);
            }
        }
        
        public static string Circle {
            get {
                return ResourceManager.GetString("Circle", resourceCulture);
            }
        }
        
        public static string Classification {
            get {
                return ResourceManager.GetString("Classification", resourceCulture);
            }
        }
        
        public static string Clause {
            get {
                return ResourceManager.GetString("Clause", resourceCulture);
            }
        }
        
        public static string ClausesWithParenthesis {
            get {
                return ResourceManager.GetString("ClausesWithParenthesis", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearAll {
            get {
                return ResourceManager.GetString("ClearAll", resourceCulture);
            }
        }
        
        public static string ClearAllContactKeys {
            get {
                return ResourceManager.GetString("ClearAllContactKeys", resourceCulture);
            }
        }
        
        public static string ClearAllExcludedRows {
            get {
                return ResourceManager.GetString("ClearAllExcludedRows", resourceCulture);
            }
        }
        
        public static string ClearAllWithFormat {
            get {
                return ResourceManager.GetString("ClearAllWithFormat", resourceCulture);
            }
        }
        
        public static string ClearAndUseDefaultIconForThisResolutionLevel {
            get {
                return ResourceManager.GetString("ClearAndUseDefaultIconForThisResolutionLevel", resourceCulture);
            }
        }
        
        public static string ClearAssetFromCell {
            get {
                return ResourceManager.GetString("ClearAssetFromCell", resourceCulture);
            }
        }
        
        public static string ClearAttributeCounts {
            get {
                return ResourceManager.GetString("ClearAttributeCounts", resourceCulture);
            }
        }
        
        public static string ClearCacheAndRefresh {
            get {
                return ResourceManager.GetString("ClearCacheAndRefresh", resourceCulture);
            }
        }
        
        public static string ClearCurrentFile {
            get {
                return ResourceManager.GetString("ClearCurrentFile", resourceCulture);
            }
        }
        
        public static string ClearCurrentFulfillmentState {
            get {
                return ResourceManager.GetString("ClearCurrentFulfillmentState", resourceCulture);
            }
        }
        
        public static string ClearCurrentImage {
            get {
                return ResourceManager.GetString("ClearCurrentImage", resourceCulture);
            }
        }
        
        public static string ClearCurrentlySelectedStates {
            get {
                return ResourceManager.GetString("ClearCurrentlySelectedStates", resourceCulture);
            }
        }
        
        public static string ClearCurrentSearch {
            get {
                return ResourceManager.GetString("ClearCurrentSearch", resourceCulture);
            }
        }
        
        public static string ClearCustomIcon {
            get {
                return ResourceManager.GetString("ClearCustomIcon", resourceCulture);
            }
        }
        
        public static string ClearDashboardPartFromThisCell {
            get {
                return ResourceManager.GetString("ClearDashboardPartFromThisCell", resourceCulture);
            }
        }
        
        public static string ClearDefaultIconThisResolutionLevel {
            get {
                return ResourceManager.GetString("ClearDefaultIconThisResolutionLevel", resourceCulture);
            }
        }
        
        public static string ClearDownAnyAttributeCountsStoredInCatalogForTheCurrentDatabase {
            get {
                return ResourceManager.GetString("ClearDownAnyAttributeCountsStoredInCatalogForTheCurrentDatabase", resourceCulture);
            }
        }
        
        public static string ClearDownAnyAttributeCountsStoredInServerCatalogForCurrentDatabase {
            get {
                return ResourceManager.GetString("ClearDownAnyAttributeCountsStoredInServerCatalogForCurrentDatabase", resourceCulture);
            }
        }
        
        public static string ClearExternalContentAssetFromCell {
            get {
                return ResourceManager.GetString("ClearExternalContentAssetFromCell", resourceCulture);
            }
        }
        
        public static string ClearFilters {
            get {
                return ResourceManager.GetString("ClearFilters", resourceCulture);
            }
        }
        
        public static string ClearingAttributeCounts {
            get {
                return ResourceManager.GetString("ClearingAttributeCounts", resourceCulture);
            }
        }
        
        public static string ClearLinkedPage {
            get {
                return ResourceManager.GetString("ClearLinkedPage", resourceCulture);
            }
        }
        
        public static string ClearLinkToThisWikiPage {
            get {
                return ResourceManager.GetString("ClearLinkToThisWikiPage", resourceCulture);
            }
        }
        
        public static string ClearMetricListOverrideAndUseDefaultMetricList {
            get {
                return ResourceManager.GetString("ClearMetricListOverrideAndUseDefaultMetricList", resourceCulture);
            }
        }
        
        public static string ClearOverride {
            get {
                return ResourceManager.GetString("ClearOverride", resourceCulture);
            }
        }
        
        public static string ClearOverridenValue {
            get {
                return ResourceManager.GetString("ClearOverridenValue", resourceCulture);
            }
        }
        
        public static string ClearPrimaryKey {
            get {
                return ResourceManager.GetString("ClearPrimaryKey", resourceCulture);
            }
        }
        
        public static string ClearSearch {
            get {
                return ResourceManager.GetString("ClearSearch", resourceCulture);
            }
        }
        
        public static string ClearSearchCriteria {
            get {
                return ResourceManager.GetString("ClearSearchCriteria", resourceCulture);
            }
        }
        
        public static string ClearSelectedEventsAdapter {
            get {
                return ResourceManager.GetString("ClearSelectedEventsAdapter", resourceCulture);
            }
        }
        
        public static string ClearSelectedFulfillmentOption {
            get {
                return ResourceManager.GetString("ClearSelectedFulfillmentOption", resourceCulture);
            }
        }
        
        public static string ClearSelectedMetadataAttributeList {
            get {
                return ResourceManager.GetString("ClearSelectedMetadataAttributeList", resourceCulture);
            }
        }
        
        public static string ClearSelectedMetricSwitch {
            get {
                return ResourceManager.GetString("ClearSelectedMetricSwitch", resourceCulture);
            }
        }
        
        public static string ClearSessionObjectsWithColon {
            get {
                return ResourceManager.GetString("ClearSessionObjectsWithColon", resourceCulture);
            }
        }
        
        public static string ClearStorageObjectsWithColon {
            get {
                return ResourceManager.GetString("ClearStorageObjectsWithColon", resourceCulture);
            }
        }
        
        public static string ClearsWebBrowserCookieCacheAndRefreshesCurrentPage {
            get {
                return ResourceManager.GetString("ClearsWebBrowserCookieCacheAndRefreshesCurrentPage", resourceCulture);
            }
        }
        
        public static string ClearValueOverride {
            get {
                return ResourceManager.GetString("ClearValueOverride", resourceCulture);
            }
        }
        
        public static string ClearValues {
            get {
                return ResourceManager.GetString("ClearValues", resourceCulture);
            }
        }
        
        public static string ClearWebContentSlotFromCell {
            get {
                return ResourceManager.GetString("ClearWebContentSlotFromCell", resourceCulture);
            }
        }
        
        public static string ClickAddFilesToSelectFilesYouWishToImport {
            get {
                return ResourceManager.GetString("ClickAddFilesToSelectFilesYouWishToImport", resourceCulture);
            }
        }
        
        public static string ClickConfigureButtonToTopRightToPersonalizeItSelectingWithColon {
            get {
                return ResourceManager.GetString("ClickConfigureButtonToTopRightToPersonalizeItSelectingWithColon", resourceCulture);
            }
        }
        
        public static string ClickConfigureToAddAdditionalContactRulesForThisEngagementActivity {
            get {
                return ResourceManager.GetString("ClickConfigureToAddAdditionalContactRulesForThisEngagementActivity", resourceCulture);
            }
        }
        
        public static string ClickConnectToDoSoOrToStartInstallingANewClusterCore {
            get {
                return ResourceManager.GetString("ClickConnectToDoSoOrToStartInstallingANewClusterCore", resourceCulture);
            }
        }
        
        public static string ClickContinueToQuicklyCreateSomeChannelOverviewWidgets {
            get {
                return ResourceManager.GetString("ClickContinueToQuicklyCreateSomeChannelOverviewWidgets", resourceCulture);
            }
        }
        
        public static string ClickContinueToQuicklyCreateSomeCountResultsWidgets {
            get {
                return ResourceManager.GetString("ClickContinueToQuicklyCreateSomeCountResultsWidgets", resourceCulture);
            }
        }
        
        public static string ClickContinueToQuicklyCreateSomeFileTypeWidgets {
            get {
                return ResourceManager.GetString("ClickContinueToQuicklyCreateSomeFileTypeWidgets", resourceCulture);
            }
        }
        
        public static string ClickContinueToQuicklyCreateSomeNewsReaderWidgets {
            get {
                return ResourceManager.GetString("ClickContinueToQuicklyCreateSomeNewsReaderWidgets", resourceCulture);
            }
        }
        
        public static string ClickContinueToQuicklyCreateSomeTasksWidgets {
            get {
                return ResourceManager.GetString("ClickContinueToQuicklyCreateSomeTasksWidgets", resourceCulture);
            }
        }
        
        public static string ClickContinueToStartExploringTheWidgets {
            get {
                return ResourceManager.GetString("ClickContinueToStartExploringTheWidgets", resourceCulture);
            }
        }
        
        public static string ClickHelpInTheToolbarToTheTopRightForMoreInformationOnHowToBuildSelectionRule {
            get {
                return ResourceManager.GetString("ClickHelpInTheToolbarToTheTopRightForMoreInformationOnHowToBuildSelectionRule", resourceCulture);
            }
        }
        
        public static string ClickHereIfYouHaveForgottenYourPassword {
            get {
                return ResourceManager.GetString("ClickHereIfYouHaveForgottenYourPassword", resourceCulture);
            }
        }
        
        public static string ClickHereToChangeRefreshInterval {
            get {
                return ResourceManager.GetString("ClickHereToChangeRefreshInterval", resourceCulture);
            }
        }
        
        public static string ClickHereToChangeSearchFolder {
            get {
                return ResourceManager.GetString("ClickHereToChangeSearchFolder", resourceCulture);
            }
        }
        
        public static string ClickHereToChangeSystemHealthTasksAndSnapshotsRefreshInterval {
            get {
                return ResourceManager.GetString("ClickHereToChangeSystemHealthTasksAndSnapshotsRefreshInterval", resourceCulture);
            }
        }
        
        public static string ClickHereToChangeThenumberOfVennSetsDisplayed {
            get {
                return ResourceManager.GetString("ClickHereToChangeThenumberOfVennSetsDisplayed", resourceCulture);
            }
        }
        
        public static string ClickHereToChangeYourProfileImage {
            get {
                return ResourceManager.GetString("ClickHereToChangeYourProfileImage", resourceCulture);
            }
        }
        
        public static string ClickHereToChooseAFulfillmentState {
            get {
                return ResourceManager.GetString("ClickHereToChooseAFulfillmentState", resourceCulture);
            }
        }
        
        public static string ClickHereToChooseOrChangeAttributeValues {
            get {
                return ResourceManager.GetString("ClickHereToChooseOrChangeAttributeValues", resourceCulture);
            }
        }
        
        public static string ClickHereToChooseOrChangeAudienceSegmentNames {
            get {
                return ResourceManager.GetString("ClickHereToChooseOrChangeAudienceSegmentNames", resourceCulture);
            }
        }
        
        public static string ClickHereToChooseOrChangeModelProjectBands {
            get {
                return ResourceManager.GetString("ClickHereToChooseOrChangeModelProjectBands", resourceCulture);
            }
        }
        
        public static string ClickHereToCloseMessage {
            get {
                return ResourceManager.GetString("ClickHereToCloseMessage", resourceCulture);
            }
        }
        
        public static string ClickHereToCopyUsageInformationToClipboard {
            get {
                return ResourceManager.GetString("ClickHereToCopyUsageInformationToClipboard", resourceCulture);
            }
        }
        
        public static string ClickHereToDesignWithWithFormat {
            get {
                return ResourceManager.GetString("ClickHereToDesignWithWithFormat", resourceCulture);
            }
        }
        
        public static string ClickHereToEditListValues {
            get {
                return ResourceManager.GetString("ClickHereToEditListValues", resourceCulture);
            }
        }
        
        public static string ClickHereToGenerateAndSaveAProjectStub {
            get {
                return ResourceManager.GetString("ClickHereToGenerateAndSaveAProjectStub", resourceCulture);
            }
        }
        
        public static string ClickHereToHideThisMessage {
            get {
                return ResourceManager.GetString("ClickHereToHideThisMessage", resourceCulture);
            }
        }
        
        public static string ClickHereToProvideExampleJsonToDefineSchema {
            get {
                return ResourceManager.GetString("ClickHereToProvideExampleJsonToDefineSchema", resourceCulture);
            }
        }
        
        public static string ClickHereToRefreshCount {
            get {
                return ResourceManager.GetString("ClickHereToRefreshCount", resourceCulture);
            }
        }
        
        public static string ClickHereToRefreshSelectionRulesCount {
            get {
                return ResourceManager.GetString("ClickHereToRefreshSelectionRulesCount", resourceCulture);
            }
        }
        
        public static string ClickHereToRetry {
            get {
                return ResourceManager.GetString("ClickHereToRetry", resourceCulture);
            }
        }
        
        public static string ClickHereToSearchWithinAllFolders {
            get {
                return ResourceManager.GetString("ClickHereToSearchWithinAllFolders", resourceCulture);
            }
        }
        
        public static string ClickHereToToggleBetweenTestAndProductionExecutionModes {
            get {
                return ResourceManager.GetString("ClickHereToToggleBetweenTestAndProductionExecutionModes", resourceCulture);
            }
        }
        
        public static string ClickHereToViewActionsRelatedToSelectionRuleCount {
            get {
                return ResourceManager.GetString("ClickHereToViewActionsRelatedToSelectionRuleCount", resourceCulture);
            }
        }
        
        public static string ClickHereToViewCurrentValidationIssues {
            get {
                return ResourceManager.GetString("ClickHereToViewCurrentValidationIssues", resourceCulture);
            }
        }
        
        public static string ClickHereToViewListValues {
            get {
                return ResourceManager.GetString("ClickHereToViewListValues", resourceCulture);
            }
        }
        
        public static string ClickHereToViewMoreInformationAboutUsingThisUniqueKey {
            get {
                return ResourceManager.GetString("ClickHereToViewMoreInformationAboutUsingThisUniqueKey", resourceCulture);
            }
        }
        
        public static string ClickHereToViewMoreInformationAndChangeStatusOfThisMessageList {
            get {
                return ResourceManager.GetString("ClickHereToViewMoreInformationAndChangeStatusOfThisMessageList", resourceCulture);
            }
        }
        
        public static string ClickNextToStartTheInstallation {
            get {
                return ResourceManager.GetString("ClickNextToStartTheInstallation", resourceCulture);
            }
        }
        
        public static string ClickOkBelowToDownloadAndInstallUpdates {
            get {
                return ResourceManager.GetString("ClickOkBelowToDownloadAndInstallUpdates", resourceCulture);
            }
        }
        
        public static string ClickOkToLogOutCloseDownYourCurrentSessionAndQuitApplicationWithFormat {
            get {
                return ResourceManager.GetString("ClickOkToLogOutCloseDownYourCurrentSessionAndQuitApplicationWithFormat", resourceCulture);
            }
        }
        
        public static string ClickOkToSaveChangesAndThenContinueOrClickCancelToCancelChangingCurrentViewOptions {
            get {
                return ResourceManager.GetString("ClickOkToSaveChangesAndThenContinueOrClickCancelToCancelChangingCurrentViewOptions", resourceCulture);
            }
        }
        
        public static string ClickOkToSaveChangesAndThenContinueOrClickCancelToCancelViewingCurrentPlanInChart {
            get {
                return ResourceManager.GetString("ClickOkToSaveChangesAndThenContinueOrClickCancelToCancelViewingCurrentPlanInChart", resourceCulture);
            }
        }
        
        public static string ClickOkToSendTestEmailMessage {
            get {
                return ResourceManager.GetString("ClickOkToSendTestEmailMessage", resourceCulture);
            }
        }
        
        public static string ClickOkToSendTestSmsMessages {
            get {
                return ResourceManager.GetString("ClickOkToSendTestSmsMessages", resourceCulture);
            }
        }
        
        public static string ClickRefreshAudienceSnapshots {
            get {
                return ResourceManager.GetString("ClickRefreshAudienceSnapshots", resourceCulture);
            }
        }
        
        public static string ClickRefreshSystemHealth {
            get {
                return ResourceManager.GetString("ClickRefreshSystemHealth", resourceCulture);
            }
        }
        
        public static string ClickRefreshSystemTasks {
            get {
                return ResourceManager.GetString("ClickRefreshSystemTasks", resourceCulture);
            }
        }
        
        public static string ClickStartImportToImportFollowingCollectionsAndFilesIfRequiredWithColon {
            get {
                return ResourceManager.GetString("ClickStartImportToImportFollowingCollectionsAndFilesIfRequiredWithColon", resourceCulture);
            }
        }
        
        public static string ClickStartImportToImportFollowingFilesWithColon {
            get {
                return ResourceManager.GetString("ClickStartImportToImportFollowingFilesWithColon", resourceCulture);
            }
        }
        
        public static string ClickTheAddButtonAboveToStartAddingOutputs {
            get {
                return ResourceManager.GetString("ClickTheAddButtonAboveToStartAddingOutputs", resourceCulture);
            }
        }
        
        public static string ClickTheAddButtonAboveToStartAddingSuppressions {
            get {
                return ResourceManager.GetString("ClickTheAddButtonAboveToStartAddingSuppressions", resourceCulture);
            }
        }
        
        public static string ClickToAssignThisUserToCurrentRole {
            get {
                return ResourceManager.GetString("ClickToAssignThisUserToCurrentRole", resourceCulture);
            }
        }
        
        public static string ClickToBrowseForAnotherFileWithEllipsis {
            get {
                return ResourceManager.GetString("ClickToBrowseForAnotherFileWithEllipsis", resourceCulture);
            }
        }
        
        public static string ClickToBrowseForAnotherFolderWithEllipsis {
            get {
                return ResourceManager.GetString("ClickToBrowseForAnotherFolderWithEllipsis", resourceCulture);
            }
        }
        
        public static string ClickToChangeResolutionLevel {
            get {
                return ResourceManager.GetString("ClickToChangeResolutionLevel", resourceCulture);
            }
        }
        
        public static string ClickToChangeTargetTable {
            get {
                return ResourceManager.GetString("ClickToChangeTargetTable", resourceCulture);
            }
        }
        
        public static string ClickToChooseALandingPageDynamicgoalDrivenassetOrInboundMessageListToViewDetails {
            get {
                return ResourceManager.GetString("ClickToChooseALandingPageDynamicgoalDrivenassetOrInboundMessageListToViewDetails", resourceCulture);
            }
        }
        
        public static string ClickToChooseAnotherLandingPageDynamicgoalDrivenassetOrInboundMessageListToViewDetails {
            get {
                return ResourceManager.GetString("ClickToChooseAnotherLandingPageDynamicgoalDrivenassetOrInboundMessageListToViewDetails", resourceCulture);
            }
        }
        
        public static string ClickToFollowLink {
            get {
                return ResourceManager.GetString("ClickToFollowLink", resourceCulture);
            }
        }
        
        public static string ClickToLoadResults {
            get {
                return ResourceManager.GetString("ClickToLoadResults", resourceCulture);
            }
        }
        
        public static string ClickToLogOutAndQuit {
            get {
                return ResourceManager.GetString("ClickToLogOutAndQuit", resourceCulture);
            }
        }
        
        public static string ClickToManageYourProfile {
            get {
                return ResourceManager.GetString("ClickToManageYourProfile", resourceCulture);
            }
        }
        
        public static string ClickToOpenLink {
            get {
                return ResourceManager.GetString("ClickToOpenLink", resourceCulture);
            }
        }
        
        public static string ClickToRefreshDataProjectStatus {
            get {
                return ResourceManager.GetString("ClickToRefreshDataProjectStatus", resourceCulture);
            }
        }
        
        public static string ClickToRefreshSystemHealthTasksAndAudienceSnapshots {
            get {
                return ResourceManager.GetString("ClickToRefreshSystemHealthTasksAndAudienceSnapshots", resourceCulture);
            }
        }
        
        public static string ClickToSearch {
            get {
                return ResourceManager.GetString("ClickToSearch", resourceCulture);
            }
        }
        
        public static string ClickToSearchWiki {
            get {
                return ResourceManager.GetString("ClickToSearchWiki", resourceCulture);
            }
        }
        
        public static string ClickToShowhideThisSeries {
            get {
                return ResourceManager.GetString("ClickToShowhideThisSeries", resourceCulture);
            }
        }
        
        public static string ClickToView {
            get {
                return ResourceManager.GetString("ClickToView", resourceCulture);
            }
        }
        
        public static string ClickToViewExtendedWeatherForecastOnAccuweather {
            get {
                return ResourceManager.GetString("ClickToViewExtendedWeatherForecastOnAccuweather", resourceCulture);
            }
        }
        
        public static string ClickToViewImportantProductUpdateMessages {
            get {
                return ResourceManager.GetString("ClickToViewImportantProductUpdateMessages", resourceCulture);
            }
        }
        
        public static string ClickToViewItems {
            get {
                return ResourceManager.GetString("ClickToViewItems", resourceCulture);
            }
        }
        
        public static string ClickToViewRecentErrorAndWarningMessages {
            get {
                return ResourceManager.GetString("ClickToViewRecentErrorAndWarningMessages", resourceCulture);
            }
        }
        
        public static string ClickWarningButtonToViewHelpOptionsOrCopyMessagesToClipboard {
            get {
                return ResourceManager.GetString("ClickWarningButtonToViewHelpOptionsOrCopyMessagesToClipboard", resourceCulture);
            }
        }
        
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        public static string ClientDatabaseSuffix {
            get {
                return ResourceManager.GetString("ClientDatabaseSuffix", resourceCulture);
            }
        }
        
        public static string ClientDescription {
            get {
                return ResourceManager.GetString("ClientDescription", resourceCulture);
            }
        }
        
        public static string ClientDeveloperTools {
            get {
                return ResourceManager.GetString("ClientDeveloperTools", resourceCulture);
            }
        }
        
        public static string ClientID {
            get {
                return ResourceManager.GetString("ClientID", resourceCulture);
            }
        }
        
        public static string ClientIDWithColon {
            get {
                return ResourceManager.GetString("ClientIDWithColon", resourceCulture);
            }
        }
        
        public static string ClientInstall {
            get {
                return ResourceManager.GetString("ClientInstall", resourceCulture);
            }
        }
        
        public static string ClientJobs {
            get {
                return ResourceManager.GetString("ClientJobs", resourceCulture);
            }
        }
        
        public static string ClientJobsPropercase {
            get {
                return ResourceManager.GetString("ClientJobsPropercase", resourceCulture);
            }
        }
        
        public static string ClientLogEntry {
            get {
                return ResourceManager.GetString("ClientLogEntry", resourceCulture);
            }
        }
        
        public static string ClientMemoryUsage {
            get {
                return ResourceManager.GetString("ClientMemoryUsage", resourceCulture);
            }
        }
        
        public static string ClientMessagesOnly {
            get {
                return ResourceManager.GetString("ClientMessagesOnly", resourceCulture);
            }
        }
        
        public static string ClientName {
            get {
                return ResourceManager.GetString("ClientName", resourceCulture);
            }
        }
        
        public static string ClientNameInCapital {
            get {
                return ResourceManager.GetString("ClientNameInCapital", resourceCulture);
            }
        }
        
        public static string ClientNameWithColon {
            get {
                return ResourceManager.GetString("ClientNameWithColon", resourceCulture);
            }
        }
        
        public static string ClientRules {
            get {
                return ResourceManager.GetString("ClientRules", resourceCulture);
            }
        }
        
        public static string ClientSessionObjectsHaveBeenCleared {
            get {
                return ResourceManager.GetString("ClientSessionObjectsHaveBeenCleared", resourceCulture);
            }
        }
        
        public static string ClientStorageObjectsHaveBeenCleared {
            get {
                return ResourceManager.GetString("ClientStorageObjectsHaveBeenCleared", resourceCulture);
            }
        }
        
        public static string ClientTitleColorsWithColon {
            get {
                return ResourceManager.GetString("ClientTitleColorsWithColon", resourceCulture);
            }
        }
        
        public static string ClientUpdate {
            get {
                return ResourceManager.GetString("ClientUpdate", resourceCulture);
            }
        }
        
        public static string ClientUpdateCancelled {
            get {
                return ResourceManager.GetString("ClientUpdateCancelled", resourceCulture);
            }
        }
        
        public static string ClientUpdateError {
            get {
                return ResourceManager.GetString("ClientUpdateError", resourceCulture);
            }
        }
        
        public static string ClientVersion {
            get {
                return ResourceManager.GetString("ClientVersion", resourceCulture);
            }
        }
        
        public static string ClientWithColon {
            get {
                return ResourceManager.GetString("ClientWithColon", resourceCulture);
            }
        }
        
        public static string ClientWithWithFormat {
            get {
                return ResourceManager.GetString("ClientWithWithFormat", resourceCulture);
            }
        }
        
        public static string Clipboard {
            get {
                return ResourceManager.GetString("Clipboard", resourceCulture);
            }
        }
        
        public static string Clone {
            get {
                return ResourceManager.GetString("Clone", resourceCulture);
            }
        }
        
        public static string CloneSelectedCell {
            get {
                return ResourceManager.GetString("CloneSelectedCell", resourceCulture);
            }
        }
        
        public static string CloneSelectedChannel {
            get {
                return ResourceManager.GetString("CloneSelectedChannel", resourceCulture);
            }
        }
        
        public static string CloneSelectedCustomerView {
            get {
                return ResourceManager.GetString("CloneSelectedCustomerView", resourceCulture);
            }
        }
        
        public static string CloneSelectedDefinition {
            get {
                return ResourceManager.GetString("CloneSelectedDefinition", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CloseAll {
            get {
                return ResourceManager.GetString("CloseAll", resourceCulture);
            }
        }
        
        public static string CloseAllButHome {
            get {
                return ResourceManager.GetString("CloseAllButHome", resourceCulture);
            }
        }
        
        public static string CloseAllButThis {
            get {
                return ResourceManager.GetString("CloseAllButThis", resourceCulture);
            }
        }
        
        public static string CloseBrowser {
            get {
                return ResourceManager.GetString("CloseBrowser", resourceCulture);
            }
        }
        
        public static string CloseProperties {
            get {
                return ResourceManager.GetString("CloseProperties", resourceCulture);
            }
        }
        
        public static string CloseReportViewer {
            get {
                return ResourceManager.GetString("CloseReportViewer", resourceCulture);
            }
        }
        
        public static string CloseTheApplication {
            get {
                return ResourceManager.GetString("CloseTheApplication", resourceCulture);
            }
        }
        
        public static string CloseWebBrowser {
            get {
                return ResourceManager.GetString("CloseWebBrowser", resourceCulture);
            }
        }
        
        public static string Cloud {
            get {
                return ResourceManager.GetString("Cloud", resourceCulture);
            }
        }
        
        public static string Cluster {
            get {
                return ResourceManager.GetString("Cluster", resourceCulture);
            }
        }
        
        public static string ClusterDatabaseServerNameWithColon {
            get {
                return ResourceManager.GetString("ClusterDatabaseServerNameWithColon", resourceCulture);
            }
        }
        
        public static string Clustering {
            get {
                return ResourceManager.GetString("Clustering", resourceCulture);
            }
        }
        
        public static string ClusterRules {
            get {
                return ResourceManager.GetString("ClusterRules", resourceCulture);
            }
        }
        
        public static string CodeValue {
            get {
                return ResourceManager.GetString("CodeValue", resourceCulture);
            }
        }
        
        public static string Cold {
            get {
                return ResourceManager.GetString("Cold", resourceCulture);
            }
        }
        
        public static string ColdReverse {
            get {
                return ResourceManager.GetString("ColdReverse", resourceCulture);
            }
        }
        
        public static string Collapse {
            get {
                return ResourceManager.GetString("Collapse", resourceCulture);
            }
        }
    }
}
