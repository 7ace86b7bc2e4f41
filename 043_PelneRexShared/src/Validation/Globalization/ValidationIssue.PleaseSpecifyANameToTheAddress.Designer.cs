namespace PelneRex.Shared.Validation.Globalization {
    internal partial class ValidationIssue {
        
        internal static string PleaseSpecifyANameForTheMessageList {
            get {
                return ResourceManager.GetString("PleaseSpecifyANameForTheMessageList", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyCollectionName {
            get {
                return ResourceManager.GetString("PleaseSpecifyCollectionName", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyNameForTheWikiPage {
            get {
                return ResourceManager.GetString("PleaseSpecifyNameForTheWikiPage", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyTheDefaultContentForTheSlot {
            get {
                return ResourceManager.GetString("PleaseSpecifyTheDefaultContentForTheSlot", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyTheMessageListToUse {
            get {
                return ResourceManager.GetString("PleaseSpecifyTheMessageListToUse", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyTheMessageListWithFormat {
            get {
                return ResourceManager.GetString("PleaseSpecifyTheMessageListWithFormat", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyTheMessagesTheRuleAppliesTo {
            get {
                return ResourceManager.GetString("PleaseSpecifyTheMessagesTheRuleAppliesTo", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyTheOffer {
            get {
                return ResourceManager.GetString("PleaseSpecifyTheOffer", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyTheOutboundStatesTheRuleAppliesTo {
            get {
                return ResourceManager.GetString("PleaseSpecifyTheOutboundStatesTheRuleAppliesTo", resourceCulture);
            }
        }
        
        internal static string PleaseUseAListAssetIndexValueBetween0And999 {
            get {
                return ResourceManager.GetString("PleaseUseAListAssetIndexValueBetween0And999", resourceCulture);
            }
        }
        
        internal static string PleaseVerifyTheProfileCacheTypesFromTheQueueAndCacheSettingsTab {
            get {
                return ResourceManager.GetString("PleaseVerifyTheProfileCacheTypesFromTheQueueAndCacheSettingsTab", resourceCulture);
            }
        }
        
        internal static string PluginAssemblyIsMissingValue {
            get {
                return ResourceManager.GetString("PluginAssemblyIsMissingValue", resourceCulture);
            }
        }
        
        internal static string PluginFactoryTypeIsMissingValue {
            get {
                return ResourceManager.GetString("PluginFactoryTypeIsMissingValue", resourceCulture);
            }
        }
        
        internal static string PluginIsMissingAValueForOneOrMoreFilterContextRows {
            get {
                return ResourceManager.GetString("PluginIsMissingAValueForOneOrMoreFilterContextRows", resourceCulture);
            }
        }
        
        internal static string PluginNameIsMissingValue {
            get {
                return ResourceManager.GetString("PluginNameIsMissingValue", resourceCulture);
            }
        }
        
        internal static string PluginSettingKeyOrSettingValueIsMissingAValue {
            get {
                return ResourceManager.GetString("PluginSettingKeyOrSettingValueIsMissingAValue", resourceCulture);
            }
        }
        
        internal static string PrimaryKeyFieldNameMustBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("PrimaryKeyFieldNameMustBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string QueueActivityInputDoesNotWriteOfferHistoryDataWithFormat {
            get {
                return ResourceManager.GetString("QueueActivityInputDoesNotWriteOfferHistoryDataWithFormat", resourceCulture);
            }
        }
        
        internal static string QueueListenersCannotBeUsedAsTheInputWorkflowForAnActivityStateTrigger {
            get {
                return ResourceManager.GetString("QueueListenersCannotBeUsedAsTheInputWorkflowForAnActivityStateTrigger", resourceCulture);
            }
        }
        
        internal static string QueueSettingsNORTALIAClientSettingIsMissingAValue {
            get {
                return ResourceManager.GetString("QueueSettingsNORTALIAClientSettingIsMissingAValue", resourceCulture);
            }
        }
        
        internal static string RealtimeAgentAddressNotProvided {
            get {
                return ResourceManager.GetString("RealtimeAgentAddressNotProvided", resourceCulture);
            }
        }
        
        internal static string RealtimeAgentAuthenticationTokenNotProvided {
            get {
                return ResourceManager.GetString("RealtimeAgentAuthenticationTokenNotProvided", resourceCulture);
            }
        }
        
        internal static string RealtimeDecisionCanOnlyBeUsedOnceInAScorecard {
            get {
                return ResourceManager.GetString("RealtimeDecisionCanOnlyBeUsedOnceInAScorecard", resourceCulture);
            }
        }
        
        internal static string RealtimePluginRecommendationsAdditionalFieldEntriesForOneOfTheLookupResponsesAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginRecommendationsAdditionalFieldEntriesForOneOfTheLookupResponsesAreNotUnique", resourceCulture);
            }
        }
        
        internal static string RealtimePluginRecommendationsLookupResponseNamesAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginRecommendationsLookupResponseNamesAreNotUnique", resourceCulture);
            }
        }
        
        internal static string RealtimePluginRecommendationsRecommendationNamesAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginRecommendationsRecommendationNamesAreNotUnique", resourceCulture);
            }
        }
        
        internal static string RealtimePluginsPluginFilterNamesAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginsPluginFilterNamesAreNotUnique", resourceCulture);
            }
        }
        
        internal static string RealtimePluginsPluginNamesAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginsPluginNamesAreNotUnique", resourceCulture);
            }
        }
        
        internal static string RealtimePluginsPluginsSettingsKeysAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginsPluginsSettingsKeysAreNotUnique", resourceCulture);
            }
        }
        
        internal static string RecipientNumberShouldBeAStringAttribute {
            get {
                return ResourceManager.GetString("RecipientNumberShouldBeAStringAttribute", resourceCulture);
            }
        }
        
        internal static string RecurrenceDayOfTheMonthShouldBeBetween0And31 {
            get {
                return ResourceManager.GetString("RecurrenceDayOfTheMonthShouldBeBetween0And31", resourceCulture);
            }
        }
        
        internal static string RecurrenceHourOfExecutionShouldBeBetween0And23 {
            get {
                return ResourceManager.GetString("RecurrenceHourOfExecutionShouldBeBetween0And23", resourceCulture);
            }
        }
        
        internal static string RecurrenceMinuteOfExecutionShouldBeBetween0And59 {
            get {
                return ResourceManager.GetString("RecurrenceMinuteOfExecutionShouldBeBetween0And59", resourceCulture);
            }
        }
        
        internal static string RedisCacheProviderSettingsIsMissingAValueForConnectionString {
            get {
                return ResourceManager.GetString("RedisCacheProviderSettingsIsMissingAValueForConnectionString", resourceCulture);
            }
        }
        
        internal static string PelneRexInteractionMustBeCorrectlyInstalledToContinue {
            get {
                return ResourceManager.GetString("PelneRexInteractionMustBeCorrectlyInstalledToContinue", resourceCulture);
            }
        }
        
        internal static string ReferencesOfOneOrMoreTableAssetsCannotBeUsedWithinTheSubjectLine {
            get {
                return ResourceManager.GetString("ReferencesOfOneOrMoreTableAssetsCannotBeUsedWithinTheSubjectLine", resourceCulture);
            }
        }
        
        internal static string RefersToWhichCannotBeFoundInTheDatabase {
            get {
                return ResourceManager.GetString("RefersToWhichCannotBeFoundInTheDatabase", resourceCulture);
            }
        }
        
        internal static string RelativeDateBandsCanOnlyBeUsedWithDateAndDateTimeOutputFieldTypes {
            get {
                return ResourceManager.GetString("RelativeDateBandsCanOnlyBeUsedWithDateAndDateTimeOutputFieldTypes", resourceCulture);
            }
        }
        
        internal static string RelativeDateBandSToConstraintMustBeLaterThanTheFromConstraint {
            get {
                return ResourceManager.GetString("RelativeDateBandSToConstraintMustBeLaterThanTheFromConstraint", resourceCulture);
            }
        }
        
        internal static string ReportableMetricsRequireAReportFieldName {
            get {
                return ResourceManager.GetString("ReportableMetricsRequireAReportFieldName", resourceCulture);
            }
        }
        
        internal static string ReportFieldNameCanBeAMaximumOf100CharactersInLength {
            get {
                return ResourceManager.GetString("ReportFieldNameCanBeAMaximumOf100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string ReportFieldNameContainsASpaceOrOtherIllegalCharacters {
            get {
                return ResourceManager.GetString("ReportFieldNameContainsASpaceOrOtherIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string ReportPathMustBeMaximumOf100Characters {
            get {
                return ResourceManager.GetString("ReportPathMustBeMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string ReportURLIsNotValid {
            get {
                return ResourceManager.GetString("ReportURLIsNotValid", resourceCulture);
            }
        }
        
        internal static string ResolutionLevelHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("ResolutionLevelHasNotBeenConfigured", resourceCulture);
            }
        }
        
        internal static string ResolutionLevelIsNotConfigured {
            get {
                return ResourceManager.GetString("ResolutionLevelIsNotConfigured", resourceCulture);
            }
        }
        
        internal static string RowAttributeMustBelongToSameDatabase {
            get {
                return ResourceManager.GetString("RowAttributeMustBelongToSameDatabase", resourceCulture);
            }
        }
        
        internal static string NORTALIAAuthenticationTokenNotProvided {
            get {
                return ResourceManager.GetString("NORTALIAAuthenticationTokenNotProvided", resourceCulture);
            }
        }
        
        internal static string RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat {
            get {
                return ResourceManager.GetString("RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat", resourceCulture);
            }
        }
        
        internal static string RulePlaceholderMustBeProvidedWithAValueWithFormat {
            get {
                return ResourceManager.GetString("RulePlaceholderMustBeProvidedWithAValueWithFormat", resourceCulture);
            }
        }
        
        internal static string RuleResolvesToAnAnonymousDatabaseAndCannotBeUsedInThisContextWithFormat {
            get {
                return ResourceManager.GetString("RuleResolvesToAnAnonymousDatabaseAndCannotBeUsedInThisContextWithFormat", resourceCulture);
            }
        }
        
        internal static string RulesFromAnAnonymousDatabaseAreNotPermittedInThisContextWithFormat {
            get {
                return ResourceManager.GetString("RulesFromAnAnonymousDatabaseAreNotPermittedInThisContextWithFormat", resourceCulture);
            }
        }
        
        internal static string RulesNameCannotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("RulesNameCannotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string SameAttributeCannotBeUsedMoreThanOnceAsADecisionAttribute {
            get {
                return ResourceManager.GetString("SameAttributeCannotBeUsedMoreThanOnceAsADecisionAttribute", resourceCulture);
            }
        }
        
        internal static string SameCellNameIsBeingUsedForMultipleTemplateCells {
            get {
                return ResourceManager.GetString("SameCellNameIsBeingUsedForMultipleTemplateCells", resourceCulture);
            }
        }
        
        internal static string SamplingOrderAttributesCannotBelongToAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("SamplingOrderAttributesCannotBelongToAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce {
            get {
                return ResourceManager.GetString("SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string ScaleOfDecimalExceedsTheMaximumOf38 {
            get {
                return ResourceManager.GetString("ScaleOfDecimalExceedsTheMaximumOf38", resourceCulture);
            }
        }
        
        internal static string ScheduledTriggerTimeHasAlreadyPassedWithFormat {
            get {
                return ResourceManager.GetString("ScheduledTriggerTimeHasAlreadyPassedWithFormat", resourceCulture);
            }
        }
        
        internal static string SeedAttributeRequiresAName {
            get {
                return ResourceManager.GetString("SeedAttributeRequiresAName", resourceCulture);
            }
        }
        
        internal static string SeedAttributesCannotBelongToAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("SeedAttributesCannotBelongToAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string SeedAttributeSDefaultValueExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("SeedAttributeSDefaultValueExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string SeedAttributeSNameExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("SeedAttributeSNameExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string SeedGroupContainsNoSeeds {
            get {
                return ResourceManager.GetString("SeedGroupContainsNoSeeds", resourceCulture);
            }
        }
        
        internal static string SeedGroupSDescriptionExceeds1000CharactersInLength {
            get {
                return ResourceManager.GetString("SeedGroupSDescriptionExceeds1000CharactersInLength", resourceCulture);
            }
        }
        
        internal static string SelectedChannelAndSubscriptionGroupAreNotCompatibleWithFormat {
            get {
                return ResourceManager.GetString("SelectedChannelAndSubscriptionGroupAreNotCompatibleWithFormat", resourceCulture);
            }
        }
        
        internal static string SelectedChannelDoesNotSupportQueueActivities {
            get {
                return ResourceManager.GetString("SelectedChannelDoesNotSupportQueueActivities", resourceCulture);
            }
        }
        
        internal static string SelectedChannelDoesNotSupportTheDataTransferActivity {
            get {
                return ResourceManager.GetString("SelectedChannelDoesNotSupportTheDataTransferActivity", resourceCulture);
            }
        }
        
        internal static string SelectionRuleHasBeenSpecified {
            get {
                return ResourceManager.GetString("SelectionRuleHasBeenSpecified", resourceCulture);
            }
        }
        
        internal static string SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedInAFilterBlock {
            get {
                return ResourceManager.GetString("SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedInAFilterBlock", resourceCulture);
            }
        }
        
        internal static string SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedInASplitBlock {
            get {
                return ResourceManager.GetString("SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedInASplitBlock", resourceCulture);
            }
        }
        
        internal static string SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedInASuppressionBlock {
            get {
                return ResourceManager.GetString("SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedInASuppressionBlock", resourceCulture);
            }
        }
        
        internal static string SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedWithADynamicAsset {
            get {
                return ResourceManager.GetString("SelectionRulesBasedOnAnAuxiliaryDatabaseResolutionLevelCannotBeUsedWithADynamicAsset" +
                        "", resourceCulture);
            }
        }
        
        internal static string SenderSEmailAddressAttributeCannotBeSourcedFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("SenderSEmailAddressAttributeCannotBeSourcedFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string SenderSEmailAddressAttributeIsMissing {
            get {
                return ResourceManager.GetString("SenderSEmailAddressAttributeIsMissing", resourceCulture);
            }
        }
        
        internal static string SenderSEmailAddressAttributeShouldBeAStringField {
            get {
                return ResourceManager.GetString("SenderSEmailAddressAttributeShouldBeAStringField", resourceCulture);
            }
        }
        
        internal static string SenderSEmailAddressAttributeShouldBeBasedOnADatabaseField {
            get {
                return ResourceManager.GetString("SenderSEmailAddressAttributeShouldBeBasedOnADatabaseField", resourceCulture);
            }
        }
        
        internal static string SenderSEmailAddressIsInvalid {
            get {
                return ResourceManager.GetString("SenderSEmailAddressIsInvalid", resourceCulture);
            }
        }
        
        internal static string SenderSEmailAddressShouldBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("SenderSEmailAddressShouldBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string SenderSNameAttributeCannotBeSourcedFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("SenderSNameAttributeCannotBeSourcedFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string SenderSNameAttributeIsMissing {
            get {
                return ResourceManager.GetString("SenderSNameAttributeIsMissing", resourceCulture);
            }
        }
        
        internal static string SenderSNameAttributeShouldBeAStringField {
            get {
                return ResourceManager.GetString("SenderSNameAttributeShouldBeAStringField", resourceCulture);
            }
        }
        
        internal static string SenderSNameAttributeShouldBeBasedOnADatabaseField {
            get {
                return ResourceManager.GetString("SenderSNameAttributeShouldBeBasedOnADatabaseField", resourceCulture);
            }
        }
        
        internal static string SenderSNameIsMissing {
            get {
                return ResourceManager.GetString("SenderSNameIsMissing", resourceCulture);
            }
        }
        
        internal static string SenderSNameShouldBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("SenderSNameShouldBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string ServerAddressMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("ServerAddressMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string ServerNameIsEmpty {
            get {
                return ResourceManager.GetString("ServerNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string ServiceCredentialsUsernameIsEmpty {
            get {
                return ResourceManager.GetString("ServiceCredentialsUsernameIsEmpty", resourceCulture);
            }
        }
        
        internal static string ShareContentButtonsAreNotSupportedByTheSelectedEmailChannel {
            get {
                return ResourceManager.GetString("ShareContentButtonsAreNotSupportedByTheSelectedEmailChannel", resourceCulture);
            }
        }
        
        internal static string SharingCellContentIsNotSupportedByTheSelectedEmailChannelOnlyTheEntireEmailContentMayBeShared {
            get {
                return ResourceManager.GetString("SharingCellContentIsNotSupportedByTheSelectedEmailChannelOnlyTheEntireEmailContentMayBeS" +
                        "hared", resourceCulture);
            }
        }
        
        internal static string SimpleTableJoinIsRequired {
            get {
                return ResourceManager.GetString("SimpleTableJoinIsRequired", resourceCulture);
            }
        }
        
        internal static string SizeOfDecimalMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("SizeOfDecimalMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string SizeOfIntegerExceedsTheMaximumOf16 {
            get {
                return ResourceManager.GetString("SizeOfIntegerExceedsTheMaximumOf16", resourceCulture);
            }
        }
        
        internal static string SizeOfIntegerMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("SizeOfIntegerMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string SizeOfStringExceedsTheMaximumOf4000 {
            get {
                return ResourceManager.GetString("SizeOfStringExceedsTheMaximumOf4000", resourceCulture);
            }
        }
        
        internal static string SizeOfStringMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("SizeOfStringMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string SlotLookUpTableCannotStartWithANumericCharacter {
            get {
                return ResourceManager.GetString("SlotLookUpTableCannotStartWithANumericCharacter", resourceCulture);
            }
        }
        
        internal static string SlotLookUpTableContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("SlotLookUpTableContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string SlotLookUpTableNameMustBeAMaximumOf50Characters {
            get {
                return ResourceManager.GetString("SlotLookUpTableNameMustBeAMaximumOf50Characters", resourceCulture);
            }
        }
        
        internal static string SlotLookUpTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("SlotLookUpTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        internal static string SlotNoContentHasBeenConfigured {
            get {
                return ResourceManager.GetString("SlotNoContentHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string SlotNoDIVNameHasBeenConfigured {
            get {
                return ResourceManager.GetString("SlotNoDIVNameHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string SlotsHaveDuplicateNames {
            get {
                return ResourceManager.GetString("SlotsHaveDuplicateNames", resourceCulture);
            }
        }
        
        internal static string SlotsHaveNamesThatExceed100Characters {
            get {
                return ResourceManager.GetString("SlotsHaveNamesThatExceed100Characters", resourceCulture);
            }
        }
        
        internal static string SlotsHaveNotBeenProvidedAName {
            get {
                return ResourceManager.GetString("SlotsHaveNotBeenProvidedAName", resourceCulture);
            }
        }
        
        internal static string SlotTheContentContainsEmbeddedAttributesWhichCannotBePublishedToTheWebChannel {
            get {
                return ResourceManager.GetString("SlotTheContentContainsEmbeddedAttributesWhichCannotBePublishedToTheWebChannel", resourceCulture);
            }
        }
        
        internal static string SlotTheMaximumLengthForTheDIVNameIs100Characters {
            get {
                return ResourceManager.GetString("SlotTheMaximumLengthForTheDIVNameIs100Characters", resourceCulture);
            }
        }
        
        internal static string SMSContentCannotContainTabCharacters {
            get {
                return ResourceManager.GetString("SMSContentCannotContainTabCharacters", resourceCulture);
            }
        }
        
        internal static string SMSContentMustBeAMaximumOf1000Characters {
            get {
                return ResourceManager.GetString("SMSContentMustBeAMaximumOf1000Characters", resourceCulture);
            }
        }
        
        internal static string SMTPPortNumberIsEmpty {
            get {
                return ResourceManager.GetString("SMTPPortNumberIsEmpty", resourceCulture);
            }
        }
        
        internal static string SMTPPortNumberMustBeGreaterThan {
            get {
                return ResourceManager.GetString("SMTPPortNumberMustBeGreaterThan", resourceCulture);
            }
        }
        
        internal static string SMTPPortNumberMustBeInteger {
            get {
                return ResourceManager.GetString("SMTPPortNumberMustBeInteger", resourceCulture);
            }
        }
        
        internal static string SMTPServerNameIsEmpty {
            get {
                return ResourceManager.GetString("SMTPServerNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string SMTPServerRequiresBothAUsernameAndAPassword {
            get {
                return ResourceManager.GetString("SMTPServerRequiresBothAUsernameAndAPassword", resourceCulture);
            }
        }
        
        internal static string SourceFolderIsEmpty {
            get {
                return ResourceManager.GetString("SourceFolderIsEmpty", resourceCulture);
            }
        }
        
        internal static string SpecifiedExportTemplateIsInvalid {
            get {
                return ResourceManager.GetString("SpecifiedExportTemplateIsInvalid", resourceCulture);
            }
        }
        
        internal static string SpecifiedSelectionRuleAndExportTemplateMustResolveToTheSameDatabase {
            get {
                return ResourceManager.GetString("SpecifiedSelectionRuleAndExportTemplateMustResolveToTheSameDatabase", resourceCulture);
            }
        }
        
        internal static string SplitRuleBlockIsMissingAJoinBetweenAndWithFormat {
            get {
                return ResourceManager.GetString("SplitRuleBlockIsMissingAJoinBetweenAndWithFormat", resourceCulture);
            }
        }
        
        internal static string SQLAuthenticationUsernameIsEmpty {
            get {
                return ResourceManager.GetString("SQLAuthenticationUsernameIsEmpty", resourceCulture);
            }
        }
        
        internal static string SQLAuthenticationUsernameIsEmptyForClusterOperationalDatabase {
            get {
                return ResourceManager.GetString("SQLAuthenticationUsernameIsEmptyForClusterOperationalDatabase", resourceCulture);
            }
        }
        
        internal static string StateIssue {
            get {
                return ResourceManager.GetString("StateIssue", resourceCulture);
            }
        }
        
        internal static string SubjectIssue {
            get {
                return ResourceManager.GetString("SubjectIssue", resourceCulture);
            }
        }
        
        internal static string SubscriberTableContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("SubscriberTableContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string SubscriberTableMustBe50CharactersOrLess {
            get {
                return ResourceManager.GetString("SubscriberTableMustBe50CharactersOrLess", resourceCulture);
            }
        }
        
        internal static string SubscriberTableNameIsBlank {
            get {
                return ResourceManager.GetString("SubscriberTableNameIsBlank", resourceCulture);
            }
        }
        
        internal static string SubscriberTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("SubscriberTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        internal static string SubscriptionGroupIsInvalidWithFormat {
            get {
                return ResourceManager.GetString("SubscriptionGroupIsInvalidWithFormat", resourceCulture);
            }
        }
        
        internal static string SummaryGroup {
            get {
                return ResourceManager.GetString("SummaryGroup", resourceCulture);
            }
        }
        
        internal static string SummaryGroupNameExceeds100Characters {
            get {
                return ResourceManager.GetString("SummaryGroupNameExceeds100Characters", resourceCulture);
            }
        }
        
        internal static string SuppressionBlocksResolutionTableDoesNotContainSuppressionKeyWithFormat {
            get {
                return ResourceManager.GetString("SuppressionBlocksResolutionTableDoesNotContainSuppressionKeyWithFormat", resourceCulture);
            }
        }
        
        internal static string SuppressionNameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("SuppressionNameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string SuppressionRulesResolutionTableDoesNotContainSuppressionKeyWithFormat {
            get {
                return ResourceManager.GetString("SuppressionRulesResolutionTableDoesNotContainSuppressionKeyWithFormat", resourceCulture);
            }
        }
        
        internal static string SystemAdministratorsRoleMustContainSystemAdministratorsGroup {
            get {
                return ResourceManager.GetString("SystemAdministratorsRoleMustContainSystemAdministratorsGroup", resourceCulture);
            }
        }
        
        internal static string Table1IsNotConfigured {
            get {
                return ResourceManager.GetString("Table1IsNotConfigured", resourceCulture);
            }
        }
        
        internal static string Table2IsNotConfigured {
            get {
                return ResourceManager.GetString("Table2IsNotConfigured", resourceCulture);
            }
        }
        
        internal static string TableAssetIsNotAllowedInSMSOffers {
            get {
                return ResourceManager.GetString("TableAssetIsNotAllowedInSMSOffers", resourceCulture);
            }
        }
        
        internal static string TableAssetsCannotBeEmbeddedInTheTableContent {
            get {
                return ResourceManager.GetString("TableAssetsCannotBeEmbeddedInTheTableContent", resourceCulture);
            }
        }
        
        internal static string TableIsJoinedToItself {
            get {
                return ResourceManager.GetString("TableIsJoinedToItself", resourceCulture);
            }
        }
        
        internal static string TableListAssetsCannotBeUsedWithinGoalDrivenAssets {
            get {
                return ResourceManager.GetString("TableListAssetsCannotBeUsedWithinGoalDrivenAssets", resourceCulture);
            }
        }
        
        internal static string TableMustBeContainedInTheFirstSimpleJoin {
            get {
                return ResourceManager.GetString("TableMustBeContainedInTheFirstSimpleJoin", resourceCulture);
            }
        }
        
        internal static string TableMustBeContainedInTheLastSimpleJoin {
            get {
                return ResourceManager.GetString("TableMustBeContainedInTheLastSimpleJoin", resourceCulture);
            }
        }
        
        internal static string TableNameContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TableNameContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TableNameExceedsTheMaximumLengthOf50Characters {
            get {
                return ResourceManager.GetString("TableNameExceedsTheMaximumLengthOf50Characters", resourceCulture);
            }
        }
        
        internal static string TablePrefixContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TablePrefixContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TablePrefixExceedsTheMaximumlengthOf5Characters {
            get {
                return ResourceManager.GetString("TablePrefixExceedsTheMaximumlengthOf5Characters", resourceCulture);
            }
        }
        
        internal static string TableToAggregateAndTheTargetTableMustBelongToTheSameDatabase {
            get {
                return ResourceManager.GetString("TableToAggregateAndTheTargetTableMustBelongToTheSameDatabase", resourceCulture);
            }
        }
        
        internal static string TableToAggregateIsSameAsTheTargetTable {
            get {
                return ResourceManager.GetString("TableToAggregateIsSameAsTheTargetTable", resourceCulture);
            }
        }
        
        internal static string TestOfferActivitiesShouldReferenceAtLeastTwoDifferentOffersWithFormat {
            get {
                return ResourceManager.GetString("TestOfferActivitiesShouldReferenceAtLeastTwoDifferentOffersWithFormat", resourceCulture);
            }
        }
        
        internal static string TestPlaceholderMustBeProvidedWithAValueWithFormat {
            get {
                return ResourceManager.GetString("TestPlaceholderMustBeProvidedWithAValueWithFormat", resourceCulture);
            }
        }
        
        internal static string TextContentContainsNonTextDigitalAssets {
            get {
                return ResourceManager.GetString("TextContentContainsNonTextDigitalAssets", resourceCulture);
            }
        }
        
        internal static string TextContentIssue {
            get {
                return ResourceManager.GetString("TextContentIssue", resourceCulture);
            }
        }
        
        internal static string TextOnlyEmailsAreNotSupportedByTheSelectedEmailChannel {
            get {
                return ResourceManager.GetString("TextOnlyEmailsAreNotSupportedByTheSelectedEmailChannel", resourceCulture);
            }
        }
        
        internal static string TheAddressIsMissing {
            get {
                return ResourceManager.GetString("TheAddressIsMissing", resourceCulture);
            }
        }
    }
}
