namespace PelneRex.Shared.Validation.Globalization {
    internal partial class ValidationIssue {
        
        #region Issue messages

        internal static string TheAttributeCannotBeUsedInAListAsset {
            get {
                return ResourceManager.GetString("TheAttributeCannotBeUsedInAListAsset", resourceCulture);
            }
        }
        
        internal static string TheAttributeDoesNotExposeAnyValues {
            get {
                return ResourceManager.GetString("TheAttributeDoesNotExposeAnyValues", resourceCulture);
            }
        }
        
        internal static string TheAttributeDoesNotReferenceTheSpecifiedDocumentDefinition {
            get {
                return ResourceManager.GetString("TheAttributeDoesNotReferenceTheSpecifiedDocumentDefinition", resourceCulture);
            }
        }
        
        internal static string TheAttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinContent {
            get {
                return ResourceManager.GetString("TheAttributeIsFromAnAuxiliaryDatabaseAndSoCannotBeEmbeddedWithinContent", resourceCulture);
            }
        }
        
        internal static string TheAttributeIsNotPermittedAsItsDatabaseNameIsReservedForSystemFields {
            get {
                return ResourceManager.GetString("TheAttributeIsNotPermittedAsItsDatabaseNameIsReservedForSystemFields", resourceCulture);
            }
        }
        
        internal static string TheAttributeIsNotPermittedInAnAudienceDefinition {
            get {
                return ResourceManager.GetString("TheAttributeIsNotPermittedInAnAudienceDefinition", resourceCulture);
            }
        }
        
        internal static string TheAttributeIsNotSupportedForUseInCellLists {
            get {
                return ResourceManager.GetString("TheAttributeIsNotSupportedForUseInCellLists", resourceCulture);
            }
        }
        
        internal static string TheAttributeIsOfATypeNotPermittedForUseWithinOfferContent {
            get {
                return ResourceManager.GetString("TheAttributeIsOfATypeNotPermittedForUseWithinOfferContent", resourceCulture);
            }
        }
        
        internal static string TheAttributeIsReferencedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheAttributeIsReferencedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheAttributeIsSourcedFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("TheAttributeIsSourcedFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string TheAttributeNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheAttributeNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheBCCEmailAddressIsGreaterThan100Characters {
            get {
                return ResourceManager.GetString("TheBCCEmailAddressIsGreaterThan100Characters", resourceCulture);
            }
        }
        
        internal static string TheBCCEmailAddressIsInvalid {
            get {
                return ResourceManager.GetString("TheBCCEmailAddressIsInvalid", resourceCulture);
            }
        }
        
        internal static string TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience {
            get {
                return ResourceManager.GetString("TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience", resourceCulture);
            }
        }
        
        internal static string TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheChoiceValueIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheChoiceValueIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheChosenAttributeIsNotOfAValidType {
            get {
                return ResourceManager.GetString("TheChosenAttributeIsNotOfAValidType", resourceCulture);
            }
        }
        
        internal static string TheChosenCellListIsInvalid {
            get {
                return ResourceManager.GetString("TheChosenCellListIsInvalid", resourceCulture);
            }
        }
        
