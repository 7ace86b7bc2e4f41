namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string FilesCannotBeDeletedFromExternalContentProviders {
            get {
                return ResourceManager.GetString("FilesCannotBeDeletedFromExternalContentProviders", resourceCulture);
            }
        }
        
        public static string FilesfoldersHaveBeenCopiedToClipboardWithWithFormat {
            get {
                return ResourceManager.GetString("FilesfoldersHaveBeenCopiedToClipboardWithWithFormat", resourceCulture);
            }
        }
        
        public static string FilesForWhichYouHaveRequestedApprovalAndWhichAreYetToBeApproved {
            get {
                return ResourceManager.GetString("FilesForWhichYouHaveRequestedApprovalAndWhichAreYetToBeApproved", resourceCulture);
            }
        }
        
        public static string FilesForWhichYouHaveRequestedApprovalAndWhichHaveBeenRecentlyApprovedOrDenied {
            get {
                return ResourceManager.GetString("FilesForWhichYouHaveRequestedApprovalAndWhichHaveBeenRecentlyApprovedOrDenied", resourceCulture);
            }
        }
        
        public static string FilesHaveBeenRestoredWithWithFormat {
            get {
                return ResourceManager.GetString("FilesHaveBeenRestoredWithWithFormat", resourceCulture);
            }
        }
        
        public static string FilesRestoredWithErrorAndFilesNoLongerDeletedWithWithFormat {
            get {
                return ResourceManager.GetString("FilesRestoredWithErrorAndFilesNoLongerDeletedWithWithFormat", resourceCulture);
            }
        }
        
        public static string FileSRestoredWithErrorSWithWithFormat {
            get {
                return ResourceManager.GetString("FileSRestoredWithErrorSWithWithFormat", resourceCulture);
            }
        }
        
        public static string FileSRestoredWithFileSNoLongerDeletedWithWithFormat {
            get {
                return ResourceManager.GetString("FileSRestoredWithFileSNoLongerDeletedWithWithFormat", resourceCulture);
            }
        }
        
        public static string FilesThatAreWaitingForYouToApproveOrDeny {
            get {
                return ResourceManager.GetString("FilesThatAreWaitingForYouToApproveOrDeny", resourceCulture);
            }
        }
        
        public static string FileSuppliedDoesNotHaveAnExcelFileExtension {
            get {
                return ResourceManager.GetString("FileSuppliedDoesNotHaveAnExcelFileExtension", resourceCulture);
            }
        }
        
        public static string FileSystem {
            get {
                return ResourceManager.GetString("FileSystem", resourceCulture);
            }
        }
        
        public static string FileSystemDialogWithColon {
            get {
                return ResourceManager.GetString("FileSystemDialogWithColon", resourceCulture);
            }
        }
        
        public static string FileToPreviewIsEmptyOrCouldNotBeFound {
            get {
                return ResourceManager.GetString("FileToPreviewIsEmptyOrCouldNotBeFound", resourceCulture);
            }
        }
        
        public static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        public static string FileTypeApproval {
            get {
                return ResourceManager.GetString("FileTypeApproval", resourceCulture);
            }
        }
        
        public static string FileTypeApprovalAdministration {
            get {
                return ResourceManager.GetString("FileTypeApprovalAdministration", resourceCulture);
            }
        }
        
        public static string FileTypeApprovalChangesCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("FileTypeApprovalChangesCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }
        
        public static string FileTypeApprovalChangesHaveBeenSaved {
            get {
                return ResourceManager.GetString("FileTypeApprovalChangesHaveBeenSaved", resourceCulture);
            }
        }
        
        public static string FileTypeLowerCase {
            get {
                return ResourceManager.GetString("FileTypeLowerCase", resourceCulture);
            }
        }
        
        public static string FileTypeOfIsNotRecognizedAndItIsLikelyThatAnalysisWillFailWithFormat {
            get {
                return ResourceManager.GetString("FileTypeOfIsNotRecognizedAndItIsLikelyThatAnalysisWillFailWithFormat", resourceCulture);
            }
        }
        
        public static string FileTypes {
            get {
                return ResourceManager.GetString("FileTypes", resourceCulture);
            }
        }
        
        public static string FileTypeWidget {
            get {
                return ResourceManager.GetString("FileTypeWidget", resourceCulture);
            }
        }
        
        public static string FileTypeWidgetLowercase {
            get {
                return ResourceManager.GetString("FileTypeWidgetLowercase", resourceCulture);
            }
        }
        
        public static string FileTypeWithColon {
            get {
                return ResourceManager.GetString("FileTypeWithColon", resourceCulture);
            }
        }
        
        public static string FileUploadAnalysis {
            get {
                return ResourceManager.GetString("FileUploadAnalysis", resourceCulture);
            }
        }
        
        public static string FileUploaded {
            get {
                return ResourceManager.GetString("FileUploaded", resourceCulture);
            }
        }
        
        public static string FileUploadHasBeenCancelled {
            get {
                return ResourceManager.GetString("FileUploadHasBeenCancelled", resourceCulture);
            }
        }
        
        public static string FileUploadPreview {
            get {
                return ResourceManager.GetString("FileUploadPreview", resourceCulture);
            }
        }
        
        public static string FileUploadPreviewWithFormat {
            get {
                return ResourceManager.GetString("FileUploadPreviewWithFormat", resourceCulture);
            }
        }
        
        public static string FileUrl {
            get {
                return ResourceManager.GetString("FileUrl", resourceCulture);
            }
        }
        
        public static string FileUsage {
            get {
                return ResourceManager.GetString("FileUsage", resourceCulture);
            }
        }
        
        public static string FileVersionUsedWhenContentWasPublished {
            get {
                return ResourceManager.GetString("FileVersionUsedWhenContentWasPublished", resourceCulture);
            }
        }
        
        public static string FileWasNotDeleted {
            get {
                return ResourceManager.GetString("FileWasNotDeleted", resourceCulture);
            }
        }
        
        public static string FileWasNotMoved {
            get {
                return ResourceManager.GetString("FileWasNotMoved", resourceCulture);
            }
        }
        
        public static string FileWithColon {
            get {
                return ResourceManager.GetString("FileWithColon", resourceCulture);
            }
        }
        
        public static string FileYouAreTryingToSaveHasBeenModifiedByAnotherUser {
            get {
                return ResourceManager.GetString("FileYouAreTryingToSaveHasBeenModifiedByAnotherUser", resourceCulture);
            }
        }
        
        public static string Filler {
            get {
                return ResourceManager.GetString("Filler", resourceCulture);
            }
        }
        
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        public static string FilterAlwaysAppliedWhenAudienceBasedOnCurrentDefinitionExecuted {
            get {
                return ResourceManager.GetString("FilterAlwaysAppliedWhenAudienceBasedOnCurrentDefinitionExecuted", resourceCulture);
            }
        }
        
        public static string FilterBlock {
            get {
                return ResourceManager.GetString("FilterBlock", resourceCulture);
            }
        }
        
        public static string FilterByName {
            get {
                return ResourceManager.GetString("FilterByName", resourceCulture);
            }
        }
        
        public static string FilterByStateWithColon {
            get {
                return ResourceManager.GetString("FilterByStateWithColon", resourceCulture);
            }
        }
        
        public static string FilterColumnName {
            get {
                return ResourceManager.GetString("FilterColumnName", resourceCulture);
            }
        }
        
        public static string FilterDateUsingWithColon {
            get {
                return ResourceManager.GetString("FilterDateUsingWithColon", resourceCulture);
            }
        }
        
        public static string FilterForInboundCommunicationWithColon {
            get {
                return ResourceManager.GetString("FilterForInboundCommunicationWithColon", resourceCulture);
            }
        }
        
        public static string FilterForOutboundCommunicationWithColon {
            get {
                return ResourceManager.GetString("FilterForOutboundCommunicationWithColon", resourceCulture);
            }
        }
        
        public static string FilterMyJobs {
            get {
                return ResourceManager.GetString("FilterMyJobs", resourceCulture);
            }
        }
        
        public static string FilterOnInteractionWithColon {
            get {
                return ResourceManager.GetString("FilterOnInteractionWithColon", resourceCulture);
            }
        }
        
        public static string FilterOnOfferWithColon {
            get {
                return ResourceManager.GetString("FilterOnOfferWithColon", resourceCulture);
            }
        }
        
        public static string FilterOnSpecificChannelWithColon {
            get {
                return ResourceManager.GetString("FilterOnSpecificChannelWithColon", resourceCulture);
            }
        }
        
        public static string FilterOnWorkflowWithColon {
            get {
                return ResourceManager.GetString("FilterOnWorkflowWithColon", resourceCulture);
            }
        }
        
        public static string FilterOptionalWithColon {
            get {
                return ResourceManager.GetString("FilterOptionalWithColon", resourceCulture);
            }
        }
        
        public static string Filters {
            get {
                return ResourceManager.GetString("Filters", resourceCulture);
            }
        }
        
        public static string FilterStatesWithColon {
            get {
                return ResourceManager.GetString("FilterStatesWithColon", resourceCulture);
            }
        }
        
        public static string FilterTableName {
            get {
                return ResourceManager.GetString("FilterTableName", resourceCulture);
            }
        }
        
        public static string FilterWithColon {
            get {
                return ResourceManager.GetString("FilterWithColon", resourceCulture);
            }
        }
        
        public static string FinalOutput {
            get {
                return ResourceManager.GetString("FinalOutput", resourceCulture);
            }
        }
        
        public static string FinalSampleWithColon {
            get {
                return ResourceManager.GetString("FinalSampleWithColon", resourceCulture);
            }
        }
        
        public static string FinalTypeOfWidgetIsTheWeatherWidget {
            get {
                return ResourceManager.GetString("FinalTypeOfWidgetIsTheWeatherWidget", resourceCulture);
            }
        }
        
        public static string Find {
            get {
                return ResourceManager.GetString("Find", resourceCulture);
            }
        }
        
        public static string FindAndSelectNextSpellingError {
            get {
                return ResourceManager.GetString("FindAndSelectNextSpellingError", resourceCulture);
            }
        }
        
        public static string FindNext {
            get {
                return ResourceManager.GetString("FindNext", resourceCulture);
            }
        }
        
        public static string FindNextError {
            get {
                return ResourceManager.GetString("FindNextError", resourceCulture);
            }
        }
        
        public static string FindPrevious {
            get {
                return ResourceManager.GetString("FindPrevious", resourceCulture);
            }
        }
        
        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        public static string FireDelay {
            get {
                return ResourceManager.GetString("FireDelay", resourceCulture);
            }
        }
        
        public static string FireTrigger {
            get {
                return ResourceManager.GetString("FireTrigger", resourceCulture);
            }
        }
        
        public static string First {
            get {
                return ResourceManager.GetString("First", resourceCulture);
            }
        }
        
        public static string FirstActivated {
            get {
                return ResourceManager.GetString("FirstActivated", resourceCulture);
            }
        }
        
        public static string FirstActivatedFromWithColon {
            get {
                return ResourceManager.GetString("FirstActivatedFromWithColon", resourceCulture);
            }
        }
        
        public static string FirstActivatedNewestOnTop {
            get {
                return ResourceManager.GetString("FirstActivatedNewestOnTop", resourceCulture);
            }
        }
        
        public static string FirstActivatedOldestOnTop {
            get {
                return ResourceManager.GetString("FirstActivatedOldestOnTop", resourceCulture);
            }
        }
        
        public static string FirstActivationDate {
            get {
                return ResourceManager.GetString("FirstActivationDate", resourceCulture);
            }
        }
        
        public static string FirstSelectionRule {
            get {
                return ResourceManager.GetString("FirstSelectionRule", resourceCulture);
            }
        }
        
        public static string FirstTimeVersionFormatWasPublished {
            get {
                return ResourceManager.GetString("FirstTimeVersionFormatWasPublished", resourceCulture);
            }
        }
        
        public static string FirstTypeOfWidgetIsTheTasksWidgetItAllowsYouToGroupTasksAndOrFilesSoYouCanEasilyAccessThemDirectlyFromYourHomePage {
            get {
                return ResourceManager.GetString("FirstTypeOfWidgetIsTheTasksWidgetItAllowsYouToGroupTasksAndOrFilesSoYouCanEasilyAccessThemDirectlyFromYourHomePage", resourceCulture);
            }
        }
        
        public static string FiveCells {
            get {
                return ResourceManager.GetString("FiveCells", resourceCulture);
            }
        }
        
        public static string FiveDays {
            get {
                return ResourceManager.GetString("FiveDays", resourceCulture);
            }
        }
        
        public static string FiveMinutes {
            get {
                return ResourceManager.GetString("FiveMinutes", resourceCulture);
            }
        }
        
        public static string FiveNumberZipCode {
            get {
                return ResourceManager.GetString("FiveNumberZipCode", resourceCulture);
            }
        }
        
        public static string FiveSeconds {
            get {
                return ResourceManager.GetString("FiveSeconds", resourceCulture);
            }
        }
        
        public static string FixedColumnWidth {
            get {
                return ResourceManager.GetString("FixedColumnWidth", resourceCulture);
            }
        }
        
        public static string FixedHeightWithColon {
            get {
                return ResourceManager.GetString("FixedHeightWithColon", resourceCulture);
            }
        }
        
        public static string FixedWidth {
            get {
                return ResourceManager.GetString("FixedWidth", resourceCulture);
            }
        }
        
        public static string FixedWidthFileOptions {
            get {
                return ResourceManager.GetString("FixedWidthFileOptions", resourceCulture);
            }
        }
        
        public static string FixedWidthWithColon {
            get {
                return ResourceManager.GetString("FixedWidthWithColon", resourceCulture);
            }
        }
        
        public static string Flag {
            get {
                return ResourceManager.GetString("Flag", resourceCulture);
            }
        }
        
        public static string FlagAttribute {
            get {
                return ResourceManager.GetString("FlagAttribute", resourceCulture);
            }
        }
        
        public static string FlagBasedOnWithColon {
            get {
                return ResourceManager.GetString("FlagBasedOnWithColon", resourceCulture);
            }
        }
        
        public static string FloatWithColon {
            get {
                return ResourceManager.GetString("FloatWithColon", resourceCulture);
            }
        }
        
        public static string Folder {
            get {
                return ResourceManager.GetString("Folder", resourceCulture);
            }
        }
        
        public static string FolderContentId {
            get {
                return ResourceManager.GetString("FolderContentId", resourceCulture);
            }
        }
        
        public static string FolderInWhichAutoGeneratedParameterAttributesExposingCollectionDataCreated {
            get {
                return ResourceManager.GetString("FolderInWhichAutoGeneratedParameterAttributesExposingCollectionDataCreated", resourceCulture);
            }
        }
        
        public static string FolderInWhichToSaveAnyNewlyCreatedColumnAttributes {
            get {
                return ResourceManager.GetString("FolderInWhichToSaveAnyNewlyCreatedColumnAttributes", resourceCulture);
            }
        }
        
        public static string FolderMustBeChosen {
            get {
                return ResourceManager.GetString("FolderMustBeChosen", resourceCulture);
            }
        }
        
        public static string FolderNameWithColon {
            get {
                return ResourceManager.GetString("FolderNameWithColon", resourceCulture);
            }
        }
        
        public static string FolderPath {
            get {
                return ResourceManager.GetString("FolderPath", resourceCulture);
            }
        }
        
        public static string FolderPermissions {
            get {
                return ResourceManager.GetString("FolderPermissions", resourceCulture);
            }
        }
        
        public static string FolderPermissionsWithWithFormat {
            get {
                return ResourceManager.GetString("FolderPermissionsWithWithFormat", resourceCulture);
            }
        }
        
        public static string FolderRefresh {
            get {
                return ResourceManager.GetString("FolderRefresh", resourceCulture);
            }
        }
        
        public static string Folders {
            get {
                return ResourceManager.GetString("Folders", resourceCulture);
            }
        }
        
        public static string FolderSearch {
            get {
                return ResourceManager.GetString("FolderSearch", resourceCulture);
            }
        }
        
        public static string FolderSearchWidgetDoesnTHaveAnySpecificConfiguration {
            get {
                return ResourceManager.GetString("FolderSearchWidgetDoesnTHaveAnySpecificConfiguration", resourceCulture);
            }
        }
        
        public static string FolderSecurity {
            get {
                return ResourceManager.GetString("FolderSecurity", resourceCulture);
            }
        }
        
        public static string FolderSpecifiedCouldNotBeFoundOrYouHaveEnteredFolderPathThatCantBeNavigatedToSuchAsExternalOrSystemFolder {
            get {
                return ResourceManager.GetString("FolderSpecifiedCouldNotBeFoundOrYouHaveEnteredFolderPathThatCantBeNavigatedToSuchAsExt" +
                        "ernalOrSystemFolder", resourceCulture);
            }
        }
        
        public static string FoldersToShow {
            get {
                return ResourceManager.GetString("FoldersToShow", resourceCulture);
            }
        }
        
        public static string FolderToStoreAttributesToAllowParametersToBeUsedWithinSelectionRules {
            get {
                return ResourceManager.GetString("FolderToStoreAttributesToAllowParametersToBeUsedWithinSelectionRules", resourceCulture);
            }
        }
        
        public static string FolderToStoreAttributesToAllowPlaceholdersToBeUsedWithinSelectionRules {
            get {
                return ResourceManager.GetString("FolderToStoreAttributesToAllowPlaceholdersToBeUsedWithinSelectionRules", resourceCulture);
            }
        }
        
        public static string FolderWithColon {
            get {
                return ResourceManager.GetString("FolderWithColon", resourceCulture);
            }
        }
        
        public static string FolderWithFormat {
            get {
                return ResourceManager.GetString("FolderWithFormat", resourceCulture);
            }
        }
        
        public static string FollowingAssembliesAreIncompatibleWithNortaliaClientVersionWithColon {
            get {
                return ResourceManager.GetString("FollowingAssembliesAreIncompatibleWithNortaliaClientVersionWithColon", resourceCulture);
            }
        }
        
        public static string FollowingAttributesCouldNotBeAddedAsTheyDoNotProvideValues {
            get {
                return ResourceManager.GetString("FollowingAttributesCouldNotBeAddedAsTheyDoNotProvideValues", resourceCulture);
            }
        }
        
        public static string FollowingAttributesCouldNotBeAddedAsTheyDoNotProvideValuesAndCanTBeUsedInDatabaseQueries {
            get {
                return ResourceManager.GetString("FollowingAttributesCouldNotBeAddedAsTheyDoNotProvideValuesAndCanTBeUsedInDatabaseQueri" +
                        "es", resourceCulture);
            }
        }
        
        public static string FollowingAttributesCouldNotBeAddedAsTheyDoNotProvideValuesWithColon {
            get {
                return ResourceManager.GetString("FollowingAttributesCouldNotBeAddedAsTheyDoNotProvideValuesWithColon", resourceCulture);
            }
        }
        
        public static string FollowingEngagementGroupsWillBeSelectedWithColon {
            get {
                return ResourceManager.GetString("FollowingEngagementGroupsWillBeSelectedWithColon", resourceCulture);
            }
        }
        
        public static string FollowingEngagementGroupsWillBeSuppressedWithColon {
            get {
                return ResourceManager.GetString("FollowingEngagementGroupsWillBeSuppressedWithColon", resourceCulture);
            }
        }
        
        public static string FollowingErrorsWereEncounteredOnLoadingThisFileWithColon {
            get {
                return ResourceManager.GetString("FollowingErrorsWereEncounteredOnLoadingThisFileWithColon", resourceCulture);
            }
        }
        
        public static string FollowingErrorsWereEncounteredOnRollingForwardThisFileWithColon {
            get {
                return ResourceManager.GetString("FollowingErrorsWereEncounteredOnRollingForwardThisFileWithColon", resourceCulture);
            }
        }
        
        public static string FollowingErrorsWereEncounteredOnSavingFilesWithColon {
            get {
                return ResourceManager.GetString("FollowingErrorsWereEncounteredOnSavingFilesWithColon", resourceCulture);
            }
        }
        
        public static string FollowingErrorsWereEncounteredWithColon {
            get {
                return ResourceManager.GetString("FollowingErrorsWereEncounteredWithColon", resourceCulture);
            }
        }
        
        public static string FollowingFilesHaveBeenModifiedSinceApprovalWasRequested {
            get {
                return ResourceManager.GetString("FollowingFilesHaveBeenModifiedSinceApprovalWasRequested", resourceCulture);
            }
        }
        
        public static string FollowingIssuesHaveBeenFoundWithCurrentTagsPleaseCorrectTheseIssuesBeforeTryingAgainWithWithFormat {
            get {
                return ResourceManager.GetString("FollowingIssuesHaveBeenFoundWithCurrentTagsPleaseCorrectTheseIssuesBeforeTryingAgainWi" +
                        "thWithFormat", resourceCulture);
            }
        }
        
        public static string FollowingIssuesNeedToBeAttendedToBeforeApplyingChangesWithFormat {
            get {
                return ResourceManager.GetString("FollowingIssuesNeedToBeAttendedToBeforeApplyingChangesWithFormat", resourceCulture);
            }
        }
        
        public static string FollowingIssuesWereEncounteredWhileRestoringFile {
            get {
                return ResourceManager.GetString("FollowingIssuesWereEncounteredWhileRestoringFile", resourceCulture);
            }
        }
        
        public static string FollowingItemsCannotBeAddedToThisRuleWithColon {
            get {
                return ResourceManager.GetString("FollowingItemsCannotBeAddedToThisRuleWithColon", resourceCulture);
            }
        }
        
        public static string FollowingRulesCouldNotBeSavedclickOkToContinueToSaveWithFormat {
            get {
                return ResourceManager.GetString("FollowingRulesCouldNotBeSavedclickOkToContinueToSaveWithFormat", resourceCulture);
            }
        }
        
        public static string FollowingStepsWillWalkYouThroughBuildingAnAudienceByIdentifyingAListOfContacts {
            get {
                return ResourceManager.GetString("FollowingStepsWillWalkYouThroughBuildingAnAudienceByIdentifyingAListOfContacts", resourceCulture);
            }
        }
        
        public static string FollowingStepsWillWalkYouThroughBuildingAnEngagementActivityThatCanDeliverPersonalizedContentToRecordsTargetedByThisEngagementGroup {
            get {
                return ResourceManager.GetString("FollowingStepsWillWalkYouThroughBuildingAnEngagementActivityThatCanDeliverPersonalizedCo" +
                        "ntentToRecordsTargetedByThisEngagementGroup", resourceCulture);
            }
        }
        
        public static string FollowingStepsWillWalkYouThroughBuildingAnEngagementGroup {
            get {
                return ResourceManager.GetString("FollowingStepsWillWalkYouThroughBuildingAnEngagementGroup", resourceCulture);
            }
        }
        
        public static string FollowingStepsWillWalkYouThroughBuildingNewEmailOffer {
            get {
                return ResourceManager.GetString("FollowingStepsWillWalkYouThroughBuildingNewEmailOffer", resourceCulture);
            }
        }
        
        public static string FollowingStepsWillWalkYouThroughSelectingAnEmailOfferToSendToAnAudienceBasedOnCurrentSelectionRule {
            get {
                return ResourceManager.GetString("FollowingStepsWillWalkYouThroughSelectingAnEmailOfferToSendToAnAudienceBasedOnCurrentSe" +
                        "lectionRule", resourceCulture);
            }
        }
        
        public static string FollowingStepsWillWalkYouThroughSelectingAnEmailOfferToSendToCurrentAudience {
            get {
                return ResourceManager.GetString("FollowingStepsWillWalkYouThroughSelectingAnEmailOfferToSendToCurrentAudience", resourceCulture);
            }
        }
        
        public static string FollowingStepsWillWalkYouThroughSelectingAPreBuiltAudienceAndChoosingAnEmailOfferToSendToThem {
            get {
                return ResourceManager.GetString("FollowingStepsWillWalkYouThroughSelectingAPreBuiltAudienceAndChoosingAnEmailOfferToSend" +
                        "ToThem", resourceCulture);
            }
        }
        
        public static string FollowingTagNamesAreNotUniqueWithinTheirSiblingsWithColon {
            get {
                return ResourceManager.GetString("FollowingTagNamesAreNotUniqueWithinTheirSiblingsWithColon", resourceCulture);
            }
        }
        
        public static string FollowingValidationErrorsWereDetectedWhileLoadingAudience {
            get {
                return ResourceManager.GetString("FollowingValidationErrorsWereDetectedWhileLoadingAudience", resourceCulture);
            }
        }
        
        public static string FollowPromptsInAudienceDesignerToConfigureYourAudience {
            get {
                return ResourceManager.GetString("FollowPromptsInAudienceDesignerToConfigureYourAudience", resourceCulture);
            }
        }
        
        public static string Font {
            get {
                return ResourceManager.GetString("Font", resourceCulture);
            }
        }
        
        public static string FontColor {
            get {
                return ResourceManager.GetString("FontColor", resourceCulture);
            }
        }
        
        public static string FontFamilycalibriFontSizeBorderStylesolidBorderWidthmediumBorderColorblueVerticalAlignmiddleTextAligncenter {
            get {
                return ResourceManager.GetString("FontFamilycalibriFontSizeBorderStylesolidBorderWidthmediumBorderColorblueVerticalAlignm" +
                        "iddleTextAligncenter", resourceCulture);
            }
        }
        
        public static string FontSize {
            get {
                return ResourceManager.GetString("FontSize", resourceCulture);
            }
        }
        
        public static string Footer {
            get {
                return ResourceManager.GetString("Footer", resourceCulture);
            }
        }
        
        public static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        public static string ForceGarbageCollectionWithColon {
            get {
                return ResourceManager.GetString("ForceGarbageCollectionWithColon", resourceCulture);
            }
        }
        
        public static string ForcesWorkflowToDelayForASpecifiedAmountOfTimeBeforeContinuing {
            get {
                return ResourceManager.GetString("ForcesWorkflowToDelayForASpecifiedAmountOfTimeBeforeContinuing", resourceCulture);
            }
        }
        
        public static string ForcesWorkflowToWaitForSpecifiedTriggerToFireBeforeContinuing {
            get {
                return ResourceManager.GetString("ForcesWorkflowToWaitForSpecifiedTriggerToFireBeforeContinuing", resourceCulture);
            }
        }
        
        public static string ForChannel0WithWithFormat {
            get {
                return ResourceManager.GetString("ForChannel0WithWithFormat", resourceCulture);
            }
        }
        
        public static string ForEachAdditionalAssetSpecifyASelectionRuleRealtimeDecisionAttributeValuesOrSegmentNamesThatDetermineAudienceToWhichDigitalAssetApplies {
            get {
                return ResourceManager.GetString("ForEachAdditionalAssetSpecifyASelectionRuleRealtimeDecisionAttributeValuesOrSegmentName" +
                        "sThatDetermineAudienceToWhichDigitalAssetApplies", resourceCulture);
            }
        }
        
        public static string ForEachAdditionalAssetSpecifyASelectionRuleRealtimeDecisionDecisionRuleAttributeValuesOrSegmentNamesThatDetermineTheAudienceToWhichTheDigitalAssetApplies {
            get {
                return ResourceManager.GetString("ForEachAdditionalAssetSpecifyASelectionRuleRealtimeDecisionDecisionRuleAttributeValuesO" +
                        "rSegmentNamesThatDetermineTheAudienceToWhichTheDigitalAssetApplies", resourceCulture);
            }
        }
        
        public static string ForegroundAccentWithColon {
            get {
                return ResourceManager.GetString("ForegroundAccentWithColon", resourceCulture);
            }
        }
        
        public static string ForegroundWithColon {
            get {
                return ResourceManager.GetString("ForegroundWithColon", resourceCulture);
            }
        }
        
        public static string Forest {
            get {
                return ResourceManager.GetString("Forest", resourceCulture);
            }
        }
        
        public static string ForestReverse {
            get {
                return ResourceManager.GetString("ForestReverse", resourceCulture);
            }
        }
        
        public static string ForgotPassword {
            get {
                return ResourceManager.GetString("ForgotPassword", resourceCulture);
            }
        }
        
        public static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        public static string FormatString {
            get {
                return ResourceManager.GetString("FormatString", resourceCulture);
            }
        }
        
        public static string FormElements {
            get {
                return ResourceManager.GetString("FormElements", resourceCulture);
            }
        }
        
        public static string FormHeaderWithColon {
            get {
                return ResourceManager.GetString("FormHeaderWithColon", resourceCulture);
            }
        }
        
        public static string FormIdentifierWithColon {
            get {
                return ResourceManager.GetString("FormIdentifierWithColon", resourceCulture);
            }
        }
        
        public static string FormNameToBeStoredInDataWarehouse {
            get {
                return ResourceManager.GetString("FormNameToBeStoredInDataWarehouse", resourceCulture);
            }
        }
        
        public static string Forms {
            get {
                return ResourceManager.GetString("Forms", resourceCulture);
            }
        }
        
        public static string FormSubmissionsOverTime {
            get {
                return ResourceManager.GetString("FormSubmissionsOverTime", resourceCulture);
            }
        }
        
        public static string FormSubmissionsWithColon {
            get {
                return ResourceManager.GetString("FormSubmissionsWithColon", resourceCulture);
            }
        }
        
        public static string Forward {
            get {
                return ResourceManager.GetString("Forward", resourceCulture);
            }
        }
        
        public static string ForwardTo0ButtonWithWithFormat {
            get {
                return ResourceManager.GetString("ForwardTo0ButtonWithWithFormat", resourceCulture);
            }
        }
        
        public static string ForwardToFriend {
            get {
                return ResourceManager.GetString("ForwardToFriend", resourceCulture);
            }
        }
        
        public static string ForwardToFriendButton {
            get {
                return ResourceManager.GetString("ForwardToFriendButton", resourceCulture);
            }
        }
        
        public static string ForWithFormat {
            get {
                return ResourceManager.GetString("ForWithFormat", resourceCulture);
            }
        }
        
        public static string ForWorkflowIdWithFormat {
            get {
                return ResourceManager.GetString("ForWorkflowIdWithFormat", resourceCulture);
            }
        }
        
        public static string FourCells {
            get {
                return ResourceManager.GetString("FourCells", resourceCulture);
            }
        }
        
        public static string FourDays {
            get {
                return ResourceManager.GetString("FourDays", resourceCulture);
            }
        }
        
        public static string Fourth {
            get {
                return ResourceManager.GetString("Fourth", resourceCulture);
            }
        }
        
        public static string FourthTypeOfWidgetIsTheChannelOverviewWidget {
            get {
                return ResourceManager.GetString("FourthTypeOfWidgetIsTheChannelOverviewWidget", resourceCulture);
            }
        }
        
        public static string FrequencyAtWhichAggregatesCalculated {
            get {
                return ResourceManager.GetString("FrequencyAtWhichAggregatesCalculated", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        public static string FromAColumnWithinDatabase {
            get {
                return ResourceManager.GetString("FromAColumnWithinDatabase", resourceCulture);
            }
        }
        
        public static string FromAuxiliaryDatabaseToDataWarehouse {
            get {
                return ResourceManager.GetString("FromAuxiliaryDatabaseToDataWarehouse", resourceCulture);
            }
        }
        
        public static string FromDatabaseColumn {
            get {
                return ResourceManager.GetString("FromDatabaseColumn", resourceCulture);
            }
        }
        
        public static string FromHierarchyWithFormat {
            get {
                return ResourceManager.GetString("FromHierarchyWithFormat", resourceCulture);
            }
        }
        
        public static string FromLowerCase {
            get {
                return ResourceManager.GetString("FromLowerCase", resourceCulture);
            }
        }
        
        public static string FromProcessPagedmemorysize {
            get {
                return ResourceManager.GetString("FromProcessPagedmemorysize", resourceCulture);
            }
        }
        
        public static string FromProcessPagedpeakmemorysize {
            get {
                return ResourceManager.GetString("FromProcessPagedpeakmemorysize", resourceCulture);
            }
        }
        
        public static string FromProcessPagedsystemmemorysize {
            get {
                return ResourceManager.GetString("FromProcessPagedsystemmemorysize", resourceCulture);
            }
        }
    }
}
