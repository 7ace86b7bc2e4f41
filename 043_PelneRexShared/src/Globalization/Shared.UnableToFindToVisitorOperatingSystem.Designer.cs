namespace PelneRex.Shared.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        public static string UnableToFindDependentFileOfType => ResourceManager.GetString("UnableToFindDependentFileOfType", resourceCulture);
        
        public static string UnableToLoadAllDependencies => ResourceManager.GetString("UnableToLoadAllDependencies", resourceCulture);
        
        public static string UnableToLoadConfigFileToPluginAssemblyTable => ResourceManager.GetString("UnableToLoadConfigFileToPluginAssemblyTable", resourceCulture);
        
        public static string UnableToLoadLicenseFileToPluginAssemblyTable => ResourceManager.GetString("UnableToLoadLicenseFileToPluginAssemblyTable", resourceCulture);
        
        public static string UnableToLocateAssembly => ResourceManager.GetString("UnableToLocateAssembly", resourceCulture);
        
        public static string UnableToLocateHousekeeperTypeInAssembly => ResourceManager.GetString("UnableToLocateHousekeeperTypeInAssembly", resourceCulture);
        
        public static string UnableToObtainALock => ResourceManager.GetString("UnableToObtainALock", resourceCulture);
        
        public static string UnableToObtainCurrentVersion => ResourceManager.GetString("UnableToObtainCurrentVersion", resourceCulture);
        
        public static string UnableToOpenAConnectionToDatabase => ResourceManager.GetString("UnableToOpenAConnectionToDatabase", resourceCulture);
        
        public static string UnableToOpenAConnectionToDatabaseMaster0Format => ResourceManager.GetString("UnableToOpenAConnectionToDatabaseMaster0Format", resourceCulture);
        
        public static string UnableToParse0CountForActivityWithFormat => ResourceManager.GetString("UnableToParse0CountForActivityWithFormat", resourceCulture);
        
        public static string UnableToParseLastGAVersion => ResourceManager.GetString("UnableToParseLastGAVersion", resourceCulture);
        
        public static string UnableToParseTargetedCountForActivityWithFormat => ResourceManager.GetString("UnableToParseTargetedCountForActivityWithFormat", resourceCulture);
        
        public static string UnableToParseTheFile => ResourceManager.GetString("UnableToParseTheFile", resourceCulture);
        
        public static string UnableToPerformHealthCheck => ResourceManager.GetString("UnableToPerformHealthCheck", resourceCulture);
        
        public static string UnableToReadLicenseFile => ResourceManager.GetString("UnableToReadLicenseFile", resourceCulture);
        
        public static string UnableToRemoveTheMessageFromTheQueueRollingBackOfferHistory => ResourceManager.GetString("UnableToRemoveTheMessageFromTheQueueRollingBackOfferHistory", resourceCulture);
        
        public static string UnableToStopAsRequestedRollBackIsNotSupportedAtThisPoint => ResourceManager.GetString("UnableToStopAsRequestedRollBackIsNotSupportedAtThisPoint", resourceCulture);
        
        public static string UnableToUpdateMetadataFieldsNoMatchingColumnsFound => ResourceManager.GetString("UnableToUpdateMetadataFieldsNoMatchingColumnsFound", resourceCulture);
        
        public static string UnableToWriteToPath => ResourceManager.GetString("UnableToWriteToPath", resourceCulture);
        
        public static string Unassigned => ResourceManager.GetString("Unassigned", resourceCulture);
        
        public static string UNCPathWarning => ResourceManager.GetString("UNCPathWarning", resourceCulture);
        
        public static string Uninstall => ResourceManager.GetString("Uninstall", resourceCulture);
        
        public static string UninstallAnyInstalledRolesFromThisNode => ResourceManager.GetString("UninstallAnyInstalledRolesFromThisNode", resourceCulture);
        
        public static string UninstallationStatusTitle => ResourceManager.GetString("UninstallationStatusTitle", resourceCulture);
        
        public static string UninstallCompleted => ResourceManager.GetString("UninstallCompleted", resourceCulture);
        
        public static string UninstallCompletedWithWarnings => ResourceManager.GetString("UninstallCompletedWithWarnings", resourceCulture);
        
        public static string UnInstallConfigurationInvalidTitle => ResourceManager.GetString("UnInstallConfigurationInvalidTitle", resourceCulture);
        
        public static string UninstallFailed => ResourceManager.GetString("UninstallFailed", resourceCulture);
        
        public static string UninstallHelpFilesWithColon => ResourceManager.GetString("UninstallHelpFilesWithColon", resourceCulture);
        
        public static string Uninstalling => ResourceManager.GetString("Uninstalling", resourceCulture);
        
        public static string UninstallLocalNodeAndClusterFiles => ResourceManager.GetString("UninstallLocalNodeAndClusterFiles", resourceCulture);
        
        public static string UninstallLocalNodeAndClusterFilesTitle => ResourceManager.GetString("UninstallLocalNodeAndClusterFilesTitle", resourceCulture);
        
        public static string UninstallNodeAndClusterFilesTitle => ResourceManager.GetString("UninstallNodeAndClusterFilesTitle", resourceCulture);
        
        public static string UninstallOptionsTitle => ResourceManager.GetString("UninstallOptionsTitle", resourceCulture);
        
        public static string UninstallRolesFrom => ResourceManager.GetString("UninstallRolesFrom", resourceCulture);
        
        public static string UninstallRolesTitle => ResourceManager.GetString("UninstallRolesTitle", resourceCulture);
        
        public static string UninstallsTheInteractionHelpFiles => ResourceManager.GetString("UninstallsTheInteractionHelpFiles", resourceCulture);
        
        public static string UninstallsTheLocalNodeManagerServiceAndOptionallyRemovesTheClusterDeploymentFileShare => ResourceManager.GetString("UninstallsTheLocalNodeManagerServiceAndOptionallyRemovesTheClusterDeploymentFileSha" +
                "re", resourceCulture);
        
        public static string UninstallTheLocalNodeAndRemoveItFromTheCluster => ResourceManager.GetString("UninstallTheLocalNodeAndRemoveItFromTheCluster", resourceCulture);
        
        public static string UninstallTheLocalNodeRemoveItFromTheClusterAndRemoveTheClusterDeploymentShare => ResourceManager.GetString("UninstallTheLocalNodeRemoveItFromTheClusterAndRemoveTheClusterDeploymentSha" +
                "re", resourceCulture);
        
        public static string UninstallWebServicesWithColon => ResourceManager.GetString("UninstallWebServicesWithColon", resourceCulture);
        
        public static string UninstallWindowsServicesWithColon => ResourceManager.GetString("UninstallWindowsServicesWithColon", resourceCulture);
        
        public static string UnlocksThisUserSAccount => ResourceManager.GetString("UnlocksThisUserSAccount", resourceCulture);
        
        public static string UnlockUser => ResourceManager.GetString("UnlockUser", resourceCulture);
        
        public static string Unnamed => ResourceManager.GetString("Unnamed", resourceCulture);
        
        public static string UnnamedAction => ResourceManager.GetString("UnnamedAction", resourceCulture);
        
        public static string UnnamedActivity => ResourceManager.GetString("UnnamedActivity", resourceCulture);
        
        public static string UnnamedBlock => ResourceManager.GetString("UnnamedBlock", resourceCulture);
        
        public static string UnnamedChannel => ResourceManager.GetString("UnnamedChannel", resourceCulture);
        
        public static string UnnamedClient => ResourceManager.GetString("UnnamedClient", resourceCulture);
        
        public static string UnnamedDirectMailTemplate => ResourceManager.GetString("UnnamedDirectMailTemplate", resourceCulture);
        
        public static string UnnamedEmailTemplate => ResourceManager.GetString("UnnamedEmailTemplate", resourceCulture);
        
        public static string UnnamedEngagementActivity => ResourceManager.GetString("UnnamedEngagementActivity", resourceCulture);
        
        public static string UnnamedField => ResourceManager.GetString("UnnamedField", resourceCulture);
        
        public static string UnnamedFieldString => ResourceManager.GetString("UnnamedFieldString", resourceCulture);
        
        public static string UnnamedGroup => ResourceManager.GetString("UnnamedGroup", resourceCulture);
        
        public static string UnnamedHierarchy => ResourceManager.GetString("UnnamedHierarchy", resourceCulture);
        
        public static string UnnamedList => ResourceManager.GetString("UnnamedList", resourceCulture);
        
        public static string UnnamedMessage => ResourceManager.GetString("UnnamedMessage", resourceCulture);
        
        public static string UnnamedMetric => ResourceManager.GetString("UnnamedMetric", resourceCulture);
        
        public static string UnnamedNode => ResourceManager.GetString("UnnamedNode", resourceCulture);
        
        public static string UnnamedOffer => ResourceManager.GetString("UnnamedOffer", resourceCulture);
        
        public static string UnnamedParameter => ResourceManager.GetString("UnnamedParameter", resourceCulture);
        
        public static string UnnamedPushNotificationDirectTemplate => ResourceManager.GetString("UnnamedPushNotificationDirectTemplate", resourceCulture);
        
        public static string UnnamedPushNotificationTemplate => ResourceManager.GetString("UnnamedPushNotificationTemplate", resourceCulture);
        
        public static string UnnamedRule => ResourceManager.GetString("UnnamedRule", resourceCulture);
        
        public static string UnnamedSeedAttribute => ResourceManager.GetString("UnnamedSeedAttribute", resourceCulture);
        
        public static string UnnamedSlot => ResourceManager.GetString("UnnamedSlot", resourceCulture);
        
        public static string UnnamedSMSTemplate => ResourceManager.GetString("UnnamedSMSTemplate", resourceCulture);
        
        public static string UnnamedState => ResourceManager.GetString("UnnamedState", resourceCulture);
        
        public static string UnnamedString => ResourceManager.GetString("UnnamedString", resourceCulture);
        
        public static string UnnamedTemplate => ResourceManager.GetString("UnnamedTemplate", resourceCulture);
        
        public static string UnnamedTwitterTemplate => ResourceManager.GetString("UnnamedTwitterTemplate", resourceCulture);
        
        public static string UnnamedWebTemplate => ResourceManager.GetString("UnnamedWebTemplate", resourceCulture);
        
        public static string UnnamedWorkflow => ResourceManager.GetString("UnnamedWorkflow", resourceCulture);
        
        public static string Updated => ResourceManager.GetString("Updated", resourceCulture);
        
        public static string UpdatePlanReportData => ResourceManager.GetString("UpdatePlanReportData", resourceCulture);
        
        public static string UpdatePelneRexInteractionSystemConfigurationSettingsValues => ResourceManager.GetString("UpdatePelneRexInteractionSystemConfigurationSettingsValues", resourceCulture);
        
        public static string UpdatesCachedValuesForTheAudienceContactUniverseCounts => ResourceManager.GetString("UpdatesCachedValuesForTheAudienceContactUniverseCounts", resourceCulture);
        
        public static string UpdatesCountsForCountResultsWidgets => ResourceManager.GetString("UpdatesCountsForCountResultsWidgets", resourceCulture);
        
        public static string UpdatesFulfillmentStateFlowCountsForFulfillmentActivities => ResourceManager.GetString("UpdatesFulfillmentStateFlowCountsForFulfillmentActivities", resourceCulture);
        
        public static string UpdatesPlanAndInteractionMetricReportingData => ResourceManager.GetString("UpdatesPlanAndInteractionMetricReportingData", resourceCulture);
        
        public static string UpdatesTheClientTableDatabaseConnectionDetails => ResourceManager.GetString("UpdatesTheClientTableDatabaseConnectionDetails", resourceCulture);
        
        public static string UpdatesTheClusterVersion => ResourceManager.GetString("UpdatesTheClusterVersion", resourceCulture);
        
        public static string UpdatingBaseAddressFor0Format => ResourceManager.GetString("UpdatingBaseAddressFor0Format", resourceCulture);
        
        public static string UpdatingCertificateFor0Format => ResourceManager.GetString("UpdatingCertificateFor0Format", resourceCulture);
        
        public static string UpdatingDatabaseConnectionStringsFor0Format => ResourceManager.GetString("UpdatingDatabaseConnectionStringsFor0Format", resourceCulture);
        
        public static string UpdatingMetadataFields => ResourceManager.GetString("UpdatingMetadataFields", resourceCulture);
        
        public static string Upgrade => ResourceManager.GetString("Upgrade", resourceCulture);
        
        public static string UpgradeAllRolesOnThisNode => ResourceManager.GetString("UpgradeAllRolesOnThisNode", resourceCulture);
        
        public static string UpgradeClusterNodes => ResourceManager.GetString("UpgradeClusterNodes", resourceCulture);
        
        public static string UpgradeClusterNodesWithColon => ResourceManager.GetString("UpgradeClusterNodesWithColon", resourceCulture);
        
        public static string UpgradeClusterTitle => ResourceManager.GetString("UpgradeClusterTitle", resourceCulture);
        
        public static string UpgradeComplete => ResourceManager.GetString("UpgradeComplete", resourceCulture);
        
        public static string UpgradeCompletedSuccessfully => ResourceManager.GetString("UpgradeCompletedSuccessfully", resourceCulture);
        
        public static string UpgradeConfigurationInvalidTitle => ResourceManager.GetString("UpgradeConfigurationInvalidTitle", resourceCulture);
        
        public static string UpgradeCoreDatabaseTitle => ResourceManager.GetString("UpgradeCoreDatabaseTitle", resourceCulture);
        
        public static string UpgradeErrorsFoundTitle => ResourceManager.GetString("UpgradeErrorsFoundTitle", resourceCulture);
        
        public static string UpgradeHasCommencedOnEachClusterNode => ResourceManager.GetString("UpgradeHasCommencedOnEachClusterNode", resourceCulture);
        
        public static string UpgradeNotCompleteTitle => ResourceManager.GetString("UpgradeNotCompleteTitle", resourceCulture);
        
        public static string UpgradeRoles => ResourceManager.GetString("UpgradeRoles", resourceCulture);
        
        public static string UpgradeRolesAt => ResourceManager.GetString("UpgradeRolesAt", resourceCulture);
        
        public static string UpgradeNORTALIARealtimeAPIFiles => ResourceManager.GetString("UpgradeNORTALIARealtimeAPIFiles", resourceCulture);
        
        public static string UpgradeNORTALIARealtimeAPITitle => ResourceManager.GetString("UpgradeNORTALIARealtimeAPITitle", resourceCulture);
        
        public static string UpgradeStatus => ResourceManager.GetString("UpgradeStatus", resourceCulture);
        
        public static string UpgradesTheCoreDatabaseAndOptionallyTheClusterNodes => ResourceManager.GetString("UpgradesTheCoreDatabaseAndOptionallyTheClusterNodes", resourceCulture);
        
        public static string UpgradesToVersion60 => ResourceManager.GetString("UpgradesToVersion60", resourceCulture);
        
        public static string UpgradeWarningsFoundTitle => ResourceManager.GetString("UpgradeWarningsFoundTitle", resourceCulture);
        
        public static string UploadAssetToECP => ResourceManager.GetString("UploadAssetToECP", resourceCulture);
        
        public static string UploadedRecordsToTheRealtimeCacheWithFormat => ResourceManager.GetString("UploadedRecordsToTheRealtimeCacheWithFormat", resourceCulture);
        
        public static string UploadedSeedsToTheRealtimeCacheWithFormat => ResourceManager.GetString("UploadedSeedsToTheRealtimeCacheWithFormat", resourceCulture);
        
        public static string UploadingEmbeddedImageContentWithFormat => ResourceManager.GetString("UploadingEmbeddedImageContentWithFormat", resourceCulture);
        
        public static string UploadingRecordsToTheRealtimeCacheWithFormat => ResourceManager.GetString("UploadingRecordsToTheRealtimeCacheWithFormat", resourceCulture);
        
        public static string UploadsADigitalAssetToAnExternalContentProvider => ResourceManager.GetString("UploadsADigitalAssetToAnExternalContentProvider", resourceCulture);
        
        public static string URLAddressOfThePelneRexMachineLearningService => ResourceManager.GetString("URLAddressOfThePelneRexMachineLearningService", resourceCulture);
        
        public static string UseAzureSynapseAnalyticsAuthenticationWithColon => ResourceManager.GetString("UseAzureSynapseAnalyticsAuthenticationWithColon", resourceCulture);
        
        public static string UseDefaultCacheWithQuestionMark => ResourceManager.GetString("UseDefaultCacheWithQuestionMark", resourceCulture);
        
        public static string UseDefaultNumber443 => ResourceManager.GetString("UseDefaultNumber443", resourceCulture);
        
        public static string UseDefaultTitle => ResourceManager.GetString("UseDefaultTitle", resourceCulture);
        
        public static string UsedInConjunctionWithTheSettingAboveSpecifiesTheOverriddenMinimumThreadPoolSize => ResourceManager.GetString("UsedInConjunctionWithTheSettingAboveSpecifiesTheOverriddenMinimumThreadPoolSize", resourceCulture);
        
        public static string UseExplicitCredentialsWithColon => ResourceManager.GetString("UseExplicitCredentialsWithColon", resourceCulture);
        
        public static string UseLoadBalancingWithColon => ResourceManager.GetString("UseLoadBalancingWithColon", resourceCulture);
        
        public static string UseNetworkService => ResourceManager.GetString("UseNetworkService", resourceCulture);
        
        public static string UseQueueTitle => ResourceManager.GetString("UseQueueTitle", resourceCulture);
        
        public static string UserDefinedBoolean => ResourceManager.GetString("UserDefinedBoolean", resourceCulture);
        
        public static string UserDefinedDate => ResourceManager.GetString("UserDefinedDate", resourceCulture);
        
        public static string UserDefinedDatetime => ResourceManager.GetString("UserDefinedDatetime", resourceCulture);
        
        public static string UserDefinedJSONNumeric => ResourceManager.GetString("UserDefinedJSONNumeric", resourceCulture);
        
        public static string UserDefinedJSONParameterThatQueriesNumericPropertyValueWithinAJSONObject => ResourceManager.GetString("UserDefinedJSONParameterThatQueriesNumericPropertyValueWithinAJSONObject", resourceCulture);
        
        public static string UserDefinedJSONParameterThatQueriesStringPropertyValueWithinAJSONObject => ResourceManager.GetString("UserDefinedJSONParameterThatQueriesStringPropertyValueWithinAJSONObject", resourceCulture);
        
        public static string UserDefinedJSONString => ResourceManager.GetString("UserDefinedJSONString", resourceCulture);
        
        public static string UserDefinedNumeric => ResourceManager.GetString("UserDefinedNumeric", resourceCulture);
        
        public static string UserDefinedParameterThatAcceptsADatetimeValue => ResourceManager.GetString("UserDefinedParameterThatAcceptsADatetimeValue", resourceCulture);
        
        public static string UserDefinedParameterThatAcceptsADateValue => ResourceManager.GetString("UserDefinedParameterThatAcceptsADateValue", resourceCulture);
        
        public static string UserDefinedParameterThatAcceptsANumericValue => ResourceManager.GetString("UserDefinedParameterThatAcceptsANumericValue", resourceCulture);
        
        public static string UserDefinedParameterThatAcceptsAStringValue => ResourceManager.GetString("UserDefinedParameterThatAcceptsAStringValue", resourceCulture);
        
        public static string UserDefinedParameterThatAcceptsATrueOrFalseValue => ResourceManager.GetString("UserDefinedParameterThatAcceptsATrueOrFalseValue", resourceCulture);
        
        public static string UserDefinedString => ResourceManager.GetString("UserDefinedString", resourceCulture);
        
        public static string UserException => ResourceManager.GetString("UserException", resourceCulture);
        
        public static string UserFolder => ResourceManager.GetString("UserFolder", resourceCulture);
        
        public static string UserIsCurrentlyLockedOut => ResourceManager.GetString("UserIsCurrentlyLockedOut", resourceCulture);
        
        public static string UserIsNotApprovedToLogin => ResourceManager.GetString("UserIsNotApprovedToLogin", resourceCulture);
        
        public static string UserName => ResourceManager.GetString("UserName", resourceCulture);
        
        public static string UserNameIsCurrentlyLockedOut => ResourceManager.GetString("UserNameIsCurrentlyLockedOut", resourceCulture);
        
        public static string UserNameIsNotPermittedToAccessThisClient => ResourceManager.GetString("UserNameIsNotPermittedToAccessThisClient", resourceCulture);
        
        public static string UserNameOrPasswordIsIncorrect => ResourceManager.GetString("UserNameOrPasswordIsIncorrect", resourceCulture);
        
        public static string UsernameWithColon => ResourceManager.GetString("UsernameWithColon", resourceCulture);
        
        public static string UserNoLongerHasAccessToClientID => ResourceManager.GetString("UserNoLongerHasAccessToClientID", resourceCulture);
        
        public static string UseEVBEBEXForTransferringData => ResourceManager.GetString("UseEVBEBEXForTransferringData", resourceCulture);
        
        public static string Users => ResourceManager.GetString("Users", resourceCulture);
        
        public static string UseSAPHANAAuthenticationWithColon => ResourceManager.GetString("UseSAPHANAAuthenticationWithColon", resourceCulture);
        
        public static string UseSMTPCredentialsWithColon => ResourceManager.GetString("UseSMTPCredentialsWithColon", resourceCulture);
        
        public static string UseSpecificClusterDatabaseWithColon => ResourceManager.GetString("UseSpecificClusterDatabaseWithColon", resourceCulture);
        
        public static string UseSpecificFolderWithColon => ResourceManager.GetString("UseSpecificFolderWithColon", resourceCulture);
        
        public static string UseSpecificNumberWithColon => ResourceManager.GetString("UseSpecificNumberWithColon", resourceCulture);
        
        public static string UseSpecificUsernameWithColon => ResourceManager.GetString("UseSpecificUsernameWithColon", resourceCulture);
        
        public static string UseSQLAuthenticationWithColon => ResourceManager.GetString("UseSQLAuthenticationWithColon", resourceCulture);
        
        public static string UseSQLCredentialsWithColon => ResourceManager.GetString("UseSQLCredentialsWithColon", resourceCulture);
        
        public static string UseSQLDWAuthenticationWithColon => ResourceManager.GetString("UseSQLDWAuthenticationWithColon", resourceCulture);
        
        public static string UseSQLPDWAuthentication => ResourceManager.GetString("UseSQLPDWAuthentication", resourceCulture);
        
        public static string UseSQLServerDefaultFolder => ResourceManager.GetString("UseSQLServerDefaultFolder", resourceCulture);
        
        public static string UseSSLWithColon => ResourceManager.GetString("UseSSLWithColon", resourceCulture);
        
        public static string UseThisQueueProviderWithColon => ResourceManager.GetString("UseThisQueueProviderWithColon", resourceCulture);
        
        public static string UsingCustomCredentialsWithFormat => ResourceManager.GetString("UsingCustomCredentialsWithFormat", resourceCulture);
        
        public static string UsingDefaultCredentialsNetworkService => ResourceManager.GetString("UsingDefaultCredentialsNetworkService", resourceCulture);
        
        public static string UsingSynchronousLoading => ResourceManager.GetString("UsingSynchronousLoading", resourceCulture);
        
        public static string Valid => ResourceManager.GetString("Valid", resourceCulture);
        
        public static string Validate => ResourceManager.GetString("Validate", resourceCulture);
        
        public static string ValidateAtRoles => ResourceManager.GetString("ValidateAtRoles", resourceCulture);
        
        public static string ValidateCoreTitle => ResourceManager.GetString("ValidateCoreTitle", resourceCulture);
        
        public static string ValidateOfferHistoryTables => ResourceManager.GetString("ValidateOfferHistoryTables", resourceCulture);
        
        public static string ValidateRoles => ResourceManager.GetString("ValidateRoles", resourceCulture);
        
        public static string ValidatesAndLoadsAPreviouslyAnalyzedFile => ResourceManager.GetString("ValidatesAndLoadsAPreviouslyAnalyzedFile", resourceCulture);
        
        public static string ValidateSpecifiedServiceCredentials => ResourceManager.GetString("ValidateSpecifiedServiceCredentials", resourceCulture);
        
        public static string ValidatesTheClientLicenseJob => ResourceManager.GetString("ValidatesTheClientLicenseJob", resourceCulture);
        
        public static string ValidatesTheCoreDatabaseInstallation => ResourceManager.GetString("ValidatesTheCoreDatabaseInstallation", resourceCulture);
        
        public static string ValidateThisNodeSInstalledRoles => ResourceManager.GetString("ValidateThisNodeSInstalledRoles", resourceCulture);
        
        public static string Validation => ResourceManager.GetString("Validation", resourceCulture);
        
        public static string ValidationConfigurationInvalidTitle => ResourceManager.GetString("ValidationConfigurationInvalidTitle", resourceCulture);
        
        public static string ValidationIssues => ResourceManager.GetString("ValidationIssues", resourceCulture);
        
        public static string ValidationStatus => ResourceManager.GetString("ValidationStatus", resourceCulture);
        
        public static string Value => ResourceManager.GetString("Value", resourceCulture);
        
        public static string ValueDoesNotFitWithinFieldTypeWithFormat => ResourceManager.GetString("ValueDoesNotFitWithinFieldTypeWithFormat", resourceCulture);
        
        public static string ValueDoesNotFitWithinTheFormatWithFormat => ResourceManager.GetString("ValueDoesNotFitWithinTheFormatWithFormat", resourceCulture);
        
        public static string ValueIsTooLargeToFitWithinFieldExpectedSizeRequiredSizeWithFormat => ResourceManager.GetString("ValueIsTooLargeToFitWithinFieldExpectedSizeRequiredSizeWithFormat", resourceCulture);
        
        public static string ValueMustBeSetAtEitherLowerOrUpperRangeLimit => ResourceManager.GetString("ValueMustBeSetAtEitherLowerOrUpperRangeLimit", resourceCulture);
        
        public static string ValueWithColon => ResourceManager.GetString("ValueWithColon", resourceCulture);
        
        public static string Version => ResourceManager.GetString("Version", resourceCulture);
        
        public static string VersionWithColon => ResourceManager.GetString("VersionWithColon", resourceCulture);
        
        public static string ViewPelneRexInteractionEndUserLicenseAgreement => ResourceManager.GetString("ViewPelneRexInteractionEndUserLicenseAgreement", resourceCulture);
        
        public static string VisitorSBrowser => ResourceManager.GetString("VisitorSBrowser", resourceCulture);
        
        public static string VisitorSBrowserVersion => ResourceManager.GetString("VisitorSBrowserVersion", resourceCulture);
        
        public static string VisitorSCultureRegionSettings => ResourceManager.GetString("VisitorSCultureRegionSettings", resourceCulture);
        
        public static string VisitorSLanguage => ResourceManager.GetString("VisitorSLanguage", resourceCulture);
        
        public static string VisitorSOperatingSystemPlatform => ResourceManager.GetString("VisitorSOperatingSystemPlatform", resourceCulture);
    }
}