        internal static string TheConstrainedValueAppearsMoreThanOnce {
            get {
                return ResourceManager.GetString("TheConstrainedValueAppearsMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheContentIsInvalid {
            get {
                return ResourceManager.GetString("TheContentIsInvalid", resourceCulture);
            }
        }
        
        internal static string TheCustomDateFormatIsInvalid {
            get {
                return ResourceManager.GetString("TheCustomDateFormatIsInvalid", resourceCulture);
            }
        }
        
        internal static string TheCustomDateFormatIsInvalidIssue {
            get {
                return ResourceManager.GetString("TheCustomDateFormatIsInvalidIssue", resourceCulture);
            }
        }
        
        internal static string TheCustomDateFormatIsMissing {
            get {
                return ResourceManager.GetString("TheCustomDateFormatIsMissing", resourceCulture);
            }
        }
        
        internal static string TheCustomDateFormatIsMissingIssue {
            get {
                return ResourceManager.GetString("TheCustomDateFormatIsMissingIssue", resourceCulture);
            }
        }
        
        internal static string TheCustomEncodingShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheCustomEncodingShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheCustomTimeFormatIsInvalid {
            get {
                return ResourceManager.GetString("TheCustomTimeFormatIsInvalid", resourceCulture);
            }
        }
        
        internal static string TheCustomTimeFormatIsMissing {
            get {
                return ResourceManager.GetString("TheCustomTimeFormatIsMissing", resourceCulture);
            }
        }
        
        internal static string TheDatabaseColumnHasBeenAddedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheDatabaseColumnHasBeenAddedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheDatabaseFieldNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheDatabaseFieldNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheDataManagementResourceMapIsMissing {
            get {
                return ResourceManager.GetString("TheDataManagementResourceMapIsMissing", resourceCulture);
            }
        }
        
        internal static string TheDataManagementResourceMapMustBe50CharactersOrLess {
            get {
                return ResourceManager.GetString("TheDataManagementResourceMapMustBe50CharactersOrLess", resourceCulture);
            }
        }
        
        internal static string TheDataManagementResourceMapMustBeUnique {
            get {
                return ResourceManager.GetString("TheDataManagementResourceMapMustBeUnique", resourceCulture);
            }
        }
        
        internal static string TheDateFormatProvidedCanHaveAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("TheDateFormatProvidedCanHaveAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string TheDeduplicationAttributeDoesNotBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel {
            get {
                return ResourceManager.GetString("TheDeduplicationAttributeDoesNotBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheDeduplicationAttributeIsOfAnInvalidType {
            get {
                return ResourceManager.GetString("TheDeduplicationAttributeIsOfAnInvalidType", resourceCulture);
            }
        }
        
        internal static string TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition {
            get {
                return ResourceManager.GetString("TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition", resourceCulture);
            }
        }
        
        internal static string TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition {
            get {
                return ResourceManager.GetString("TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition", resourceCulture);
            }
        }
        
        internal static string TheDefaultInteractionMetricListCannotReferenceAFulfillmentCountMetric {
            get {
                return ResourceManager.GetString("TheDefaultInteractionMetricListCannotReferenceAFulfillmentCountMetric", resourceCulture);
            }
        }
        
        internal static string TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric {
            get {
                return ResourceManager.GetString("TheDefaultPlanMetricListCannotReferenceAFulfillmentCountMetric", resourceCulture);
            }
        }
        
        internal static string TheDeliveryMethodHasMoreThanOneDefaultChannelAssociatedWithIt {
            get {
                return ResourceManager.GetString("TheDeliveryMethodHasMoreThanOneDefaultChannelAssociatedWithIt", resourceCulture);
            }
        }
        
        internal static string TheDescriptionCanBeAMaximumOf1000Characters {
            get {
                return ResourceManager.GetString("TheDescriptionCanBeAMaximumOf1000Characters", resourceCulture);
            }
        }
        
        internal static string TheDigitalAssetIsNotAValidImageFile {
            get {
                return ResourceManager.GetString("TheDigitalAssetIsNotAValidImageFile", resourceCulture);
            }
        }
        
        internal static string TheDivNameIsReferencedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheDivNameIsReferencedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheEmailAddressMayNotBeDuplicated {
            get {
                return ResourceManager.GetString("TheEmailAddressMayNotBeDuplicated", resourceCulture);
            }
        }
        
        internal static string TheEmailAttributeOverrideCannotBelongToAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("TheEmailAttributeOverrideCannotBelongToAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string TheEmailAttributeOverrideCannotBeSourcedFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("TheEmailAttributeOverrideCannotBeSourcedFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string TheEmailAttributeOverrideShouldBeABasedOnAStringColumn {
            get {
                return ResourceManager.GetString("TheEmailAttributeOverrideShouldBeABasedOnAStringColumn", resourceCulture);
            }
        }
        
        internal static string TheEmailAttributeOverrideShouldBeADatabaseColumnBasedAttribute {
            get {
                return ResourceManager.GetString("TheEmailAttributeOverrideShouldBeADatabaseColumnBasedAttribute", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupContains1OrphanedActivity {
            get {
                return ResourceManager.GetString("TheEngagementGroupContains1OrphanedActivity", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupContainsOrphanedActivities {
            get {
                return ResourceManager.GetString("TheEngagementGroupContainsOrphanedActivities", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupDescriptionMustBeAMaximumOf1000Characters {
            get {
                return ResourceManager.GetString("TheEngagementGroupDescriptionMustBeAMaximumOf1000Characters", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupDoesNotHaveAnInboundMembershipFilter {
            get {
                return ResourceManager.GetString("TheEngagementGroupDoesNotHaveAnInboundMembershipFilter", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupDoesNotHaveAnOutboundMembershipFilter {
            get {
                return ResourceManager.GetString("TheEngagementGroupDoesNotHaveAnOutboundMembershipFilter", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupDoesNotHaveAValidInboundMembershipFilter {
            get {
                return ResourceManager.GetString("TheEngagementGroupDoesNotHaveAValidInboundMembershipFilter", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupNameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("TheEngagementGroupNameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string TheEngagementGroupRequiresAName {
            get {
                return ResourceManager.GetString("TheEngagementGroupRequiresAName", resourceCulture);
            }
        }
        
        internal static string TheEngagementWhiteboardNameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("TheEngagementWhiteboardNameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string TheEngagementWhiteboardRequiresAName {
            get {
                return ResourceManager.GetString("TheEngagementWhiteboardRequiresAName", resourceCulture);
            }
        }
        
        internal static string TheExcludeGroupsShouldNotReferenceTheSameEngagementGroupMoreThanOnce {
            get {
                return ResourceManager.GetString("TheExcludeGroupsShouldNotReferenceTheSameEngagementGroupMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheExportPathContainsOneOrMoreIllegalCharacters {
            get {
                return ResourceManager.GetString("TheExportPathContainsOneOrMoreIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail {
            get {
                return ResourceManager.GetString("TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateIsUsingADifferentNoSQLDatabaseDefinitionComparedToTheUpstreamAudience {
            get {
                return ResourceManager.GetString("TheExportTemplateIsUsingADifferentNoSQLDatabaseDefinitionComparedToTheUpstreamAudience", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateUsedForAuditingCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheExportTemplateUsedForAuditingCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateUsedForValidationCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheExportTemplateUsedForValidationCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheExternalContentRootFolderContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheExternalContentRootFolderContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheExternalKeyIsMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheExternalKeyIsMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheFacebookPageURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("TheFacebookPageURLIsNotWellFormed", resourceCulture);
            }
        }
        
        internal static string TheFieldIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheFieldIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheFieldMustBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheFieldMustBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheFieldNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheFieldNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string TheFileNameContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheFileNameContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheFilenameFormatContainsOneOrMoreIllegalCharacters {
            get {
                return ResourceManager.GetString("TheFilenameFormatContainsOneOrMoreIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters {
            get {
                return ResourceManager.GetString("TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheFilterCannotUseASelectionRuleFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("TheFilterCannotUseASelectionRuleFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string TheFilterDecisionRuleMustBelongToTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("TheFilterDecisionRuleMustBelongToTheSpecifiedDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        internal static string TheFilterRuleMustBelongToTheSameDatabaseAsOfferHistoryDefinition {
            get {
                return ResourceManager.GetString("TheFilterRuleMustBelongToTheSameDatabaseAsOfferHistoryDefinition", resourceCulture);
            }
        }
        
        internal static string TheFinalSampleShouldBeAHigherValueThanTheInitialSample {
            get {
                return ResourceManager.GetString("TheFinalSampleShouldBeAHigherValueThanTheInitialSample", resourceCulture);
            }
        }
        
        internal static string TheFinalSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100 {
            get {
                return ResourceManager.GetString("TheFinalSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100", resourceCulture);
            }
        }
        
        internal static string TheFormatExceedsTheMaximumLengthOf30Characters {
            get {
                return ResourceManager.GetString("TheFormatExceedsTheMaximumLengthOf30Characters", resourceCulture);
            }
        }
        
        internal static string TheFormHeaderShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheFormHeaderShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheFormIdentifierShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheFormIdentifierShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheFTPRootFolderPathContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheFTPRootFolderPathContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheFulfillmentActivityIsUsingChannelThisDoesNotMatch {
            get {
                return ResourceManager.GetString("TheFulfillmentActivityIsUsingChannelThisDoesNotMatch", resourceCulture);
            }
        }
        
        internal static string TheFulfillmentDefinitionIsNotAccessible {
            get {
                return ResourceManager.GetString("TheFulfillmentDefinitionIsNotAccessible", resourceCulture);
            }
        }
        
        internal static string TheFulfillmentDefinitionNameIsUsedMoreThanOnceInThisOrganizationDefinition {
            get {
                return ResourceManager.GetString("TheFulfillmentDefinitionNameIsUsedMoreThanOnceInThisOrganizationDefinition", resourceCulture);
            }
        }
        
        internal static string TheFulfillmentOptionDefinitionIsMissing {
            get {
                return ResourceManager.GetString("TheFulfillmentOptionDefinitionIsMissing", resourceCulture);
            }
        }
        
        internal static string TheFulfillmentOptionIsReferencedByMoreThanOneActivity {
            get {
                return ResourceManager.GetString("TheFulfillmentOptionIsReferencedByMoreThanOneActivity", resourceCulture);
            }
        }
        
        internal static string TheGlobalContactRuleCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheGlobalContactRuleCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheGlobalVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets {
            get {
                return ResourceManager.GetString("TheGlobalVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestV" +
                        "aluesWidgets", resourceCulture);
            }
        }
        
        internal static string TheGoalNameMustNotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("TheGoalNameMustNotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheHierarchyNameIsUsedMoreThanOnceInThisOrganizationDefinition {
            get {
                return ResourceManager.GetString("TheHierarchyNameIsUsedMoreThanOnceInThisOrganizationDefinition", resourceCulture);
            }
        }
        
        internal static string TheHistoryAndLookupTablesHaveIdenticalNames {
            get {
                return ResourceManager.GetString("TheHistoryAndLookupTablesHaveIdenticalNames", resourceCulture);
            }
        }
        
        internal static string TheHTMLContainsAtLeastOneElementThatIsNotSupportedInEmailContent {
            get {
                return ResourceManager.GetString("TheHTMLContainsAtLeastOneElementThatIsNotSupportedInEmailContent", resourceCulture);
            }
        }
        
        internal static string TheHtmlTemplateCannotBeEmbeddedWithinContent {
            get {
                return ResourceManager.GetString("TheHtmlTemplateCannotBeEmbeddedWithinContent", resourceCulture);
            }
        }
        
        internal static string TheIDMustBeNoMoreThan50CharactersInLength {
            get {
                return ResourceManager.GetString("TheIDMustBeNoMoreThan50CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheImagesOnTheOfferWillBeIgnoredForSmsMobileMessagingType {
            get {
                return ResourceManager.GetString("TheImagesOnTheOfferWillBeIgnoredForSmsMobileMessagingType", resourceCulture);
            }
        }
        
        internal static string TheImportDestinationIsMissing {
            get {
                return ResourceManager.GetString("TheImportDestinationIsMissing", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheImportStateTableContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableMustBe50CharactersOrLess {
            get {
                return ResourceManager.GetString("TheImportStateTableMustBe50CharactersOrLess", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableMustBeUnique {
            get {
                return ResourceManager.GetString("TheImportStateTableMustBeUnique", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableNameIsMissing {
            get {
                return ResourceManager.GetString("TheImportStateTableNameIsMissing", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("TheImportStateTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableSuffixContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheImportStateTableSuffixContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableSuffixIsMissing {
            get {
                return ResourceManager.GetString("TheImportStateTableSuffixIsMissing", resourceCulture);
            }
        }
        
        internal static string TheImportStateTableSuffixMustBe50CharactersOrLess {
            get {
                return ResourceManager.GetString("TheImportStateTableSuffixMustBe50CharactersOrLess", resourceCulture);
            }
        }
        
        internal static string TheImportTableContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheImportTableContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheImportTableMustBe50CharactersOrLess {
            get {
                return ResourceManager.GetString("TheImportTableMustBe50CharactersOrLess", resourceCulture);
            }
        }
        
        internal static string TheImportTableNameIsMissing {
            get {
                return ResourceManager.GetString("TheImportTableNameIsMissing", resourceCulture);
            }
        }
        
        internal static string TheImportTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("TheImportTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        internal static string TheImportTableSuffixContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheImportTableSuffixContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheInboundFilterIsInvalid {
            get {
                return ResourceManager.GetString("TheInboundFilterIsInvalid", resourceCulture);
            }
        }
        
        internal static string TheInboundMembershipFilterIsForForEngagementGroupIsNotValid {
            get {
                return ResourceManager.GetString("TheInboundMembershipFilterIsForForEngagementGroupIsNotValid", resourceCulture);
            }
        }
        
        internal static string TheInboundMembershipFilterIsInvalid {
            get {
                return ResourceManager.GetString("TheInboundMembershipFilterIsInvalid", resourceCulture);
            }
        }
        
        internal static string TheInboundMembershipFilterIsNotConfiguredForEngagementGroup {
            get {
                return ResourceManager.GetString("TheInboundMembershipFilterIsNotConfiguredForEngagementGroup", resourceCulture);
            }
        }
        
        internal static string TheInitialSampleShouldBeAValueGreaterThanOrEqualToZeroAndLessThan100 {
            get {
                return ResourceManager.GetString("TheInitialSampleShouldBeAValueGreaterThanOrEqualToZeroAndLessThan100", resourceCulture);
            }
        }
        
        internal static string TheInsertBatchSizeMustBeBetween1And99999 {
            get {
                return ResourceManager.GetString("TheInsertBatchSizeMustBeBetween1And99999", resourceCulture);
            }
        }
        
        internal static string TheKeyAttributeHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("TheKeyAttributeHasNotBeenConfigured", resourceCulture);
            }
        }
        
        internal static string TheLandingPageFileNameIsMissingAFileExtension {
            get {
                return ResourceManager.GetString("TheLandingPageFileNameIsMissingAFileExtension", resourceCulture);
            }
        }
        
        internal static string TheLandingPageFileNameIsNotWellFormed {
            get {
                return ResourceManager.GetString("TheLandingPageFileNameIsNotWellFormed", resourceCulture);
            }
        }
        
        internal static string TheLandingPageIsMissing {
            get {
                return ResourceManager.GetString("TheLandingPageIsMissing", resourceCulture);
            }
        }
        
        internal static string TheLandingPageNameExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("TheLandingPageNameExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string TheLandingPageNameIsMissing {
            get {
                return ResourceManager.GetString("TheLandingPageNameIsMissing", resourceCulture);
            }
        }
        
        internal static string TheLengthOfTheFacebookPageNameExceeds100Characters {
            get {
                return ResourceManager.GetString("TheLengthOfTheFacebookPageNameExceeds100Characters", resourceCulture);
            }
        }
        
        internal static string TheLicenseActivationCodeIsMissing {
            get {
                return ResourceManager.GetString("TheLicenseActivationCodeIsMissing", resourceCulture);
            }
        }
        
        internal static string TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode {
            get {
                return ResourceManager.GetString("TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode", resourceCulture);
            }
        }
        
        internal static string TheListenerResolutionTableContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheListenerResolutionTableContainsIllegalCharacters", resourceCulture);
            }
        }
        
        internal static string TheListenerResolutionTableMustBeCharactersOrLess {
            get {
                return ResourceManager.GetString("TheListenerResolutionTableMustBeCharactersOrLess", resourceCulture);
            }
        }
        
        internal static string TheListenerResolutionTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("TheListenerResolutionTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        internal static string TheLowerValueOfARangeMustNotBeGreaterThanTheHigherValue {
            get {
                return ResourceManager.GetString("TheLowerValueOfARangeMustNotBeGreaterThanTheHigherValue", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthOfTheOutputKeyFieldIs50Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthOfTheOutputKeyFieldIs50Characters", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthOfTheOutputResultFieldIs50Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthOfTheOutputResultFieldIs50Characters", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthOfTheRepositoryPathIs1000Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthOfTheRepositoryPathIs1000Characters", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters", resourceCulture);
            }
        }
        
        internal static string TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters {
            get {
                return ResourceManager.GetString("TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters", resourceCulture);
            }
        }
        
        internal static string TheMaxSampleShouldBeAValueGreaterThanTheFinalSample {
            get {
                return ResourceManager.GetString("TheMaxSampleShouldBeAValueGreaterThanTheFinalSample", resourceCulture);
            }
        }
        
        internal static string TheMaxSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100 {
            get {
                return ResourceManager.GetString("TheMaxSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100", resourceCulture);
            }
        }
        
        internal static string TheMessageAllocationLimitMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("TheMessageAllocationLimitMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TheMessageContentForSlotContainsDynamicContentThatIsNotUsingRealtimeDecisions {
            get {
                return ResourceManager.GetString("TheMessageContentForSlotContainsDynamicContentThatIsNotUsingRealtimeDecisions", resourceCulture);
            }
        }
        
        internal static string TheMessageContentForSlotIsInvalid {
            get {
                return ResourceManager.GetString("TheMessageContentForSlotIsInvalid", resourceCulture);
            }
        }

        #endregion
    }
}
