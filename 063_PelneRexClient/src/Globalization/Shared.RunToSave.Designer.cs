namespace PelneRex.Client.Globalization {
    public partial class Shared {

        /// <summary>
        ///   Looks up a localized string similar to Run fulfillment queries in testing mode:.
        /// </summary>
        public static string RunFulfillmentQueriesInTestModeWithColon {
            get {
                return ResourceManager.GetString("RunFulfillmentQueriesInTestModeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Interaction in testing mode.
        /// </summary>
        public static string RunInteractionInTestMode {
            get {
                return ResourceManager.GetString("RunInteractionInTestMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running.
        /// </summary>
        public static string Running {
            get {
                return ResourceManager.GetString("Running", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running ‘{0}’....
        /// </summary>
        public static string RunningWithFormat {
            get {
                return ResourceManager.GetString("RunningWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running your interaction....
        /// </summary>
        public static string RunningYourInteraction {
            get {
                return ResourceManager.GetString("RunningYourInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run requested;.
        /// </summary>
        public static string RunRequested {
            get {
                return ResourceManager.GetString("RunRequested", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run this audience snapshot now to capture the current set of audience members for this campaign..
        /// </summary>
        public static string RunSnapshotNow {
            get {
                return ResourceManager.GetString("RunSnapshotNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run this task now to force an update of the current System Health.
        /// </summary>
        public static string RunSystemHealthMonitorTaskNowToForceAnUpdateOfCurrentSystemHealth {
            get {
                return ResourceManager.GetString("RunSystemHealthMonitorTaskNowToForceAnUpdateOfCurrentSystemHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run System Health Monitor tasks can be run at any time..
        /// </summary>
        public static string RunSystemHealthMonitorTasks {
            get {
                return ResourceManager.GetString("RunSystemHealthMonitorTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run this task now.
        /// </summary>
        public static string RunTaskNow {
            get {
                return ResourceManager.GetString("RunTaskNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Test.
        /// </summary>
        public static string RunTest {
            get {
                return ResourceManager.GetString("RunTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run this audience snapshot now.
        /// </summary>
        public static string RunThisAudienceSnapshotNow {
            get {
                return ResourceManager.GetString("RunThisAudienceSnapshotNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run this task now.
        /// </summary>
        public static string RunThisTaskNow {
            get {
                return ResourceManager.GetString("RunThisTaskNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string S {
            get {
                return ResourceManager.GetString("S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sale.
        /// </summary>
        public static string Sale {
            get {
                return ResourceManager.GetString("Sale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample (Ascending Using:.
        /// </summary>
        public static string SampleAscendingUsing {
            get {
                return ResourceManager.GetString("SampleAscendingUsing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample (Ascending using:.
        /// </summary>
        public static string SampleAscendingUsingWithColon {
            get {
                return ResourceManager.GetString("SampleAscendingUsingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample data.
        /// </summary>
        public static string SampleData {
            get {
                return ResourceManager.GetString("SampleData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample (Descending Using:.
        /// </summary>
        public static string SampleDescendingUsing {
            get {
                return ResourceManager.GetString("SampleDescendingUsing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample (Descending using:.
        /// </summary>
        public static string SampleDescendingUsingWithColon {
            get {
                return ResourceManager.GetString("SampleDescendingUsingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample export file.
        /// </summary>
        public static string SampleExportFile {
            get {
                return ResourceManager.GetString("SampleExportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample export size: .
        /// </summary>
        public static string SampleExportSizeWithColon {
            get {
                return ResourceManager.GetString("SampleExportSizeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample export:.
        /// </summary>
        public static string SampleExportWithColon {
            get {
                return ResourceManager.GetString("SampleExportWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample size (optional):.
        /// </summary>
        public static string SampleSizeOptionalWithColon {
            get {
                return ResourceManager.GetString("SampleSizeOptionalWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Sample using:.
        /// </summary>
        public static string SampleUsingWithColon {
            get {
                return ResourceManager.GetString("SampleUsingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample value returned ‘{0}’ does not match configured data type of ‘{1}’.
        /// </summary>
        public static string SampleValueReturnedDoesNotMatchConfiguredDataTypeWithFormat {
            get {
                return ResourceManager.GetString("SampleValueReturnedDoesNotMatchConfiguredDataTypeWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample:.
        /// </summary>
        public static string SampleWithColon {
            get {
                return ResourceManager.GetString("SampleWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampling method:.
        /// </summary>
        public static string SamplingMethodWithColon {
            get {
                return ResourceManager.GetString("SamplingMethodWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampling mode.
        /// </summary>
        public static string SamplingMode {
            get {
                return ResourceManager.GetString("SamplingMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampling rule:.
        /// </summary>
        public static string SamplingRuleWithColon {
            get {
                return ResourceManager.GetString("SamplingRuleWithColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sampling type:.
        /// </summary>
        public static string SamplingTypeWithColon {
            get {
                return ResourceManager.GetString("SamplingTypeWithColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SAP HANA password.
        /// </summary>
        public static string SAPHanaPassword {
            get {
                return ResourceManager.GetString("SAPHanaPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SAP HANA schema.
        /// </summary>
        public static string SAPHanaSchema {
            get {
                return ResourceManager.GetString("SAPHanaSchema", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SAP HANA server.
        /// </summary>
        public static string SAPHanaServer {
            get {
                return ResourceManager.GetString("SAPHanaServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SAP HANA username.
        /// </summary>
        public static string SAPHanaUsername {
            get {
                return ResourceManager.GetString("SAPHanaUsername", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Satisfied when:.
        /// </summary>
        public static string SatisfiedWhenWithColon {
            get {
                return ResourceManager.GetString("SatisfiedWhenWithColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saturday.
        /// </summary>
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save ‘{0}’ as....
        /// </summary>
        public static string Save0AsWithFormat {
            get {
                return ResourceManager.GetString("Save0AsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save all changes.
        /// </summary>
        public static string SaveAllChanges {
            get {
                return ResourceManager.GetString("SaveAllChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save all working items on open tabs.
        /// </summary>
        public static string SaveAllWorkingItems {
            get {
                return ResourceManager.GetString("SaveAllWorkingItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and apply changes made to audience snapshots.
        /// </summary>
        public static string SaveAndApplyChangesMadeToAudienceSnapshots {
            get {
                return ResourceManager.GetString("SaveAndApplyChangesMadeToAudienceSnapshots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and apply changes made to system tasks.
        /// </summary>
        public static string SaveAndApplyChangesMadeToSystemTasks {
            get {
                return ResourceManager.GetString("SaveAndApplyChangesMadeToSystemTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and execute in test.
        /// </summary>
        public static string SaveAndExecuteInTest {
            get {
                return ResourceManager.GetString("SaveAndExecuteInTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and exit.
        /// </summary>
        public static string SaveAndExit {
            get {
                return ResourceManager.GetString("SaveAndExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and publish.
        /// </summary>
        public static string SaveAndPublish {
            get {
                return ResourceManager.GetString("SaveAndPublish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and run.
        /// </summary>
        public static string SaveAndRun {
            get {
                return ResourceManager.GetString("SaveAndRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and stage email content for review.
        /// </summary>
        public static string SaveAndStageEmailContentForReview {
            get {
                return ResourceManager.GetString("SaveAndStageEmailContentForReview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and then publish this goal-driven asset.
        /// </summary>
        public static string SaveAndThenPublishThisGoalDrivenAsset {
            get {
                return ResourceManager.GetString("SaveAndThenPublishThisGoalDrivenAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and then publish this landing page.
        /// </summary>
        public static string SaveAndThenPublishThisLandingPage {
            get {
                return ResourceManager.GetString("SaveAndThenPublishThisLandingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and then publish this real-time decision dynamic asset.
        /// </summary>
        public static string SaveAndThenPublishThisRealtimeDecisionDynamicAsset {
            get {
                return ResourceManager.GetString("SaveAndThenPublishThisRealtimeDecisionDynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save ‘{0}’ as a digital asset....
        /// </summary>
        public static string SaveAsDigitalAssetWithFormat {
            get {
                return ResourceManager.GetString("SaveAsDigitalAssetWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save ‘{0}’ as in....
        /// </summary>
        public static string SaveAsInWithFormat {
            get {
                return ResourceManager.GetString("SaveAsInWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as new dashboard part..
        /// </summary>
        public static string SaveAsNewDashboardPartWithEllipsis {
            get {
                return ResourceManager.GetString("SaveAsNewDashboardPartWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as new dashboard….
        /// </summary>
        public static string SaveAsNewDashboardWithEllipsis {
            get {
                return ResourceManager.GetString("SaveAsNewDashboardWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as new file.
        /// </summary>
        public static string SaveAsNewFile {
            get {
                return ResourceManager.GetString("SaveAsNewFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as….
        /// </summary>
        public static string SaveAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save attribute in.
        /// </summary>
        public static string SaveAttributeIn {
            get {
                return ResourceManager.GetString("SaveAttributeIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save audience instance details.
        /// </summary>
        public static string SaveAudienceInstanceDetails {
            get {
                return ResourceManager.GetString("SaveAudienceInstanceDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save audit log.
        /// </summary>
        public static string SaveAuditLog {
            get {
                return ResourceManager.GetString("SaveAuditLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes.
        /// </summary>
        public static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes made to external metadata.
        /// </summary>
        public static string SaveChangesMadeToExternalMetadata {
            get {
                return ResourceManager.GetString("SaveChangesMadeToExternalMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes made to the widget dashboard part.
        /// </summary>
        public static string SaveChangesMadeToTheWidgetDashboardPart {
            get {
                return ResourceManager.GetString("SaveChangesMadeToTheWidgetDashboardPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to adapters.
        /// </summary>
        public static string SaveChangesToAdapters {
            get {
                return ResourceManager.GetString("SaveChangesToAdapters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to audience definitions.
        /// </summary>
        public static string SaveChangesToAudienceDefinitions {
            get {
                return ResourceManager.GetString("SaveChangesToAudienceDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to audience snapshots.
        /// </summary>
        public static string SaveChangesToAudienceSnapshots {
            get {
                return ResourceManager.GetString("SaveChangesToAudienceSnapshots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to cached attribute lists..
        /// </summary>
        public static string SaveChangesToCachedAttributeLists {
            get {
                return ResourceManager.GetString("SaveChangesToCachedAttributeLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to cascade rule definitions.
        /// </summary>
        public static string SaveChangesToCascadeRuleDefinitions {
            get {
                return ResourceManager.GetString("SaveChangesToCascadeRuleDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to channels.
        /// </summary>
        public static string SaveChangesToChannels {
            get {
                return ResourceManager.GetString("SaveChangesToChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to complete update to this audience snapshot.
        /// </summary>
        public static string SaveChangesToCompleteUpdateToThisAudienceSnapshot {
            get {
                return ResourceManager.GetString("SaveChangesToCompleteUpdateToThisAudienceSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to complete update to this task&apos;s schedule.
        /// </summary>
        public static string SaveChangesToCompleteUpdateToThisTasksSchedule {
            get {
                return ResourceManager.GetString("SaveChangesToCompleteUpdateToThisTasksSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to customer views.
        /// </summary>
        public static string SaveChangesToCustomerViews {
            get {
                return ResourceManager.GetString("SaveChangesToCustomerViews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to database keys.
        /// </summary>
        public static string SaveChangesToDatabaseKeys {
            get {
                return ResourceManager.GetString("SaveChangesToDatabaseKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to document database definitions.
        /// </summary>
        public static string SaveChangesToDocumentDatabaseDefinitions {
            get {
                return ResourceManager.GetString("SaveChangesToDocumentDatabaseDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to document database offer history definitions.
        /// </summary>
        public static string SaveChangesToDocumentDatabaseOfferHistoryDefinitions {
            get {
                return ResourceManager.GetString("SaveChangesToDocumentDatabaseOfferHistoryDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to external content providers.
        /// </summary>
        public static string SaveChangesToExternalContentProviders {
            get {
                return ResourceManager.GetString("SaveChangesToExternalContentProviders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to FTP locations.
        /// </summary>
        public static string SaveChangesToFtpLocations {
            get {
                return ResourceManager.GetString("SaveChangesToFtpLocations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to joins.
        /// </summary>
        public static string SaveChangesToJoins {
            get {
                return ResourceManager.GetString("SaveChangesToJoins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Changes to Organization.
        /// </summary>
        public static string SaveChangesToOrganization {
            get {
                return ResourceManager.GetString("SaveChangesToOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to queue providers.
        /// </summary>
        public static string SaveChangesToQueueProviders {
            get {
                return ResourceManager.GetString("SaveChangesToQueueProviders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to resolution levels.
        /// </summary>
        public static string SaveChangesToResolutionLevels {
            get {
                return ResourceManager.GetString("SaveChangesToResolutionLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to seeds.
        /// </summary>
        public static string SaveChangesToSeeds {
            get {
                return ResourceManager.GetString("SaveChangesToSeeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to SQL connection definitions.
        /// </summary>
        public static string SaveChangesToSQLDatabaseDefinitions {
            get {
                return ResourceManager.GetString("SaveChangesToSQLDatabaseDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to state flows.
        /// </summary>
        public static string SaveChangesToStateFlows {
            get {
                return ResourceManager.GetString("SaveChangesToStateFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Changes to System Configuration.
        /// </summary>
        public static string SaveChangesToSystemConfiguration {
            get {
                return ResourceManager.GetString("SaveChangesToSystemConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to tags.
        /// </summary>
        public static string SaveChangesToTags {
            get {
                return ResourceManager.GetString("SaveChangesToTags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to user roles.
        /// </summary>
        public static string SaveChangesToUserRoles {
            get {
                return ResourceManager.GetString("SaveChangesToUserRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to web publish sites.
        /// </summary>
        public static string SaveChangesToWebPublishSites {
            get {
                return ResourceManager.GetString("SaveChangesToWebPublishSites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save created attributes in:.
        /// </summary>
        public static string SaveCreatedAttributesInWithColon {
            get {
                return ResourceManager.GetString("SaveCreatedAttributesInWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save credentials.
        /// </summary>
        public static string SaveCredentials {
            get {
                return ResourceManager.GetString("SaveCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current audience....
        /// </summary>
        public static string SaveCurrentAudience {
            get {
                return ResourceManager.GetString("SaveCurrentAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current audience as….
        /// </summary>
        public static string SaveCurrentAudienceAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentAudienceAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current audience template.
        /// </summary>
        public static string SaveCurrentAudienceTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentAudienceTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current audience template as….
        /// </summary>
        public static string SaveCurrentAudienceTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentAudienceTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current cell list.
        /// </summary>
        public static string SaveCurrentCellList {
            get {
                return ResourceManager.GetString("SaveCurrentCellList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current cell list as….
        /// </summary>
        public static string SaveCurrentCellListAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentCellListAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current dashboard.
        /// </summary>
        public static string SaveCurrentDashboard {
            get {
                return ResourceManager.GetString("SaveCurrentDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current dashboard as….
        /// </summary>
        public static string SaveCurrentDashboardAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentDashboardAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current digital asset.
        /// </summary>
        public static string SaveCurrentDigitalAsset {
            get {
                return ResourceManager.GetString("SaveCurrentDigitalAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current digital asset as….
        /// </summary>
        public static string SaveCurrentDigitalAssetAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentDigitalAssetAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current export template.
        /// </summary>
        public static string SaveCurrentExportTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentExportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current export template as….
        /// </summary>
        public static string SaveCurrentExportTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentExportTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current interaction.
        /// </summary>
        public static string SaveCurrentInteraction {
            get {
                return ResourceManager.GetString("SaveCurrentInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current interaction as….
        /// </summary>
        public static string SaveCurrentInteractionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentInteractionAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current interaction template.
        /// </summary>
        public static string SaveCurrentInteractionTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentInteractionTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current interaction template as....
        /// </summary>
        public static string SaveCurrentInteractionTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentInteractionTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current model project.
        /// </summary>
        public static string SaveCurrentModelProject {
            get {
                return ResourceManager.GetString("SaveCurrentModelProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current model project as….
        /// </summary>
        public static string SaveCurrentModelProjectAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentModelProjectAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current offer.
        /// </summary>
        public static string SaveCurrentOffer {
            get {
                return ResourceManager.GetString("SaveCurrentOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current offer as….
        /// </summary>
        public static string SaveCurrentOfferAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentOfferAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current offer template.
        /// </summary>
        public static string SaveCurrentOfferTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentOfferTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current offer template as....
        /// </summary>
        public static string SaveCurrentOfferTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentOfferTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current plan or interaction.
        /// </summary>
        public static string SaveCurrentPlanOrInteraction {
            get {
                return ResourceManager.GetString("SaveCurrentPlanOrInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current plan or interaction as….
        /// </summary>
        public static string SaveCurrentPlanOrInteractionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentPlanOrInteractionAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current subscription group.
        /// </summary>
        public static string SaveCurrentSubscriptionGroup {
            get {
                return ResourceManager.GetString("SaveCurrentSubscriptionGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current view as…​.
        /// </summary>
        public static string SaveCurrentViewAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentViewAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current wiki page.
        /// </summary>
        public static string SaveCurrentWikiPage {
            get {
                return ResourceManager.GetString("SaveCurrentWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current wiki page as….
        /// </summary>
        public static string SaveCurrentWikiPageAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentWikiPageAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current workspace.
        /// </summary>
        public static string SaveCurrentWorkspace {
            get {
                return ResourceManager.GetString("SaveCurrentWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current workspace as….
        /// </summary>
        public static string SaveCurrentWorkspaceAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentWorkspaceAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved.
        /// </summary>
        public static string Saved {
            get {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved and linked to ‘{0}’.
        /// </summary>
        public static string SavedAndLinkedToWithFormat {
            get {
                return ResourceManager.GetString("SavedAndLinkedToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save dashboard part as..
        /// </summary>
        public static string SaveDashboardPartAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDashboardPartAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save data management project as….
        /// </summary>
        public static string SaveDataManagementProjectAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDataManagementProjectAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save data management projects.
        /// </summary>
        public static string SaveDataProcessProjects {
            get {
                return ResourceManager.GetString("SaveDataProcessProjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save data project.
        /// </summary>
        public static string SaveDataProject {
            get {
                return ResourceManager.GetString("SaveDataProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved credentials could not be decrypted or parsed and have been removed..
        /// </summary>
        public static string SavedCredentialsCouldNotBeDecryptedOrParsedAndHaveBeenRemoved {
            get {
                return ResourceManager.GetString("SavedCredentialsCouldNotBeDecryptedOrParsedAndHaveBeenRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save decision.
        /// </summary>
        public static string SaveDecision {
            get {
                return ResourceManager.GetString("SaveDecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save decision as….
        /// </summary>
        public static string SaveDecisionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDecisionAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save decision rule.
        /// </summary>
        public static string SaveDecisionRule {
            get {
                return ResourceManager.GetString("SaveDecisionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save decision rule as….
        /// </summary>
        public static string SaveDecisionRuleAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDecisionRuleAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save decision scorecard.
        /// </summary>
        public static string SaveDecisionScorecard {
            get {
                return ResourceManager.GetString("SaveDecisionScorecard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save decision scorecard as….
        /// </summary>
        public static string SaveDecisionScorecardAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDecisionScorecardAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved successfully ({0}).
        /// </summary>
        public static string SavedSuccessfullyWithFormat {
            get {
                return ResourceManager.GetString("SavedSuccessfullyWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved {0}.
        /// </summary>
        public static string SavedWithFormat {
            get {
                return ResourceManager.GetString("SavedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved ‘{0}’ file.
        /// </summary>
        public static string SavedWithTwoFormats {
            get {
                return ResourceManager.GetString("SavedWithTwoFormats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save engagement group.
        /// </summary>
        public static string SaveEngagementGroup {
            get {
                return ResourceManager.GetString("SaveEngagementGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save engagement group as….
        /// </summary>
        public static string SaveEngagementGroupAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveEngagementGroupAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save engagement whiteboard.
        /// </summary>
        public static string SaveEngagementWhiteboard {
            get {
                return ResourceManager.GetString("SaveEngagementWhiteboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save engagement whiteboard as....
        /// </summary>
        public static string SaveEngagementWhiteboardAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveEngagementWhiteboardAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save error file as….
        /// </summary>
        public static string SaveErrorFileAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveErrorFileAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Execution service rules.
        /// </summary>
        public static string SaveExecutionServiceRules {
            get {
                return ResourceManager.GetString("SaveExecutionServiceRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Execution service search results.
        /// </summary>
        public static string SaveExecutionServiceSearchResults {
            get {
                return ResourceManager.GetString("SaveExecutionServiceSearchResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save file.
        /// </summary>
        public static string SaveFile {
            get {
                return ResourceManager.GetString("SaveFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save file type approval changes.
        /// </summary>
        public static string SaveFileTypeApprovalChanges {
            get {
                return ResourceManager.GetString("SaveFileTypeApprovalChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save format as template….
        /// </summary>
        public static string SaveFormatAsTemplateWithEllipsis {
            get {
                return ResourceManager.GetString("SaveFormatAsTemplateWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save housekeeping details.
        /// </summary>
        public static string SaveHousekeepingDetails {
            get {
                return ResourceManager.GetString("SaveHousekeepingDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save landing page.
        /// </summary>
        public static string SaveLandingPage {
            get {
                return ResourceManager.GetString("SaveLandingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save landing page as….
        /// </summary>
        public static string SaveLandingPageAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveLandingPageAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save last folder per file type where applicable.
        /// </summary>
        public static string SaveLastFolderPerFileTypeWhereApplicable {
            get {
                return ResourceManager.GetString("SaveLastFolderPerFileTypeWhereApplicable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save last folder regardless of file type.
        /// </summary>
        public static string SaveLastFolderRegardlessOfFileType {
            get {
                return ResourceManager.GetString("SaveLastFolderRegardlessOfFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save linked rule changes.
        /// </summary>
        public static string SaveLinkedRuleChanges {
            get {
                return ResourceManager.GetString("SaveLinkedRuleChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Log file extract.
        /// </summary>
        public static string SaveLogFileExtract {
            get {
                return ResourceManager.GetString("SaveLogFileExtract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save managed lists.
        /// </summary>
        public static string SaveManagedLists {
            get {
                return ResourceManager.GetString("SaveManagedLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save message list.
        /// </summary>
        public static string SaveMessageList {
            get {
                return ResourceManager.GetString("SaveMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save message list as.
        /// </summary>
        public static string SaveMessageListAs {
            get {
                return ResourceManager.GetString("SaveMessageListAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save message list as..
        /// </summary>
        public static string SaveMessageListAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveMessageListAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save metadata attribute lists.
        /// </summary>
        public static string SaveMetadataAttributeLists {
            get {
                return ResourceManager.GetString("SaveMetadataAttributeLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save metric.
        /// </summary>
        public static string SaveMetric {
            get {
                return ResourceManager.GetString("SaveMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save metric as.
        /// </summary>
        public static string SaveMetricAs {
            get {
                return ResourceManager.GetString("SaveMetricAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save metric as.
        /// </summary>
        public static string SaveMetricAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveMetricAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new audience as..
        /// </summary>
        public static string SaveNewAudienceAs {
            get {
                return ResourceManager.GetString("SaveNewAudienceAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new cell list as.
        /// </summary>
        public static string SaveNewCellListAs {
            get {
                return ResourceManager.GetString("SaveNewCellListAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new decision rule as..
        /// </summary>
        public static string SaveNewDecisionRuleAs {
            get {
                return ResourceManager.GetString("SaveNewDecisionRuleAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new engagement group in:.
        /// </summary>
        public static string SaveNewEngagementGroupInWithColon {
            get {
                return ResourceManager.GetString("SaveNewEngagementGroupInWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new export template as.
        /// </summary>
        public static string SaveNewExportTemplateAs {
            get {
                return ResourceManager.GetString("SaveNewExportTemplateAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new landing page as.
        /// </summary>
        public static string SaveNewLandingPageAs {
            get {
                return ResourceManager.GetString("SaveNewLandingPageAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new offer as.
        /// </summary>
        public static string SaveNewOfferAs {
            get {
                return ResourceManager.GetString("SaveNewOfferAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new report.
        /// </summary>
        public static string SaveNewReport {
            get {
                return ResourceManager.GetString("SaveNewReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new selection rule as.
        /// </summary>
        public static string SaveNewSelectionRuleAs {
            get {
                return ResourceManager.GetString("SaveNewSelectionRuleAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new wiki page as.
        /// </summary>
        public static string SaveNewWikiPageAs {
            get {
                return ResourceManager.GetString("SaveNewWikiPageAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save new wiki page to link it to as….
        /// </summary>
        public static string SaveNewWikiPageToLinkToAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveNewWikiPageToLinkToAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save offer to generate index page.
        /// </summary>
        public static string SaveOfferToGenerateIndexPage {
            get {
                return ResourceManager.GetString("SaveOfferToGenerateIndexPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save options.
        /// </summary>
        public static string SaveOptions {
            get {
                return ResourceManager.GetString("SaveOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save placeholder as ‘{0}’....
        /// </summary>
        public static string SavePlaceholderAsWithFormat {
            get {
                return ResourceManager.GetString("SavePlaceholderAsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save real-time decision.
        /// </summary>
        public static string SaveRealtimeDecision {
            get {
                return ResourceManager.GetString("SaveRealtimeDecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save real-time decision as….
        /// </summary>
        public static string SaveRealtimeDecisionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveRealtimeDecisionAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save report.
        /// </summary>
        public static string SaveReport {
            get {
                return ResourceManager.GetString("SaveReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save required.
        /// </summary>
        public static string SaveRequired {
            get {
                return ResourceManager.GetString("SaveRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save rule export as.
        /// </summary>
        public static string SaveRuleExportAsWithEclipsis {
            get {
                return ResourceManager.GetString("SaveRuleExportAsWithEclipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save score.
        /// </summary>
        public static string SaveScore {
            get {
                return ResourceManager.GetString("SaveScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saves current email offer and stages HTML content into 2 files for review.
        /// </summary>
        public static string SavesCurrentEmailOfferAndStagesHtmlContentForReview {
            get {
                return ResourceManager.GetString("SavesCurrentEmailOfferAndStagesHtmlContentForReview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected file.
        /// </summary>
        public static string SaveSelectedFile {
            get {
                return ResourceManager.GetString("SaveSelectedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected file as.
        /// </summary>
        public static string SaveSelectedFileAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedFileAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected item.
        /// </summary>
        public static string SaveSelectedItem {
            get {
                return ResourceManager.GetString("SaveSelectedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected item as.
        /// </summary>
        public static string SaveSelectedItemAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedItemAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected message list.
        /// </summary>
        public static string SaveSelectedMessageList {
            get {
                return ResourceManager.GetString("SaveSelectedMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected message list as..
        /// </summary>
        public static string SaveSelectedMessageListAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedMessageListAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected metric.
        /// </summary>
        public static string SaveSelectedMetric {
            get {
                return ResourceManager.GetString("SaveSelectedMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected metric as....
        /// </summary>
        public static string SaveSelectedMetricAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedMetricAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selected version as a new file.
        /// </summary>
        public static string SaveSelectedVersionAsNewFile {
            get {
                return ResourceManager.GetString("SaveSelectedVersionAsNewFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selection rule.
        /// </summary>
        public static string SaveSelectionRule {
            get {
                return ResourceManager.GetString("SaveSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selection rule as.
        /// </summary>
        public static string SaveSelectionRuleAs {
            get {
                return ResourceManager.GetString("SaveSelectionRuleAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selection rule as.
        /// </summary>
        public static string SaveSelectionRuleAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectionRuleAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selection rule export as.
        /// </summary>
        public static string SaveSelectionRuleExportAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectionRuleExportAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selection rule to the file system.
        /// </summary>
        public static string SaveSelectionRuleToTheFileSystem {
            get {
                return ResourceManager.GetString("SaveSelectionRuleToTheFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save selection rule waterfall report as.
        /// </summary>
        public static string SaveSelectionRuleWaterfallReportAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectionRuleWaterfallReportAsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save SQL trace log.
        /// </summary>
        public static string SaveSQLTraceLog {
            get {
                return ResourceManager.GetString("SaveSQLTraceLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saves workflow diagnostics for workflow instance ID ‘{0}’.
        /// </summary>
        public static string SavesWorkflowDiagnosticsForWorkflowInstanceID {
            get {
                return ResourceManager.GetString("SavesWorkflowDiagnosticsForWorkflowInstanceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save system health details.
        /// </summary>
        public static string SaveSystemHealthDetails {
            get {
                return ResourceManager.GetString("SaveSystemHealthDetails", resourceCulture);
            }
        }
    }
}
