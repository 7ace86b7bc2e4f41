#pragma warning disable 1591

namespace PelneRex.Client.Globalization {
    public partial class Shared {

        public static string LoadingResults {
            get {
                return ResourceManager.GetString("LoadingResults", resourceCulture);
            }
        }

        public static string LoadingValues {
            get {
                return ResourceManager.GetString("LoadingValues", resourceCulture);
            }
        }
        
        public static string LoadingSampleDataWithEllipsis {
            get {
                return ResourceManager.GetString("LoadingSampleDataWithEllipsis", resourceCulture);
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
        
        public static string ManageTheListOfSuppressionTables {
            get {
                return ResourceManager.GetString("ManageTheListOfSuppressionTables", resourceCulture);
            }
        }
        
        public static string ManageUser {
            get {
                return ResourceManager.GetString("ManageUser", resourceCulture);
            }
        }
        
        public static string ManageUserGroup {
            get {
                return ResourceManager.GetString("ManageUserGroup", resourceCulture);
            }
        }
        
        public static string ManageUserProfile {
            get {
                return ResourceManager.GetString("ManageUserProfile", resourceCulture);
            }
        }
        
        public static string ManageValuesWithEllipsis {
            get {
                return ResourceManager.GetString("ManageValuesWithEllipsis", resourceCulture);
            }
        }
        
        public static string ManageViewClientAndClusterExecutionRules {
            get {
                return ResourceManager.GetString("ManageViewClientAndClusterExecutionRules", resourceCulture);
            }
        }
        
        public static string ManageViewClusterExecutionRules {
            get {
                return ResourceManager.GetString("ManageViewClusterExecutionRules", resourceCulture);
            }
        }
        
        public static string ManageViewEnabledStatusAtClientCluster {
            get {
                return ResourceManager.GetString("ManageViewEnabledStatusAtClientCluster", resourceCulture);
            }
        }
        
        public static string ManageWiki {
            get {
                return ResourceManager.GetString("ManageWiki", resourceCulture);
            }
        }
        
        public static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }
        
        public static string ManuallyFixRootFolderThatIsAccessibleViaThisProvider {
            get {
                return ResourceManager.GetString("ManuallyFixRootFolderThatIsAccessibleViaThisProvider", resourceCulture);
            }
        }
        
        public static string ManuallyFixTheRootFolderThatIsAccessibleViaThisProviderAndUsedForTheNORTALIAFileSystem {
            get {
                return ResourceManager.GetString("ManuallyFixTheRootFolderThatIsAccessibleViaThisProviderAndUsedForTheNORTALIAFileSystem", resourceCulture);
            }
        }
        
        public static string ManuallyInitiatesContactWithOutboundFilterTargets {
            get {
                return ResourceManager.GetString("ManuallyInitiatesContactWithOutboundFilterTargets", resourceCulture);
            }
        }
        
        public static string ManuallySetRootFolderWithColon {
            get {
                return ResourceManager.GetString("ManuallySetRootFolderWithColon", resourceCulture);
            }
        }
        
        public static string MapAPIKeyWithColon {
            get {
                return ResourceManager.GetString("MapAPIKeyWithColon", resourceCulture);
            }
        }

        public static string MapColumn {
             get {
                return ResourceManager.GetString("MapColumn", resourceCulture);
            }
        }

        public static string MapColumnWithColon {
            get {
                return ResourceManager.GetString("MapColumnWithColon", resourceCulture);
            }
        }

        public static string MapItem {
            get {
                return ResourceManager.GetString("MapItem", resourceCulture);
            }
        }

        public static string MapItemAttribute {
            get {
                return ResourceManager.GetString("MapItemAttribute", resourceCulture);
            }
        }
        
        public static string MappingOfVisitorProfileDataParametersToKeysInTheDataWarehouse {
            get {
                return ResourceManager.GetString("MappingOfVisitorProfileDataParametersToKeysInTheDataWarehouse", resourceCulture);
            }
        }
        
        public static string MapsToWithColon {
            get {
                return ResourceManager.GetString("MapsToWithColon", resourceCulture);
            }
        }

        public static string MarineSlice {
            get {
                return ResourceManager.GetString("MarineSlice", resourceCulture);
            }
        }
        
        public static string MarketingEmailsWillIncludeOptOutInformationWhenDeliveredOperationalWillNot {
            get {
                return ResourceManager.GetString("MarketingEmailsWillIncludeOptOutInformationWhenDeliveredOperationalWillNot", resourceCulture);
            }
        }
        
        public static string MarketingSmsMessagesWillIncludeOptOutInformationWhenDeliveredOperationalWillNot {
            get {
                return ResourceManager.GetString("MarketingSmsMessagesWillIncludeOptOutInformationWhenDeliveredOperationalWillNot", resourceCulture);
            }
        }
        
        public static string MaskedEdit {
            get {
                return ResourceManager.GetString("MaskedEdit", resourceCulture);
            }
        }

        public static string MasterKeyAlternativeNamesWithColon {
            get {
                return ResourceManager.GetString("MasterKeyAlternativeNamesWithColon", resourceCulture);
            }
        }
        
        public static string MasterKeyWithColon {
            get {
                return ResourceManager.GetString("MasterKeyWithColon", resourceCulture);
            }
        }
        
        public static string MasterNode {
            get {
                return ResourceManager.GetString("MasterNode", resourceCulture);
            }
        }
        
        public static string MasterNodeNotRegistered {
            get {
                return ResourceManager.GetString("MasterNodeNotRegistered", resourceCulture);
            }
        }
        
        public static string MasterNodeRegistered {
            get {
                return ResourceManager.GetString("MasterNodeRegistered", resourceCulture);
            }
        }
        
        public static string MasterNodeRoleDisabled {
            get {
                return ResourceManager.GetString("MasterNodeRoleDisabled", resourceCulture);
            }
        }
        
        public static string MasterNodeWithColon {
            get {
                return ResourceManager.GetString("MasterNodeWithColon", resourceCulture);
            }
        }
        
        public static string Mathematical {
            get {
                return ResourceManager.GetString("Mathematical", resourceCulture);
            }
        }
        
        public static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        public static string MAXIMUMAllCaps {
            get {
                return ResourceManager.GetString("MAXIMUMAllCaps", resourceCulture);
            }
        }
        
        public static string MaximumAmountOfAllowedCellsWasReachedWithFormat {
            get {
                return ResourceManager.GetString("MaximumAmountOfAllowedCellsWasReachedWithFormat", resourceCulture);
            }
        }
        
        public static string MaximumAmountOfValuesReached {
            get {
                return ResourceManager.GetString("MaximumAmountOfValuesReached", resourceCulture);
            }
        }
        
        public static string MaximumBatchSizeOfRecordsSentToRealtimeWebServiceForImportingIntoRealtimeCache {
            get {
                return ResourceManager.GetString("MaximumBatchSizeOfRecordsSentToRealtimeWebServiceForImportingIntoRealtimeCache", resourceCulture);
            }
        }
        
        public static string MaximumNumberOfClients {
            get {
                return ResourceManager.GetString("MaximumNumberOfClients", resourceCulture);
            }
        }
        
        public static string MaximumNumberOfLinesShown {
            get {
                return ResourceManager.GetString("MaximumNumberOfLinesShown", resourceCulture);
            }
        }
        
        public static string MaximumNumberOfParallelThreadsToBeUsedForImportingDataIntoRealtimeCache {
            get {
                return ResourceManager.GetString("MaximumNumberOfParallelThreadsToBeUsedForImportingDataIntoRealtimeCache", resourceCulture);
            }
        }
        
        public static string MaximumNumberOfRowsWithColon {
            get {
                return ResourceManager.GetString("MaximumNumberOfRowsWithColon", resourceCulture);
            }
        }
        
        public static string MaximumOfSwitchesCanBeComparedAtSameTime {
            get {
                return ResourceManager.GetString("MaximumOfSwitchesCanBeComparedAtSameTime", resourceCulture);
            }
        }
        
        public static string MaximumPointValue {
            get {
                return ResourceManager.GetString("MaximumPointValue", resourceCulture);
            }
        }
        
        public static string MaximumSizeWithColon {
            get {
                return ResourceManager.GetString("MaximumSizeWithColon", resourceCulture);
            }
        }
        
        public static string MaximumTargetLimitWithColon {
            get {
                return ResourceManager.GetString("MaximumTargetLimitWithColon", resourceCulture);
            }
        }
        
        public static string MaximumTimeInMinutesBetweenDisplayingContentAndRegisteringGoal {
            get {
                return ResourceManager.GetString("MaximumTimeInMinutesBetweenDisplayingContentAndRegisteringGoal", resourceCulture);
            }
        }
        
        public static string MaximumVolumeWithColon {
            get {
                return ResourceManager.GetString("MaximumVolumeWithColon", resourceCulture);
            }
        }
        
        public static string MaximumWithColon {
            get {
                return ResourceManager.GetString("MaximumWithColon", resourceCulture);
            }
        }
        
        public static string MaxLengthWithColon {
            get {
                return ResourceManager.GetString("MaxLengthWithColon", resourceCulture);
            }
        }
        
        public static string MaxSampleOptionalWithColon {
            get {
                return ResourceManager.GetString("MaxSampleOptionalWithColon", resourceCulture);
            }
        }
        
        public static string MaxWorkload {
            get {
                return ResourceManager.GetString("MaxWorkload", resourceCulture);
            }
        }

        public static string Measurement {
            get {
                return ResourceManager.GetString("Measurement", resourceCulture);
            }
        }

        public static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        public static string MemberOf {
            get {
                return ResourceManager.GetString("MemberOf", resourceCulture);
            }
        }

        public static string MemberOfGroups {
            get {
                return ResourceManager.GetString("MemberOfGroups", resourceCulture);
            }
        }
        
        public static string MemoryTools {
            get {
                return ResourceManager.GetString("MemoryTools", resourceCulture);
            }
        }

        public static string Merge {
            get {
                return ResourceManager.GetString("Merge", resourceCulture);
            }
        }

        public static string MergeCells {
            get {
                return ResourceManager.GetString("MergeCells", resourceCulture);
            }
        }

        public static string MergeTheSelectedCellsIntoOneCell {
            get {
                return ResourceManager.GetString("MergeTheSelectedCellsIntoOneCell", resourceCulture);
            }
        }

        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }

