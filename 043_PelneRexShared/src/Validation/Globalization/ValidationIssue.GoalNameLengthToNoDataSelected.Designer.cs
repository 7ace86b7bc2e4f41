namespace PelneRex.Shared.Validation.Globalization {
    internal partial class ValidationIssue {
        
        internal static string GoalNameShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("GoalNameShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string GoogleCloudSQLAuthenticationUsernameIsEmptyForTheClusterOperationalDatabase {
            get {
                return ResourceManager.GetString("GoogleCloudSQLAuthenticationUsernameIsEmptyForTheClusterOperationalDatab" +
                        "ase", resourceCulture);
            }
        }
        
        internal static string GoogleCloudSQLAuthenticationUsernameIsEmptyForTheOperationalDatabase {
            get {
                return ResourceManager.GetString("GoogleCloudSQLAuthenticationUsernameIsEmptyForTheOperationalDatabase", resourceCulture);
            }
        }
        
        internal static string HasNotBeenConfigured {
            get {
                return ResourceManager.GetString("HasNotBeenConfigured", resourceCulture);
            }
        }
        
        internal static string HeaderIssue {
            get {
                return ResourceManager.GetString("HeaderIssue", resourceCulture);
            }
        }
        
        internal static string HeightAndWidthValueAreRequired {
            get {
                return ResourceManager.GetString("HeightAndWidthValueAreRequired", resourceCulture);
            }
        }
        
        internal static string HeightAndWidthValueShouldBeGreaterThanOrEqualToZero {
            get {
                return ResourceManager.GetString("HeightAndWidthValueShouldBeGreaterThanOrEqualToZero", resourceCulture);
            }
        }
        
        internal static string Hierarchy {
            get {
                return ResourceManager.GetString("Hierarchy", resourceCulture);
            }
        }
        
        internal static string Hierarchy0PleaseEnsureAllHierarchiesHaveAName {
            get {
                return ResourceManager.GetString("Hierarchy0PleaseEnsureAllHierarchiesHaveAName", resourceCulture);
            }
        }
        
        internal static string Hierarchy0TheHierarchyNameCannotExceed100Characters {
            get {
                return ResourceManager.GetString("Hierarchy0TheHierarchyNameCannotExceed100Characters", resourceCulture);
            }
        }
        
        internal static string Hierarchy0TheHierarchySDescriptionCannotExceed1000Characters {
            get {
                return ResourceManager.GetString("Hierarchy0TheHierarchySDescriptionCannotExceed1000Characters", resourceCulture);
            }
        }
        
        internal static string HostExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("HostExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string HTMLContentIssue {
            get {
                return ResourceManager.GetString("HTMLContentIssue", resourceCulture);
            }
        }
        
        internal static string HTMLOnlyEmailsAreNotSupportedByTheSelectedEmailChannel {
            get {
                return ResourceManager.GetString("HTMLOnlyEmailsAreNotSupportedByTheSelectedEmailChannel", resourceCulture);
            }
        }
        
        internal static string IDCannotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("IDCannotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string IdentityParametersParameterNamesAreNotUnique {
            get {
                return ResourceManager.GetString("IdentityParametersParameterNamesAreNotUnique", resourceCulture);
            }
        }
        
        internal static string IfMultipleQueueActivitiesAreAddedToASingleQueueListener {
            get {
                return ResourceManager.GetString("IfMultipleQueueActivitiesAreAddedToASingleQueueListener", resourceCulture);
            }
        }
        
        internal static string IfThereIsAHeaderRowThenSkipLinesMustBeSetToAtLeast1 {
            get {
                return ResourceManager.GetString("IfThereIsAHeaderRowThenSkipLinesMustBeSetToAtLeast1", resourceCulture);
            }
        }
        
        internal static string IISAppPoolNameContainsOneOrMoreInvalidCharacters {
            get {
                return ResourceManager.GetString("IISAppPoolNameContainsOneOrMoreInvalidCharacters", resourceCulture);
            }
        }
        
        internal static string IISAppPoolNameIsEmpty {
            get {
                return ResourceManager.GetString("IISAppPoolNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string IISCertificateHashIsEmpty {
            get {
                return ResourceManager.GetString("IISCertificateHashIsEmpty", resourceCulture);
            }
        }
        
        internal static string IISHostNameIsMissing {
            get {
                return ResourceManager.GetString("IISHostNameIsMissing", resourceCulture);
            }
        }
        
        internal static string IISPortNumberIsEmpty {
            get {
                return ResourceManager.GetString("IISPortNumberIsEmpty", resourceCulture);
            }
        }
        
        internal static string IISPortNumberMustBeGreaterThan {
            get {
                return ResourceManager.GetString("IISPortNumberMustBeGreaterThan", resourceCulture);
            }
        }
        
        internal static string IISPortNumberMustBeInteger {
            get {
                return ResourceManager.GetString("IISPortNumberMustBeInteger", resourceCulture);
            }
        }
        
        internal static string IISSiteNameContainsOneOrMoreInvalidCharacters {
            get {
                return ResourceManager.GetString("IISSiteNameContainsOneOrMoreInvalidCharacters", resourceCulture);
            }
        }
        
        internal static string IISSiteNameIsEmpty {
            get {
                return ResourceManager.GetString("IISSiteNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string IISSiteRootFolderIsEmpty {
            get {
                return ResourceManager.GetString("IISSiteRootFolderIsEmpty", resourceCulture);
            }
        }
        
        internal static string ImageUsedInEmailContentInTheOfferExceedsTheMaximumEmailImageFileSizeOf2KBWithFormat {
            get {
                return ResourceManager.GetString("ImageUsedInEmailContentInTheOfferExceedsTheMaximumEmailImageFileSizeOf2KBWithF" +
                        "ormat", resourceCulture);
            }
        }
        
        internal static string InputDoesNotExistWithFormat {
            get {
                return ResourceManager.GetString("InputDoesNotExistWithFormat", resourceCulture);
            }
        }
        
        internal static string InputSampleNotFoundInParent {
            get {
                return ResourceManager.GetString("InputSampleNotFoundInParent", resourceCulture);
            }
        }
        
        internal static string InputSampleNotFoundInParentWithDetail {
            get {
                return ResourceManager.GetString("InputSampleNotFoundInParentWithDetail", resourceCulture);
            }
        }
        
        internal static string InstalledVersionFormatIsNotRecognized {
            get {
                return ResourceManager.GetString("InstalledVersionFormatIsNotRecognized", resourceCulture);
            }
        }
        
        internal static string InstalledVersionIsEmpty {
            get {
                return ResourceManager.GetString("InstalledVersionIsEmpty", resourceCulture);
            }
        }
        
        internal static string InteractionContains1OrphanedActivity {
            get {
                return ResourceManager.GetString("InteractionContains1OrphanedActivity", resourceCulture);
            }
        }
        
        internal static string InteractionContainsOrphanedActivities {
            get {
                return ResourceManager.GetString("InteractionContainsOrphanedActivities", resourceCulture);
            }
        }
        
        internal static string InteractionDescriptionMustBeAMaximumOf1000Characters {
            get {
                return ResourceManager.GetString("InteractionDescriptionMustBeAMaximumOf1000Characters", resourceCulture);
            }
        }
        
        internal static string InteractionIsATemplateAndCannotBeUsedWithAWebFormWithFormat {
            get {
                return ResourceManager.GetString("InteractionIsATemplateAndCannotBeUsedWithAWebFormWithFormat", resourceCulture);
            }
        }
        
        internal static string InteractionNameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("InteractionNameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string InteractionRequiresAName {
            get {
                return ResourceManager.GetString("InteractionRequiresAName", resourceCulture);
            }
        }
        
        internal static string IsSourcedFromAnAnonymousDatabaseOnlyDatabaseColumnAttributesFromAnonymousDatabasesCanBeUsedInAnExportTemplateWithFormat {
            get {
                return ResourceManager.GetString("IsSourcedFromAnAnonymousDatabaseOnlyDatabaseColumnAttributesFromAnonymousDatab" +
                        "asesCanBeUsedInAnExportTemplateWithFormat", resourceCulture);
            }
        }
        
        internal static string IssueEncounteredValidatingOfferActivity {
            get {
                return ResourceManager.GetString("IssueEncounteredValidatingOfferActivity", resourceCulture);
            }
        }
        
        internal static string JoinIsMissingForTheOutboundFilterBetweenAndWithFormat {
            get {
                return ResourceManager.GetString("JoinIsMissingForTheOutboundFilterBetweenAndWithFormat", resourceCulture);
            }
        }
        
        internal static string JoinKey1IsMissing {
            get {
                return ResourceManager.GetString("JoinKey1IsMissing", resourceCulture);
            }
        }
        
        internal static string JoinKey1IsMissingItSTableInformation {
            get {
                return ResourceManager.GetString("JoinKey1IsMissingItSTableInformation", resourceCulture);
            }
        }
        
        internal static string JoinKey2IsMissing {
            get {
                return ResourceManager.GetString("JoinKey2IsMissing", resourceCulture);
            }
        }
        
        internal static string JoinKey2IsMissingItTableInformation {
            get {
                return ResourceManager.GetString("JoinKey2IsMissingItTableInformation", resourceCulture);
            }
        }
        
        internal static string JoinsBetweenDifferentAuxiliaryDatabasesAreNotPermitted {
            get {
                return ResourceManager.GetString("JoinsBetweenDifferentAuxiliaryDatabasesAreNotPermitted", resourceCulture);
            }
        }
        
        internal static string JSONDefinitionCannotBeParsed {
            get {
                return ResourceManager.GetString("JSONDefinitionCannotBeParsed", resourceCulture);
            }
        }
        
        internal static string JSONDefinitionCannotBeParsedPleaseCorrect {
            get {
                return ResourceManager.GetString("JSONDefinitionCannotBeParsedPleaseCorrect", resourceCulture);
            }
        }
        
        internal static string KeyValueMustBeAStringNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("KeyValueMustBeAStringNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string KeywordsAreNotSupportedByTheSelectedSMSChannel {
            get {
                return ResourceManager.GetString("KeywordsAreNotSupportedByTheSelectedSMSChannel", resourceCulture);
            }
        }
        
        internal static string LandingPageContainsButtonSThatAreNotValidInALandingPage {
            get {
                return ResourceManager.GetString("LandingPageContainsButtonSThatAreNotValidInALandingPage", resourceCulture);
            }
        }
        
        internal static string LandingPageContainsGoalDrivenAsset {
            get {
                return ResourceManager.GetString("LandingPageContainsGoalDrivenAsset", resourceCulture);
            }
        }
        
        internal static string LandingPageContentCannotContainLinksThatContainDatabaseAttributes {
            get {
                return ResourceManager.GetString("LandingPageContentCannotContainLinksThatContainDatabaseAttributes", resourceCulture);
            }
        }
        
        internal static string LandingPageContentCannotContainTableAssets {
            get {
                return ResourceManager.GetString("LandingPageContentCannotContainTableAssets", resourceCulture);
            }
        }
        
        internal static string LandingPageFileNameExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("LandingPageFileNameExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string LandingPageFileNameIsMissing {
            get {
                return ResourceManager.GetString("LandingPageFileNameIsMissing", resourceCulture);
            }
        }
        
        internal static string LandingPageHtmlTemplateShouldNotContainTheHtmlBodyTag {
            get {
                return ResourceManager.GetString("LandingPageHtmlTemplateShouldNotContainTheHtmlBodyTag", resourceCulture);
            }
        }
        
        internal static string LengthMustBeAPositiveInteger {
            get {
                return ResourceManager.GetString("LengthMustBeAPositiveInteger", resourceCulture);
            }
        }
        
        internal static string LengthMustBeNoMoreThan1000Characters {
            get {
                return ResourceManager.GetString("LengthMustBeNoMoreThan1000Characters", resourceCulture);
            }
        }
        
        internal static string LengthOfTheDefaultValueExceedsTheMaximumLengthSetForThisParameterAttribute {
            get {
                return ResourceManager.GetString("LengthOfTheDefaultValueExceedsTheMaximumLengthSetForThisParameterAttribute", resourceCulture);
            }
        }
        
        internal static string LicenseFileIsMissing {
            get {
                return ResourceManager.GetString("LicenseFileIsMissing", resourceCulture);
            }
        }
        
        internal static string LinkedOrganizationNodeIsAChildOfLinkedNode {
            get {
                return ResourceManager.GetString("LinkedOrganizationNodeIsAChildOfLinkedNode", resourceCulture);
            }
        }
        
        internal static string LinkedTableIsTheSameAsTheTargetTable {
            get {
                return ResourceManager.GetString("LinkedTableIsTheSameAsTheTargetTable", resourceCulture);
            }
        }
        
        internal static string ListAssetsWithNoWeightOverrideAreNotLeftWithAnyAllocation {
            get {
                return ResourceManager.GetString("ListAssetsWithNoWeightOverrideAreNotLeftWithAnyAllocation", resourceCulture);
            }
        }
        
        internal static string ListDoesNotContainAnyAttributes {
            get {
                return ResourceManager.GetString("ListDoesNotContainAnyAttributes", resourceCulture);
            }
        }
        
        internal static string LookupKeyCannotBeLocatedInCollectionJsonDefinition {
            get {
                return ResourceManager.GetString("LookupKeyCannotBeLocatedInCollectionJsonDefinition", resourceCulture);
            }
        }
        
        internal static string LowerLimitMustBeBeforeTheUpperLimit {
            get {
                return ResourceManager.GetString("LowerLimitMustBeBeforeTheUpperLimit", resourceCulture);
            }
        }
        
        internal static string MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering {
            get {
                return ResourceManager.GetString("MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering", resourceCulture);
            }
        }
        
        internal static string MakeSureAllSamplingOrderAttributesAreSourcedFromTheSameNoSQLDatabase {
            get {
                return ResourceManager.GetString("MakeSureAllSamplingOrderAttributesAreSourcedFromTheSameNoSQLDatabase", resourceCulture);
            }
        }
        
        internal static string MakeSureAllSamplingOrderAttributesHaveBeenConfigured {
            get {
                return ResourceManager.GetString("MakeSureAllSamplingOrderAttributesHaveBeenConfigured", resourceCulture);
            }
        }
        
        internal static string MasterKeyAlternativeNamesNamesAreNotUnique {
            get {
                return ResourceManager.GetString("MasterKeyAlternativeNamesNamesAreNotUnique", resourceCulture);
            }
        }
        
        internal static string MaximumDaysOffsetPermittedIs999 {
            get {
                return ResourceManager.GetString("MaximumDaysOffsetPermittedIs999", resourceCulture);
            }
        }
        
        internal static string MaximumLengthForThePageTitleIs100Characters {
            get {
                return ResourceManager.GetString("MaximumLengthForThePageTitleIs100Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfABandNameIs100Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfABandNameIs100Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfClientNameIs100Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfClientNameIs100Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfDatabaseSuffixIs30Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfDatabaseSuffixIs30Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfRoleDescriptionIs1000Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfRoleDescriptionIs1000Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfRoleNameIs100Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfRoleNameIs100Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfTheCustomFunctionIs1000Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfTheCustomFunctionIs1000Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfUserFullNameNameIs256Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfUserFullNameNameIs256Characters", resourceCulture);
            }
        }
        
        internal static string MaximumLengthOfUsernameIs256Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfUsernameIs256Characters", resourceCulture);
            }
        }
        
        internal static string MaximumNumberOfDistributionKeysAllowed {
            get {
                return ResourceManager.GetString("MaximumNumberOfDistributionKeysAllowed", resourceCulture);
            }
        }
        
        internal static string MaximumNumberOfRowsReturnedForATableShouldBeBetween1And1000Records {
            get {
                return ResourceManager.GetString("MaximumNumberOfRowsReturnedForATableShouldBeBetween1And1000Records", resourceCulture);
            }
        }
        
        internal static string MemcachedCacheProviderSettingsIsMissingAValueForSectionName {
            get {
                return ResourceManager.GetString("MemcachedCacheProviderSettingsIsMissingAValueForSectionName", resourceCulture);
            }
        }
        
        internal static string MessageListIsNotValidWithFormat {
            get {
                return ResourceManager.GetString("MessageListIsNotValidWithFormat", resourceCulture);
            }
        }
        
        internal static string MessageWillNeverBeReachedDueToPrecedingMessages {
            get {
                return ResourceManager.GetString("MessageWillNeverBeReachedDueToPrecedingMessages", resourceCulture);
            }
        }
        
        internal static string MetadataFieldMustBeProvidedWithAValueWith3Args {
            get {
                return ResourceManager.GetString("MetadataFieldMustBeProvidedWithAValueWith3Args", resourceCulture);
            }
        }
        
        internal static string MetadataFieldMustBeProvidedWithAValueWithFormat {
            get {
                return ResourceManager.GetString("MetadataFieldMustBeProvidedWithAValueWithFormat", resourceCulture);
            }
        }
        
        internal static string Metric1ReferencesMetric2WhichIsNotAvailable {
            get {
                return ResourceManager.GetString("Metric1ReferencesMetric2WhichIsNotAvailable", resourceCulture);
            }
        }
        
        internal static string MetricIssue {
            get {
                return ResourceManager.GetString("MetricIssue", resourceCulture);
            }
        }
        
        internal static string MetricListHasNotBeenSelected {
            get {
                return ResourceManager.GetString("MetricListHasNotBeenSelected", resourceCulture);
            }
        }
        
        internal static string MetricListsAtLeastOneMetricIsRequired {
            get {
                return ResourceManager.GetString("MetricListsAtLeastOneMetricIsRequired", resourceCulture);
            }
        }
        
        internal static string MetricListsHasNotBeenGivenAName {
            get {
                return ResourceManager.GetString("MetricListsHasNotBeenGivenAName", resourceCulture);
            }
        }
        
        internal static string MetricListsTheNameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("MetricListsTheNameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string MetricListsTheSameMetricHasBeenAddedMoreThanOnce {
            get {
                return ResourceManager.GetString("MetricListsTheSameMetricHasBeenAddedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string MinimumContactDateMustBeTheSameAsOrBeforeTheMaximumContactDate {
            get {
                return ResourceManager.GetString("MinimumContactDateMustBeTheSameAsOrBeforeTheMaximumContactDate", resourceCulture);
            }
        }
        
        internal static string MinimumValueMustLessThanOrEqualToTheMaximumValue {
            get {
                return ResourceManager.GetString("MinimumValueMustLessThanOrEqualToTheMaximumValue", resourceCulture);
            }
        }
        
        internal static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }
        
        internal static string ModeDescriptionExceeds1000Characters {
            get {
                return ResourceManager.GetString("ModeDescriptionExceeds1000Characters", resourceCulture);
            }
        }
        
        internal static string ModeNameExceeds100Characters {
            get {
                return ResourceManager.GetString("ModeNameExceeds100Characters", resourceCulture);
            }
        }
        
        internal static string MoreThanOneDefaultItemIsPresentInTheAssetApplicabilityList {
            get {
                return ResourceManager.GetString("MoreThanOneDefaultItemIsPresentInTheAssetApplicabilityList", resourceCulture);
            }
        }
        
        internal static string MoreThanOneSuppressionHasBeenConfiguredWithTheSameSelectionRule {
            get {
                return ResourceManager.GetString("MoreThanOneSuppressionHasBeenConfiguredWithTheSameSelectionRule", resourceCulture);
            }
        }
        
        internal static string MoreThanOneSuppressionWithTheSameNameHasBeenConfigured {
            get {
                return ResourceManager.GetString("MoreThanOneSuppressionWithTheSameNameHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string MultipleAttributesShareTheName {
            get {
                return ResourceManager.GetString("MultipleAttributesShareTheName", resourceCulture);
            }
        }
        
        internal static string NameCanBeUpTo100CharactersInLength {
            get {
                return ResourceManager.GetString("NameCanBeUpTo100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string NameContainsIllegalCharactersWithFormat {
            get {
                return ResourceManager.GetString("NameContainsIllegalCharactersWithFormat", resourceCulture);
            }
        }
        
        internal static string NameExceeds100Characters {
            get {
                return ResourceManager.GetString("NameExceeds100Characters", resourceCulture);
            }
        }
        
        internal static string NameExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("NameExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string NameExceedsCharactersInLength {
            get {
                return ResourceManager.GetString("NameExceedsCharactersInLength", resourceCulture);
            }
        }
        
        internal static string NameHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("NameHasNotBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NameIsNotConfiguredWithFormat {
            get {
                return ResourceManager.GetString("NameIsNotConfiguredWithFormat", resourceCulture);
            }
        }
        
        internal static string NameIsNotProvided {
            get {
                return ResourceManager.GetString("NameIsNotProvided", resourceCulture);
            }
        }
        
        internal static string NameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("NameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string NameMayBeMaximumOf100Characters {
            get {
                return ResourceManager.GetString("NameMayBeMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string NameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("NameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string NameMustBeMaximumOf100Characters {
            get {
                return ResourceManager.GetString("NameMustBeMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string NameMustBeUnique {
            get {
                return ResourceManager.GetString("NameMustBeUnique", resourceCulture);
            }
        }
        
        internal static string NamesCannotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("NamesCannotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string NameShouldBeAMaximumOf50CharactersWithFormat {
            get {
                return ResourceManager.GetString("NameShouldBeAMaximumOf50CharactersWithFormat", resourceCulture);
            }
        }
        
        internal static string NameStartsWithANumericValueWithFormat {
            get {
                return ResourceManager.GetString("NameStartsWithANumericValueWithFormat", resourceCulture);
            }
        }
        
        internal static string NestedAssetWithFormat {
            get {
                return ResourceManager.GetString("NestedAssetWithFormat", resourceCulture);
            }
        }
        
        internal static string NestedContentWithFormat {
            get {
                return ResourceManager.GetString("NestedContentWithFormat", resourceCulture);
            }
        }
        
        internal static string NestedCriteriaGroupFormatIsInvalid {
            get {
                return ResourceManager.GetString("NestedCriteriaGroupFormatIsInvalid", resourceCulture);
            }
        }
        
        internal static string NestedDecisionRule0IsInvalid {
            get {
                return ResourceManager.GetString("NestedDecisionRule0IsInvalid", resourceCulture);
            }
        }
        
        internal static string NestedDecisionRuleIsMissing {
            get {
                return ResourceManager.GetString("NestedDecisionRuleIsMissing", resourceCulture);
            }
        }
        
        internal static string NestedDynamicContentMustBeConfiguredToPublishToTheSameFolder {
            get {
                return ResourceManager.GetString("NestedDynamicContentMustBeConfiguredToPublishToTheSameFolder", resourceCulture);
            }
        }
        
        internal static string NewIssue {
            get {
                return ResourceManager.GetString("NewIssue", resourceCulture);
            }
        }
        
        internal static string NoAccountUserNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAccountUserNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoActivitiesHaveBeenConfiguredForTheActivityStateTrigger {
            get {
                return ResourceManager.GetString("NoActivitiesHaveBeenConfiguredForTheActivityStateTrigger", resourceCulture);
            }
        }
        
        internal static string NoAggregationHasBeenConfiguredToOrderResultsBy {
            get {
                return ResourceManager.GetString("NoAggregationHasBeenConfiguredToOrderResultsBy", resourceCulture);
            }
        }
        
        internal static string NoAggregationsHaveBeenSelected {
            get {
                return ResourceManager.GetString("NoAggregationsHaveBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoAndroidFcmNotificationBodyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAndroidFcmNotificationBodyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAppleNotificationBodyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAppleNotificationBodyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoApprovalUserGroupsConfigured {
            get {
                return ResourceManager.GetString("NoApprovalUserGroupsConfigured", resourceCulture);
            }
        }
        
        internal static string NoAttributeHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoAttributeHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoAttributeHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAttributeHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAttributesHaveBeenAddedToTheExportTemplate {
            get {
                return ResourceManager.GetString("NoAttributesHaveBeenAddedToTheExportTemplate", resourceCulture);
            }
        }
        
        internal static string NoAttributesHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoAttributesHaveBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoAudienceDefinitionHasBeenChosen {
            get {
                return ResourceManager.GetString("NoAudienceDefinitionHasBeenChosen", resourceCulture);
            }
        }
        
        internal static string NoAudienceDefinitionHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoAudienceDefinitionHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoAudienceDefinitionHasBeenSelected {
            get {
                return ResourceManager.GetString("NoAudienceDefinitionHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoAudienceHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoAudienceHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoAudienceHasBeenConfiguredWithName {
            get {
                return ResourceManager.GetString("NoAudienceHasBeenConfiguredWithName", resourceCulture);
            }
        }
        
        internal static string NoBackfillExternalContentProviderHasBeenSelected {
            get {
                return ResourceManager.GetString("NoBackfillExternalContentProviderHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoBackfillFTPLocationHasBeenSelected {
            get {
                return ResourceManager.GetString("NoBackfillFTPLocationHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoBandsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoBandsHaveBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoCascadeDefinitionHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoCascadeDefinitionHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoCellListHasBeenChosen {
            get {
                return ResourceManager.GetString("NoCellListHasBeenChosen", resourceCulture);
            }
        }
        
        internal static string NoChannelHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoChannelHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoChannelsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoChannelsHaveBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoChannelsHaveBeenSelected {
            get {
                return ResourceManager.GetString("NoChannelsHaveBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoChoiceMetricHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoChoiceMetricHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoChoiceParameterHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoChoiceParameterHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoColumnAttributeHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoColumnAttributeHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoCompleteExpressionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoCompleteExpressionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoContactDateRangeHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoContactDateRangeHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoContentHasBeenProvided {
            get {
                return ResourceManager.GetString("NoContentHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCustomEncodingHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoCustomEncodingHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoCustomFunctionHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCustomFunctionHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCustomHeaderTextIsConfigured {
            get {
                return ResourceManager.GetString("NoCustomHeaderTextIsConfigured", resourceCulture);
            }
        }
        
        internal static string NoDatabaseSuffixProvided {
            get {
                return ResourceManager.GetString("NoDatabaseSuffixProvided", resourceCulture);
            }
        }
        
        internal static string NoDataInputHasBeenConfiguredWithFormat {
            get {
                return ResourceManager.GetString("NoDataInputHasBeenConfiguredWithFormat", resourceCulture);
            }
        }
        
        internal static string NoDataSelectedForExport {
            get {
                return ResourceManager.GetString("NoDataSelectedForExport", resourceCulture);
            }
        }
    }
}
