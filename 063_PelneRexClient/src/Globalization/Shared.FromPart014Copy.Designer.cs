namespace PelneRex.Client.Globalization {
    
    // The members of Shared that only part 014's copy of this class holds, copied over as written.
    public partial class Shared {

        /// <summary>
        ///   Looks up a localized string similar to Toggle between using attribute value or predefined options.
        /// </summary>
        public static string ToggleBetweenUsingAttributeValueOrPredefinedOptions {
            get {
                return ResourceManager.GetString("ToggleBetweenUsingAttributeValueOrPredefinedOptions", resourceCulture);
            }
        }
        
        public static string FacilitatesCreationOfHoldoutGroupAtEachFinalOutput {
            get {
                return ResourceManager.GetString("FacilitatesCreationOfHoldoutGroupAtEachFinalOutput", resourceCulture);
            }
        }
        
        public static string FailedToFindAnyColumnAttributesAgainstThisDatabase {
            get {
                return ResourceManager.GetString("FailedToFindAnyColumnAttributesAgainstThisDatabase", resourceCulture);
            }
        }
        
        public static string FailedToFindAnyColumnAttributesWith {
            get {
                return ResourceManager.GetString("FailedToFindAnyColumnAttributesWith", resourceCulture);
            }
        }

        public static string FailedToLoadListOfAttributes {
            get {
                return ResourceManager.GetString("FailedToLoadListOfAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        /// The placeholders in this message are filled by whoever formats it. Translations must
        /// keep the same indexes, or a culture that adds one will throw only when that culture is
        /// active, so the failure may not show up in testing with the neutral language.
        /// </summary>
        public static string FailedToLoadNewsFeedServerReturnedWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedServerReturnedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the WithFormat variant below it are separate keys. Editing or
        /// retranslating one has no effect on the other, so both need to be updated together when
        /// the wording changes.
        /// </summary>
        public static string FailedToLoadNewsFeedUrlDidNotReturnAFeed {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedUrlDidNotReturnAFeed", resourceCulture);
            }
        }
        
        public static string FailedToLoadNewsFeedUrlDidNotReturnAFeedWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedUrlDidNotReturnAFeedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same formatting rules as the other news feed texts. A placeholder index past the
        /// supplied argument count throws FormatException at the moment the message is built.
        /// </summary>
        public static string FailedToLoadNewsFeedUrlRedirectsWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedUrlRedirectsWithFormat", resourceCulture);
            }
        }
        
        public static string FailedToRefreshDiagnosticsSessionDetails {
            get {
                return ResourceManager.GetString("FailedToRefreshDiagnosticsSessionDetails", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveDiagnosticsSessionDetails {
            get {
                return ResourceManager.GetString("FailedToRetrieveDiagnosticsSessionDetails", resourceCulture);
            }
        }
        
        public static string FavouriteFolder {
            get {
                return ResourceManager.GetString("FavouriteFolder", resourceCulture);
            }
        }
        
        public static string FavouriteFolders {
            get {
                return ResourceManager.GetString("FavouriteFolders", resourceCulture);
            }
        }
        
        public static string DatabaseResolution {
            get {
                return ResourceManager.GetString("DatabaseResolution", resourceCulture);
            }
        }
        
        public static string DataImportComplete {
            get {
                return ResourceManager.GetString("DataImportComplete", resourceCulture);
            }
        }
        
        public static string DataImportDataLoad {
            get {
                return ResourceManager.GetString("DataImportDataLoad", resourceCulture);
            }
        }
        
        public static string DataImportDataLoadDescription {
            get {
                return ResourceManager.GetString("DataImportDataLoadDescription", resourceCulture);
            }
        }
        
        public static string DataImportErrors {
            get {
                return ResourceManager.GetString("DataImportErrors", resourceCulture);
            }
        }
        
        public static string DataImportRowsImported {
            get {
                return ResourceManager.GetString("DataImportRowsImported", resourceCulture);
            }
        }
        
        public static string DataImportRowsRead {
            get {
                return ResourceManager.GetString("DataImportRowsRead", resourceCulture);
            }
        }
        
        public static string DataImportWarnings {
            get {
                return ResourceManager.GetString("DataImportWarnings", resourceCulture);
            }
        }
        
        public static string DateCreatedInCapital {
            get {
                return ResourceManager.GetString("DateCreatedInCapital", resourceCulture);
            }
        }
        
        public static string DeleteUserFromCluster {
            get {
                return ResourceManager.GetString("DeleteUserFromCluster", resourceCulture);
            }
        }
        
        public static string DeleteUserFromTenant {
            get {
                return ResourceManager.GetString("DeleteUserFromTenant", resourceCulture);
            }
        }
        
        public static string DownloadingAttributeDetails {
            get {
                return ResourceManager.GetString("DownloadingAttributeDetails", resourceCulture);
            }
        }
        
        public static string DownloadingAttributeDetails0 {
            get {
                return ResourceManager.GetString("DownloadingAttributeDetails0", resourceCulture);
            }
        }
        
        public static string EnterValueManually {
            get {
                return ResourceManager.GetString("EnterValueManually", resourceCulture);
            }
        }
        
        public static string ErrorMessageForRetryHelp {
            get {
                return ResourceManager.GetString("ErrorMessageForRetryHelp", resourceCulture);
            }
        }
        
        public static string ErrorMessages {
            get {
                return ResourceManager.GetString("ErrorMessages", resourceCulture);
            }
        }
        
        public static string ErrorMessagesTooltip {
            get {
                return ResourceManager.GetString("ErrorMessagesTooltip", resourceCulture);
            }
        }
        
        public static string ExportAttributeList {
            get {
                return ResourceManager.GetString("ExportAttributeList", resourceCulture);
            }
        }
        
        public static string ExportFileSaved {
            get {
                return ResourceManager.GetString("ExportFileSaved", resourceCulture);
            }
        }
        
        public static string ExportTenantData {
            get {
                return ResourceManager.GetString("ExportTenantData", resourceCulture);
            }
        }
        
        public static string ExportTenantItems {
            get {
                return ResourceManager.GetString("ExportTenantItems", resourceCulture);
            }
        }

    public static string IfCheckedDataWillBeWrittenToOfferHistoryTablesAtDataConnectorExecution
    {
        get
        {
            return ResourceManager.GetString("IfCheckedDataWillBeWrittenToOfferHistoryTablesAtDataConnectorExecution", resourceCulture);
        }
    }

    public static string ImportStateDataTableNameWithColon
    {
        get
        {
            return ResourceManager.GetString("ImportStateDataTableNameWithColon", resourceCulture);
        }
    }
        
        public static string InitializingDataflowTemplateDefinitions {
            get {
                return ResourceManager.GetString("InitializingDataflowTemplateDefinitions", resourceCulture);
            }
        }
        
        public static string KeyConfiguredWithFormat {
            get {
                return ResourceManager.GetString("KeyConfiguredWithFormat", resourceCulture);
            }
        }
        
        public static string KeysConfiguredWithFormat {
            get {
                return ResourceManager.GetString("KeysConfiguredWithFormat", resourceCulture);
            }
        }
        
        public static string LastUsedInCapital {
            get {
                return ResourceManager.GetString("LastUsedInCapital", resourceCulture);
            }
        }
        
        public static string LicenseInformationHasBeenCopiedToClipboard {
            get {
                return ResourceManager.GetString("LicenseInformationHasBeenCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string LicensePropertyName {
            get {
                return ResourceManager.GetString("LicensePropertyName", resourceCulture);
            }
        }
        
        public static string LicensePropertyValue {
            get {
                return ResourceManager.GetString("LicensePropertyValue", resourceCulture);
            }
        }
        
        public static string LicenseUpdate {
            get {
                return ResourceManager.GetString("LicenseUpdate", resourceCulture);
            }
        }
        
        public static string LimitedTrialLicense {
            get {
                return ResourceManager.GetString("LimitedTrialLicense", resourceCulture);
            }
        }
        
        public static string AddNewLocalizedContentVariant {
            get {
                return ResourceManager.GetString("AddNewLocalizedContentVariant", resourceCulture);
            }
        }
        
        public static string AllSelectionRuleCriteriaBelowMustBeSatisfied {
            get {
                return ResourceManager.GetString("AllSelectionRuleCriteriaBelowMustBeSatisfied", resourceCulture);
            }
        }
        
        public static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        public static string ManageKeys {
            get {
                return ResourceManager.GetString("ManageKeys", resourceCulture);
            }
        }
        
        public static string ManageTables {
            get {
                return ResourceManager.GetString("ManageTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max batch import:.
        /// </summary>
        public static string MaxBatchImportWithColon {
            get {
                return ResourceManager.GetString("MaxBatchImportWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of execution services.
        /// </summary>
        public static string MaximumNumberOfExecutionServices {
            get {
                return ResourceManager.GetString("MaximumNumberOfExecutionServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of recipients sent at a time to Marigold..
        /// </summary>
        public static string MaximumNumberOfRecipientsSentAtATimeToMarigold {
            get {
                return ResourceManager.GetString("MaximumNumberOfRecipientsSentAtATimeToMarigold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Number of Tenants.
        /// </summary>
        public static string MaximumNumberOfTenants {
            get {
                return ResourceManager.GetString("MaximumNumberOfTenants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of users.
        /// </summary>
        public static string MaximumNumberOfUsers {
            get {
                return ResourceManager.GetString("MaximumNumberOfUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Filter.
        /// </summary>
        public static string MultiFilter {
            get {
                return ResourceManager.GetString("MultiFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Filter Block.
        /// </summary>
        public static string MultiFilterBlock {
            get {
                return ResourceManager.GetString("MultiFilterBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of table where the import state data is stored.
        /// </summary>
        public static string NameOfTableWhereTheImportStateDataIsStored {
            get {
                return ResourceManager.GetString("NameOfTableWhereTheImportStateDataIsStored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Localization Asset.
        /// </summary>
        public static string NewLocalizationAsset {
            get {
                return ResourceManager.GetString("NewLocalizationAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the formatted resource string for No_data_to_export.
        /// </summary>
        public static string NoDataToExport {
            get {
                return ResourceManager.GetString("NoDataToExport", resourceCulture);
            }
        }
        
        public static string NoLicenseApplied {
            get {
                return ResourceManager.GetString("NoLicenseApplied", resourceCulture);
            }
        }

        public static string OneOrMoreSearchOptionsHaveBeenApplied {
            get {
                return ResourceManager.GetString("OneOrMoreSearchOptionsHaveBeenApplied", resourceCulture);
            }
        }

        public static string OpenFileInformation {
            get {
                return ResourceManager.GetString("OpenFileInformation", resourceCulture);
            }
        }
        
        public static string PathOfTheQueueToWhichGeneratedPersonalizedContentWillBeSent {
            get {
                return ResourceManager.GetString("PathOfTheQueueToWhichGeneratedPersonalizedContentWillBeSent", resourceCulture);
            }
        }
        
        public static string PersistImportStateDataWithColon {
            get {
                return ResourceManager.GetString("PersistImportStateDataWithColon", resourceCulture);
            }
        }
        
        public static string PersonalizeContentQueue {
            get {
                return ResourceManager.GetString("PersonalizeContentQueue", resourceCulture);
            }
        }
        
        public static string PersonalizeContentQueuePath {
            get {
                return ResourceManager.GetString("PersonalizeContentQueuePath", resourceCulture);
            }
        }
        
        public static string PersonalizedContentQueuePathWithColon {
            get {
                return ResourceManager.GetString("PersonalizedContentQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string PersonalizedContentQueueWithColon {
            get {
                return ResourceManager.GetString("PersonalizedContentQueueWithColon", resourceCulture);
            }
        }
        
        public static string PersonalizedContentSendQueuePathWithColon {
            get {
                return ResourceManager.GetString("PersonalizedContentSendQueuePathWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please contact your system administrator to have your password reset..
        /// </summary>
        public static string PleaseContactYourSystemAdministratorToResetYourPassword {
            get {
                return ResourceManager.GetString("PleaseContactYourSystemAdministratorToResetYourPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a complete ID or leave the filter blank.
        /// </summary>
        public static string PleaseEnterACompleteIDOrLeaveTheFilterBlank {
            get {
                return ResourceManager.GetString("PleaseEnterACompleteIDOrLeaveTheFilterBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre-release version of XenPoint {0} is now available..
        /// </summary>
        public static string PreReleaseVersionWithFormatObrotro {
            get {
                return ResourceManager.GetString("PreReleaseVersionWithFormatObrotro", resourceCulture);
            }
        }
        
        public static string ProductionLicense {
            get {
                return ResourceManager.GetString("ProductionLicense", resourceCulture);
            }
        }
        
        public static string QueueListenerProviders {
            get {
                return ResourceManager.GetString("QueueListenerProviders", resourceCulture);
            }
        }
        
        public static string ApplyLicense {
            get {
                return ResourceManager.GetString("ApplyLicense", resourceCulture);
            }
        }
        
        public static string ApplyResonanceLicense {
            get {
                return ResourceManager.GetString("ApplyResonanceLicense", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedUserFromTheCluster {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedUserFromTheCluster", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedUserFromTheTenant {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedUserFromTheTenant", resourceCulture);
            }
        }
        
        public static string RealtimeQueueProviders {
            get {
                return ResourceManager.GetString("RealtimeQueueProviders", resourceCulture);
            }
        }
        
        public static string RefreshValueList {
            get {
                return ResourceManager.GetString("RefreshValueList", resourceCulture);
            }
        }
        
        public static string RemoveFavouriteFolder {
            get {
                return ResourceManager.GetString("RemoveFavouriteFolder", resourceCulture);
            }
        }
        
        public static string RemoveLocalizedContentVariant {
            get {
                return ResourceManager.GetString("RemoveLocalizedContentVariant", resourceCulture);
            }
        }
        
        public static string SaveAnyway {
            get {
                return ResourceManager.GetString("SaveAnyway", resourceCulture);
            }
        }
        
        public static string SaveAttributeDetails {
            get {
                return ResourceManager.GetString("SaveAttributeDetails", resourceCulture);
            }
        }
        
        public static string SaveFileAnyway {
            get {
                return ResourceManager.GetString("SaveFileAnyway", resourceCulture);
            }
        }
        
        public static string SearchAttributes {
            get {
                return ResourceManager.GetString("SearchAttributes", resourceCulture);
            }
        }
        
        public static string SearchAttributesInThisPage {
            get {
                return ResourceManager.GetString("SearchAttributesInThisPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select folder for export.
        /// </summary>
        public static string SelectFolderForExport {
            get {
                return ResourceManager.GetString("SelectFolderForExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select&apos;s records in control group.
        /// </summary>
        public static string SelectsRecordsInControlGroup {
            get {
                return ResourceManager.GetString("SelectsRecordsInControlGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select user groups to be assigned to users being added to tenant..
        /// </summary>
        public static string SelectUserGroupsToBeAssignedToUsersBeingAddedToTenant {
            get {
                return ResourceManager.GetString("SelectUserGroupsToBeAssignedToUsersBeingAddedToTenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject line preview.
        /// </summary>
        public static string SubjectLinePreviewButton {
            get {
                return ResourceManager.GetString("SubjectLinePreviewButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject line preview.
        /// </summary>
        public static string SubjectLinePreviewPopupTitle {
            get {
                return ResourceManager.GetString("SubjectLinePreviewPopupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject line preview.
        /// </summary>
        public static string SubjectLinePreviewTooltip {
            get {
                return ResourceManager.GetString("SubjectLinePreviewTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SYS Variable Value.
        /// </summary>
        public static string SysVariableValue {
            get {
                return ResourceManager.GetString("SysVariableValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table configured with: {0}.
        /// </summary>
        public static string TableConfiguredWithFormat {
            get {
                return ResourceManager.GetString("TableConfiguredWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table name.
        /// </summary>
        public static string TableNameInCapital {
            get {
                return ResourceManager.GetString("TableNameInCapital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tables configured with: {0}.
        /// </summary>
        public static string TablesConfiguredWithFormat {
            get {
                return ResourceManager.GetString("TablesConfiguredWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Template.
        /// </summary>
        public static string TenantTemplate {
            get {
                return ResourceManager.GetString("TenantTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This file contains modifications you have made to this email. Resetting the email will delete those changes and use the latest version of this email. (A backup of your modified email will be saved at {0}).
        /// </summary>
        public static string TenantTemplatePrompt {
            get {
                return ResourceManager.GetString("TenantTemplatePrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Templates.
        /// </summary>
        public static string TenantTemplatesToolTip {
            get {
                return ResourceManager.GetString("TenantTemplatesToolTip", resourceCulture);
            }
        }
        
        public static string TheQueueProviderPathToWhichTheGeneratedPersonalizedContentIsSent {
            get {
                return ResourceManager.GetString("TheQueueProviderPathToWhichTheGeneratedPersonalizedContentIsSent", resourceCulture);
            }
        }
        
        public static string TheQueueProviderToWhichGeneratedPersonalizedContentWillBeSent {
            get {
                return ResourceManager.GetString("TheQueueProviderToWhichGeneratedPersonalizedContentWillBeSent", resourceCulture);
            }
        }
        
        public static string TheQueueProviderToWhichTheGeneratedPersonalizedContentIsSent {
            get {
                return ResourceManager.GetString("TheQueueProviderToWhichTheGeneratedPersonalizedContentIsSent", resourceCulture);
            }
        }
        
        public static string ThereAreNoFilesToExport {
            get {
                return ResourceManager.GetString("ThereAreNoFilesToExport", resourceCulture);
            }
        }
        
        public static string TheseColumnAttributesAreBeingUsedAgainstThisDatabase {
            get {
                return ResourceManager.GetString("TheseColumnAttributesAreBeingUsedAgainstThisDatabase", resourceCulture);
            }
        }
        
        public static string ThisFileIsNotBeingUsedInAnyContext {
            get {
                return ResourceManager.GetString("ThisFileIsNotBeingUsedInAnyContext", resourceCulture);
            }
        }
        
        public static string ThisFilterValueIsNotCurrentlyUsed {
            get {
                return ResourceManager.GetString("ThisFilterValueIsNotCurrentlyUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one of the selection rule criteria below must be satisfied for this element to evaluate successful (TRUE). If it is not met, this element will evaluate unsuccessfully (FALSE)..
        /// </summary>
        public static string AtLeastOneOfTheSelectionRuleCriteriaBelowMustBeSatisfied {
            get {
                return ResourceManager.GetString("AtLeastOneOfTheSelectionRuleCriteriaBelowMustBeSatisfied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute List Export File Saved.
        /// </summary>
        public static string AttributeListExportFileSaved {
            get {
                return ResourceManager.GetString("AttributeListExportFileSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Name.
        /// </summary>
        public static string AttributeNameInCapital {
            get {
                return ResourceManager.GetString("AttributeNameInCapital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Usage Filter.
        /// </summary>
        public static string AttributeUsageFilter {
            get {
                return ResourceManager.GetString("AttributeUsageFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Usage Filter..
        /// </summary>
        public static string AttributeUsageFilterTooltip {
            get {
                return ResourceManager.GetString("AttributeUsageFilterTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Validation Report.
        /// </summary>
        public static string AttributeValidationReport {
            get {
                return ResourceManager.GetString("AttributeValidationReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As the audience changed, inputs may have reset. Please validate...
        /// </summary>
        public static string AudienceChangeInputsMayHaveResetPleaseValidate {
            get {
                return ResourceManager.GetString("AudienceChangeInputsMayHaveResetPleaseValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Changed.
        /// </summary>
        public static string AudienceChanged {
            get {
                return ResourceManager.GetString("AudienceChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlicensed.
        /// </summary>
        public static string Unlicensed {
            get {
                return ResourceManager.GetString("Unlicensed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlimited.
        /// </summary>
        public static string Unlimited {
            get {
                return ResourceManager.GetString("Unlimited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USAGE COUNT.
        /// </summary>
        public static string UsageCountInCapital {
            get {
                return ResourceManager.GetString("UsageCountInCapital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use channel default (applies default purpose at channel).
        /// </summary>
        public static string UseChannelDefaultAppliesDefaultPurposeAtChannel {
            get {
                return ResourceManager.GetString("UseChannelDefaultAppliesDefaultPurposeAtChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User deleted successfully from cluster.
        /// </summary>
        public static string UserDeletedSuccessfullyFromCluster {
            get {
                return ResourceManager.GetString("UserDeletedSuccessfullyFromCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User deleted successfully from tenant.
        /// </summary>
        public static string UserDeletedSuccessfullyFromTenant {
            get {
                return ResourceManager.GetString("UserDeletedSuccessfullyFromTenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use sys variable.
        /// </summary>
        public static string UseSysVariable {
            get {
                return ResourceManager.GetString("UseSysVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation Report.
        /// </summary>
        public static string ValidationReport {
            get {
                return ResourceManager.GetString("ValidationReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Offer History.
        /// </summary>
        public static string WriteOfferHistory {
            get {
                return ResourceManager.GetString("WriteOfferHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to save with format: 0.
        /// </summary>
        public static string YouDoNotHavePermissionToSaveWithFormat {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToSaveWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Favorite Folders.
        /// </summary>
        public static string YourFavouriteFolders {
            get {
                return ResourceManager.GetString("YourFavouriteFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose value from list.
        /// </summary>
        public static string ChooseValueFromList {
            get {
                return ResourceManager.GetString("ChooseValueFromList", resourceCulture);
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
        
        public static string CountOfWorkflowActivitiesInFileThatAreCurrentlyInAQueuedStateE {
            get {
                return ResourceManager.GetString("CountOfWorkflowActivitiesInFileThatAreCurrentlyInAQueuedStateE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Create New Localisation Asset&apos;.
        /// </summary>
        public static string CreateNewLocalisationAsset {
            get {
                return ResourceManager.GetString("CreateNewLocalisationAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience test queued; waiting for capacity….
        /// </summary>
        public static string AudienceTestQueuedWaitingForCapacity {
            get {
                return ResourceManager.GetString("AudienceTestQueuedWaitingForCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelling test.
        /// </summary>
        public static string CancellingAudienceTest {
            get {
                return ResourceManager.GetString("CancellingAudienceTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activities queued.
        /// </summary>
        public static string ActivitiesQueued {
            get {
                return ResourceManager.GetString("ActivitiesQueued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activity ID copied to clipboard.
        /// </summary>
        public static string ActivityIdCopiedToClipboard {
            get {
                return ResourceManager.GetString("ActivityIdCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add existing items.
        /// </summary>
        public static string AddExistingItems {
            get {
                return ResourceManager.GetString("AddExistingItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add existing users.
        /// </summary>
        public static string AddExistingUsers {
            get {
                return ResourceManager.GetString("AddExistingUsers", resourceCulture);
            }
        }
    
    public static string NoteThatChangesMadeToTheFollowingPropertiesWillNotBeReflectedAutomaticallyAtTheFileWhenUsedInAnHTMLAsset {
        get {
            // The two literals are constants joined at compile time into one key with nothing
            // between them. Any re-wrapping must keep the joined text identical to the resource
            // entry's name, with no space or separator added at the break.
            return ResourceManager.GetString("NoteThatChangesMadeToTheFollowingPropertiesWillNotBeReflectedAutomaticallyAtTheFileW" +
                    "henUsedInAnHTMLAsset", resourceCulture);
        }
    }
    
    public static string NoWorkflowInstancesHaveBeenGeneratedForThisDataConnector {
        get {
            return ResourceManager.GetString("NoWorkflowInstancesHaveBeenGeneratedForThisDataConnector", resourceCulture);
        }
    }
    
    public static string NumberOfRecordsToBeIncludedInControlGroup {
        get {
            return ResourceManager.GetString("NumberOfRecordsToBeIncludedInControlGroup", resourceCulture);
        }
    }
    
    public static string NumberOfRetries {
        get {
            return ResourceManager.GetString("NumberOfRetries", resourceCulture);
        }
    }
    
    public static string NumberOfRetriesTooltip {
        get {
            return ResourceManager.GetString("NumberOfRetriesTooltip", resourceCulture);
        }
    }
    
    public static string OfferChannelCannotBeChangedAfterProductionActivation {
        get {
            return ResourceManager.GetString("OfferChannelCannotBeChangedAfterProductionActivation", resourceCulture);
        }
    }
    
    public static string Security {
        get {
            return ResourceManager.GetString("Security", resourceCulture);
        }
    }
    }
}
