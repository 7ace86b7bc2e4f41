/*
 * Holds the per-instance state of a Profile record. Each permission gets a three-state
 * System.Nullable<bool> value paired with a plain bool flag whose name ends in Specified. After
 * the permissions come a nullable timestamp with its own flag and four members that have no flag.
 * No constructor or initializer here assigns anything, so a new Profile starts with every value
 * null and every flag false. Nothing links a value to its flag, so code that writes one must write
 * the other. The fields are private to Profile but shared by all of its partial declarations,
 * which compile into one class.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    // The backing fields of the Profile properties that its other pieces declare.
    public partial class Profile : sObject {

        /// <summary>
        /// This field has three states: null, true or false, and null is the default. The check
        /// permissionsContentAdministratorField == true yields false for null without throwing.
        /// Casting to bool or reading .Value throws InvalidOperationException when the field is
        /// null, so read it with the comparison or with GetValueOrDefault.
        /// </summary>
        private System.Nullable<bool> permissionsContentAdministratorField;

        /// <summary>
        /// This is a separate bool and is not derived from the value above. Assigning true to
        /// permissionsContentAdministratorField leaves this flag false until it is set too. Value
        /// true with flag false, and value null with flag true, are both states these two fields
        /// can hold.
        /// </summary>
        private bool permissionsContentAdministratorFieldSpecified;

        private System.Nullable<bool> permissionsContentHubUserField;

        private bool permissionsContentHubUserFieldSpecified;

        private System.Nullable<bool> permissionsContentWorkspacesField;

        private bool permissionsContentWorkspacesFieldSpecified;

        /// <summary>
        /// Every permission below uses the same value-and-flag pairing. When adding another
        /// permission, declare both fields together with the same stem and the Field and
        /// FieldSpecified suffixes, so whoever writes them can see the pairing.
        /// </summary>
        private System.Nullable<bool> permissionsConvertLeadsField;

        private bool permissionsConvertLeadsFieldSpecified;

        private System.Nullable<bool> permissionsCreateCustomizeDashboardsField;

        private bool permissionsCreateCustomizeDashboardsFieldSpecified;

        private System.Nullable<bool> permissionsCreateCustomizeFiltersField;

        private bool permissionsCreateCustomizeFiltersFieldSpecified;

        private System.Nullable<bool> permissionsCreateCustomizeReportsField;

        private bool permissionsCreateCustomizeReportsFieldSpecified;

        private System.Nullable<bool> permissionsCreateDashboardFoldersField;

        private bool permissionsCreateDashboardFoldersFieldSpecified;

        /// <summary>
        /// Keep stems exactly as declared. Renaming a field here means renaming every reference to
        /// it in the other parts of the partial class, because the compiler treats them as one type
        /// and fails the build on any stale name.
        /// </summary>
        private System.Nullable<bool> permissionsCreateLtngTempFolderField;

        private bool permissionsCreateLtngTempFolderFieldSpecified;

        private System.Nullable<bool> permissionsCreateLtngTempInPubField;

        private bool permissionsCreateLtngTempInPubFieldSpecified;

        private System.Nullable<bool> permissionsCreateMultiforceField;

        private bool permissionsCreateMultiforceFieldSpecified;

        private System.Nullable<bool> permissionsCreateReportFoldersField;

        private bool permissionsCreateReportFoldersFieldSpecified;

        /// <summary>
        /// GetValueOrDefault() turns null into false, which merges "not set" with "explicitly
        /// false". For the same null, permissionsCreateReportInLightningField ?? true gives true,
        /// so choose the fallback deliberately wherever the field is read.
        /// </summary>
        private System.Nullable<bool> permissionsCreateReportInLightningField;

        private bool permissionsCreateReportInLightningFieldSpecified;

        private System.Nullable<bool> permissionsCreateTopicsField;

        private bool permissionsCreateTopicsFieldSpecified;

        private System.Nullable<bool> permissionsCreateWorkspacesField;

        private bool permissionsCreateWorkspacesFieldSpecified;

        private System.Nullable<bool> permissionsCustomMobileAppsAccessField;

        private bool permissionsCustomMobileAppsAccessFieldSpecified;

        private System.Nullable<bool> permissionsCustomSidebarOnAllPagesField;

        private bool permissionsCustomSidebarOnAllPagesFieldSpecified;

        private System.Nullable<bool> permissionsCustomizeApplicationField;

        private bool permissionsCustomizeApplicationFieldSpecified;

        private System.Nullable<bool> permissionsDataExportField;

        private bool permissionsDataExportFieldSpecified;

        /// <summary>
        /// Nullable&lt;bool&gt; is a value type, so copying this field into a local copies the
        /// value, and changing the local leaves the field unchanged. The flag beside it behaves the
        /// same way.
        /// </summary>
        private System.Nullable<bool> permissionsDelegatedTwoFactorField;

        private bool permissionsDelegatedTwoFactorFieldSpecified;

        private System.Nullable<bool> permissionsDeleteActivatedContractField;

        private bool permissionsDeleteActivatedContractFieldSpecified;

        private System.Nullable<bool> permissionsDeleteTopicsField;

        private bool permissionsDeleteTopicsFieldSpecified;

        private System.Nullable<bool> permissionsDistributeFromPersWkspField;

        private bool permissionsDistributeFromPersWkspFieldSpecified;

        private System.Nullable<bool> permissionsEditActivatedOrdersField;

        private bool permissionsEditActivatedOrdersFieldSpecified;

        private System.Nullable<bool> permissionsEditBrandTemplatesField;

        private bool permissionsEditBrandTemplatesFieldSpecified;

        private System.Nullable<bool> permissionsEditCaseCommentsField;

        private bool permissionsEditCaseCommentsFieldSpecified;

        /// <summary>
        /// Comparing two of these fields with == treats null == null as true and null == false as
        /// false. Equality checks between two profiles therefore keep an unset permission apart
        /// from one that is explicitly false.
        /// </summary>
        private System.Nullable<bool> permissionsEditEventField;

        private bool permissionsEditEventFieldSpecified;

        private System.Nullable<bool> permissionsEditHtmlTemplatesField;

        private bool permissionsEditHtmlTemplatesFieldSpecified;

        private System.Nullable<bool> permissionsEditKnowledgeField;

        private bool permissionsEditKnowledgeFieldSpecified;

        /// <summary>
        /// Nullable&lt;bool&gt; has no implicit conversion to bool, so if
        /// (permissionsEditMyDashboardsField) does not compile. Every read has to choose how null
        /// is handled, whether by == true, HasValue, GetValueOrDefault or ??.
        /// </summary>
        private System.Nullable<bool> permissionsEditMyDashboardsField;

        private bool permissionsEditMyDashboardsFieldSpecified;

        private System.Nullable<bool> permissionsEditMyReportsField;

        private bool permissionsEditMyReportsFieldSpecified;

        private System.Nullable<bool> permissionsEditOppLineItemUnitPriceField;

        private bool permissionsEditOppLineItemUnitPriceFieldSpecified;

        private System.Nullable<bool> permissionsEditPublicDocumentsField;

        private bool permissionsEditPublicDocumentsFieldSpecified;

        private System.Nullable<bool> permissionsEditPublicFiltersField;

        private bool permissionsEditPublicFiltersFieldSpecified;

        private System.Nullable<bool> permissionsEditPublicTemplatesField;

        private bool permissionsEditPublicTemplatesFieldSpecified;

        private System.Nullable<bool> permissionsEditReadonlyFieldsField;

        private bool permissionsEditReadonlyFieldsFieldSpecified;

        /// <summary>
        /// Lifted operators follow three-valued logic. With this field null and
        /// permissionsEditTopicsField true, &amp; gives null and | gives true. &amp;&amp; and ||
        /// are not defined on bool? and will not compile, so combine these values with &amp; and |,
        /// or convert them first.
        /// </summary>
        private System.Nullable<bool> permissionsEditTaskField;

        private bool permissionsEditTaskFieldSpecified;

        private System.Nullable<bool> permissionsEditTopicsField;

        private bool permissionsEditTopicsFieldSpecified;

        private System.Nullable<bool> permissionsEmailAdministrationField;

        private bool permissionsEmailAdministrationFieldSpecified;

        private System.Nullable<bool> permissionsEmailMassField;

        private bool permissionsEmailMassFieldSpecified;

        private System.Nullable<bool> permissionsEmailSingleField;

        private bool permissionsEmailSingleFieldSpecified;

        private System.Nullable<bool> permissionsEmailTemplateManagementField;

        private bool permissionsEmailTemplateManagementFieldSpecified;

        private System.Nullable<bool> permissionsEnableCommunityAppLauncherField;

        private bool permissionsEnableCommunityAppLauncherFieldSpecified;

        private System.Nullable<bool> permissionsEnableNotificationsField;

        private bool permissionsEnableNotificationsFieldSpecified;

        private System.Nullable<bool> permissionsExportReportField;

        private bool permissionsExportReportFieldSpecified;

        private System.Nullable<bool> permissionsFSCComprehensiveUserAccessField;

        private bool permissionsFSCComprehensiveUserAccessFieldSpecified;

        private System.Nullable<bool> permissionsFeedPinningField;

        private bool permissionsFeedPinningFieldSpecified;

        private System.Nullable<bool> permissionsFlowUFLRequiredField;

        private bool permissionsFlowUFLRequiredFieldSpecified;

        /// <summary>
        /// Nothing here synchronizes access. Reads and writes of a Nullable&lt;bool&gt; are not
        /// guaranteed to be atomic, and the flag is a separate field. A Profile shared between
        /// threads needs locking from outside to keep each pair consistent.
        /// </summary>
        private System.Nullable<bool> permissionsForceTwoFactorField;

        private bool permissionsForceTwoFactorFieldSpecified;

        private System.Nullable<bool> permissionsGiveRecognitionBadgeField;

        private bool permissionsGiveRecognitionBadgeFieldSpecified;

        private System.Nullable<bool> permissionsGovernNetworksField;

        private bool permissionsGovernNetworksFieldSpecified;

        private System.Nullable<bool> permissionsHasUnlimitedNBAExecutionsField;

        private bool permissionsHasUnlimitedNBAExecutionsFieldSpecified;

        private System.Nullable<bool> permissionsHeadlessCMSAccessField;

        private bool permissionsHeadlessCMSAccessFieldSpecified;

        private System.Nullable<bool> permissionsHideReadByListField;

        private bool permissionsHideReadByListFieldSpecified;

        private System.Nullable<bool> permissionsIdentityConnectField;

        private bool permissionsIdentityConnectFieldSpecified;

        private System.Nullable<bool> permissionsIdentityEnabledField;

        private bool permissionsIdentityEnabledFieldSpecified;

        private System.Nullable<bool> permissionsImportCustomObjectsField;

        private bool permissionsImportCustomObjectsFieldSpecified;

        private bool permissionsManageMobileFieldSpecified;

        /// <summary>
        /// Field initialization comes from the runtime zeroing the object when it is allocated.
        /// That gives null for each Nullable&lt;bool&gt; and false for each flag before any
        /// constructor body or object initializer runs.
        /// </summary>
        private System.Nullable<bool> permissionsManageNetworksField;

        private bool permissionsManageNetworksFieldSpecified;

        private System.Nullable<bool> permissionsManagePasswordPoliciesField;

        private bool permissionsManagePasswordPoliciesFieldSpecified;

        private System.Nullable<bool> permissionsManageProfilesPermissionsetsField;

        private bool permissionsManageProfilesPermissionsetsFieldSpecified;

        private System.Nullable<bool> permissionsManagePropositionsField;

        private bool permissionsManagePropositionsFieldSpecified;

        /// <summary>
        /// The abbreviated stem is part of the field name and must match exactly wherever Profile's
        /// other pieces read this pair. A misspelled reference fails at build time rather than at
        /// run time.
        /// </summary>
        private System.Nullable<bool> permissionsManagePvtRptsAndDashbdsField;

        private bool permissionsManagePvtRptsAndDashbdsFieldSpecified;

        private System.Nullable<bool> permissionsManageRecommendationStrategiesField;

        private bool permissionsManageRecommendationStrategiesFieldSpecified;

        private System.Nullable<bool> permissionsManageReleaseUpdatesField;

        private bool permissionsManageReleaseUpdatesFieldSpecified;

        private System.Nullable<bool> permissionsManageRemoteAccessField;

        private bool permissionsManageRemoteAccessFieldSpecified;

        private System.Nullable<bool> permissionsManageReportsInPubFoldersField;

        private bool permissionsManageReportsInPubFoldersFieldSpecified;

        private System.Nullable<bool> permissionsManageRolesField;

        private bool permissionsManageRolesFieldSpecified;

        private System.Nullable<bool> permissionsManageSearchPromotionRulesField;

        private bool permissionsManageSearchPromotionRulesFieldSpecified;

        private System.Nullable<bool> permissionsManageSecurityCommandCenterField;

        private bool permissionsManageSecurityCommandCenterFieldSpecified;

        private System.Nullable<bool> permissionsManageSessionPermissionSetsField;

        private bool permissionsManageSessionPermissionSetsFieldSpecified;

        /// <summary>
        /// When copying a permission from another Profile, copy its flag along with it. Copying
        /// permissionsManageSharingField alone leaves the target's flag at its old value, which can
        /// pair a real value with false or null with true.
        /// </summary>
        private System.Nullable<bool> permissionsManageSharingField;

        private bool permissionsManageSharingFieldSpecified;

        private System.Nullable<bool> permissionsManageSolutionsField;

        private bool permissionsManageSolutionsFieldSpecified;

        private System.Nullable<bool> permissionsManageSubscriptionsField;

        private bool permissionsManageSubscriptionsFieldSpecified;

        private System.Nullable<bool> permissionsManageSurveysField;

        private bool permissionsManageSurveysFieldSpecified;

        private System.Nullable<bool> permissionsManageSynonymsField;

        private bool permissionsManageSynonymsFieldSpecified;

        private System.Nullable<bool> permissionsManageTemplatedAppField;

        private bool permissionsManageTemplatedAppFieldSpecified;

        private System.Nullable<bool> permissionsManageTwoFactorField;

        private bool permissionsManageTwoFactorFieldSpecified;

        private System.Nullable<bool> permissionsManageUnlistedGroupsField;

        private bool permissionsManageUnlistedGroupsFieldSpecified;

        private System.Nullable<bool> permissionsManageUsersField;

        private bool permissionsManageUsersFieldSpecified;

        private System.Nullable<bool> permissionsMassInlineEditField;

        private bool permissionsMassInlineEditFieldSpecified;

        private System.Nullable<bool> permissionsMergeTopicsField;

        private bool permissionsMergeTopicsFieldSpecified;

        private System.Nullable<bool> permissionsModerateChatterField;

        private bool permissionsModerateChatterFieldSpecified;

        private System.Nullable<bool> permissionsModerateNetworkUsersField;

        private bool permissionsModerateNetworkUsersFieldSpecified;

        /// <summary>
        /// The test permissionsModifyAllDataField.HasValue &amp;&amp;
        /// permissionsModifyAllDataField.Value is equivalent to permissionsModifyAllDataField ==
        /// true. Both give false for null and for false, and true only for true.
        /// </summary>
        private System.Nullable<bool> permissionsModifyAllDataField;

        private bool permissionsModifyAllDataFieldSpecified;

        private System.Nullable<bool> permissionsModifyDataClassificationField;

        private bool permissionsModifyDataClassificationFieldSpecified;

        private System.Nullable<bool> permissionsModifyMetadataField;

        private bool permissionsModifyMetadataFieldSpecified;

        private System.Nullable<bool> permissionsNativeWebviewScrollingField;

        private bool permissionsNativeWebviewScrollingFieldSpecified;

        private System.Nullable<bool> permissionsNewReportBuilderField;

        private bool permissionsNewReportBuilderFieldSpecified;

        private System.Nullable<bool> permissionsOmnichannelInventorySyncField;

        private bool permissionsOmnichannelInventorySyncFieldSpecified;

        /// <summary>
        /// This pair and the permissionsPackaging2Field pair below share a prefix but are fully
        /// separate. Each has its own flag, and setting one touches nothing in the other.
        /// </summary>
        private System.Nullable<bool> permissionsPackaging2DeleteField;

        private bool permissionsPackaging2DeleteFieldSpecified;

        private System.Nullable<bool> permissionsPackaging2Field;

        private bool permissionsPackaging2FieldSpecified;

        private System.Nullable<bool> permissionsPasswordNeverExpiresField;

        private bool permissionsPasswordNeverExpiresFieldSpecified;

        private System.Nullable<bool> permissionsPaymentsAPIUserField;

        private bool permissionsPaymentsAPIUserFieldSpecified;

        private System.Nullable<bool> permissionsPreventClassicExperienceField;

        private bool permissionsPreventClassicExperienceFieldSpecified;

        private System.Nullable<bool> permissionsPrivacyDataAccessField;

        private bool permissionsPrivacyDataAccessFieldSpecified;

        private System.Nullable<bool> permissionsPublishMultiforceField;

        private bool permissionsPublishMultiforceFieldSpecified;

        private System.Nullable<bool> permissionsQueryAllFilesField;

        private bool permissionsQueryAllFilesFieldSpecified;

        private System.Nullable<bool> permissionsQuipMetricsAccessField;

        private bool permissionsQuipMetricsAccessFieldSpecified;

        private System.Nullable<bool> permissionsQuipUserEngagementMetricsField;

        private bool permissionsQuipUserEngagementMetricsFieldSpecified;

        private System.Nullable<bool> permissionsRemoveDirectMessageMembersField;

        private bool permissionsRemoveDirectMessageMembersFieldSpecified;

        private System.Nullable<bool> permissionsResetPasswordsField;

        private bool permissionsResetPasswordsFieldSpecified;

        private System.Nullable<bool> permissionsRunFlowField;

        private bool permissionsRunFlowFieldSpecified;

        private System.Nullable<bool> permissionsRunReportsField;

        private bool permissionsRunReportsFieldSpecified;

        /// <summary>
        /// Boxing a null Nullable&lt;bool&gt; yields a null object reference, and boxing a set one
        /// yields a boxed bool. Code that reads these fields through object or reflection therefore
        /// sees null, not a bool? instance, when the permission is unset.
        /// </summary>
        private System.Nullable<bool> permissionsSalesConsoleField;

        private bool permissionsSalesConsoleFieldSpecified;

        private System.Nullable<bool> permissionsSandboxTestingInCommunityAppField;

        private bool permissionsSandboxTestingInCommunityAppFieldSpecified;

        private System.Nullable<bool> permissionsScheduleReportsField;

        private bool permissionsScheduleReportsFieldSpecified;

        private System.Nullable<bool> permissionsSchedulingFacilityManagerField;

        private bool permissionsSchedulingFacilityManagerFieldSpecified;

        private System.Nullable<bool> permissionsSchedulingLineAmbassadorField;

        private bool permissionsSchedulingLineAmbassadorFieldSpecified;

        private System.Nullable<bool> permissionsSelectFilesFromSalesforceField;

        private bool permissionsSelectFilesFromSalesforceFieldSpecified;

        private System.Nullable<bool> permissionsSendAnnouncementEmailsField;

        private bool permissionsSendAnnouncementEmailsFieldSpecified;

        private System.Nullable<bool> permissionsSendCustomNotificationsField;

        private bool permissionsSendCustomNotificationsFieldSpecified;

        private System.Nullable<bool> permissionsSendSitRequestsField;

        private bool permissionsSendSitRequestsFieldSpecified;

        private System.Nullable<bool> permissionsShareInternalArticlesField;

        private bool permissionsShareInternalArticlesFieldSpecified;

        /// <summary>
        /// Reflection finds these members only with BindingFlags.NonPublic | BindingFlags.Instance.
        /// Nullable.GetUnderlyingType returns typeof(bool) for the value fields and null for the
        /// plain bool flags, which is one way to tell the two halves of a pair apart.
        /// </summary>
        private System.Nullable<bool> permissionsShowCompanyNameAsUserBadgeField;

        private bool permissionsShowCompanyNameAsUserBadgeFieldSpecified;

        private System.Nullable<bool> permissionsSkipIdentityConfirmationField;

        private bool permissionsSkipIdentityConfirmationFieldSpecified;

        private System.Nullable<bool> permissionsSolutionImportField;

        private bool permissionsSolutionImportFieldSpecified;

        private System.Nullable<bool> permissionsStdAutomaticActivityCaptureField;

        private bool permissionsStdAutomaticActivityCaptureFieldSpecified;

        /// <summary>
        /// GetHashCode on a null Nullable&lt;bool&gt; returns 0, the same as false, while true
        /// gives 1. Equals still keeps null and false apart, so hashed collections hold them as
        /// distinct keys that share a bucket.
        /// </summary>
        private System.Nullable<bool> permissionsSubmitMacrosAllowedField;

        private bool permissionsSubmitMacrosAllowedFieldSpecified;

        private System.Nullable<bool> permissionsSubscribeDashboardRolesGrpsField;

        private bool permissionsSubscribeDashboardRolesGrpsFieldSpecified;

        private System.Nullable<bool> permissionsSubscribeDashboardToOtherUsersField;

        private bool permissionsSubscribeDashboardToOtherUsersFieldSpecified;

        private System.Nullable<bool> permissionsSubscribeReportRolesGrpsField;

        private bool permissionsSubscribeReportRolesGrpsFieldSpecified;

        private System.Nullable<bool> permissionsSubscribeReportToOtherUsersField;

        private bool permissionsSubscribeReportToOtherUsersFieldSpecified;

        private System.Nullable<bool> permissionsSubscribeReportsRunAsUserField;

        private bool permissionsSubscribeReportsRunAsUserFieldSpecified;

        private System.Nullable<bool> permissionsSubscribeToLightningDashboardsField;

        private bool permissionsSubscribeToLightningDashboardsFieldSpecified;

        private System.Nullable<bool> permissionsSubscribeToLightningReportsField;

        private bool permissionsSubscribeToLightningReportsFieldSpecified;

        private System.Nullable<bool> permissionsTraceXdsQueriesField;

        private bool permissionsTraceXdsQueriesFieldSpecified;

        private System.Nullable<bool> permissionsTransactionalEmailSendField;

        private bool permissionsTransactionalEmailSendFieldSpecified;

        private System.Nullable<bool> permissionsTransferAnyCaseField;

        private bool permissionsTransferAnyCaseFieldSpecified;

        private System.Nullable<bool> permissionsTransferAnyEntityField;

        private bool permissionsTransferAnyEntityFieldSpecified;

        private System.Nullable<bool> permissionsTransferAnyLeadField;

        private bool permissionsTransferAnyLeadFieldSpecified;

        /// <summary>
        /// Only the flag and the value read together tell the four combinations apart. With the
        /// flag false and the value true, HasValue is true while this flag still reads false.
        /// </summary>
        private System.Nullable<bool> permissionsTwoFactorApiField;

        private bool permissionsTwoFactorApiFieldSpecified;

        private System.Nullable<bool> permissionsUseOmnichannelInventoryAPIsField;

        private bool permissionsUseOmnichannelInventoryAPIsFieldSpecified;

        private System.Nullable<bool> permissionsUseReturnOrderAPIsField;

        private bool permissionsUseReturnOrderAPIsFieldSpecified;

        private System.Nullable<bool> permissionsUseReturnOrderField;

        private bool permissionsUseReturnOrderFieldSpecified;

        private System.Nullable<bool> permissionsUseSubscriptionEmailsField;

        private bool permissionsUseSubscriptionEmailsFieldSpecified;

        private System.Nullable<bool> permissionsUseTeamReassignWizardsField;

        private bool permissionsUseTeamReassignWizardsFieldSpecified;

        private System.Nullable<bool> permissionsUseTemplatedAppField;

        private bool permissionsUseTemplatedAppFieldSpecified;

        private System.Nullable<bool> permissionsUseWebLinkField;

        private bool permissionsUseWebLinkFieldSpecified;

        private System.Nullable<bool> permissionsViewAllActivitiesField;

        private bool permissionsViewAllActivitiesFieldSpecified;

        private System.Nullable<bool> permissionsViewAllCustomSettingsField;

        private bool permissionsViewAllCustomSettingsFieldSpecified;

        /// <summary>
        /// default(bool?) is null and default(bool) is false. To return a pair to its starting
        /// state, assign both, for example permissionsViewAllDataField = null and
        /// permissionsViewAllDataFieldSpecified = false. Clearing only one leaves a mixed state.
        /// </summary>
        private System.Nullable<bool> permissionsViewAllDataField;

        private bool permissionsViewAllDataFieldSpecified;

        private System.Nullable<bool> permissionsViewAllForeignKeyNamesField;

        private bool permissionsViewAllForeignKeyNamesFieldSpecified;

        private System.Nullable<bool> permissionsViewAllProfilesField;

        private bool permissionsViewAllProfilesFieldSpecified;

        private System.Nullable<bool> permissionsViewAllUsersField;

        private bool permissionsViewAllUsersFieldSpecified;

        private System.Nullable<bool> permissionsViewAnomalyEventsField;

        private bool permissionsViewAnomalyEventsFieldSpecified;

        private System.Nullable<bool> permissionsViewContentField;

        private bool permissionsViewContentFieldSpecified;

        private System.Nullable<bool> permissionsViewDataAssessmentField;

        private bool permissionsViewDataAssessmentFieldSpecified;

        private System.Nullable<bool> permissionsViewDataCategoriesField;

        private bool permissionsViewDataCategoriesFieldSpecified;

        private System.Nullable<bool> permissionsViewDataLeakageEventsField;

        private bool permissionsViewDataLeakageEventsFieldSpecified;

        private System.Nullable<bool> permissionsViewDeveloperNameField;

        private bool permissionsViewDeveloperNameFieldSpecified;

        private System.Nullable<bool> permissionsViewEncryptedDataField;

        private bool permissionsViewEncryptedDataFieldSpecified;

        private System.Nullable<bool> permissionsViewEventLogFilesField;

        private bool permissionsViewEventLogFilesFieldSpecified;

        /// <summary>
        /// Pattern matching reads these fields compactly. permissionsViewHealthCheckField is true
        /// matches only a set true, is false matches only a set false, and is null matches only the
        /// unset state, which together give an exhaustive three-way switch.
        /// </summary>
        private System.Nullable<bool> permissionsViewHealthCheckField;

        private bool permissionsViewHealthCheckFieldSpecified;

        private System.Nullable<bool> permissionsViewHelpLinkField;

        private bool permissionsViewHelpLinkFieldSpecified;

        private System.Nullable<bool> permissionsViewMyTeamsDashboardsField;

        private bool permissionsViewMyTeamsDashboardsFieldSpecified;

        private System.Nullable<bool> permissionsViewOnlyEmbeddedAppUserField;

        private bool permissionsViewOnlyEmbeddedAppUserFieldSpecified;

        private System.Nullable<bool> permissionsViewPlatformEventsField;

        private bool permissionsViewPlatformEventsFieldSpecified;

        private System.Nullable<bool> permissionsViewPrivateStaticResourcesField;

        private bool permissionsViewPrivateStaticResourcesFieldSpecified;

        private System.Nullable<bool> permissionsViewPublicDashboardsField;

        private bool permissionsViewPublicDashboardsFieldSpecified;

        private System.Nullable<bool> permissionsViewPublicReportsField;

        private bool permissionsViewPublicReportsFieldSpecified;

        private System.Nullable<bool> permissionsViewRestrictionAndScopingRulesField;

        private bool permissionsViewRestrictionAndScopingRulesFieldSpecified;

        private System.Nullable<bool> permissionsViewRolesField;

        private bool permissionsViewRolesFieldSpecified;

        private System.Nullable<bool> permissionsViewSecurityCommandCenterField;

        private bool permissionsViewSecurityCommandCenterFieldSpecified;

        private System.Nullable<bool> permissionsViewSetupField;

        private bool permissionsViewSetupFieldSpecified;

        /// <summary>
        /// This is the last permission pair. The members that follow break the pattern by type, not
        /// by naming.
        /// </summary>
        private System.Nullable<bool> permissionsViewUserPIIField;

        private bool permissionsViewUserPIIFieldSpecified;

        private System.Nullable<bool> permissionsWaveManagePrivateAssetsUserField;

        private bool permissionsWaveManagePrivateAssetsUserFieldSpecified;

        private System.Nullable<bool> permissionsWaveTabularDownloadField;

        private bool permissionsWaveTabularDownloadFieldSpecified;

        private System.Nullable<bool> permissionsWorkCalibrationUserField;

        private bool permissionsWorkCalibrationUserFieldSpecified;

        private System.Nullable<bool> permissionsWorkDotComUserPermField;

        private bool permissionsWorkDotComUserPermFieldSpecified;

        /// <summary>
        /// This Nullable&lt;DateTime&gt; defaults to null, which stays distinct from
        /// DateTime.MinValue. GetValueOrDefault() returns DateTime.MinValue, so a null stamp and a
        /// minimum date become indistinguishable only through that call. Nothing here converts or
        /// checks the DateTimeKind of an assigned value.
        /// </summary>
        private System.Nullable<System.DateTime> systemModstampField;

        /// <summary>
        /// This flag pairs with the timestamp the same way the permission flags pair with their
        /// values. It defaults to false and is written independently, so a set stamp with this flag
        /// false is a reachable state.
        /// </summary>
        private bool systemModstampFieldSpecified;

        /// <summary>
        /// No Specified flag accompanies this field, unlike the value fields above, so its presence
        /// is judged from the field alone.
        /// </summary>
        private UserLicense userLicenseField;

        /// <summary>
        /// This identifier is a separate string from userLicenseField, and nothing here requires
        /// the two to agree. One may be set while the other is not, so code reading the license
        /// should not assume both are present.
        /// </summary>
        private string userLicenseIdField;

        /// <summary>
        /// This is a plain string with no flag. The == operator on strings compares ordinally and
        /// case-sensitively, so use string.Equals with an explicit StringComparison when another
        /// rule is needed.
        /// </summary>
        private string userTypeField;

        /// <summary>
        /// Like userLicenseField, this field has no flag, so its presence is read from the field
        /// itself. Nothing in these declarations assigns it.
        /// </summary>
        private QueryResult usersField;
    }
}
