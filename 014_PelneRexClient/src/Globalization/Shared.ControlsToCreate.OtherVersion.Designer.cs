namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        public static string ControlsWhetherVisitorProfileChangesAreSentToTheWebCacheQueue {
            get {
                return ResourceManager.GetString("ControlsWhetherVisitorProfileChangesAreSentToTheWebCacheQueue", resourceCulture);
            }
        }
        
        public static string Convert {
            get {
                return ResourceManager.GetString("Convert", resourceCulture);
            }
        }
        
        public static string ConvertHtmlToText {
            get {
                return ResourceManager.GetString("ConvertHtmlToText", resourceCulture);
            }
        }
        
        public static string ConvertToSelectionRule {
            get {
                return ResourceManager.GetString("ConvertToSelectionRule", resourceCulture);
            }
        }
        
        public static string ConvertToStandardSelectionRule {
            get {
                return ResourceManager.GetString("ConvertToStandardSelectionRule", resourceCulture);
            }
        }
        
        public static string CookieGeneration {
            get {
                return ResourceManager.GetString("CookieGeneration", resourceCulture);
            }
        }
        
        public static string CopiedAudienceImageToClipboard {
            get {
                return ResourceManager.GetString("CopiedAudienceImageToClipboard", resourceCulture);
            }
        }
        
        public static string CopiedfileIdfileNamefileTypemessage {
            get {
                return ResourceManager.GetString("CopiedfileIdfileNamefileTypemessage", resourceCulture);
            }
        }
        
        public static string CopiedInteractionImageToClipboard {
            get {
                return ResourceManager.GetString("CopiedInteractionImageToClipboard", resourceCulture);
            }
        }
        
        public static string CopiedPublishedLocationsToClipboard {
            get {
                return ResourceManager.GetString("CopiedPublishedLocationsToClipboard", resourceCulture);
            }
        }
        
        public static string CopiedPublishedLocationToClipboard {
            get {
                return ResourceManager.GetString("CopiedPublishedLocationToClipboard", resourceCulture);
            }
        }
        
        public static string CopiedPublishedUrlToClipboard {
            get {
                return ResourceManager.GetString("CopiedPublishedUrlToClipboard", resourceCulture);
            }
        }
        
        public static string CopiesTheTraceLogForThisSelectionRuleToTheClipboard {
            get {
                return ResourceManager.GetString("CopiesTheTraceLogForThisSelectionRuleToTheClipboard", resourceCulture);
            }
        }
        
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        public static string CopyAllGeneratedScriptsToClipboard {
            get {
                return ResourceManager.GetString("CopyAllGeneratedScriptsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyAllMessagesToClipboard {
            get {
                return ResourceManager.GetString("CopyAllMessagesToClipboard", resourceCulture);
            }
        }
        
        public static string CopyAllResultsToClipboard {
            get {
                return ResourceManager.GetString("CopyAllResultsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyAllValueOverrides {
            get {
                return ResourceManager.GetString("CopyAllValueOverrides", resourceCulture);
            }
        }
        
        public static string CopyAndUseScriptsBelowInExternalWebPagesToMakeUseOfThisGoalDrivenAsset {
            get {
                return ResourceManager.GetString("CopyAndUseScriptsBelowInExternalWebPagesToMakeUseOfThisGoalDrivenAsset", resourceCulture);
            }
        }
        
        public static string CopyApiAndJavascriptMethodsToClipboard {
            get {
                return ResourceManager.GetString("CopyApiAndJavascriptMethodsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyClipboard {
            get {
                return ResourceManager.GetString("CopyClipboard", resourceCulture);
            }
        }
        
        public static string CopyContentTagToClipboard {
            get {
                return ResourceManager.GetString("CopyContentTagToClipboard", resourceCulture);
            }
        }
        
        public static string CopyCurrentAudienceWorkspaceAsAnImageToClipboard {
            get {
                return ResourceManager.GetString("CopyCurrentAudienceWorkspaceAsAnImageToClipboard", resourceCulture);
            }
        }
        
        public static string CopyCurrentInteractionWorkspaceAsAnImageToClipboard {
            get {
                return ResourceManager.GetString("CopyCurrentInteractionWorkspaceAsAnImageToClipboard", resourceCulture);
            }
        }
        
        public static string CopyCurrentWorkflowImageClipboard {
            get {
                return ResourceManager.GetString("CopyCurrentWorkflowImageClipboard", resourceCulture);
            }
        }
        
        public static string CopyDashboardImageToClipboard {
            get {
                return ResourceManager.GetString("CopyDashboardImageToClipboard", resourceCulture);
            }
        }
        
        public static string CopyDataToClipboard {
            get {
                return ResourceManager.GetString("CopyDataToClipboard", resourceCulture);
            }
        }
        
        public static string CopyDetailsOfErrorToClipboard {
            get {
                return ResourceManager.GetString("CopyDetailsOfErrorToClipboard", resourceCulture);
            }
        }
        
        public static string CopyDetailsOfWorkflowInstancesToClipboard {
            get {
                return ResourceManager.GetString("CopyDetailsOfWorkflowInstancesToClipboard", resourceCulture);
            }
        }
        
        public static string CopyDetailsToClipboard {
            get {
                return ResourceManager.GetString("CopyDetailsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyDetailsToClipboardToViewListOfAssemblies {
            get {
                return ResourceManager.GetString("CopyDetailsToClipboardToViewListOfAssemblies", resourceCulture);
            }
        }
        
        public static string CopyEngagementWhiteboardToClipboard {
            get {
                return ResourceManager.GetString("CopyEngagementWhiteboardToClipboard", resourceCulture);
            }
        }
        
        public static string CopyErrorDetailsToClipboard {
            get {
                return ResourceManager.GetString("CopyErrorDetailsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyErrorMessageToClipboard {
            get {
                return ResourceManager.GetString("CopyErrorMessageToClipboard", resourceCulture);
            }
        }
        
        public static string CopyFileLocationToClipboard {
            get {
                return ResourceManager.GetString("CopyFileLocationToClipboard", resourceCulture);
            }
        }
        
        public static string CopyFilesfoldersToClientsWithFormat {
            get {
                return ResourceManager.GetString("CopyFilesfoldersToClientsWithFormat", resourceCulture);
            }
        }
        
        public static string CopyFilesfoldersToClientsWithMultipleFormat {
            get {
                return ResourceManager.GetString("CopyFilesfoldersToClientsWithMultipleFormat", resourceCulture);
            }
        }
        
        public static string CopyFilesfoldersToClientWithFormats {
            get {
                return ResourceManager.GetString("CopyFilesfoldersToClientWithFormats", resourceCulture);
            }
        }
        
        public static string CopyFilesfoldersToWithFormat {
            get {
                return ResourceManager.GetString("CopyFilesfoldersToWithFormat", resourceCulture);
            }
        }
        
        public static string CopyFilesSelectedClients {
            get {
                return ResourceManager.GetString("CopyFilesSelectedClients", resourceCulture);
            }
        }
        
        public static string CopyFilesToOtherClients {
            get {
                return ResourceManager.GetString("CopyFilesToOtherClients", resourceCulture);
            }
        }
        
        public static string CopyFilesToSelectedClient {
            get {
                return ResourceManager.GetString("CopyFilesToSelectedClient", resourceCulture);
            }
        }
        
        public static string CopyGeneratedIndexPageToClipboard {
            get {
                return ResourceManager.GetString("CopyGeneratedIndexPageToClipboard", resourceCulture);
            }
        }
        
        public static string CopyHtmlToClipboard {
            get {
                return ResourceManager.GetString("CopyHtmlToClipboard", resourceCulture);
            }
        }
        
        public static string CopyImageContentToExternalFolder {
            get {
                return ResourceManager.GetString("CopyImageContentToExternalFolder", resourceCulture);
            }
        }
        
        public static string CopyImageContentToExternalFolderWithColon {
            get {
                return ResourceManager.GetString("CopyImageContentToExternalFolderWithColon", resourceCulture);
            }
        }
        
        public static string CopyImageToClipboard {
            get {
                return ResourceManager.GetString("CopyImageToClipboard", resourceCulture);
            }
        }
        
        public static string CopyInformationToClipboard {
            get {
                return ResourceManager.GetString("CopyInformationToClipboard", resourceCulture);
            }
        }
        
        public static string CopyJSONConfigurationClipboard {
            get {
                return ResourceManager.GetString("CopyJSONConfigurationClipboard", resourceCulture);
            }
        }
        
        public static string CopyLinkToClipboard {
            get {
                return ResourceManager.GetString("CopyLinkToClipboard", resourceCulture);
            }
        }
        
        public static string CopyListItemsToClipboard {
            get {
                return ResourceManager.GetString("CopyListItemsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyListOfContactsToClipboard {
            get {
                return ResourceManager.GetString("CopyListOfContactsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyListValuesToClipboard {
            get {
                return ResourceManager.GetString("CopyListValuesToClipboard", resourceCulture);
            }
        }
        
        public static string CopyLogToClipboard {
            get {
                return ResourceManager.GetString("CopyLogToClipboard", resourceCulture);
            }
        }
        
        public static string CopyLowerCase {
            get {
                return ResourceManager.GetString("CopyLowerCase", resourceCulture);
            }
        }
        
        public static string CopyMessageToClipboard {
            get {
                return ResourceManager.GetString("CopyMessageToClipboard", resourceCulture);
            }
        }
        
        public static string CopyMessageToClipboardProperCase {
            get {
                return ResourceManager.GetString("CopyMessageToClipboardProperCase", resourceCulture);
            }
        }
        
        public static string CopyPublishedLocationToClipboard {
            get {
                return ResourceManager.GetString("CopyPublishedLocationToClipboard", resourceCulture);
            }
        }
        
        public static string CopyPublishedUrlToClipboard {
            get {
                return ResourceManager.GetString("CopyPublishedUrlToClipboard", resourceCulture);
            }
        }
        
        public static string CopyResultsToClipboard {
            get {
                return ResourceManager.GetString("CopyResultsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyResultsToClipboardAsImage {
            get {
                return ResourceManager.GetString("CopyResultsToClipboardAsImage", resourceCulture);
            }
        }
        
        public static string CopyResultsToTheClipboard {
            get {
                return ResourceManager.GetString("CopyResultsToTheClipboard", resourceCulture);
            }
        }
        
        public static string CopyrightConfidentialAndProprietaryAllRightsReserved {
            get {
                return ResourceManager.GetString("CopyrightConfidentialAndProprietaryAllRightsReserved", resourceCulture);
            }
        }
        
        public static string CopyRightPelnerexGlobalInc {
            get {
                return ResourceManager.GetString("CopyRightPelnerexGlobalInc", resourceCulture);
            }
        }
        
        public static string CopyrightWithFormat {
            get {
                return ResourceManager.GetString("CopyrightWithFormat", resourceCulture);
            }
        }
        
        public static string CopyScriptsToClipboard {
            get {
                return ResourceManager.GetString("CopyScriptsToClipboard", resourceCulture);
            }
        }
        
        public static string CopySelectedActivities {
            get {
                return ResourceManager.GetString("CopySelectedActivities", resourceCulture);
            }
        }
        
        public static string CopySelectedItems {
            get {
                return ResourceManager.GetString("CopySelectedItems", resourceCulture);
            }
        }
        
        public static string CopySpamCheckResultsToClipboard {
            get {
                return ResourceManager.GetString("CopySpamCheckResultsToClipboard", resourceCulture);
            }
        }
        
        public static string CopySpecial {
            get {
                return ResourceManager.GetString("CopySpecial", resourceCulture);
            }
        }
        
        public static string CopySqlTraceLogDetailsToClipboard {
            get {
                return ResourceManager.GetString("CopySqlTraceLogDetailsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyTheseDetailsToClipboard {
            get {
                return ResourceManager.GetString("CopyTheseDetailsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyTheSelectionAndPutItOnTheClipboard {
            get {
                return ResourceManager.GetString("CopyTheSelectionAndPutItOnTheClipboard", resourceCulture);
            }
        }
        
        public static string CopyTheSelectionAndPutItOnTheClipboardConvertingAnyEmbeddedObjectsIntoTagsThatCanBePastedBackIntoContentWithoutLosingTheirReference {
            get {
                return ResourceManager.GetString("CopyTheSelectionAndPutItOnTheClipboardConvertingAnyEmbeddedObjectsIntoTagsThatCanBePastedBackIntoContentWithoutLosingTheirReference", resourceCulture);
            }
        }
        
        public static string CopyTheseResults {
            get {
                return ResourceManager.GetString("CopyTheseResults", resourceCulture);
            }
        }
        
        public static string CopyTheseResultsToClipboard {
            get {
                return ResourceManager.GetString("CopyTheseResultsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyToClipboard {
            get {
                return ResourceManager.GetString("CopyToClipboard", resourceCulture);
            }
        }
        
        public static string CopyToExternalFolderWithEllipsis {
            get {
                return ResourceManager.GetString("CopyToExternalFolderWithEllipsis", resourceCulture);
            }
        }
        
        public static string CopyToFolderWithEllipsis {
            get {
                return ResourceManager.GetString("CopyToFolderWithEllipsis", resourceCulture);
            }
        }
        
        public static string CopyToOtherClientsWithEllipsis {
            get {
                return ResourceManager.GetString("CopyToOtherClientsWithEllipsis", resourceCulture);
            }
        }
        
        public static string CopyToWithEllipsis {
            get {
                return ResourceManager.GetString("CopyToWithEllipsis", resourceCulture);
            }
        }
        
        public static string CopyTraceLogDetailsToClipboard {
            get {
                return ResourceManager.GetString("CopyTraceLogDetailsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyTraceLogToClipboard {
            get {
                return ResourceManager.GetString("CopyTraceLogToClipboard", resourceCulture);
            }
        }
        
        public static string CopyURLToClipboard {
            get {
                return ResourceManager.GetString("CopyURLToClipboard", resourceCulture);
            }
        }
        
        public static string CopyValueOverridesWithFormat {
            get {
                return ResourceManager.GetString("CopyValueOverridesWithFormat", resourceCulture);
            }
        }
        
        public static string CopyValuesToClipboard {
            get {
                return ResourceManager.GetString("CopyValuesToClipboard", resourceCulture);
            }
        }
        
        public static string CopyValueToClipboard {
            get {
                return ResourceManager.GetString("CopyValueToClipboard", resourceCulture);
            }
        }
        
        public static string CopyVisibleResultsToClipboard {
            get {
                return ResourceManager.GetString("CopyVisibleResultsToClipboard", resourceCulture);
            }
        }
        
        public static string CopyWhiteboardToClipboard {
            get {
                return ResourceManager.GetString("CopyWhiteboardToClipboard", resourceCulture);
            }
        }
        
        public static string CopyWithEllipsis {
            get {
                return ResourceManager.GetString("CopyWithEllipsis", resourceCulture);
            }
        }
        
        public static string CopyWithFormat {
            get {
                return ResourceManager.GetString("CopyWithFormat", resourceCulture);
            }
        }
        
        public static string CopyWithFormatAndParentheses {
            get {
                return ResourceManager.GetString("CopyWithFormatAndParentheses", resourceCulture);
            }
        }
        
        public static string CopyXmlConfigurationToClipboard {
            get {
                return ResourceManager.GetString("CopyXmlConfigurationToClipboard", resourceCulture);
            }
        }
        
        public static string CoreDatabaseServerNameWithColon {
            get {
                return ResourceManager.GetString("CoreDatabaseServerNameWithColon", resourceCulture);
            }
        }
        
        public static string CorrelationId {
            get {
                return ResourceManager.GetString("CorrelationId", resourceCulture);
            }
        }
        
        public static string CorrelationIdCopiedToClipboard {
            get {
                return ResourceManager.GetString("CorrelationIdCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string CouldNotBeLoadedWithFormat {
            get {
                return ResourceManager.GetString("CouldNotBeLoadedWithFormat", resourceCulture);
            }
        }
        
        public static string CouldNotBeMovedToRecycleBinAsThereAreOneOrMoreDependentFilesThatMakeUseOfItWithColon {
            get {
                return ResourceManager.GetString("CouldNotBeMovedToRecycleBinAsThereAreOneOrMoreDependentFilesThatMakeUseOfItWithColon", resourceCulture);
            }
        }
        
        public static string CouldNotBeOpenedDoYouWantToRemoveItFromRecentItemsListWithFormat {
            get {
                return ResourceManager.GetString("CouldNotBeOpenedDoYouWantToRemoveItFromRecentItemsListWithFormat", resourceCulture);
            }
        }
        
        public static string CouldNotFindAttributeToMatchParameter {
            get {
                return ResourceManager.GetString("CouldNotFindAttributeToMatchParameter", resourceCulture);
            }
        }
        
        public static string CouldNotOpenDefaultBrowser {
            get {
                return ResourceManager.GetString("CouldNotOpenDefaultBrowser", resourceCulture);
            }
        }
        
        public static string CouldNotOpenDefaultBrowserLinkCopiedToClipboard {
            get {
                return ResourceManager.GetString("CouldNotOpenDefaultBrowserLinkCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string CouldNotFindAttributeToMatchParameterWithFormat {
            get {
                return ResourceManager.GetString("CouldNotFindAttributeToMatchParameterWithFormat", resourceCulture);
            }
        }
        
        public static string CouldNotFindTheChosenInstanceIDInTheCurrentAudienceInsightsPleaseRefreshAndTryAgain {
            get {
                return ResourceManager.GetString("CouldNotFindTheChosenInstanceIDInTheCurrentAudienceInsightsPleaseRefreshAndTryAgain", resourceCulture);
            }
        }
        
        public static string CouldNotFindWebForm {
            get {
                return ResourceManager.GetString("CouldNotFindWebForm", resourceCulture);
            }
        }
        
        public static string CouldNotInitializeAllPluginDashboardParts {
            get {
                return ResourceManager.GetString("CouldNotInitializeAllPluginDashboardParts", resourceCulture);
            }
        }
        
        public static string CouldNotInitializeAllPluginRealtimeDecisions {
            get {
                return ResourceManager.GetString("CouldNotInitializeAllPluginRealtimeDecisions", resourceCulture);
            }
        }
        
        public static string CouldNotInitializeAllThePluginMetrics {
            get {
                return ResourceManager.GetString("CouldNotInitializeAllThePluginMetrics", resourceCulture);
            }
        }
        
        public static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        public static string CountDistinct {
            get {
                return ResourceManager.GetString("CountDistinct", resourceCulture);
            }
        }
        
        public static string CountFrequencyWithColon {
            get {
                return ResourceManager.GetString("CountFrequencyWithColon", resourceCulture);
            }
        }
        
        public static string CountOf0 {
            get {
                return ResourceManager.GetString("CountOf0", resourceCulture);
            }
        }
        
        public static string CountOfActivitiesInWorkflowThatAreCurrentlyInAnActiveStateE {
            get {
                return ResourceManager.GetString("CountOfActivitiesInWorkflowThatAreCurrentlyInAnActiveStateE", resourceCulture);
            }
        }
        
        public static string CountOfActivitiesInWorkflowThatHaveCommencedExecution {
            get {
                return ResourceManager.GetString("CountOfActivitiesInWorkflowThatHaveCommencedExecution", resourceCulture);
            }
        }
        
        public static string CountOfAttributeValues {
            get {
                return ResourceManager.GetString("CountOfAttributeValues", resourceCulture);
            }
        }
        
        public static string CountOfWorkflowActivitiesInFileThatAreCurrentlyInAnActiveStateE {
            get {
                return ResourceManager.GetString("CountOfWorkflowActivitiesInFileThatAreCurrentlyInAnActiveStateE", resourceCulture);
            }
        }
        
        public static string CountOfWorkflowActivitiesInFileThatAreCurrentlyInAQueuedStateE {
            get {
                return ResourceManager.GetString("CountOfWorkflowActivitiesInFileThatAreCurrentlyInAQueuedStateE", resourceCulture);
            }
        }
        
        public static string CountOfWorkflowActivitiesInFileThatHaveExecutedAtLeastOnce {
            get {
                return ResourceManager.GetString("CountOfWorkflowActivitiesInFileThatHaveExecutedAtLeastOnce", resourceCulture);
            }
        }
        
        public static string CountOfWorkflowsInFileThatHaveExecutedAtLeastOnce {
            get {
                return ResourceManager.GetString("CountOfWorkflowsInFileThatHaveExecutedAtLeastOnce", resourceCulture);
            }
        }
        
        public static string CountOfWorkflowsWithinFileThatAreCurrentlyInAnActiveStateE {
            get {
                return ResourceManager.GetString("CountOfWorkflowsWithinFileThatAreCurrentlyInAnActiveStateE", resourceCulture);
            }
        }
        
        public static string CountResults {
            get {
                return ResourceManager.GetString("CountResults", resourceCulture);
            }
        }
        
        public static string CountResultsWidget {
            get {
                return ResourceManager.GetString("CountResultsWidget", resourceCulture);
            }
        }
        
        public static string CountResultsWidgetAllowsYouToTrackSelectionRuleCountsAndAggregates {
            get {
                return ResourceManager.GetString("CountResultsWidgetAllowsYouToTrackSelectionRuleCountsAndAggregates", resourceCulture);
            }
        }
        
        public static string Counts {
            get {
                return ResourceManager.GetString("Counts", resourceCulture);
            }
        }
        
        public static string CountWithColon {
            get {
                return ResourceManager.GetString("CountWithColon", resourceCulture);
            }
        }
        
        public static string CountWithFormat {
            get {
                return ResourceManager.GetString("CountWithFormat", resourceCulture);
            }
        }
        
        public static string CreateACloneOfSelectedAudienceDefinition {
            get {
                return ResourceManager.GetString("CreateACloneOfSelectedAudienceDefinition", resourceCulture);
            }
        }
        
        public static string CreateACloneOfSelectedChannel {
            get {
                return ResourceManager.GetString("CreateACloneOfSelectedChannel", resourceCulture);
            }
        }
        
        public static string CreateACloneOfTheSelectedNoSQLDatabaseOfferHistoryDefinition {
            get {
                return ResourceManager.GetString("CreateACloneOfTheSelectedNoSQLDatabaseOfferHistoryDefinition", resourceCulture);
            }
        }
        
        public static string CreateADynamicLinkToThisSelectionRule {
            get {
                return ResourceManager.GetString("CreateADynamicLinkToThisSelectionRule", resourceCulture);
            }
        }
        
        public static string CreateALinkToAWebPageAPictureOrAnEMailAddress {
            get {
                return ResourceManager.GetString("CreateALinkToAWebPageAPictureOrAnEMailAddress", resourceCulture);
            }
        }
        
        public static string CreateAndAssignNewFulfillmentOption {
            get {
                return ResourceManager.GetString("CreateAndAssignNewFulfillmentOption", resourceCulture);
            }
        }
        
        public static string CreateAndLinkToNewWikiPage {
            get {
                return ResourceManager.GetString("CreateAndLinkToNewWikiPage", resourceCulture);
            }
        }
        
        public static string CreateAndSaveNewReport {
            get {
                return ResourceManager.GetString("CreateAndSaveNewReport", resourceCulture);
            }
        }
        
        public static string CreateANewAttribute {
            get {
                return ResourceManager.GetString("CreateANewAttribute", resourceCulture);
            }
        }
        
        public static string CreateANewAudienceSnapshotBasedOnCurrentAudience {
            get {
                return ResourceManager.GetString("CreateANewAudienceSnapshotBasedOnCurrentAudience", resourceCulture);
            }
        }
        
        public static string CreateANewClusterOnTheLocalMachine {
            get {
                return ResourceManager.GetString("CreateANewClusterOnTheLocalMachine", resourceCulture);
            }
        }
        
        public static string CreateANewControlCellForSelectedCellWithFollowingAttributesWithColon {
            get {
                return ResourceManager.GetString("CreateANewControlCellForSelectedCellWithFollowingAttributesWithColon", resourceCulture);
            }
        }
        
        public static string CreateANewCriterionInANewCriteriaListUsingWithFormat {
            get {
                return ResourceManager.GetString("CreateANewCriterionInANewCriteriaListUsingWithFormat", resourceCulture);
            }
        }
        
        public static string CreateANewCriterionInUsingWithFormat {
            get {
                return ResourceManager.GetString("CreateANewCriterionInUsingWithFormat", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyAudienceAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyAudienceAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyCellListAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyCellListAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyDataProjectAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyDataProjectAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyDynamicAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyDynamicAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyEngagementWhiteboardAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyEngagementWhiteboardAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyExportTemplateAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyExportTemplateAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyFileAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyFileAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyGoalDrivenAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyGoalDrivenAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyHtmlAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyHtmlAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyImageAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyImageAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyInteractionAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyInteractionAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyModelProjectAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyModelProjectAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyNoSQLAudienceAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyNoSQLAudienceAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyNoSQLAudienceForUseOnlyAsAnEmbeddedAudienceBlock {
            get {
                return ResourceManager.GetString("CreateANewEmptyNoSQLAudienceForUseOnlyAsAnEmbeddedAudienceBlock", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyOfferAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyOfferAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptySQLAudienceAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptySQLAudienceAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptySubscriptionGroupAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptySubscriptionGroupAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyTableAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyTableAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyTextAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyTextAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEmptyWebFormAssetAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEmptyWebFormAssetAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewEngagementGroupAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateANewEngagementGroupAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateANewInteractionOrOpenAnExistingInteraction {
            get {
                return ResourceManager.GetString("CreateANewInteractionOrOpenAnExistingInteraction", resourceCulture);
            }
        }
        
        public static string CreateANewMetadataAttribute {
            get {
                return ResourceManager.GetString("CreateANewMetadataAttribute", resourceCulture);
            }
        }
        
        public static string CreateANewReport {
            get {
                return ResourceManager.GetString("CreateANewReport", resourceCulture);
            }
        }
        
        public static string CreateANewReportFromAWebPage {
            get {
                return ResourceManager.GetString("CreateANewReportFromAWebPage", resourceCulture);
            }
        }
        
        public static string CreateANewWikiPageAndLinkThisFileToIt {
            get {
                return ResourceManager.GetString("CreateANewWikiPageAndLinkThisFileToIt", resourceCulture);
            }
        }
        
        public static string CreateANewWikiPageBasedOnWithFormat {
            get {
                return ResourceManager.GetString("CreateANewWikiPageBasedOnWithFormat", resourceCulture);
            }
        }
        
        public static string CreateAsTableInCacheWithColon {
            get {
                return ResourceManager.GetString("CreateAsTableInCacheWithColon", resourceCulture);
            }
        }
        
        public static string CreateAttributes {
            get {
                return ResourceManager.GetString("CreateAttributes", resourceCulture);
            }
        }
        
        public static string CreateAttributesFromTable {
            get {
                return ResourceManager.GetString("CreateAttributesFromTable", resourceCulture);
            }
        }
        
        public static string CreateAttributesInWithColon {
            get {
                return ResourceManager.GetString("CreateAttributesInWithColon", resourceCulture);
            }
        }
        
        public static string CreateAudienceSnapshotUsingThisAudience {
            get {
                return ResourceManager.GetString("CreateAudienceSnapshotUsingThisAudience", resourceCulture);
            }
        }
        
        public static string CreateCloneOfTheSelectedCustomerView {
            get {
                return ResourceManager.GetString("CreateCloneOfTheSelectedCustomerView", resourceCulture);
            }
        }
        
        public static string CreateCloneSelectedAudienceDefinition {
            get {
                return ResourceManager.GetString("CreateCloneSelectedAudienceDefinition", resourceCulture);
            }
        }
        
        public static string CreateControlCells {
            get {
                return ResourceManager.GetString("CreateControlCells", resourceCulture);
            }
        }
        
        public static string CreateControlCellsFromSelectedCells {
            get {
                return ResourceManager.GetString("CreateControlCellsFromSelectedCells", resourceCulture);
            }
        }
        
        public static string CreateCustomColor {
            get {
                return ResourceManager.GetString("CreateCustomColor", resourceCulture);
            }
        }
    }
}
