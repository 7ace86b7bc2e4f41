/*
 * Holds the raw state of a PermissionSetLicense record in private fields, with no methods of its
 * own. Most members come in pairs: a nullable value and a bool flag. On a new instance every
 * nullable value is null and every flag is false. These are plain fields, so assigning a value
 * never changes its flag and assigning a flag never changes its value; any code that must keep a
 * pair in step has to write both. The fields are private and the class is partial, so they serve
 * as shared storage for the rest of the class.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    // The backing fields of the PermissionSetLicense properties that its other pieces declare.
    public partial class PermissionSetLicense : sObject {

        /// <summary>
        /// Every ...FieldSpecified member is a plain bool. It starts false on each new instance and
        /// turns true only when a member of the class assigns it. Its value is separate from the
        /// nullable field whose name it shares.
        /// </summary>
        private bool maximumPermissionsChatterInviteExternalUsersFieldSpecified;

        /// <summary>
        /// Nullable&lt;bool&gt; holds three states: true, false and null. Null is the default, so a
        /// permission that was never assigned stays apart from an explicit false. A plain bool
        /// would give both cases the same default.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsChatterOwnGroupsField;

        /// <summary>
        /// A value and its flag together allow six combinations. Value null with flag false is the
        /// starting state, and value false with flag true records an explicit false. Value true
        /// with flag false is also reachable, since nothing in these fields ties the two together.
        /// </summary>
        private bool maximumPermissionsChatterOwnGroupsFieldSpecified;

        /// <summary>
        /// The pairs run in alphabetical order of the part after maximumPermissions, from
        /// ChatterInviteExternalUsers to WorkDotComUserPerm. Keeping a new pair in that order keeps
        /// a given permission easy to find, and class field order has no effect on behavior.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsCloseConversationsField;

        private bool maximumPermissionsCloseConversationsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsConfigCustomRecsField;

        private bool maximumPermissionsConfigCustomRecsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsConfigureLiveMessageField;

        private bool maximumPermissionsConfigureLiveMessageFieldSpecified;

        private System.Nullable<bool> maximumPermissionsConnectOrgToEnvironmentHubField;

        private bool maximumPermissionsConnectOrgToEnvironmentHubFieldSpecified;

        private System.Nullable<bool> maximumPermissionsConsentApiUpdateField;

        private bool maximumPermissionsConsentApiUpdateFieldSpecified;

        private System.Nullable<bool> maximumPermissionsContentAdministratorField;

        private bool maximumPermissionsContentAdministratorFieldSpecified;

        private System.Nullable<bool> maximumPermissionsContentHubUserField;

        private bool maximumPermissionsContentHubUserFieldSpecified;

        private System.Nullable<bool> maximumPermissionsContentWorkspacesField;

        private bool maximumPermissionsContentWorkspacesFieldSpecified;

        /// <summary>
        /// Adding a permission means declaring both a nullable value and its bool flag under
        /// matching names. Declaring only the value leaves null as the one sign that it was never
        /// set.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsConvertLeadsField;

        private bool maximumPermissionsConvertLeadsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateCustomizeDashboardsField;

        private bool maximumPermissionsCreateCustomizeDashboardsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateCustomizeFiltersField;

        private bool maximumPermissionsCreateCustomizeFiltersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateCustomizeReportsField;

        private bool maximumPermissionsCreateCustomizeReportsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateDashboardFoldersField;

        private bool maximumPermissionsCreateDashboardFoldersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateLtngTempFolderField;

        private bool maximumPermissionsCreateLtngTempFolderFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateLtngTempInPubField;

        private bool maximumPermissionsCreateLtngTempInPubFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreatePackagingField;

        private bool maximumPermissionsCreatePackagingFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateReportFoldersField;

        private bool maximumPermissionsCreateReportFoldersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateReportInLightningField;

        private bool maximumPermissionsCreateReportInLightningFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateTopicsField;

        private bool maximumPermissionsCreateTopicsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCreateWorkspacesField;

        private bool maximumPermissionsCreateWorkspacesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCustomMobileAppsAccessField;

        private bool maximumPermissionsCustomMobileAppsAccessFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCustomSidebarOnAllPagesField;

        private bool maximumPermissionsCustomSidebarOnAllPagesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsCustomizeApplicationField;

        private bool maximumPermissionsCustomizeApplicationFieldSpecified;

        /// <summary>
        /// Reading .Value on any of these fields while it holds null throws
        /// InvalidOperationException. Readers should test HasValue first or call
        /// GetValueOrDefault(), which returns false for null.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsDataExportField;

        private bool maximumPermissionsDataExportFieldSpecified;

        private System.Nullable<bool> maximumPermissionsDelegatedTwoFactorField;

        private bool maximumPermissionsDelegatedTwoFactorFieldSpecified;

        private System.Nullable<bool> maximumPermissionsDeleteActivatedContractField;

        private bool maximumPermissionsDeleteActivatedContractFieldSpecified;

        private System.Nullable<bool> maximumPermissionsDeleteTopicsField;

        private bool maximumPermissionsDeleteTopicsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsDistributeFromPersWkspField;

        private bool maximumPermissionsDistributeFromPersWkspFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditActivatedOrdersField;

        private bool maximumPermissionsEditActivatedOrdersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditBrandTemplatesField;

        private bool maximumPermissionsEditBrandTemplatesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditCaseCommentsField;

        private bool maximumPermissionsEditCaseCommentsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditEventField;

        private bool maximumPermissionsEditEventFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditHtmlTemplatesField;

        private bool maximumPermissionsEditHtmlTemplatesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditKnowledgeField;

        private bool maximumPermissionsEditKnowledgeFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditMyDashboardsField;

        private bool maximumPermissionsEditMyDashboardsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditMyReportsField;

        private bool maximumPermissionsEditMyReportsFieldSpecified;

        /// <summary>
        /// With lifted equality, a null value compared to true gives false, and compared to false
        /// also gives false. A test such as value == false therefore skips every permission that
        /// was never assigned, and value != true counts those same nulls as not granted.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsEditOppLineItemUnitPriceField;

        private bool maximumPermissionsEditOppLineItemUnitPriceFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditPublicDocumentsField;

        private bool maximumPermissionsEditPublicDocumentsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditPublicFiltersField;

        private bool maximumPermissionsEditPublicFiltersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditPublicTemplatesField;

        private bool maximumPermissionsEditPublicTemplatesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditReadonlyFieldsField;

        private bool maximumPermissionsEditReadonlyFieldsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditTaskField;

        private bool maximumPermissionsEditTaskFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEditTopicsField;

        private bool maximumPermissionsEditTopicsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEmailAdministrationField;

        private bool maximumPermissionsEmailAdministrationFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEmailMassField;

        private bool maximumPermissionsEmailMassFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEmailSingleField;

        private bool maximumPermissionsEmailSingleFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEmailTemplateManagementField;

        private bool maximumPermissionsEmailTemplateManagementFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEnableCommunityAppLauncherField;

        private bool maximumPermissionsEnableCommunityAppLauncherFieldSpecified;

        private System.Nullable<bool> maximumPermissionsEnableNotificationsField;

        private bool maximumPermissionsEnableNotificationsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsExportReportField;

        private bool maximumPermissionsExportReportFieldSpecified;

        /// <summary>
        /// The lifted &amp; and | operators treat null as unknown. For example, null &amp; false
        /// gives false, null | true gives true, and null &amp; true gives null. Combining several
        /// of these permissions can therefore yield null rather than a definite answer.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsPasswordNeverExpiresField;

        private bool maximumPermissionsPasswordNeverExpiresFieldSpecified;

        private System.Nullable<bool> maximumPermissionsPaymentsAPIUserField;

        private bool maximumPermissionsPaymentsAPIUserFieldSpecified;

        private System.Nullable<bool> maximumPermissionsPreventClassicExperienceField;

        private bool maximumPermissionsPreventClassicExperienceFieldSpecified;

        private System.Nullable<bool> maximumPermissionsPrivacyDataAccessField;

        private bool maximumPermissionsPrivacyDataAccessFieldSpecified;

        private System.Nullable<bool> maximumPermissionsPublishPackagingField;

        private bool maximumPermissionsPublishPackagingFieldSpecified;

        private System.Nullable<bool> maximumPermissionsQueryAllFilesField;

        private bool maximumPermissionsQueryAllFilesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsQuipMetricsAccessField;

        private bool maximumPermissionsQuipMetricsAccessFieldSpecified;

        private System.Nullable<bool> maximumPermissionsQuipUserEngagementMetricsField;

        private bool maximumPermissionsQuipUserEngagementMetricsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsRemoveDirectMessageMembersField;

        private bool maximumPermissionsRemoveDirectMessageMembersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsResetPasswordsField;

        private bool maximumPermissionsResetPasswordsFieldSpecified;

        /// <summary>
        /// Boxing a Nullable&lt;bool&gt; that holds no value yields a null reference, and boxing
        /// one that holds a value yields a boxed bool. Code that puts these fields in object
        /// collections sees null, true or false, never a boxed Nullable.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsRunFlowField;

        private bool maximumPermissionsRunFlowFieldSpecified;

        private System.Nullable<bool> maximumPermissionsRunReportsField;

        private bool maximumPermissionsRunReportsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSalesConsoleField;

        private bool maximumPermissionsSalesConsoleFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSandboxTestingInCommunityAppField;

        private bool maximumPermissionsSandboxTestingInCommunityAppFieldSpecified;

        private System.Nullable<bool> maximumPermissionsScheduleReportsField;

        private bool maximumPermissionsScheduleReportsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSchedulingFacilityManagerField;

        private bool maximumPermissionsSchedulingFacilityManagerFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSchedulingLineAmbassadorField;

        private bool maximumPermissionsSchedulingLineAmbassadorFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSelectFilesFromSalesforceField;

        private bool maximumPermissionsSelectFilesFromSalesforceFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSendAnnouncementEmailsField;

        private bool maximumPermissionsSendAnnouncementEmailsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSendCustomNotificationsField;

        private bool maximumPermissionsSendCustomNotificationsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSendSitRequestsField;

        private bool maximumPermissionsSendSitRequestsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsShareInternalArticlesField;

        private bool maximumPermissionsShareInternalArticlesFieldSpecified;

        /// <summary>
        /// Two of these values compare equal with == when both are null or both hold the same bool.
        /// So null == null is true here, even though &amp; and | treat null as unknown.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsShowCompanyNameAsUserBadgeField;

        private bool maximumPermissionsShowCompanyNameAsUserBadgeFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSkipIdentityConfirmationField;

        private bool maximumPermissionsSkipIdentityConfirmationFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSolutionImportField;

        private bool maximumPermissionsSolutionImportFieldSpecified;

        private System.Nullable<bool> maximumPermissionsStdAutomaticActivityCaptureField;

        private bool maximumPermissionsStdAutomaticActivityCaptureFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubmitMacrosAllowedField;

        private bool maximumPermissionsSubmitMacrosAllowedFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubscribeDashboardRolesGrpsField;

        private bool maximumPermissionsSubscribeDashboardRolesGrpsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubscribeDashboardToOtherUsersField;

        private bool maximumPermissionsSubscribeDashboardToOtherUsersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubscribeReportRolesGrpsField;

        private bool maximumPermissionsSubscribeReportRolesGrpsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubscribeReportToOtherUsersField;

        private bool maximumPermissionsSubscribeReportToOtherUsersFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubscribeReportsRunAsUserField;

        private bool maximumPermissionsSubscribeReportsRunAsUserFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubscribeToLightningDashboardsField;

        private bool maximumPermissionsSubscribeToLightningDashboardsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsSubscribeToLightningReportsField;

        private bool maximumPermissionsSubscribeToLightningReportsFieldSpecified;

        /// <summary>
        /// No field is readonly and no lock guards any of them. If one instance is shared between
        /// threads, a reader can see a new value with an old flag, because a pair is written as two
        /// separate stores.
        /// </summary>
        private System.Nullable<bool> maximumPermissionsTraceXdsQueriesField;

        private bool maximumPermissionsTraceXdsQueriesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsTransactionalEmailSendField;

        private bool maximumPermissionsTransactionalEmailSendFieldSpecified;

        private System.Nullable<bool> maximumPermissionsTransferAnyCaseField;

        private bool maximumPermissionsTransferAnyCaseFieldSpecified;

        private System.Nullable<bool> maximumPermissionsTransferAnyEntityField;

        private bool maximumPermissionsTransferAnyEntityFieldSpecified;

        private System.Nullable<bool> maximumPermissionsTransferAnyLeadField;

        private bool maximumPermissionsTransferAnyLeadFieldSpecified;

        private System.Nullable<bool> maximumPermissionsTwoFactorApiField;

        private bool maximumPermissionsTwoFactorApiFieldSpecified;

        private System.Nullable<bool> maximumPermissionsUseOmnichannelInventoryAPIsField;

        private bool maximumPermissionsUseOmnichannelInventoryAPIsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsUseReturnOrderAPIsField;

        private bool maximumPermissionsUseReturnOrderAPIsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsUseReturnOrderField;

        private bool maximumPermissionsUseReturnOrderFieldSpecified;

        private System.Nullable<bool> maximumPermissionsUseSubscriptionEmailsField;

        private bool maximumPermissionsUseSubscriptionEmailsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsUseTeamReassignWizardsField;

        private bool maximumPermissionsUseTeamReassignWizardsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsUseTemplatedAppField;

        private bool maximumPermissionsUseTemplatedAppFieldSpecified;

        private System.Nullable<bool> maximumPermissionsUseWebLinkField;

        private bool maximumPermissionsUseWebLinkFieldSpecified;

        private System.Nullable<bool> maximumPermissionsViewAllActivitiesField;

        private bool maximumPermissionsViewAllActivitiesFieldSpecified;

        private System.Nullable<bool> maximumPermissionsViewAllCustomSettingsField;

        private bool maximumPermissionsViewAllCustomSettingsFieldSpecified;

        private System.Nullable<bool> maximumPermissionsViewAllDataField;

        private bool maximumPermissionsViewAllDataFieldSpecified;

        /// <summary>
        /// bool? is the same type as System.Nullable&lt;bool&gt;, so this change of spelling from
        /// here on alters nothing about storage, defaults or operators.
        /// </summary>
        private bool? maximumPermissionsViewAllForeignKeyNamesField;

        private bool maximumPermissionsViewAllForeignKeyNamesFieldSpecified;

        private bool? maximumPermissionsViewAllProfilesField;

        private bool maximumPermissionsViewAllProfilesFieldSpecified;

        private bool? maximumPermissionsViewAllUsersField;

        private bool maximumPermissionsViewAllUsersFieldSpecified;

        private bool? maximumPermissionsViewAnomalyEventsField;

        private bool maximumPermissionsViewAnomalyEventsFieldSpecified;

        private bool? maximumPermissionsViewContentField;

        private bool maximumPermissionsViewContentFieldSpecified;

        private bool? maximumPermissionsViewDataAssessmentField;

        private bool maximumPermissionsViewDataAssessmentFieldSpecified;

        private bool? maximumPermissionsViewDataCategoriesField;

        private bool maximumPermissionsViewDataCategoriesFieldSpecified;

        private bool? maximumPermissionsViewDataLeakageEventsField;

        private bool maximumPermissionsViewDataLeakageEventsFieldSpecified;

        private bool? maximumPermissionsViewDeveloperNameField;

        private bool maximumPermissionsViewDeveloperNameFieldSpecified;

        private bool? maximumPermissionsViewEncryptedDataField;

        private bool maximumPermissionsViewEncryptedDataFieldSpecified;

        private bool? maximumPermissionsViewEventLogFilesField;

        private bool maximumPermissionsViewEventLogFilesFieldSpecified;

        /// <summary>
        /// Each nullable field already carries its own HasValue state, so HasValue and the
        /// Specified flag are two independent bits per permission. They can disagree: assigning
        /// true to the value alone gives HasValue true while the flag stays false.
        /// </summary>
        private bool? maximumPermissionsViewHealthCheckField;

        private bool maximumPermissionsViewHealthCheckFieldSpecified;

        private bool? maximumPermissionsViewHelpLinkField;

        private bool maximumPermissionsViewHelpLinkFieldSpecified;

        private bool? maximumPermissionsViewMyTeamsDashboardsField;

        private bool maximumPermissionsViewMyTeamsDashboardsFieldSpecified;

        private bool? maximumPermissionsViewOnlyEmbeddedAppUserField;

        private bool maximumPermissionsViewOnlyEmbeddedAppUserFieldSpecified;

        private bool? maximumPermissionsViewPlatformEventsField;

        private bool maximumPermissionsViewPlatformEventsFieldSpecified;

        private bool? maximumPermissionsViewPrivateStaticResourcesField;

        private bool maximumPermissionsViewPrivateStaticResourcesFieldSpecified;

        private bool? maximumPermissionsViewPublicDashboardsField;

        private bool maximumPermissionsViewPublicDashboardsFieldSpecified;

        private bool? maximumPermissionsViewPublicReportsField;

        private bool maximumPermissionsViewPublicReportsFieldSpecified;

        private bool? maximumPermissionsViewRestrictionAndScopingRulesField;

        private bool maximumPermissionsViewRestrictionAndScopingRulesFieldSpecified;

        private bool? maximumPermissionsViewRolesField;

        private bool maximumPermissionsViewRolesFieldSpecified;

        private bool? maximumPermissionsViewSecurityCommandCenterField;

        private bool maximumPermissionsViewSecurityCommandCenterFieldSpecified;

        private bool? maximumPermissionsViewSetupField;

        private bool maximumPermissionsViewSetupFieldSpecified;

        private bool? maximumPermissionsViewUserPIIField;

        private bool maximumPermissionsViewUserPIIFieldSpecified;

        private bool? maximumPermissionsWaveManagePrivateAssetsUserField;

        private bool maximumPermissionsWaveManagePrivateAssetsUserFieldSpecified;

        private bool? maximumPermissionsWaveTabularDownloadField;

        private bool maximumPermissionsWaveTabularDownloadFieldSpecified;

        private bool? maximumPermissionsWorkCalibrationUserField;

        private bool maximumPermissionsWorkCalibrationUserFieldSpecified;

        /// <summary>
        /// This is the last permission pair. The fields below hold counts, a key, a status, a
        /// timestamp and a query result rather than permission values.
        /// </summary>
        private bool? maximumPermissionsWorkDotComUserPermField;

        private bool maximumPermissionsWorkDotComUserPermFieldSpecified;

        /// <summary>
        /// int? starts null, so a count that was never set stays apart from a count of zero. A
        /// value of 0 with its flag true is an explicit zero.
        /// </summary>
        private int? migratableLicensesField;

        /// <summary>
        /// This flag follows the same rule as the permission flags: it is false on a new instance,
        /// and assigning the count leaves it unchanged.
        /// </summary>
        private bool migratableLicensesFieldSpecified;

        /// <summary>
        /// No flag is paired with this field, so its own default is the only starting state a new
        /// instance gives it.
        /// </summary>
        private QueryResult permissionSetLicenseAssignmentsField;

        /// <summary>
        /// A string field needs no flag: string is a reference type, so it starts null on a new
        /// instance, and null is its only marker of absence.
        /// </summary>
        private string permissionSetLicenseKeyField;

        /// <summary>
        /// Like the key above, this field has no flag. Whatever is assigned, including null, is
        /// stored as is.
        /// </summary>
        private string statusField;

        /// <summary>
        /// DateTime? starts null. A plain DateTime would start at DateTime.MinValue, which reads
        /// like a real timestamp.
        /// </summary>
        private System.DateTime? systemModstampField;

        /// <summary>
        /// This flag is independent of HasValue on the timestamp. Assigning a date leaves it false
        /// until it is set in its own right.
        /// </summary>
        private bool systemModstampFieldSpecified;

        /// <summary>
        /// The total and used counts are stored as separate fields with no check between them. A
        /// used count above the total, such as 12 used of 10, is held exactly as assigned, and int?
        /// also accepts negative values.
        /// </summary>
        private int? totalLicensesField;

        private bool totalLicensesFieldSpecified;

        /// <summary>
        /// usedLicensesFieldSpecified starts false and, like every flag here, changes only by
        /// direct assignment, whatever value usedLicensesField holds.
        /// </summary>
        private int? usedLicensesField;

        private bool usedLicensesFieldSpecified;
    }
}