        public static string MessageActionWithColon {
            get {
                return ResourceManager.GetString("MessageActionWithColon", resourceCulture);
            }
        }

        public static string MessageAllocationCappingWithColon {
            get {
                return ResourceManager.GetString("MessageAllocationCappingWithColon", resourceCulture);
            }
        }

        public static string MessageCopiedToClipboard {
            get {
                return ResourceManager.GetString("MessageCopiedToClipboard", resourceCulture);
            }
        }

        public static string MessageExpiryDaysWithColon {
            get {
                return ResourceManager.GetString("MessageExpiryDaysWithColon", resourceCulture);
            }
        }

        public static string MessageHistory {
            get {
                return ResourceManager.GetString("MessageHistory", resourceCulture);
            }
        }
        
        public static string MessageHistoryDecisionCriterion {
            get {
                return ResourceManager.GetString("MessageHistoryDecisionCriterion", resourceCulture);
            }
        }
        
        public static string MessageHistoryRefreshIntervalWithColon {
            get {
                return ResourceManager.GetString("MessageHistoryRefreshIntervalWithColon", resourceCulture);
            }
        }
        
        public static string MessageHistoryRule {
            get {
                return ResourceManager.GetString("MessageHistoryRule", resourceCulture);
            }
        }
        
        public static string MessageImpressions {
            get {
                return ResourceManager.GetString("MessageImpressions", resourceCulture);
            }
        }
        
