namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string LinkedPageOptionsForWithFormat {
            get {
                return ResourceManager.GetString("LinkedPageOptionsForWithFormat", resourceCulture);
            }
        }
        
        public static string LinkedRuleAlwaysLinkedToMostUpToDateVersion {
            get {
                return ResourceManager.GetString("LinkedRuleAlwaysLinkedToMostUpToDateVersion", resourceCulture);
            }
        }
        
        public static string LinkedTable {
            get {
                return ResourceManager.GetString("LinkedTable", resourceCulture);
            }
        }
        
        public static string LinkedTableWithColon {
            get {
                return ResourceManager.GetString("LinkedTableWithColon", resourceCulture);
            }
        }
        
        public static string LinkedToAWikiOrExternalWebPage {
            get {
                return ResourceManager.GetString("LinkedToAWikiOrExternalWebPage", resourceCulture);
            }
        }
        
        public static string LinkedToAWikiPage {
            get {
                return ResourceManager.GetString("LinkedToAWikiPage", resourceCulture);
            }
        }
        
        public static string LinkedToFulfillmentOptionWithFormat {
            get {
                return ResourceManager.GetString("LinkedToFulfillmentOptionWithFormat", resourceCulture);
            }
        }
        
        public static string LinkedToFulfillmentOptionWithFormatAndMessage {
            get {
                return ResourceManager.GetString("LinkedToFulfillmentOptionWithFormatAndMessage", resourceCulture);
            }
        }
        
        public static string LinkedToWithColon {
            get {
                return ResourceManager.GetString("LinkedToWithColon", resourceCulture);
            }
        }
        
        public static string LinkFileToThisWikiPage {
            get {
                return ResourceManager.GetString("LinkFileToThisWikiPage", resourceCulture);
            }
        }
        
        public static string LinkFulfillmentOption {
            get {
                return ResourceManager.GetString("LinkFulfillmentOption", resourceCulture);
            }
        }
        
        public static string LinkHierarchyNodes {
            get {
                return ResourceManager.GetString("LinkHierarchyNodes", resourceCulture);
            }
        }
        
        public static string LinkHierarchyNodesToThisInteraction {
            get {
                return ResourceManager.GetString("LinkHierarchyNodesToThisInteraction", resourceCulture);
            }
        }
        
        public static string LinkNodesToWithColon {
            get {
                return ResourceManager.GetString("LinkNodesToWithColon", resourceCulture);
            }
        }
        
        public static string LinkOrEmbedAnExistingSelectionRule {
            get {
                return ResourceManager.GetString("LinkOrEmbedAnExistingSelectionRule", resourceCulture);
            }
        }
        
        public static string LinkOrganizationNodes {
            get {
                return ResourceManager.GetString("LinkOrganizationNodes", resourceCulture);
            }
        }
        
        public static string LinkPageToThisFile {
            get {
                return ResourceManager.GetString("LinkPageToThisFile", resourceCulture);
            }
        }
        
        public static string Links {
            get {
                return ResourceManager.GetString("Links", resourceCulture);
            }
        }
        
        public static string LinksCannotBeNavigatedToDirectlyFromEditor {
            get {
                return ResourceManager.GetString("LinksCannotBeNavigatedToDirectlyFromEditor", resourceCulture);
            }
        }
        
        public static string LinksToWithFormat {
            get {
                return ResourceManager.GetString("LinksToWithFormat", resourceCulture);
            }
        }
        
        public static string LinkTestHasCompletedWithFollowingResults0noteThatTheseLinksHaveBeenTestedFromClientMachineRunningPelnerexInteractionWithFormat {
            get {
                return ResourceManager.GetString("LinkTestHasCompletedWithFollowingResults0noteThatTheseLinksHaveBeenTestedFromClientMachi" +
                        "neRunningPelnerexInteractionWithFormat", resourceCulture);
            }
        }
        
        public static string LinkTestResults {
            get {
                return ResourceManager.GetString("LinkTestResults", resourceCulture);
            }
        }
        
        public static string LinkThisInteractionToAnOrganizationNode {
            get {
                return ResourceManager.GetString("LinkThisInteractionToAnOrganizationNode", resourceCulture);
            }
        }
        
        public static string LinkThisPlanToOneOrMoreNodes {
            get {
                return ResourceManager.GetString("LinkThisPlanToOneOrMoreNodes", resourceCulture);
            }
        }
        
        public static string LinkToAnotherWebPage {
            get {
                return ResourceManager.GetString("LinkToAnotherWebPage", resourceCulture);
            }
        }
        
        public static string LinkToAnotherWikiPage {
            get {
                return ResourceManager.GetString("LinkToAnotherWikiPage", resourceCulture);
            }
        }
        
        public static string LinkToAWikiPageWithFormat {
            get {
                return ResourceManager.GetString("LinkToAWikiPageWithFormat", resourceCulture);
            }
        }
        
        public static string LinkToExistingWikiPage {
            get {
                return ResourceManager.GetString("LinkToExistingWikiPage", resourceCulture);
            }
        }
        
        public static string LinkToFulfillmentOption {
            get {
                return ResourceManager.GetString("LinkToFulfillmentOption", resourceCulture);
            }
        }
        
        public static string LinkToPage {
            get {
                return ResourceManager.GetString("LinkToPage", resourceCulture);
            }
        }
        
        public static string LinkToPageWithEllipsisWithFormat {
            get {
                return ResourceManager.GetString("LinkToPageWithEllipsisWithFormat", resourceCulture);
            }
        }
        
        public static string LinkToWebPage {
            get {
                return ResourceManager.GetString("LinkToWebPage", resourceCulture);
            }
        }
        
        public static string LinkToWikiPage {
            get {
                return ResourceManager.GetString("LinkToWikiPage", resourceCulture);
            }
        }
        
        public static string LinkUrlWithColon {
            get {
                return ResourceManager.GetString("LinkUrlWithColon", resourceCulture);
            }
        }
        
        public static string LinkWikiPageToThisFile {
            get {
                return ResourceManager.GetString("LinkWikiPageToThisFile", resourceCulture);
            }
        }
        
        public static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        public static string ListAsset {
            get {
                return ResourceManager.GetString("ListAsset", resourceCulture);
            }
        }
        
        public static string ListAssetFormat {
            get {
                return ResourceManager.GetString("ListAssetFormat", resourceCulture);
            }
        }
        
        public static string ListAssetIndex {
            get {
                return ResourceManager.GetString("ListAssetIndex", resourceCulture);
            }
        }
        
        public static string ListAssets {
            get {
                return ResourceManager.GetString("ListAssets", resourceCulture);
            }
        }
        
        public static string ListAssetText {
            get {
                return ResourceManager.GetString("ListAssetText", resourceCulture);
            }
        }
        
        public static string ListComparison {
            get {
                return ResourceManager.GetString("ListComparison", resourceCulture);
            }
        }
        
        public static string Listener {
            get {
                return ResourceManager.GetString("Listener", resourceCulture);
            }
        }
        
        public static string ListenerCollectionNameWithColon {
            get {
                return ResourceManager.GetString("ListenerCollectionNameWithColon", resourceCulture);
            }
        }
        
        public static string ListenerKeyWithColon {
            get {
                return ResourceManager.GetString("ListenerKeyWithColon", resourceCulture);
            }
        }
        
        public static string ListenerParameterAttribute {
            get {
                return ResourceManager.GetString("ListenerParameterAttribute", resourceCulture);
            }
        }
        
        public static string ListenerQueuePathWithColon {
            get {
                return ResourceManager.GetString("ListenerQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string ListItems {
            get {
                return ResourceManager.GetString("ListItems", resourceCulture);
            }
        }
        
        public static string ListItemsCopiedToClipboard {
            get {
                return ResourceManager.GetString("ListItemsCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ListItemsWithColon {
            get {
                return ResourceManager.GetString("ListItemsWithColon", resourceCulture);
            }
        }
        
        public static string ListOfEmailAddressesToNotifyAfterFormSubmission {
            get {
                return ResourceManager.GetString("ListOfEmailAddressesToNotifyAfterFormSubmission", resourceCulture);
            }
        }
        
        public static string ListOfLatestValues {
            get {
                return ResourceManager.GetString("ListOfLatestValues", resourceCulture);
            }
        }
        
        public static string ListOfStyleOrScriptHtmlElementsToBeIncludedInPublishedWebFormWithColon {
            get {
                return ResourceManager.GetString("ListOfStyleOrScriptHtmlElementsToBeIncludedInPublishedWebFormWithColon", resourceCulture);
            }
        }
        
        public static string ListOfValues {
            get {
                return ResourceManager.GetString("ListOfValues", resourceCulture);
            }
        }
        
        public static string ListOrMapContainsCriterion {
            get {
                return ResourceManager.GetString("ListOrMapContainsCriterion", resourceCulture);
            }
        }
        
        public static string ListValues {
            get {
                return ResourceManager.GetString("ListValues", resourceCulture);
            }
        }
        
        public static string ListValuesCopiedToClipboard {
            get {
                return ResourceManager.GetString("ListValuesCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        public static string LoadAndViewSelectedReport {
            get {
                return ResourceManager.GetString("LoadAndViewSelectedReport", resourceCulture);
            }
        }
        
        public static string LoadAsWithColon {
            get {
                return ResourceManager.GetString("LoadAsWithColon", resourceCulture);
            }
        }
        
        public static string LoadContent {
            get {
                return ResourceManager.GetString("LoadContent", resourceCulture);
            }
        }
        
        public static string LoadContentFromExistingFile {
            get {
                return ResourceManager.GetString("LoadContentFromExistingFile", resourceCulture);
            }
        }
        
        public static string LoadContentFromFile {
            get {
                return ResourceManager.GetString("LoadContentFromFile", resourceCulture);
            }
        }
        
        public static string LoadContentIntoDivElements {
            get {
                return ResourceManager.GetString("LoadContentIntoDivElements", resourceCulture);
            }
        }
        
        public static string LoadContentIntoIframeElements {
            get {
                return ResourceManager.GetString("LoadContentIntoIframeElements", resourceCulture);
            }
        }
        
        public static string LoadDashboardPartIntoThisCell {
            get {
                return ResourceManager.GetString("LoadDashboardPartIntoThisCell", resourceCulture);
            }
        }
        
        public static string LoadData {
            get {
                return ResourceManager.GetString("LoadData", resourceCulture);
            }
        }
        
        public static string LoadDocument {
            get {
                return ResourceManager.GetString("LoadDocument", resourceCulture);
            }
        }
        
        public static string Loaded {
            get {
                return ResourceManager.GetString("Loaded", resourceCulture);
            }
        }
        
        public static string LoadedDataSample {
            get {
                return ResourceManager.GetString("LoadedDataSample", resourceCulture);
            }
        }
        
        public static string LoadFailed {
            get {
                return ResourceManager.GetString("LoadFailed", resourceCulture);
            }
        }
        
        public static string LoadFromChannelWithColon {
            get {
                return ResourceManager.GetString("LoadFromChannelWithColon", resourceCulture);
            }
        }
        
        public static string LoadFromFile {
            get {
                return ResourceManager.GetString("LoadFromFile", resourceCulture);
            }
        }
        
        public static string LoadFromNORTALIAFileSystemDialog {
            get {
                return ResourceManager.GetString("LoadFromNORTALIAFileSystemDialog", resourceCulture);
            }
        }
        
        public static string LoadFromWindowsFileSystemDialog {
            get {
                return ResourceManager.GetString("LoadFromWindowsFileSystemDialog", resourceCulture);
            }
        }
        
        public static string LoadImage {
            get {
                return ResourceManager.GetString("LoadImage", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string LoadingContentWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingContentWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }
        
        public static string LoadingDetailsWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingDetailsWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingEngagementGroup {
            get {
                return ResourceManager.GetString("LoadingEngagementGroup", resourceCulture);
            }
        }
        
        public static string LoadingFilePreviewWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingFilePreviewWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingInteraction {
            get {
                return ResourceManager.GetString("LoadingInteraction", resourceCulture);
            }
        }
        
        public static string LoadingLinkedFilesWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingLinkedFilesWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingListValuesWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingListValuesWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingPageWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingPageWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingPreviewWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingPreviewWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingResponseDetails {
            get {
                return ResourceManager.GetString("LoadingResponseDetails", resourceCulture);
            }
        }
        
        public static string LoadingResults {
            get {
                return ResourceManager.GetString("LoadingResults", resourceCulture);
            }
        }
        
        public static string LoadingSampleDataWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingSampleDataWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingValues {
            get {
                return ResourceManager.GetString("LoadingValues", resourceCulture);
            }
        }
        
        public static string LoadingValuesWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingValuesWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingWithEllipsis", resourceCulture);
            }
        }
        
        public static string LoadingWithFormat {
            get {
                return ResourceManager.GetString("LoadingWithFormat", resourceCulture);
            }
        }
        
        public static string LoadingWithFormatAndEllipsis {
            get {
                return ResourceManager.GetString("LoadingWithFormatAndEllipsis", resourceCulture);
            }
        }
        
        public static string LoadLatestRootFolders {
            get {
                return ResourceManager.GetString("LoadLatestRootFolders", resourceCulture);
            }
        }
        
        public static string LoadMore {
            get {
                return ResourceManager.GetString("LoadMore", resourceCulture);
            }
        }
        
        public static string LoadMorePulses {
            get {
                return ResourceManager.GetString("LoadMorePulses", resourceCulture);
            }
        }
        
        public static string LoadResults {
            get {
                return ResourceManager.GetString("LoadResults", resourceCulture);
            }
        }
        
        public static string LoadsLatestListOfAvailableRootFoldersFromExternalContentProvider {
            get {
                return ResourceManager.GetString("LoadsLatestListOfAvailableRootFoldersFromExternalContentProvider", resourceCulture);
            }
        }
        
        public static string LoadsTheJSONDefinitionFromCurrentDefinitionDatabaseAndCollectionName {
            get {
                return ResourceManager.GetString("LoadsTheJSONDefinitionFromCurrentDefinitionDatabaseAndCollectionName", resourceCulture);
            }
        }
        
        public static string Loans {
            get {
                return ResourceManager.GetString("Loans", resourceCulture);
            }
        }
        
        public static string Local {
            get {
                return ResourceManager.GetString("Local", resourceCulture);
            }
        }
        
        public static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        public static string LocallyAndDatabaseSourcedListsOfNamevaluePairs {
            get {
                return ResourceManager.GetString("LocallyAndDatabaseSourcedListsOfNamevaluePairs", resourceCulture);
            }
        }
        
        public static string LocalNode {
            get {
                return ResourceManager.GetString("LocalNode", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string LocationContentWasLastPublishedToWebServer {
            get {
                return ResourceManager.GetString("LocationContentWasLastPublishedToWebServer", resourceCulture);
            }
        }
        
        public static string LocationDetailsOfEmailResultsFtpServer {
            get {
                return ResourceManager.GetString("LocationDetailsOfEmailResultsFtpServer", resourceCulture);
            }
        }
        
        public static string LocationDetailsOfExternalContentProvider {
            get {
                return ResourceManager.GetString("LocationDetailsOfExternalContentProvider", resourceCulture);
            }
        }
        
        public static string LocationDetailsOfExternalContentProvider2 {
            get {
                return ResourceManager.GetString("LocationDetailsOfExternalContentProvider2", resourceCulture);
            }
        }
        
        public static string LocationDetailsOfFtpServer {
            get {
                return ResourceManager.GetString("LocationDetailsOfFtpServer", resourceCulture);
            }
        }
        
        public static string LocationDetailsOfFTPServer2 {
            get {
                return ResourceManager.GetString("LocationDetailsOfFTPServer2", resourceCulture);
            }
        }
        
        public static string LocationTypeWithColon {
            get {
                return ResourceManager.GetString("LocationTypeWithColon", resourceCulture);
            }
        }
        
        public static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        public static string LockedOutWithColon {
            get {
                return ResourceManager.GetString("LockedOutWithColon", resourceCulture);
            }
        }
        
        public static string LockOrUnlockFieldsProperties {
            get {
                return ResourceManager.GetString("LockOrUnlockFieldsProperties", resourceCulture);
            }
        }
        
        public static string LockoutEndsWithColon {
            get {
                return ResourceManager.GetString("LockoutEndsWithColon", resourceCulture);
            }
        }
        
        public static string Log {
            get {
                return ResourceManager.GetString("Log", resourceCulture);
            }
        }
        
        public static string LoggedInAt0WithFormat {
            get {
                return ResourceManager.GetString("LoggedInAt0WithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInButFailedToCloseThisDialogError {
            get {
                return ResourceManager.GetString("LoggedInButFailedToCloseThisDialogError", resourceCulture);
            }
        }
        
        public static string LoggedInFor0DaysWithFormat {
            get {
                return ResourceManager.GetString("LoggedInFor0DaysWithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInFor0DayWithFormat {
            get {
                return ResourceManager.GetString("LoggedInFor0DayWithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInFor0HoursWithFormat {
            get {
                return ResourceManager.GetString("LoggedInFor0HoursWithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInFor0HourWithFormat {
            get {
                return ResourceManager.GetString("LoggedInFor0HourWithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInFor0MinutesWithFormat {
            get {
                return ResourceManager.GetString("LoggedInFor0MinutesWithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInFor0MinuteWithFormat {
            get {
                return ResourceManager.GetString("LoggedInFor0MinuteWithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInSecondsAgo {
            get {
                return ResourceManager.GetString("LoggedInSecondsAgo", resourceCulture);
            }
        }
        
        public static string LoggedInto {
            get {
                return ResourceManager.GetString("LoggedInto", resourceCulture);
            }
        }
        
        public static string LoggedInto0OnWithFormat {
            get {
                return ResourceManager.GetString("LoggedInto0OnWithFormat", resourceCulture);
            }
        }
        
        public static string LoggedInToWithColon {
            get {
                return ResourceManager.GetString("LoggedInToWithColon", resourceCulture);
            }
        }
        
        public static string LoggingIntoAsWithFormat {
            get {
                return ResourceManager.GetString("LoggingIntoAsWithFormat", resourceCulture);
            }
        }
        
        public static string LogId {
            get {
                return ResourceManager.GetString("LogId", resourceCulture);
            }
        }
        
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string LoginAutomatically {
            get {
                return ResourceManager.GetString("LoginAutomatically", resourceCulture);
            }
        }
        
        public static string LoginCancelled {
            get {
                return ResourceManager.GetString("LoginCancelled", resourceCulture);
            }
        }
        
        public static string LoginError {
            get {
                return ResourceManager.GetString("LoginError", resourceCulture);
            }
        }
        
        public static string LoginPasswordWithColon {
            get {
                return ResourceManager.GetString("LoginPasswordWithColon", resourceCulture);
            }
        }
        
        public static string LoginTo {
            get {
                return ResourceManager.GetString("LoginTo", resourceCulture);
            }
        }
        
        public static string LoginUsernameWithColon {
            get {
                return ResourceManager.GetString("LoginUsernameWithColon", resourceCulture);
            }
        }
        
        public static string LoginUsingWithColon {
            get {
                return ResourceManager.GetString("LoginUsingWithColon", resourceCulture);
            }
        }
        
        public static string LoginUsingYourCredentials {
            get {
                return ResourceManager.GetString("LoginUsingYourCredentials", resourceCulture);
            }
        }
        
        public static string LoginUsingYourPelnerexInteractionCredentials {
            get {
                return ResourceManager.GetString("LoginUsingYourPelnerexInteractionCredentials", resourceCulture);
            }
        }
        
        public static string LoginWithColon {
            get {
                return ResourceManager.GetString("LoginWithColon", resourceCulture);
            }
        }
        
        public static string LogOut {
            get {
                return ResourceManager.GetString("LogOut", resourceCulture);
            }
        }
        
        public static string LogoutOneWord {
            get {
                return ResourceManager.GetString("LogoutOneWord", resourceCulture);
            }
        }
        
        public static string LogsApiRequestsAndCorrespondingRepliesFromEmailServiceProvider {
            get {
                return ResourceManager.GetString("LogsApiRequestsAndCorrespondingRepliesFromEmailServiceProvider", resourceCulture);
            }
        }
        
        public static string LogsAPIRequestsAndCorrespondingRepliesFromTheServiceProvider {
            get {
                return ResourceManager.GetString("LogsAPIRequestsAndCorrespondingRepliesFromTheServiceProvider", resourceCulture);
            }
        }
        
        public static string LogsOutClosesDownYourCurrentSessionAndQuitsApplication {
            get {
                return ResourceManager.GetString("LogsOutClosesDownYourCurrentSessionAndQuitsApplication", resourceCulture);
            }
        }
        
        public static string LogWithColon {
            get {
                return ResourceManager.GetString("LogWithColon", resourceCulture);
            }
        }
        
        public static string London {
            get {
                return ResourceManager.GetString("London", resourceCulture);
            }
        }
        
        public static string LongDate {
            get {
                return ResourceManager.GetString("LongDate", resourceCulture);
            }
        }
        
        public static string LongDateAndLongTime {
            get {
                return ResourceManager.GetString("LongDateAndLongTime", resourceCulture);
            }
        }
        
        public static string LongDateAndShortTime {
            get {
                return ResourceManager.GetString("LongDateAndShortTime", resourceCulture);
            }
        }
        
        public static string LongTime {
            get {
                return ResourceManager.GetString("LongTime", resourceCulture);
            }
        }
        
        public static string LooksForAValueWithinAttributesContent {
            get {
                return ResourceManager.GetString("LooksForAValueWithinAttributesContent", resourceCulture);
            }
        }
        
        public static string LookupKey {
            get {
                return ResourceManager.GetString("LookupKey", resourceCulture);
            }
        }
        
        public static string LookupKeyWithColon {
            get {
                return ResourceManager.GetString("LookupKeyWithColon", resourceCulture);
            }
        }
        
        public static string LookupTypeWithColon {
            get {
                return ResourceManager.GetString("LookupTypeWithColon", resourceCulture);
            }
        }
        
        public static string LostConnectionToServer {
            get {
                return ResourceManager.GetString("LostConnectionToServer", resourceCulture);
            }
        }
        
        public static string Lowest {
            get {
                return ResourceManager.GetString("Lowest", resourceCulture);
            }
        }
        
        public static string M {
            get {
                return ResourceManager.GetString("M", resourceCulture);
            }
        }
        
        public static string Machine {
            get {
                return ResourceManager.GetString("Machine", resourceCulture);
            }
        }
        
        public static string MachineCodeWithColon {
            get {
                return ResourceManager.GetString("MachineCodeWithColon", resourceCulture);
            }
        }
        
        public static string MachineLearning {
            get {
                return ResourceManager.GetString("MachineLearning", resourceCulture);
            }
        }
        
        public static string MachineLearningServiceAddressWithColon {
            get {
                return ResourceManager.GetString("MachineLearningServiceAddressWithColon", resourceCulture);
            }
        }
        
        public static string MachineName {
            get {
                return ResourceManager.GetString("MachineName", resourceCulture);
            }
        }
        
        public static string MachineNameTitle {
            get {
                return ResourceManager.GetString("MachineNameTitle", resourceCulture);
            }
        }
        
        public static string MachineWithColon {
            get {
                return ResourceManager.GetString("MachineWithColon", resourceCulture);
            }
        }
        
        public static string MaintainPublishedContentForWithColon {
            get {
                return ResourceManager.GetString("MaintainPublishedContentForWithColon", resourceCulture);
            }
        }
        
        public static string MaintenanceModeWithColon {
            get {
                return ResourceManager.GetString("MaintenanceModeWithColon", resourceCulture);
            }
        }
        
        public static string MakeCurrentPlanOrInteractionVisibleInCalendar {
            get {
                return ResourceManager.GetString("MakeCurrentPlanOrInteractionVisibleInCalendar", resourceCulture);
            }
        }
        
        public static string MakePageDefault {
            get {
                return ResourceManager.GetString("MakePageDefault", resourceCulture);
            }
        }
        
        public static string MakesThisDataProcessProjectAppearInToolboxWhenBuildingAudiencesAndInteractions {
            get {
                return ResourceManager.GetString("MakesThisDataProcessProjectAppearInToolboxWhenBuildingAudiencesAndInteractions", resourceCulture);
            }
        }
        
        public static string MakeTextLookLikeItWasMarkedWithAHighlighterPen {
            get {
                return ResourceManager.GetString("MakeTextLookLikeItWasMarkedWithAHighlighterPen", resourceCulture);
            }
        }
        
        public static string MakeTheSelectedTextBold {
            get {
                return ResourceManager.GetString("MakeTheSelectedTextBold", resourceCulture);
            }
        }
        
        public static string MakeTheSelectedTextBoxBold {
            get {
                return ResourceManager.GetString("MakeTheSelectedTextBoxBold", resourceCulture);
            }
        }
        
        public static string MakeYourRequiredChangesThenClickFinishToModifyThisAttribute {
            get {
                return ResourceManager.GetString("MakeYourRequiredChangesThenClickFinishToModifyThisAttribute", resourceCulture);
            }
        }
        
        public static string Manage {
            get {
                return ResourceManager.GetString("Manage", resourceCulture);
            }
        }
        
        public static string ManageAdditionalCaches {
            get {
                return ResourceManager.GetString("ManageAdditionalCaches", resourceCulture);
            }
        }
        
        public static string ManageAlerts {
            get {
                return ResourceManager.GetString("ManageAlerts", resourceCulture);
            }
        }
        
        public static string ManageAttributeValues {
            get {
                return ResourceManager.GetString("ManageAttributeValues", resourceCulture);
            }
        }
        
        public static string ManagedList {
            get {
                return ResourceManager.GetString("ManagedList", resourceCulture);
            }
        }
        
        public static string ManagedLists {
            get {
                return ResourceManager.GetString("ManagedLists", resourceCulture);
            }
        }
        
        public static string ManagedListWithColon {
            get {
                return ResourceManager.GetString("ManagedListWithColon", resourceCulture);
            }
        }
        
        public static string ManageEmailOffersProperties {
            get {
                return ResourceManager.GetString("ManageEmailOffersProperties", resourceCulture);
            }
        }
        
        public static string ManageEngagementGroupAndActivityContactRulesWithFormat {
            get {
                return ResourceManager.GetString("ManageEngagementGroupAndActivityContactRulesWithFormat", resourceCulture);
            }
        }
        
        public static string ManageEngagementGroupContactRules {
            get {
                return ResourceManager.GetString("ManageEngagementGroupContactRules", resourceCulture);
            }
        }
        
        public static string ManageFileApproval {
            get {
                return ResourceManager.GetString("ManageFileApproval", resourceCulture);
            }
        }
        
        public static string ManageFulfillmentOptions {
            get {
                return ResourceManager.GetString("ManageFulfillmentOptions", resourceCulture);
            }
        }
        
        public static string ManageFullfillmentOptions {
            get {
                return ResourceManager.GetString("ManageFullfillmentOptions", resourceCulture);
            }
        }
        
        public static string ManageGroups {
            get {
                return ResourceManager.GetString("ManageGroups", resourceCulture);
            }
        }
        
        public static string ManageKeys {
            get {
                return ResourceManager.GetString("ManageKeys", resourceCulture);
            }
        }
        
        public static string ManageListValues {
            get {
                return ResourceManager.GetString("ManageListValues", resourceCulture);
            }
        }
        
        public static string ManageLookups {
            get {
                return ResourceManager.GetString("ManageLookups", resourceCulture);
            }
        }
        
        public static string Management {
            get {
                return ResourceManager.GetString("Management", resourceCulture);
            }
        }
        
        public static string ManageMetadata {
            get {
                return ResourceManager.GetString("ManageMetadata", resourceCulture);
            }
        }
        
        public static string ManageMetadataForThisFile {
            get {
                return ResourceManager.GetString("ManageMetadataForThisFile", resourceCulture);
            }
        }
        
        public static string ManageMetadataForThisListAsset {
            get {
                return ResourceManager.GetString("ManageMetadataForThisListAsset", resourceCulture);
            }
        }
        
        public static string ManageMetadataForThisMessageSlot {
            get {
                return ResourceManager.GetString("ManageMetadataForThisMessageSlot", resourceCulture);
            }
        }
        
        public static string ManageParameters {
            get {
                return ResourceManager.GetString("ManageParameters", resourceCulture);
            }
        }
        
        public static string ManageParametersForThisAudience {
            get {
                return ResourceManager.GetString("ManageParametersForThisAudience", resourceCulture);
            }
        }
        
        public static string ManagePlaceholders {
            get {
                return ResourceManager.GetString("ManagePlaceholders", resourceCulture);
            }
        }
        
        public static string ManagePlaceholdersForThisAudience {
            get {
                return ResourceManager.GetString("ManagePlaceholdersForThisAudience", resourceCulture);
            }
        }
        
        public static string ManageSeedGroupsForTheSelectedSeed {
            get {
                return ResourceManager.GetString("ManageSeedGroupsForTheSelectedSeed", resourceCulture);
            }
        }
        
        public static string ManagesSeedGroupsAssignedToTheSelectedSeed {
            get {
                return ResourceManager.GetString("ManagesSeedGroupsAssignedToTheSelectedSeed", resourceCulture);
            }
        }
        
        public static string ManageSuppressionTables {
            get {
                return ResourceManager.GetString("ManageSuppressionTables", resourceCulture);
            }
        }
        
        public static string ManageSuppressionTablesCollections {
            get {
                return ResourceManager.GetString("ManageSuppressionTablesCollections", resourceCulture);
            }
        }
        
        public static string ManageTables {
            get {
                return ResourceManager.GetString("ManageTables", resourceCulture);
            }
        }
        
        public static string ManageTestParameters {
            get {
                return ResourceManager.GetString("ManageTestParameters", resourceCulture);
            }
        }
        
        public static string ManageTestParametersForThisRule {
            get {
                return ResourceManager.GetString("ManageTestParametersForThisRule", resourceCulture);
            }
        }
        
        public static string ManageTestPlaceholders {
            get {
                return ResourceManager.GetString("ManageTestPlaceholders", resourceCulture);
            }
        }
        
        public static string ManageTestPlaceholdersForThisRule {
            get {
                return ResourceManager.GetString("ManageTestPlaceholdersForThisRule", resourceCulture);
            }
        }
    }
}
