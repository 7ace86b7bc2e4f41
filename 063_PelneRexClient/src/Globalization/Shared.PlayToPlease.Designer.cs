namespace PelneRex.Client.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Play Current Interactive Activity Instance
        /// </summary>
        public static string PlayCurrentInteractiveActivityInstance {
            get {
                return ResourceManager.GetString("PlayCurrentInteractiveActivityInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Play Current Workflow Instance
        /// </summary>
        public static string PlayCurrentWorkflowInstance {
            get {
                return ResourceManager.GetString("PlayCurrentWorkflowInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Playing
        /// </summary>
        public static string Playing {
            get {
                return ResourceManager.GetString("Playing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Play selected interaction&apos;s workflow instance
        /// </summary>
        public static string PlaySelectedInteractionSWorkflowInstances {
            get {
                return ResourceManager.GetString("PlaySelectedInteractionSWorkflowInstances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Play Workflow Instance
        /// </summary>
        public static string PlayWorkflowInstance {
            get {
                return ResourceManager.GetString("PlayWorkflowInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please add at least one audience to list before choosing segment names.
        /// </summary>
        public static string PleaseAddAtLeastOneAudienceToListBeforeChoosingSegmentNames {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneAudienceToListBeforeChoosingSegmentNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please add at least one delivery method to start designing this offer..
        /// </summary>
        public static string PleaseAddAtLeastOneDeliveryMethodToStartDesigningThisOffer {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneDeliveryMethodToStartDesigningThisOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please add task to start configuring this widget..
        /// </summary>
        public static string PleaseAddTaskToStartConfiguringThisWidget {
            get {
                return ResourceManager.GetString("PleaseAddTaskToStartConfiguringThisWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please answer your question and click continue..
        /// </summary>
        public static string PleaseAnswerYourQuestionAndClickContinue {
            get {
                return ResourceManager.GetString("PleaseAnswerYourQuestionAndClickContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a banding attribute to start adding bands..
        /// </summary>
        public static string PleaseChooseABandingAttributeToStartAddingBands {
            get {
                return ResourceManager.GetString("PleaseChooseABandingAttributeToStartAddingBands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a channel to view {0}..
        /// </summary>
        public static string PleaseChooseAChannelToViewsWithFormat {
            get {
                return ResourceManager.GetString("PleaseChooseAChannelToViewsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a file to add a new task..
        /// </summary>
        public static string PleaseChooseAFileToAddANewTask {
            get {
                return ResourceManager.GetString("PleaseChooseAFileToAddANewTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a Model Project above.
        /// </summary>
        public static string PleaseChooseAModelProjectAbove {
            get {
                return ResourceManager.GetString("PleaseChooseAModelProjectAbove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a Model Project before choosing attribute bands.
        /// </summary>
        public static string PleaseChooseAModelProjectBeforeChoosingAttributeBands {
            get {
                return ResourceManager.GetString("PleaseChooseAModelProjectBeforeChoosingAttributeBands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a model to start mapping fields to attributes..
        /// </summary>
        public static string PleaseChooseAModelToStartMappingFieldsToAttributes {
            get {
                return ResourceManager.GetString("PleaseChooseAModelToStartMappingFieldsToAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a Model to start working with bands..
        /// </summary>
        public static string PleaseChooseAModelToStartWorkingWithBands {
            get {
                return ResourceManager.GetString("PleaseChooseAModelToStartWorkingWithBands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose an attribute above.
        /// </summary>
        public static string PleaseChooseAnAttributeAbove {
            get {
                return ResourceManager.GetString("PleaseChooseAnAttributeAbove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a new parent plan..
        /// </summary>
        public static string PleaseChooseANewParentPlan {
            get {
                return ResourceManager.GetString("PleaseChooseANewParentPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose an ftp location..
        /// </summary>
        public static string PleaseChooseAnFtpLocation {
            get {
                return ResourceManager.GetString("PleaseChooseAnFtpLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose an input for this block below..
        /// </summary>
        public static string PleaseChooseAnInputForThisBlockBelow {
            get {
                return ResourceManager.GetString("PleaseChooseAnInputForThisBlockBelow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose an input workflow and configure inputs using Activities tab on the right..
        /// </summary>
        public static string PleaseChooseAnInputWorkflowAndConfigureInputsUsingActivitiesTab {
            get {
                return ResourceManager.GetString("PleaseChooseAnInputWorkflowAndConfigureInputsUsingActivitiesTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose an input workflow before choosing input activities..
        /// </summary>
        public static string PleaseChooseAnInputWorkflowBeforeChoosingInputActivities {
            get {
                return ResourceManager.GetString("PleaseChooseAnInputWorkflowBeforeChoosingInputActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose an interaction above to choose a workflow.
        /// </summary>
        public static string PleaseChooseAnInteractionToChooseAWorkflow {
            get {
                return ResourceManager.GetString("PleaseChooseAnInteractionToChooseAWorkflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose an item and try again..
        /// </summary>
        public static string PleaseChooseAnItemAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseAnItemAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a page to add a new task..
        /// </summary>
        public static string PleaseChooseAPageToAddANewTask {
            get {
                return ResourceManager.GetString("PleaseChooseAPageToAddANewTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a report to view here by clicking the &apos;Choose report...&apos; button above.
        /// </summary>
        public static string PleaseChooseAReportToViewHereByClickingTheChooseReportButtonAbove {
            get {
                return ResourceManager.GetString("PleaseChooseAReportToViewHereByClickingTheChooseReportButtonAbove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose at least one value before clicking OK..
        /// </summary>
        public static string PleaseChooseAtLeastOneValueBeforeClickingOk {
            get {
                return ResourceManager.GetString("PleaseChooseAtLeastOneValueBeforeClickingOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose a Widgets dashboard part above or click below to create a new one to start editing it here..
        /// </summary>
        public static string PleaseChooseAWidgetsDashboardPartAboveOrClickBelowToCreateANewOneToStartEditingItHere {
            get {
                return ResourceManager.GetString("PleaseChooseAWidgetsDashboardPartAboveOrClickBelowToCreateANewOneToStartEditingItHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose Database Column.
        /// </summary>
        public static string PleaseChooseDatabaseColumn {
            get {
                return ResourceManager.GetString("PleaseChooseDatabaseColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose Database Table.
        /// </summary>
        public static string PleaseChooseDatabaseTable {
            get {
                return ResourceManager.GetString("PleaseChooseDatabaseTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose file and try again..
        /// </summary>
        public static string PleaseChooseFileAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseFileAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose folder and try again..
        /// </summary>
        public static string PleaseChooseFolderAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseFolderAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose folder that you have write permissions to and try again..
        /// </summary>
        public static string PleaseChooseFolderThatYouHaveWritePermissionsToAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseFolderThatYouHaveWritePermissionsToAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose html template that you want to use..
        /// </summary>
        public static string PleaseChooseHtmlTemplateThatYouWantToUse {
            get {
                return ResourceManager.GetString("PleaseChooseHtmlTemplateThatYouWantToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose interaction.
        /// </summary>
        public static string PleaseChooseInteraction {
            get {
                return ResourceManager.GetString("PleaseChooseInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of adapters above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfAdaptersAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfAdaptersAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of audience definitions above to make changes.
        /// </summary>
        public static string PleaseChooseOneOfAudienceDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfAudienceDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of audience snapshots above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfAudienceSnapshotsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfAudienceSnapshotsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of cached attribute lists above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfCachedAttributeListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfCachedAttributeListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of cascade rule definitions above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfCascadeRuleDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfCascadeRuleDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of channels above to make changes.
        /// </summary>
        public static string PleaseChooseOneOfChannelsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfChannelsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of database keys above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfDatabaseKeysAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfDatabaseKeysAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of data process projects above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfDataProcessProjectsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfDataProcessProjectsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of file type approvers above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfFileTypeApproversAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfFileTypeApproversAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of ftp locations above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfFtpLocationsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfFtpLocationsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of items from list to perform configuration.
        /// </summary>
        public static string PleaseChooseOneOfItemsFromListToPerformConfiguration {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfItemsFromListToPerformConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose joins above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfJoinsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfJoinsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of managed lists above to make changes.
        /// </summary>
        public static string PleaseChooseOneOfManagedListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfManagedListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of options below:.
        /// </summary>
        public static string PleaseChooseOneOfOptionsBelowWithColon {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfOptionsBelowWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of providers above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfProvidersAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfProvidersAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of resolution levels above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfResolutionLevelsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfResolutionLevelsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the customer views above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheCustomerViewsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheCustomerViewsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the managed lists above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheManagedListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheManagedListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the metadata lists above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheMetadataListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheMetadataListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the NoSQL database definitions above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheNoSQLDatabaseDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheNoSQLDatabaseDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the NoSQL database offer history definitions above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheNoSQLDatabaseOfferHistoryDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheNoSQLDatabaseOfferHistoryDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the providers above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheProvidersAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheProvidersAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the SQL database definitions above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheSQLDatabaseDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheSQLDatabaseDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the user roles above to make changes:.
        /// </summary>
        public static string PleaseChooseOneOfTheUserRolesAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheUserRolesAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of the value lists above to make changes.
        /// </summary>
        public static string PleaseChooseOneOfTheValueListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheValueListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one of user roles above to make changes.
        /// </summary>
        public static string PleaseChooseOneOfUserRolesAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfUserRolesAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose one or more files and try again..
        /// </summary>
        public static string PleaseChooseoneOrMorefilesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseoneOrMorefilesAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose only one file to open and try again..
        /// </summary>
        public static string PleaseChooseOnlyOneFileToOpenAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseOnlyOneFileToOpenAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose single configuration item above to make changes:.
        /// </summary>
        public static string PleaseChooseSingleConfigurationItemAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseSingleConfigurationItemAboveToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose single file and try again..
        /// </summary>
        public static string PleaseChooseSingleFileAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseSingleFileAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose tag from left to make changes.
        /// </summary>
        public static string PleaseChooseTagFromLeftToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseTagFromLeftToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose task to make changes:.
        /// </summary>
        public static string PleasechooseTaskToMakeChanges {
            get {
                return ResourceManager.GetString("PleasechooseTaskToMakeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose test to view inbox preview details.
        /// </summary>
        public static string PleaseChooseTestToViewInboxPreviewDetails {
            get {
                return ResourceManager.GetString("PleaseChooseTestToViewInboxPreviewDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose test to view spam check results.
        /// </summary>
        public static string PleaseChooseTestToViewSpamCheckResults {
            get {
                return ResourceManager.GetString("PleaseChooseTestToViewSpamCheckResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please choose user group before clicking OK..
        /// </summary>
        public static string PleaseChooseUserGroupBeforeClickingOk {
            get {
                return ResourceManager.GetString("PleaseChooseUserGroupBeforeClickingOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please click &apos;Refresh&apos; button to update..
        /// </summary>
        public static string PleaseClickRefreshButtonToUpdate {
            get {
                return ResourceManager.GetString("PleaseClickRefreshButtonToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please click &apos;Refresh&apos; button to view current session objects:.
        /// </summary>
        public static string PleaseClickRefreshButtonToViewCurrentSessionObjects {
            get {
                return ResourceManager.GetString("PleaseClickRefreshButtonToViewCurrentSessionObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please click &apos;Search &apos; button to locate a record to view..
        /// </summary>
        public static string PleaseClickSearchToLocateARecordToView {
            get {
                return ResourceManager.GetString("PleaseClickSearchToLocateARecordToView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please click &apos;Search&apos; to look for Records:.
        /// </summary>
        public static string PleaseClickSearchToLookForRecords {
            get {
                return ResourceManager.GetString("PleaseClickSearchToLookForRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please click &apos;Synchronize Catalog&apos; to load this database&apos;s catalog:.
        /// </summary>
        public static string PleaseClickSynchronizeCatalogToLoadThisDatabasesCatalog {
            get {
                return ResourceManager.GetString("PleaseClickSynchronizeCatalogToLoadThisDatabasesCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please configure at least one web tracker in page properties before defining any goals..
        /// </summary>
        public static string PleaseConfigureAtLeastOneWebTrackerInPagePropertiesBeforeDefiningAnyGoals {
            get {
                return ResourceManager.GetString("PleaseConfigureAtLeastOneWebTrackerInPagePropertiesBeforeDefiningAnyGoals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please contact your system administrator if you want to gain access..
        /// </summary>
        public static string PleaseContactYourSystemAdministratorIfYouWantToGainAccess {
            get {
                return ResourceManager.GetString("PleaseContactYourSystemAdministratorIfYouWantToGainAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please correct following issues and try again:.
        /// </summary>
        public static string PleaseCorrectFollowingIssuesAndTryAgainWithColon {
            get {
                return ResourceManager.GetString("PleaseCorrectFollowingIssuesAndTryAgainWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please correct following issues before publishing inbound rules for this engagement group:
        ///
        ///{0}.
        /// </summary>
        public static string PleaseCorrectFollowingIssuesBeforePublishingInboundRulesForThisEngagementGroupWithFormat {
            get {
                return ResourceManager.GetString("PleaseCorrectFollowingIssuesBeforePublishingInboundRulesForThisEngagementGroupWithF" +
                        "ormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please correct following issues before publishing this asset:
        ///
        ///{0}.
        /// </summary>
        public static string PleaseCorrectFollowingIssuesBeforePublishingThisAssetWithFormat {
            get {
                return ResourceManager.GetString("PleaseCorrectFollowingIssuesBeforePublishingThisAssetWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please correct following issues before publishing this landing page:
        ///
        ///{0}.
        /// </summary>
        public static string PleaseCorrectFollowingIssuesBeforePublishingThisLandingPageWithFormat {
            get {
                return ResourceManager.GetString("PleaseCorrectFollowingIssuesBeforePublishingThisLandingPageWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please correct following issues before publishing this web offer:
        ///
        ///{0}.
        /// </summary>
        public static string PleaseCorrectFollowingIssuesBeforePublishingThisWebOfferWithFormat {
            get {
                return ResourceManager.GetString("PleaseCorrectFollowingIssuesBeforePublishingThisWebOfferWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please Correct These Issues Before Trying Again.
        /// </summary>
        public static string PleaseCorrectTheseIssuesBeforeTryingAgain {
            get {
                return ResourceManager.GetString("PleaseCorrectTheseIssuesBeforeTryingAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please ensure audience is valid before sending emails using it..
        /// </summary>
        public static string PleaseEnsureAudienceIsValidBeforeSendingEmailsUsingIt {
            get {
                return ResourceManager.GetString("PleaseEnsureAudienceIsValidBeforeSendingEmailsUsingIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please ensure selection rule is valid before sending emails using it..
        /// </summary>
        public static string PleaseEnsureSelectionRuleIsValidBeforeSendingEmailsUsingIt {
            get {
                return ResourceManager.GetString("PleaseEnsureSelectionRuleIsValidBeforeSendingEmailsUsingIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please ensure the offer is valid before sending emails using it..
        /// </summary>
        public static string PleaseEnsureTheofferIsValidBeforeSendingEmailsUsingIt {
            get {
                return ResourceManager.GetString("PleaseEnsureTheofferIsValidBeforeSendingEmailsUsingIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a message to continue.
        /// </summary>
        public static string PleaseEnterAMessageToContinueSentenceCase {
            get {
                return ResourceManager.GetString("PleaseEnterAMessageToContinueSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter an answer to security question..
        /// </summary>
        public static string PleaseEnterAnAnswerToSecurityQuestion {
            get {
                return ResourceManager.GetString("PleaseEnterAnAnswerToSecurityQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a password to login.
        /// </summary>
        public static string PleaseEnterAPasswordToLogin {
            get {
                return ResourceManager.GetString("PleaseEnterAPasswordToLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a phone number to send test SMS message to and try again..
        /// </summary>
        public static string PleaseEnterAPhoneNumberToSendTestSmsMessageToAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseEnterAPhoneNumberToSendTestSmsMessageToAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a security question..
        /// </summary>
        public static string PleaseEnterASecurityQuestion {
            get {
                return ResourceManager.GetString("PleaseEnterASecurityQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a servername before attempting to reset your password..
        /// </summary>
        public static string PleaseEnterAServernameBeforeAttemptingToResetYourPassword {
            get {
                return ResourceManager.GetString("PleaseEnterAServernameBeforeAttemptingToResetYourPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a username and try again..
        /// </summary>
        public static string PleaseEnterAUsernameAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseEnterAUsernameAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a username to login.
        /// </summary>
        public static string PleaseEnterAUsernameToLogin {
            get {
                return ResourceManager.GetString("PleaseEnterAUsernameToLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a valid date range.
        /// </summary>
        public static string PleaseEnterAValidDateRange {
            get {
                return ResourceManager.GetString("PleaseEnterAValidDateRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a valid value for sampling percentage.
        /// </summary>
        public static string PleaseEnterAValidValueForSamplingPercentage {
            get {
                return ResourceManager.GetString("PleaseEnterAValidValueForSamplingPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a valid value for sampling range.
        /// </summary>
        public static string PleaseEnterAValidValueForSamplingRange {
            get {
                return ResourceManager.GetString("PleaseEnterAValidValueForSamplingRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a valid web page url..
        /// </summary>
        public static string PleaseEnterAValidWebPageURL {
            get {
                return ResourceManager.GetString("PleaseEnterAValidWebPageURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter email address to send test email messages to and try again..
        /// </summary>
        public static string PleaseEnterEmailAddressToSendTestEmailMessagesToAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseEnterEmailAddressToSendTestEmailMessagesToAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter valid email address and try again..
        /// </summary>
        public static string PleaseEnterValidEmailAddressAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseEnterValidEmailAddressAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter your credentials to login.
        /// </summary>
        public static string PleaseEnterYourCredentialsToLogin {
            get {
                return ResourceManager.GetString("PleaseEnterYourCredentialsToLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter your current password to apply new password..
        /// </summary>
        public static string PleaseEnterYourCurrentPasswordToApplyNewPassword {
            get {
                return ResourceManager.GetString("PleaseEnterYourCurrentPasswordToApplyNewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter your current password to apply new security question..
        /// </summary>
        public static string PleaseEnterYourCurrentPasswordToApplyNewSecurityQuestion {
            get {
                return ResourceManager.GetString("PleaseEnterYourCurrentPasswordToApplyNewSecurityQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter your current password to apply these changes..
        /// </summary>
        public static string PleaseEnterYourCurrentPasswordToApplyTheseChanges {
            get {
                return ResourceManager.GetString("PleaseEnterYourCurrentPasswordToApplyTheseChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter your username or email address and click &apos;Continue&apos;.
        /// </summary>
        public static string PleaseEnterYourUsernameOrEmailAddressAndClickContinue {
            get {
                return ResourceManager.GetString("PleaseEnterYourUsernameOrEmailAddressAndClickContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please fill in details below and click &apos;Continue&apos;..
        /// </summary>
        public static string PleaseFillInDetailsBelowAndClickContinue {
            get {
                return ResourceManager.GetString("PleaseFillInDetailsBelowAndClickContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please Make Sure Every Task has a Title.
        /// </summary>
        public static string PleaseMakeSureEveryTaskHasATitle {
            get {
                return ResourceManager.GetString("PleaseMakeSureEveryTaskHasATitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please note following information
        ///
        ///{0}
        ///.
        /// </summary>
        public static string PleaseNoteFollowingInformationWithFormat {
            get {
                return ResourceManager.GetString("PleaseNoteFollowingInformationWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please note that account usage restrictions may apply when using a URL Shortener:.
        /// </summary>
        public static string PleaseNoteThatAccountUsageRestrictionsMayApplyWhenUsingAURLShortener {
            get {
                return ResourceManager.GetString("PleaseNoteThatAccountUsageRestrictionsMayApplyWhenUsingAURLShortener", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please Provide A Name for New Element.
        /// </summary>
        public static string PleaseProvideANameForNewElement {
            get {
                return ResourceManager.GetString("PleaseProvideANameForNewElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please provide an attribute for argument: &apos;{0}&apos;.
        /// </summary>
        public static string PleaseProvideAnAttributeForArgumentWithFormat {
            get {
                return ResourceManager.GetString("PleaseProvideAnAttributeForArgumentWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please provide a web publish folder..
        /// </summary>
        public static string PleaseProvideAWebPublishFolder {
            get {
                return ResourceManager.GetString("PleaseProvideAWebPublishFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please provide a web publish site or folder..
        /// </summary>
        public static string PleaseProvideAWebPublishSiteOrFolder {
            get {
                return ResourceManager.GetString("PleaseProvideAWebPublishSiteOrFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please provide valid News Feed URL..
        /// </summary>
        public static string PleaseProvideValidNewsFeedUrl {
            get {
                return ResourceManager.GetString("PleaseProvideValidNewsFeedUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please provide valid URL..
        /// </summary>
        public static string PleaseProvideValidURL {
            get {
                return ResourceManager.GetString("PleaseProvideValidURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please re-analyze file to preview data as it will be loaded..
        /// </summary>
        public static string PleaseReAnalyzeFileToPreviewDataAsItWillBeLoaded {
            get {
                return ResourceManager.GetString("PleaseReAnalyzeFileToPreviewDataAsItWillBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please refer to local trace logs for more details..
        /// </summary>
        public static string PleaseReferToLocalTraceLogsForMoreDetails {
            get {
                return ResourceManager.GetString("PleaseReferToLocalTraceLogsForMoreDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please refresh to see resolution level..
        /// </summary>
        public static string PleaseRefreshToSeeResolutionLevel {
            get {
                return ResourceManager.GetString("PleaseRefreshToSeeResolutionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please review these errors and save your changes to stop this dialog appearing:.
        /// </summary>
        public static string PleaseReviewTheseErrorsAndSaveYourChangesToStopThisDialogAppearing {
            get {
                return ResourceManager.GetString("PleaseReviewTheseErrorsAndSaveYourChangesToStopThisDialogAppearing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please review these issues before importing these files again.
        /// </summary>
        public static string PleaseReviewTheseIssuesBeforeImportingTheseFilesAgain {
            get {
                return ResourceManager.GetString("PleaseReviewTheseIssuesBeforeImportingTheseFilesAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save audience before sending emails using it..
        /// </summary>
        public static string PleaseSaveAudienceBeforeSendingEmailsUsingIt {
            get {
                return ResourceManager.GetString("PleaseSaveAudienceBeforeSendingEmailsUsingIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save Data process projects before generating a project stub..
        /// </summary>
        public static string PleaseSaveDataProcessProjectsBeforeGeneratingAProjectStub {
            get {
                return ResourceManager.GetString("PleaseSaveDataProcessProjectsBeforeGeneratingAProjectStub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save file to view its information:.
        /// </summary>
        public static string PleaseSaveFileToViewItsInformation {
            get {
                return ResourceManager.GetString("PleaseSaveFileToViewItsInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save message list to change its enabled status:.
        /// </summary>
        public static string PleaseSaveMessageListToChangeItsEnabledStatus {
            get {
                return ResourceManager.GetString("PleaseSaveMessageListToChangeItsEnabledStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save offer before sending emails using it..
        /// </summary>
        public static string PleaseSaveOfferBeforeSendingEmailsUsingIt {
            get {
                return ResourceManager.GetString("PleaseSaveOfferBeforeSendingEmailsUsingIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save offer before viewing preview by recipient..
        /// </summary>
        public static string PleaseSaveOfferBeforeViewingPreviewByRecipient {
            get {
                return ResourceManager.GetString("PleaseSaveOfferBeforeViewingPreviewByRecipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save selection rule before sending emails to audience it defines..
        /// </summary>
        public static string PleaseSaveSelectionRuleBeforeSendingEmailsToAudienceItDefines {
            get {
                return ResourceManager.GetString("PleaseSaveSelectionRuleBeforeSendingEmailsToAudienceItDefines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save this audience before trying to test its execution..
        /// </summary>
        public static string PleaseSaveThisAudienceBeforeTryingToTestItsExecution {
            get {
                return ResourceManager.GetString("PleaseSaveThisAudienceBeforeTryingToTestItsExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please save this selection rule before using the Send Emails training aid..
        /// </summary>
        public static string PleaseSaveThisSelectionRuleBeforeUsingTheSendEmailsTrainingAid {
            get {
                return ResourceManager.GetString("PleaseSaveThisSelectionRuleBeforeUsingTheSendEmailsTrainingAid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a cache type from the list to view details here:.
        /// </summary>
        public static string PleaseSelectACacheTypeFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectACacheTypeFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a cell from Page Layout to view/edit its contents.
        /// </summary>
        public static string PleaseSelectACellFromPageLayoutToVieweditItsContents {
            get {
                return ResourceManager.GetString("PleaseSelectACellFromPageLayoutToVieweditItsContents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a client from the list to view details here:.
        /// </summary>
        public static string PleaseSelectAClientFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectAClientFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a database from the list to view details here:.
        /// </summary>
        public static string PleaseSelectADatabaseFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectADatabaseFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a Metadata Attribute list at parent Dynamic Asset to specify metadata attribute values for this list asset..
        /// </summary>
        public static string PleaseSelectAMetadataAttributeListAtParentDynamicAssetToSpecifyMetadataAttributeValuesForThisListAsset {
            get {
                return ResourceManager.GetString("PleaseSelectAMetadataAttributeListAtParentDynamicAssetToSpecifyMetadataAttributeValuesForThisListAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a Metadata Attribute list at parent Goal Driven Asset to specify metadata attribute values for this list asset..
        /// </summary>
        public static string PleaseSelectAMetadataAttributeListAtParentGoalDrivenAssetToSpecifyMetadataAttributeValuesForThisListAsset {
            get {
                return ResourceManager.GetString("PleaseSelectAMetadataAttributeListAtParentGoalDrivenAssetToSpecifyMetadataAttributeValuesForThisListAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a Metadata Attribute list at parent Message List to specify metadata attribute values for this Message Message Slot..
        /// </summary>
        public static string PleaseSelectAMetadataAttributeListAtParentMessageListToSpecifyMetadataAttributeValuesForThisMessageMessageSlot {
            get {
                return ResourceManager.GetString("PleaseSelectAMetadataAttributeListAtParentMessageListToSpecifyMetadataAttributeValu" +
                        "esForThisMessageMessageSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a Metadata Attribute list at the parent message list to specify metadata attribute values for this message slot..
        /// </summary>
        public static string PleaseSelectAMetadataAttributeListAtTheParentMessageListToSpecifyMetadataAttributeValuesForThisMessageSlot {
            get {
                return ResourceManager.GetString("PleaseSelectAMetadataAttributeListAtTheParentMessageListToSpecifyMetadataAttributeVa" +
                        "luesForThisMessageSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a Model Project that exposes bands..
        /// </summary>
        public static string PleaseSelectAModelProjectThatExposesBands {
            get {
                return ResourceManager.GetString("PleaseSelectAModelProjectThatExposesBands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select an additional cache from the list to view details here:.
        /// </summary>
        public static string PleaseSelectAnAdditionalCacheFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectAnAdditionalCacheFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select an event to view its details.
        /// </summary>
        public static string PleaseSelectAnEventToViewItsDetails {
            get {
                return ResourceManager.GetString("PleaseSelectAnEventToViewItsDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select an item from left to view information.
        /// </summary>
        public static string PleaseSelectAnItemFromLeftToViewInformation {
            get {
                return ResourceManager.GetString("PleaseSelectAnItemFromLeftToViewInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a node in the hierarchy.
        /// </summary>
        public static string PleaseSelectANodeInTheHierarchy {
            get {
                return ResourceManager.GetString("PleaseSelectANodeInTheHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a node to link before clicking OK..
        /// </summary>
        public static string PleaseSelectANodeToLinkBeforeClickingOk {
            get {
                return ResourceManager.GetString("PleaseSelectANodeToLinkBeforeClickingOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a realtime plugin from the list to view details here:.
        /// </summary>
        public static string PleaseSelectARealtimePluginFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectARealtimePluginFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a realtime recommendation from the list to view details here:.
        /// </summary>
        public static string PleaseSelectARealtimeRecommendationFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectARealtimeRecommendationFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select a recommendation lookup from the list to view details here:.
        /// </summary>
        public static string PleaseSelectARecommendationLookupFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectARecommendationLookupFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select at least one channel to send test email messages and try again..
        /// </summary>
        public static string PleaseSelectAtLeastOneChannelToSendTestEmailMessagesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneChannelToSendTestEmailMessagesAndTryAgain", resourceCulture);
            }
        }
    }
}