        public static string MessageImpressionsByMessageSlot {
            get {
                return ResourceManager.GetString("MessageImpressionsByMessageSlot", resourceCulture);
            }
        }
        
        public static string MessageImpressionsByMessageSlotOverTime {
            get {
                return ResourceManager.GetString("MessageImpressionsByMessageSlotOverTime", resourceCulture);
            }
        }
        
        public static string MessageImpressionsOverTime {
            get {
                return ResourceManager.GetString("MessageImpressionsOverTime", resourceCulture);
            }
        }
        
        public static string MessageList {
            get {
                return ResourceManager.GetString("MessageList", resourceCulture);
            }
        }
        
        public static string MessageListDesigner {
            get {
                return ResourceManager.GetString("MessageListDesigner", resourceCulture);
            }
        }
        
        public static string MessageListDesignerWorkspace {
            get {
                return ResourceManager.GetString("MessageListDesignerWorkspace", resourceCulture);
            }
        }
        
        public static string MessageListHasIssuesThatMustBeCorrectedBeforeItCanBeEnabled {
            get {
                return ResourceManager.GetString("MessageListHasIssuesThatMustBeCorrectedBeforeItCanBeEnabled", resourceCulture);
            }
        }
        
        public static string MessageListHasNeverBeenEnabled {
            get {
                return ResourceManager.GetString("MessageListHasNeverBeenEnabled", resourceCulture);
            }
        }
        
        public static string MessageListIsCurrently {
            get {
                return ResourceManager.GetString("MessageListIsCurrently", resourceCulture);
            }
        }
        
        public static string MessageListLowercase {
            get {
                return ResourceManager.GetString("MessageListLowercase", resourceCulture);
            }
        }
        
        public static string MessageListMustBeApproved {
            get {
                return ResourceManager.GetString("MessageListMustBeApproved", resourceCulture);
            }
        }
        
        public static string MessageListResultsForWorkflowIdWithFormat {
            get {
                return ResourceManager.GetString("MessageListResultsForWorkflowIdWithFormat", resourceCulture);
            }
        }
        
        public static string MessageLists {
            get {
                return ResourceManager.GetString("MessageLists", resourceCulture);
            }
        }
        
        public static string MessageListsReport {
            get {
                return ResourceManager.GetString("MessageListsReport", resourceCulture);
            }
        }
        
        public static string MessageListStatus {
            get {
                return ResourceManager.GetString("MessageListStatus", resourceCulture);
            }
        }
        
        public static string MessageListsWithColon {
            get {
                return ResourceManager.GetString("MessageListsWithColon", resourceCulture);
            }
        }

        public static string MessageListTracker {
            get {
                return ResourceManager.GetString("MessageListTracker", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
