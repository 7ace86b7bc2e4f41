namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string Readwrite {
            get {
                return ResourceManager.GetString("Readwrite", resourceCulture);
            }
        }
        
        public static string ReadyToSendSomeEmails {
            get {
                return ResourceManager.GetString("ReadyToSendSomeEmails", resourceCulture);
            }
        }
        
        public static string Realtime {
            get {
                return ResourceManager.GetString("Realtime", resourceCulture);
            }
        }
        
        public static string RealtimeAgentAddressWithColon {
            get {
                return ResourceManager.GetString("RealtimeAgentAddressWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeAgentAuthenticationTokenWithColon {
            get {
                return ResourceManager.GetString("RealtimeAgentAuthenticationTokenWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeCache {
            get {
                return ResourceManager.GetString("RealtimeCache", resourceCulture);
            }
        }
        
        public static string RealtimeCacheAttributes {
            get {
                return ResourceManager.GetString("RealtimeCacheAttributes", resourceCulture);
            }
        }
        
        public static string RealtimeCacheOffer {
            get {
                return ResourceManager.GetString("RealtimeCacheOffer", resourceCulture);
            }
        }
        
        public static string RealtimeDecision {
            get {
                return ResourceManager.GetString("RealtimeDecision", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionDesigner {
            get {
                return ResourceManager.GetString("RealtimeDecisionDesigner", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionLowerCase {
            get {
                return ResourceManager.GetString("RealtimeDecisionLowerCase", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionRule {
            get {
                return ResourceManager.GetString("RealtimeDecisionRule", resourceCulture);
            }
        }
        
        public static string RealtimeDecisions {
            get {
                return ResourceManager.GetString("RealtimeDecisions", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionsOrDecisionRules {
            get {
                return ResourceManager.GetString("RealtimeDecisionsOrDecisionRules", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionTypeWithColon {
            get {
                return ResourceManager.GetString("RealtimeDecisionTypeWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionValidation {
            get {
                return ResourceManager.GetString("RealtimeDecisionValidation", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionWithColon {
            get {
                return ResourceManager.GetString("RealtimeDecisionWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeDecisionWorkspace {
            get {
                return ResourceManager.GetString("RealtimeDecisionWorkspace", resourceCulture);
            }
        }
        
        public static string RealtimeDynamicAsset {
            get {
                return ResourceManager.GetString("RealtimeDynamicAsset", resourceCulture);
            }
        }
        
        public static string RealtimeLookup {
            get {
                return ResourceManager.GetString("RealtimeLookup", resourceCulture);
            }
        }
        
        public static string RealtimeMasterKey {
            get {
                return ResourceManager.GetString("RealtimeMasterKey", resourceCulture);
            }
        }
        
        public static string RealtimeMasterKeyWithColon {
            get {
                return ResourceManager.GetString("RealtimeMasterKeyWithColon", resourceCulture);
            }
        }
        
        public static string RealtimePluginAssemblyWithColon {
            get {
                return ResourceManager.GetString("RealtimePluginAssemblyWithColon", resourceCulture);
            }
        }
        
        public static string RealtimePluginFactoryTypeWithColon {
            get {
                return ResourceManager.GetString("RealtimePluginFactoryTypeWithColon", resourceCulture);
            }
        }
        
        public static string RealtimePluginNameWithColon {
            get {
                return ResourceManager.GetString("RealtimePluginNameWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeQueueProviders {
            get {
                return ResourceManager.GetString("RealtimeQueueProviders", resourceCulture);
            }
        }
        
        public static string RealtimeRecommendationNameWithColon {
            get {
                return ResourceManager.GetString("RealtimeRecommendationNameWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeReport {
            get {
                return ResourceManager.GetString("RealtimeReport", resourceCulture);
            }
        }
        
        public static string RealtimeTracker {
            get {
                return ResourceManager.GetString("RealtimeTracker", resourceCulture);
            }
        }
        
        public static string RealtimeTrackerError {
            get {
                return ResourceManager.GetString("RealtimeTrackerError", resourceCulture);
            }
        }
        
        public static string ReAnalyze {
            get {
                return ResourceManager.GetString("ReAnalyze", resourceCulture);
            }
        }
        
        public static string ReAnalyzeCannotBePerformedIfDataProjectIsRunning {
            get {
                return ResourceManager.GetString("ReAnalyzeCannotBePerformedIfDataProjectIsRunning", resourceCulture);
            }
        }
        
        public static string ReAnalyzeRequiresAValidDataProjectContainingNoUnsavedChanges {
            get {
                return ResourceManager.GetString("ReAnalyzeRequiresAValidDataProjectContainingNoUnsavedChanges", resourceCulture);
            }
        }
        
        public static string ReceivedMessageVia {
            get {
                return ResourceManager.GetString("ReceivedMessageVia", resourceCulture);
            }
        }
        
        public static string Recent {
            get {
                return ResourceManager.GetString("Recent", resourceCulture);
            }
        }
        
        public static string RecentDashboards {
            get {
                return ResourceManager.GetString("RecentDashboards", resourceCulture);
            }
        }
        
        public static string RecentErrorsAndWarnings {
            get {
                return ResourceManager.GetString("RecentErrorsAndWarnings", resourceCulture);
            }
        }
        
        public static string RecentInstances {
            get {
                return ResourceManager.GetString("RecentInstances", resourceCulture);
            }
        }
        
        public static string RecentItem {
            get {
                return ResourceManager.GetString("RecentItem", resourceCulture);
            }
        }
        
        public static string RecentItemCannotBeOpenedAsItIsAnExternalFile {
            get {
                return ResourceManager.GetString("RecentItemCannotBeOpenedAsItIsAnExternalFile", resourceCulture);
            }
        }
        
        public static string RecentItems {
            get {
                return ResourceManager.GetString("RecentItems", resourceCulture);
            }
        }
        
        public static string RecentlyAccessed {
            get {
                return ResourceManager.GetString("RecentlyAccessed", resourceCulture);
            }
        }
        
        public static string RecentlyAccessedFiles {
            get {
                return ResourceManager.GetString("RecentlyAccessedFiles", resourceCulture);
            }
        }
        
        public static string RecentlyAccessedFilesProperCase {
            get {
                return ResourceManager.GetString("RecentlyAccessedFilesProperCase", resourceCulture);
            }
        }
        
        public static string RecentlySaved {
            get {
                return ResourceManager.GetString("RecentlySaved", resourceCulture);
            }
        }
        
        public static string RecentlySavedFiles {
            get {
                return ResourceManager.GetString("RecentlySavedFiles", resourceCulture);
            }
        }
        
        public static string RecentlySavedFilesProperCase {
            get {
                return ResourceManager.GetString("RecentlySavedFilesProperCase", resourceCulture);
            }
        }
        
        public static string RecentlySavedWikiPages {
            get {
                return ResourceManager.GetString("RecentlySavedWikiPages", resourceCulture);
            }
        }
        
        public static string RecentlySavedWikiPagesProperCase {
            get {
                return ResourceManager.GetString("RecentlySavedWikiPagesProperCase", resourceCulture);
            }
        }
        
        public static string RecentPulses {
            get {
                return ResourceManager.GetString("RecentPulses", resourceCulture);
            }
        }
        
        public static string RecentReports {
            get {
                return ResourceManager.GetString("RecentReports", resourceCulture);
            }
        }
        
        public static string RecipientEmailPreview {
            get {
                return ResourceManager.GetString("RecipientEmailPreview", resourceCulture);
            }
        }
        
        public static string RecommendationsQueuePathWithColon {
            get {
                return ResourceManager.GetString("RecommendationsQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string Records {
            get {
                return ResourceManager.GetString("Records", resourceCulture);
            }
        }
        
        public static string RecordsAllTargetedRecordsInOfferHistoryTables {
            get {
                return ResourceManager.GetString("RecordsAllTargetedRecordsInOfferHistoryTables", resourceCulture);
            }
        }
        
        public static string RecordsExported {
            get {
                return ResourceManager.GetString("RecordsExported", resourceCulture);
            }
        }
        
        public static string RecordsTargeted {
            get {
                return ResourceManager.GetString("RecordsTargeted", resourceCulture);
            }
        }
        
        public static string RecordsTargetedBySelectedEngagementGroupsWillNotBeTargetedByCurrentEngagementGroupActivities {
            get {
                return ResourceManager.GetString("RecordsTargetedBySelectedEngagementGroupsWillNotBeTargetedByCurrentEngagementGroupActivi" +
                        "ties", resourceCulture);
            }
        }
        
        public static string RecordsTargetedByWithColon {
            get {
                return ResourceManager.GetString("RecordsTargetedByWithColon", resourceCulture);
            }
        }
        
        public static string Rectangle {
            get {
                return ResourceManager.GetString("Rectangle", resourceCulture);
            }
        }
        
        public static string Recurrence {
            get {
                return ResourceManager.GetString("Recurrence", resourceCulture);
            }
        }
        
        public static string RecurrencePattern {
            get {
                return ResourceManager.GetString("RecurrencePattern", resourceCulture);
            }
        }
        
        public static string Recurring {
            get {
                return ResourceManager.GetString("Recurring", resourceCulture);
            }
        }
        
        public static string RecurringTriggerStartingAt0WithFormat {
            get {
                return ResourceManager.GetString("RecurringTriggerStartingAt0WithFormat", resourceCulture);
            }
        }
        
        public static string RecurringTriggerWillStopFiringIfThisLimitIsReachedOrExceeded {
            get {
                return ResourceManager.GetString("RecurringTriggerWillStopFiringIfThisLimitIsReachedOrExceeded", resourceCulture);
            }
        }
        
        public static string RecycleBinTitle {
            get {
                return ResourceManager.GetString("RecycleBinTitle", resourceCulture);
            }
        }
        
        public static string RecycledItems {
            get {
                return ResourceManager.GetString("RecycledItems", resourceCulture);
            }
        }
        
        public static string Red {
            get {
                return ResourceManager.GetString("Red", resourceCulture);
            }
        }
        
        public static string RedirectLandingPageWithColon {
            get {
                return ResourceManager.GetString("RedirectLandingPageWithColon", resourceCulture);
            }
        }
        
        public static string RedirectToALandingPageWithColon {
            get {
                return ResourceManager.GetString("RedirectToALandingPageWithColon", resourceCulture);
            }
        }
        
        public static string RedirectUrlCopiedToClipboard {
            get {
                return ResourceManager.GetString("RedirectUrlCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string RedirectUrlWithColon {
            get {
                return ResourceManager.GetString("RedirectUrlWithColon", resourceCulture);
            }
        }
        
        public static string RedisCacheConnectionString {
            get {
                return ResourceManager.GetString("RedisCacheConnectionString", resourceCulture);
            }
        }
        
        public static string Redo {
            get {
                return ResourceManager.GetString("Redo", resourceCulture);
            }
        }
        
        public static string RedoTheMostRecentlyUndoneAction {
            get {
                return ResourceManager.GetString("RedoTheMostRecentlyUndoneAction", resourceCulture);
            }
        }
        
        public static string PelnerexDataManagementProjectStubGeneratedAndSaved {
            get {
                return ResourceManager.GetString("PelnerexDataManagementProjectStubGeneratedAndSaved", resourceCulture);
            }
        }
        
        public static string PelneRexDMProject {
            get {
                return ResourceManager.GetString("PelneRexDMProject", resourceCulture);
            }
        }
        
        public static string PelnerexDmProjectDlpallFiles {
            get {
                return ResourceManager.GetString("PelnerexDmProjectDlpallFiles", resourceCulture);
            }
        }
        
        public static string PelneRexGlobalBlog {
            get {
                return ResourceManager.GetString("PelneRexGlobalBlog", resourceCulture);
            }
        }
        
        public static string PelneRexGlobalInc {
            get {
                return ResourceManager.GetString("PelneRexGlobalInc", resourceCulture);
            }
        }
        
        public static string PelnerexInteraction {
            get {
                return ResourceManager.GetString("PelnerexInteraction", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionClientRequiresAnUpdateThatCannotBePerformedAutomatically {
            get {
                return ResourceManager.GetString("PelnerexInteractionClientRequiresAnUpdateThatCannotBePerformedAutomatically", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionComesWithDynamicHomePage {
            get {
                return ResourceManager.GetString("PelneRexInteractionComesWithDynamicHomePage", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionCredentials {
            get {
                return ResourceManager.GetString("PelnerexInteractionCredentials", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionDashUpdate {
            get {
                return ResourceManager.GetString("PelneRexInteractionDashUpdate", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionDiagnosticsInformation {
            get {
                return ResourceManager.GetString("PelnerexInteractionDiagnosticsInformation", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionFiles {
            get {
                return ResourceManager.GetString("PelnerexInteractionFiles", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionFileSystemAllowsYouToSaveAudienceDefinitionsAsSelectionRuleAndAudienceFiles {
            get {
                return ResourceManager.GetString("PelnerexInteractionFileSystemAllowsYouToSaveAudienceDefinitionsAsSelectionRuleAndAudienc" +
                        "eFiles", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionInterfaceInWhichAudienceIsCreatedAndEdited {
            get {
                return ResourceManager.GetString("PelnerexInteractionInterfaceInWhichAudienceIsCreatedAndEdited", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionJoins {
            get {
                return ResourceManager.GetString("PelnerexInteractionJoins", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionLogin {
            get {
                return ResourceManager.GetString("PelnerexInteractionLogin", resourceCulture);
            }
        }
        
        public static string PelnerexInteractionNewPulse {
            get {
                return ResourceManager.GetString("PelnerexInteractionNewPulse", resourceCulture);
            }
        }
        
        public static string PelnerexJoins {
            get {
                return ResourceManager.GetString("PelnerexJoins", resourceCulture);
            }
        }
        
        public static string ReEnable {
            get {
                return ResourceManager.GetString("ReEnable", resourceCulture);
            }
        }
        
        public static string ReEnableCurrentMessageListVersion {
            get {
                return ResourceManager.GetString("ReEnableCurrentMessageListVersion", resourceCulture);
            }
        }
        
        public static string ReevaluationIntervalHoursWithColon {
            get {
                return ResourceManager.GetString("ReevaluationIntervalHoursWithColon", resourceCulture);
            }
        }
        
        public static string ReferenceTableWithColon {
            get {
                return ResourceManager.GetString("ReferenceTableWithColon", resourceCulture);
            }
        }
        
        public static string Referrals {
            get {
                return ResourceManager.GetString("Referrals", resourceCulture);
            }
        }
        
        public static string RefineAudience {
            get {
                return ResourceManager.GetString("RefineAudience", resourceCulture);
            }
        }
        
        public static string RefineBasedOnHavingBeenContactedbyANamedfulfillmentActivity {
            get {
                return ResourceManager.GetString("RefineBasedOnHavingBeenContactedbyANamedfulfillmentActivity", resourceCulture);
            }
        }
        
        public static string RefineBasedOnHavingBeencontactedbyANamedoffer {
            get {
                return ResourceManager.GetString("RefineBasedOnHavingBeencontactedbyANamedoffer", resourceCulture);
            }
        }
        
        public static string RefineBasedOnHavingBeenContactedinANamedinteraction {
            get {
                return ResourceManager.GetString("RefineBasedOnHavingBeenContactedinANamedinteraction", resourceCulture);
            }
        }
        
        public static string RefineBasedOnHavingBeenTargetedinANamedaudienceSegment {
            get {
                return ResourceManager.GetString("RefineBasedOnHavingBeenTargetedinANamedaudienceSegment", resourceCulture);
            }
        }
        
        public static string RefineBasedOnNumberOfTimesContacted {
            get {
                return ResourceManager.GetString("RefineBasedOnNumberOfTimesContacted", resourceCulture);
            }
        }
        
        public static string RefineBasedOnWhetherTargetedByASelectionRule {
            get {
                return ResourceManager.GetString("RefineBasedOnWhetherTargetedByASelectionRule", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string Refresh0ManagedListsWithFormat {
            get {
                return ResourceManager.GetString("Refresh0ManagedListsWithFormat", resourceCulture);
            }
        }
        
        public static string Refresh0ManagedListWithFormat {
            get {
                return ResourceManager.GetString("Refresh0ManagedListWithFormat", resourceCulture);
            }
        }
        
        public static string RefreshAll {
            get {
                return ResourceManager.GetString("RefreshAll", resourceCulture);
            }
        }
        
        public static string RefreshApprovalStatus {
            get {
                return ResourceManager.GetString("RefreshApprovalStatus", resourceCulture);
            }
        }
        
        public static string RefreshAudienceInstanceStatus {
            get {
                return ResourceManager.GetString("RefreshAudienceInstanceStatus", resourceCulture);
            }
        }
        
        public static string RefreshCalendar {
            get {
                return ResourceManager.GetString("RefreshCalendar", resourceCulture);
            }
        }
        
        public static string RefreshCount {
            get {
                return ResourceManager.GetString("RefreshCount", resourceCulture);
            }
        }
        
        public static string RefreshCountOfRecordsTargetedByThisSelectionRule {
            get {
                return ResourceManager.GetString("RefreshCountOfRecordsTargetedByThisSelectionRule", resourceCulture);
            }
        }
        
        public static string RefreshCountProperCase {
            get {
                return ResourceManager.GetString("RefreshCountProperCase", resourceCulture);
            }
        }
        
        public static string RefreshDropOffCountsOfRecordsTargetedByThisSelectionRule {
            get {
                return ResourceManager.GetString("RefreshDropOffCountsOfRecordsTargetedByThisSelectionRule", resourceCulture);
            }
        }
        
        public static string RefreshesListOfJoinsFromDatabase {
            get {
                return ResourceManager.GetString("RefreshesListOfJoinsFromDatabase", resourceCulture);
            }
        }
        
        public static string RefreshesListOfJoinsFromDatabaseWithFormat {
            get {
                return ResourceManager.GetString("RefreshesListOfJoinsFromDatabaseWithFormat", resourceCulture);
            }
        }
        
        public static string RefreshesTemplateAndListOfCellsUsingLatestVersionOfChosenHtmlTemplate {
            get {
                return ResourceManager.GetString("RefreshesTemplateAndListOfCellsUsingLatestVersionOfChosenHtmlTemplate", resourceCulture);
            }
        }
        
        public static string RefreshesTheValuesInTheValueList {
            get {
                return ResourceManager.GetString("RefreshesTheValuesInTheValueList", resourceCulture);
            }
        }
        
        public static string RefreshesTheValuesInTheValueLists {
            get {
                return ResourceManager.GetString("RefreshesTheValuesInTheValueLists", resourceCulture);
            }
        }
        
        public static string RefreshesValuesInManagedList {
            get {
                return ResourceManager.GetString("RefreshesValuesInManagedList", resourceCulture);
            }
        }
        
        public static string RefreshesValuesInManagedLists {
            get {
                return ResourceManager.GetString("RefreshesValuesInManagedLists", resourceCulture);
            }
        }
        
        public static string RefreshExternalSubscriptionGroups {
            get {
                return ResourceManager.GetString("RefreshExternalSubscriptionGroups", resourceCulture);
            }
        }
        
        public static string RefreshFailed {
            get {
                return ResourceManager.GetString("RefreshFailed", resourceCulture);
            }
        }
        
        public static string RefreshFormatValueList {
            get {
                return ResourceManager.GetString("RefreshFormatValueList", resourceCulture);
            }
        }
        
        public static string RefreshFormatValueLists {
            get {
                return ResourceManager.GetString("RefreshFormatValueLists", resourceCulture);
            }
        }
        
        public static string RefreshInBackground {
            get {
                return ResourceManager.GetString("RefreshInBackground", resourceCulture);
            }
        }
        
        public static string Refreshing {
            get {
                return ResourceManager.GetString("Refreshing", resourceCulture);
            }
        }
        
        public static string RefreshingAudienceSnapshots {
            get {
                return ResourceManager.GetString("RefreshingAudienceSnapshots", resourceCulture);
            }
        }
        
        public static string RefreshingCalendar {
            get {
                return ResourceManager.GetString("RefreshingCalendar", resourceCulture);
            }
        }
        
        public static string RefreshingCount {
            get {
                return ResourceManager.GetString("RefreshingCount", resourceCulture);
            }
        }
        
        public static string RefreshingExecutionServicesStatus {
            get {
                return ResourceManager.GetString("RefreshingExecutionServicesStatus", resourceCulture);
            }
        }
        
        public static string RefreshingStatus {
            get {
                return ResourceManager.GetString("RefreshingStatus", resourceCulture);
            }
        }
        
        public static string RefreshingStatusEvery {
            get {
                return ResourceManager.GetString("RefreshingStatusEvery", resourceCulture);
            }
        }
        
        public static string RefreshingStatusEvery15Minutes {
            get {
                return ResourceManager.GetString("RefreshingStatusEvery15Minutes", resourceCulture);
            }
        }
        
        public static string RefreshingStatusEvery30Minutes {
            get {
                return ResourceManager.GetString("RefreshingStatusEvery30Minutes", resourceCulture);
            }
        }
        
        public static string RefreshingStatusEvery5Minutes {
            get {
                return ResourceManager.GetString("RefreshingStatusEvery5Minutes", resourceCulture);
            }
        }
        
        public static string RefreshingStatusEvery60Minutes {
            get {
                return ResourceManager.GetString("RefreshingStatusEvery60Minutes", resourceCulture);
            }
        }
        
        public static string RefreshingSystemHealth {
            get {
                return ResourceManager.GetString("RefreshingSystemHealth", resourceCulture);
            }
        }
        
        public static string RefreshingSystemHealthTasksAndSnapshotsEvery {
            get {
                return ResourceManager.GetString("RefreshingSystemHealthTasksAndSnapshotsEvery", resourceCulture);
            }
        }
        
        public static string RefreshingTasks {
            get {
                return ResourceManager.GetString("RefreshingTasks", resourceCulture);
            }
        }
        
        public static string RefreshingValues {
            get {
                return ResourceManager.GetString("RefreshingValues", resourceCulture);
            }
        }
        
        public static string RefreshingWithEllipsis {
            get {
                return ResourceManager.GetString("RefreshingWithEllipsis", resourceCulture);
            }
        }
        
        public static string RefreshingWorkflowFoundationInstances {
            get {
                return ResourceManager.GetString("RefreshingWorkflowFoundationInstances", resourceCulture);
            }
        }
        
        public static string RefreshingWorkflowFoundationManagerStatus {
            get {
                return ResourceManager.GetString("RefreshingWorkflowFoundationManagerStatus", resourceCulture);
            }
        }
        
        public static string RefreshIntervalOverride {
            get {
                return ResourceManager.GetString("RefreshIntervalOverride", resourceCulture);
            }
        }
        
        public static string RefreshIntervalOverrideWithColon {
            get {
                return ResourceManager.GetString("RefreshIntervalOverrideWithColon", resourceCulture);
            }
        }
        
        public static string RefreshJoins {
            get {
                return ResourceManager.GetString("RefreshJoins", resourceCulture);
            }
        }
        
        public static string RefreshJoinsFromDatabase {
            get {
                return ResourceManager.GetString("RefreshJoinsFromDatabase", resourceCulture);
            }
        }
        
        public static string RefreshListOfExecutionServices {
            get {
                return ResourceManager.GetString("RefreshListOfExecutionServices", resourceCulture);
            }
        }
        
        public static string RefreshListOfPulses {
            get {
                return ResourceManager.GetString("RefreshListOfPulses", resourceCulture);
            }
        }
        
        public static string RefreshListOfSessionObjects {
            get {
                return ResourceManager.GetString("RefreshListOfSessionObjects", resourceCulture);
            }
        }
        
        public static string RefreshListOfWorkflowFoundationManagers {
            get {
                return ResourceManager.GetString("RefreshListOfWorkflowFoundationManagers", resourceCulture);
            }
        }
        
        public static string RefreshListOfWorkflowInstances {
            get {
                return ResourceManager.GetString("RefreshListOfWorkflowInstances", resourceCulture);
            }
        }
        
        public static string RefreshLog {
            get {
                return ResourceManager.GetString("RefreshLog", resourceCulture);
            }
        }
        
        public static string RefreshManagedLists {
            get {
                return ResourceManager.GetString("RefreshManagedLists", resourceCulture);
            }
        }
        
        public static string RefreshPreview {
            get {
                return ResourceManager.GetString("RefreshPreview", resourceCulture);
            }
        }
        
        public static string RefreshPreviewWithTheCurrentReportURL {
            get {
                return ResourceManager.GetString("RefreshPreviewWithTheCurrentReportURL", resourceCulture);
            }
        }
        
        public static string RefreshResult {
            get {
                return ResourceManager.GetString("RefreshResult", resourceCulture);
            }
        }
        
        public static string RefreshResults {
            get {
                return ResourceManager.GetString("RefreshResults", resourceCulture);
            }
        }
        
        public static string RefreshSelectedItemCount {
            get {
                return ResourceManager.GetString("RefreshSelectedItemCount", resourceCulture);
            }
        }
        
        public static string RefreshSelectedItemsResults {
            get {
                return ResourceManager.GetString("RefreshSelectedItemsResults", resourceCulture);
            }
        }
        
        public static string RefreshSelectedSelectionRuleCount {
            get {
                return ResourceManager.GetString("RefreshSelectedSelectionRuleCount", resourceCulture);
            }
        }
        
        public static string RefreshStatus {
            get {
                return ResourceManager.GetString("RefreshStatus", resourceCulture);
            }
        }
        
        public static string RefreshStatusAndResults {
            get {
                return ResourceManager.GetString("RefreshStatusAndResults", resourceCulture);
            }
        }
        
        public static string RefreshStatusEvery15Minutes {
            get {
                return ResourceManager.GetString("RefreshStatusEvery15Minutes", resourceCulture);
            }
        }
        
        public static string RefreshStatusEvery30Minutes {
            get {
                return ResourceManager.GetString("RefreshStatusEvery30Minutes", resourceCulture);
            }
        }
        
        public static string RefreshStatusEvery5Minutes {
            get {
                return ResourceManager.GetString("RefreshStatusEvery5Minutes", resourceCulture);
            }
        }
        
        public static string RefreshStatusEvery60Minutes {
            get {
                return ResourceManager.GetString("RefreshStatusEvery60Minutes", resourceCulture);
            }
        }
        
        public static string RefreshStatusOfThisEngagementActivityInstance {
            get {
                return ResourceManager.GetString("RefreshStatusOfThisEngagementActivityInstance", resourceCulture);
            }
        }
        
        public static string RefreshStatusOfThisEngagementGroup {
            get {
                return ResourceManager.GetString("RefreshStatusOfThisEngagementGroup", resourceCulture);
            }
        }
        
        public static string RefreshStatusOfThisInteraction {
            get {
                return ResourceManager.GetString("RefreshStatusOfThisInteraction", resourceCulture);
            }
        }
        
        public static string RefreshStatusOfThisWorkflowInstance {
            get {
                return ResourceManager.GetString("RefreshStatusOfThisWorkflowInstance", resourceCulture);
            }
        }
        
        public static string RefreshTemplate {
            get {
                return ResourceManager.GetString("RefreshTemplate", resourceCulture);
            }
        }
        
        public static string RefreshTheChartWidgetWithFormat {
            get {
                return ResourceManager.GetString("RefreshTheChartWidgetWithFormat", resourceCulture);
            }
        }
        
        public static string RefreshTheSelectionRuleCountToDetermineHowManyContactsMatch {
            get {
                return ResourceManager.GetString("RefreshTheSelectionRuleCountToDetermineHowManyContactsMatch", resourceCulture);
            }
        }
        
        public static string RefreshTriggerMinutesWithColon {
            get {
                return ResourceManager.GetString("RefreshTriggerMinutesWithColon", resourceCulture);
            }
        }
        
        public static string RefreshValueList {
            get {
                return ResourceManager.GetString("RefreshValueList", resourceCulture);
            }
        }
        
        public static string RefreshWaterfallCounts {
            get {
                return ResourceManager.GetString("RefreshWaterfallCounts", resourceCulture);
            }
        }
        
        public static string Registered {
            get {
                return ResourceManager.GetString("Registered", resourceCulture);
            }
        }
        
        public static string Regression {
            get {
                return ResourceManager.GetString("Regression", resourceCulture);
            }
        }
        
        public static string RegularlyChecksForDataOrInitiatesDownstreamActivity {
            get {
                return ResourceManager.GetString("RegularlyChecksForDataOrInitiatesDownstreamActivity", resourceCulture);
            }
        }
        
        public static string RelatedTo {
            get {
                return ResourceManager.GetString("RelatedTo", resourceCulture);
            }
        }
        
        public static string RelatedToWithColon {
            get {
                return ResourceManager.GetString("RelatedToWithColon", resourceCulture);
            }
        }
        
        public static string RelativeDate {
            get {
                return ResourceManager.GetString("RelativeDate", resourceCulture);
            }
        }
        
        public static string RelativeDateBand {
            get {
                return ResourceManager.GetString("RelativeDateBand", resourceCulture);
            }
        }
        
        public static string RelativeDateBandProperCase {
            get {
                return ResourceManager.GetString("RelativeDateBandProperCase", resourceCulture);
            }
        }
        
        public static string RelativeDateComparison {
            get {
                return ResourceManager.GetString("RelativeDateComparison", resourceCulture);
            }
        }
        
        public static string RelativeDateRangeComparison {
            get {
                return ResourceManager.GetString("RelativeDateRangeComparison", resourceCulture);
            }
        }
        
        public static string ReloadOrganizationDefinitionAndMetricConfiguration {
            get {
                return ResourceManager.GetString("ReloadOrganizationDefinitionAndMetricConfiguration", resourceCulture);
            }
        }
        
        public static string Remote {
            get {
                return ResourceManager.GetString("Remote", resourceCulture);
            }
        }
        
        public static string RemovalError {
            get {
                return ResourceManager.GetString("RemovalError", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemoveAttachment {
            get {
                return ResourceManager.GetString("RemoveAttachment", resourceCulture);
            }
        }
        
        public static string RemoveContactRule {
            get {
                return ResourceManager.GetString("RemoveContactRule", resourceCulture);
            }
        }
        
        public static string RemoveContext {
            get {
                return ResourceManager.GetString("RemoveContext", resourceCulture);
            }
        }
        
        public static string RemoveCriteriaGroup {
            get {
                return ResourceManager.GetString("RemoveCriteriaGroup", resourceCulture);
            }
        }
        
        public static string RemoveCurrentHierarchy {
            get {
                return ResourceManager.GetString("RemoveCurrentHierarchy", resourceCulture);
            }
        }
        
        public static string RemoveDecisionCriterion {
            get {
                return ResourceManager.GetString("RemoveDecisionCriterion", resourceCulture);
            }
        }
        
        public static string RemoveFavouriteFolder {
            get {
                return ResourceManager.GetString("RemoveFavouriteFolder", resourceCulture);
            }
        }
        
        public static string RemoveFolder {
            get {
                return ResourceManager.GetString("RemoveFolder", resourceCulture);
            }
        }
        
        public static string RemoveFromParent {
            get {
                return ResourceManager.GetString("RemoveFromParent", resourceCulture);
            }
        }
        
        public static string RemoveHeader {
            get {
                return ResourceManager.GetString("RemoveHeader", resourceCulture);
            }
        }
    }
}
