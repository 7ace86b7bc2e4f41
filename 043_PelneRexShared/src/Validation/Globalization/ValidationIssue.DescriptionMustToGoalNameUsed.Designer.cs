#pragma warning disable 1591

namespace PelneRex.Shared.Validation.Globalization {
    internal partial class ValidationIssue {
        
        internal static string DescriptionMustBeAMaximumOf1000CharactersIssue {
            get {
                return ResourceManager.GetString("DescriptionMustBeAMaximumOf1000CharactersIssue", resourceCulture);
            }
        }
        
        internal static string DescriptionMustBeMaximumOf1000Characters {
            get {
                return ResourceManager.GetString("DescriptionMustBeMaximumOf1000Characters", resourceCulture);
            }
        }
        
        internal static string DestinationFolderIsEmpty {
            get {
                return ResourceManager.GetString("DestinationFolderIsEmpty", resourceCulture);
            }
        }
        
        internal static string DimensionIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("DimensionIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string DisplayNameForParameter0MustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("DisplayNameForParameter0MustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string DisplayNameMustBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("DisplayNameMustBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string DocumentCollectionUsedByThisAudienceDiffersFromTheCollectionUsedBeTheUpstreamAudienceWithFormat {
            get {
                return ResourceManager.GetString("DocumentCollectionUsedByThisAudienceDiffersFromTheCollectionUsedBeTheUpstreamAud" +
                        "ienceWithFormat", resourceCulture);
            }
        }
        
        internal static string DocumentDefinitionIssue {
            get {
                return ResourceManager.GetString("DocumentDefinitionIssue", resourceCulture);
            }
        }
        
        internal static string DoesNotHaveConfiguredName {
            get {
                return ResourceManager.GetString("DoesNotHaveConfiguredName", resourceCulture);
            }
        }
        
        internal static string DuplicateBlockNamesFoundInThe {
            get {
                return ResourceManager.GetString("DuplicateBlockNamesFoundInThe", resourceCulture);
            }
        }
        
        internal static string DuplicateCellSExist {
            get {
                return ResourceManager.GetString("DuplicateCellSExist", resourceCulture);
            }
        }
        
        internal static string DuplicateHtmlStyleOrScriptElementsHaveBeenSpecified {
            get {
                return ResourceManager.GetString("DuplicateHtmlStyleOrScriptElementsHaveBeenSpecified", resourceCulture);
            }
        }
        
        internal static string DuplicateJoinExists {
            get {
                return ResourceManager.GetString("DuplicateJoinExists", resourceCulture);
            }
        }
        
        internal static string DuplicateKeywordsAreNotAllowed {
            get {
                return ResourceManager.GetString("DuplicateKeywordsAreNotAllowed", resourceCulture);
            }
        }
        
        internal static string DuplicateOutputNamesFoundInTheAudience {
            get {
                return ResourceManager.GetString("DuplicateOutputNamesFoundInTheAudience", resourceCulture);
            }
        }
        
        internal static string DuplicatePublishContextsHaveBeenProvided {
            get {
                return ResourceManager.GetString("DuplicatePublishContextsHaveBeenProvided", resourceCulture);
            }
        }
        
        internal static string DurationMustBeGreaterThanZeroSecondsWithFormat {
            get {
                return ResourceManager.GetString("DurationMustBeGreaterThanZeroSecondsWithFormat", resourceCulture);
            }
        }
        
        internal static string DynamicAssetReferencesAnAuxiliaryDecisionRule {
            get {
                return ResourceManager.GetString("DynamicAssetReferencesAnAuxiliaryDecisionRule", resourceCulture);
            }
        }
        
        internal static string DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInEmailContent {
            get {
                return ResourceManager.GetString("DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInEmailContent", resourceCulture);
            }
        }
        
        internal static string DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInTableAssets {
            get {
                return ResourceManager.GetString("DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInTableAssets", resourceCulture);
            }
        }
        
        internal static string DynamicSenderDetailsAreNotSupportedByTheSelectedEmailChannel {
            get {
                return ResourceManager.GetString("DynamicSenderDetailsAreNotSupportedByTheSelectedEmailChannel", resourceCulture);
            }
        }
        
        internal static string EachListAssetItemNeedsToBeConfiguredWithAnAppropriateDigitalAssetFile {
            get {
                return ResourceManager.GetString("EachListAssetItemNeedsToBeConfiguredWithAnAppropriateDigitalAssetFile", resourceCulture);
            }
        }
        
        internal static string EachRuleMustBeConfiguredWithName {
            get {
                return ResourceManager.GetString("EachRuleMustBeConfiguredWithName", resourceCulture);
            }
        }
        
        internal static string EachTestOfferMustUseTheSelectedChannelWithFormat {
            get {
                return ResourceManager.GetString("EachTestOfferMustUseTheSelectedChannelWithFormat", resourceCulture);
            }
        }
        
        internal static string EachVennSetDecisionRuleMustBelongToTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("EachVennSetDecisionRuleMustBelongToTheSpecifiedDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        internal static string EachVennSetRequiresADecisionRule {
            get {
                return ResourceManager.GetString("EachVennSetRequiresADecisionRule", resourceCulture);
            }
        }
        
        internal static string EachVennSetRequiresASelectionRule {
            get {
                return ResourceManager.GetString("EachVennSetRequiresASelectionRule", resourceCulture);
            }
        }
        
        internal static string EachVennSetSelectionRuleMustBelongToTheSameDatabaseAsSpecifiedResolutionLevel {
            get {
                return ResourceManager.GetString("EachVennSetSelectionRuleMustBelongToTheSameDatabaseAsSpecifiedResolutionLevel", resourceCulture);
            }
        }
        
        internal static string EitherAFinishDateOrDurationMustBeConfiguredWithFormat {
            get {
                return ResourceManager.GetString("EitherAFinishDateOrDurationMustBeConfiguredWithFormat", resourceCulture);
            }
        }
        
        internal static string ElementAtLeastTwoDropDownValuesMustBeConfigured {
            get {
                return ResourceManager.GetString("ElementAtLeastTwoDropDownValuesMustBeConfigured", resourceCulture);
            }
        }
        
        internal static string ElementAtLeastTwoListValuesMustBeConfigured {
            get {
                return ResourceManager.GetString("ElementAtLeastTwoListValuesMustBeConfigured", resourceCulture);
            }
        }
        
        internal static string ElementAtLeastTwoRadioButtonsMustBeConfigured {
            get {
                return ResourceManager.GetString("ElementAtLeastTwoRadioButtonsMustBeConfigured", resourceCulture);
            }
        }
        
        internal static string ElementCannotBeLocatedInTheDefinitionCatalog {
            get {
                return ResourceManager.GetString("ElementCannotBeLocatedInTheDefinitionCatalog", resourceCulture);
            }
        }
        
        internal static string ElementEachDropDownValueMustHaveAnUniqueName {
            get {
                return ResourceManager.GetString("ElementEachDropDownValueMustHaveAnUniqueName", resourceCulture);
            }
        }
        
        internal static string ElementEachListValueMustHaveAnUniqueName {
            get {
                return ResourceManager.GetString("ElementEachListValueMustHaveAnUniqueName", resourceCulture);
            }
        }
        
        internal static string ElementEachRadioButtonMustHaveAnUniqueName {
            get {
                return ResourceManager.GetString("ElementEachRadioButtonMustHaveAnUniqueName", resourceCulture);
            }
        }
        
        internal static string ElementNameAndValuePairsMustBeConfiguredForEachDropDownValue {
            get {
                return ResourceManager.GetString("ElementNameAndValuePairsMustBeConfiguredForEachDropDownValue", resourceCulture);
            }
        }
        
        internal static string ElementNameAndValuePairsMustBeConfiguredForEachListValue {
            get {
                return ResourceManager.GetString("ElementNameAndValuePairsMustBeConfiguredForEachListValue", resourceCulture);
            }
        }
        
        internal static string ElementNameAndValuePairsMustBeConfiguredForEachRadioButton {
            get {
                return ResourceManager.GetString("ElementNameAndValuePairsMustBeConfiguredForEachRadioButton", resourceCulture);
            }
        }
        
        internal static string ElementNoFieldNameHasBeenConfigured {
            get {
                return ResourceManager.GetString("ElementNoFieldNameHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string ElementNoStaticHTMLHasBeenConfigured {
            get {
                return ResourceManager.GetString("ElementNoStaticHTMLHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string ElementTheDropDownElementMustBeConfiguredWithAtLeastTwoDistinctValues {
            get {
                return ResourceManager.GetString("ElementTheDropDownElementMustBeConfiguredWithAtLeastTwoDistinctValues", resourceCulture);
            }
        }
        
        internal static string ElementTheFieldNameShouldBeNoMoreThan50CharactersInLength {
            get {
                return ResourceManager.GetString("ElementTheFieldNameShouldBeNoMoreThan50CharactersInLength", resourceCulture);
            }
        }
        
        internal static string ElementTheHintTextShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("ElementTheHintTextShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string ElementTheLabelShouldBeNoMoreThan500CharactersInLength {
            get {
                return ResourceManager.GetString("ElementTheLabelShouldBeNoMoreThan500CharactersInLength", resourceCulture);
            }
        }
        
        internal static string ElementTheListElementMustBeConfiguredWithAtLeastTwoDistinctValues {
            get {
                return ResourceManager.GetString("ElementTheListElementMustBeConfiguredWithAtLeastTwoDistinctValues", resourceCulture);
            }
        }
        
        internal static string ElementThePlaceholderStringLengthIsGreaterThanThanTheMaximumLength {
            get {
                return ResourceManager.GetString("ElementThePlaceholderStringLengthIsGreaterThanThanTheMaximumLength", resourceCulture);
            }
        }
        
        internal static string ElementTheRadioButtonsMustBeConfiguredWithAtLeastTwoDistinctValues {
            get {
                return ResourceManager.GetString("ElementTheRadioButtonsMustBeConfiguredWithAtLeastTwoDistinctValues", resourceCulture);
            }
        }
        
        internal static string EmailAddressExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("EmailAddressExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string EmailAddressIsNotAValidEmailAddress {
            get {
                return ResourceManager.GetString("EmailAddressIsNotAValidEmailAddress", resourceCulture);
            }
        }
        
        internal static string EmailSenderAddressIsEmpty {
            get {
                return ResourceManager.GetString("EmailSenderAddressIsEmpty", resourceCulture);
            }
        }
        
        internal static string EmailSubjectIsMissing {
            get {
                return ResourceManager.GetString("EmailSubjectIsMissing", resourceCulture);
            }
        }
        
        internal static string EmailSubjectShouldBeAMaximumOf256Characters {
            get {
                return ResourceManager.GetString("EmailSubjectShouldBeAMaximumOf256Characters", resourceCulture);
            }
        }
        
        internal static string EmbeddedAudienceHasADifferentAudienceDefinition {
            get {
                return ResourceManager.GetString("EmbeddedAudienceHasADifferentAudienceDefinition", resourceCulture);
            }
        }
        
        internal static string EmbeddedAudienceIsATemplateAndCannotBeUsedDirectlyWithinAnotherAudienceWithFormat {
            get {
                return ResourceManager.GetString("EmbeddedAudienceIsATemplateAndCannotBeUsedDirectlyWithinAnotherAudienceWithFormat" +
                        "", resourceCulture);
            }
        }
        
        internal static string EmbeddedAudienceIsInvalid {
            get {
                return ResourceManager.GetString("EmbeddedAudienceIsInvalid", resourceCulture);
            }
        }
        
        internal static string EmbeddedAudienceReferencesADatabaseThatDoesNotSupportAudienceExecutionWithFormat {
            get {
                return ResourceManager.GetString("EmbeddedAudienceReferencesADatabaseThatDoesNotSupportAudienceExecutionWithFormat", resourceCulture);
            }
        }
        
        internal static string EmptyEventDetailValuesAreNotPermitted {
            get {
                return ResourceManager.GetString("EmptyEventDetailValuesAreNotPermitted", resourceCulture);
            }
        }
        
        internal static string EmptyStringValuesAreNotPermitted {
            get {
                return ResourceManager.GetString("EmptyStringValuesAreNotPermitted", resourceCulture);
            }
        }
        
        internal static string EmptyValuesAreNotPermitted {
            get {
                return ResourceManager.GetString("EmptyValuesAreNotPermitted", resourceCulture);
            }
        }
        
        internal static string EnsureAllFoldersHaveAValidNameAndAreUniqueWithinTheirParentFolder {
            get {
                return ResourceManager.GetString("EnsureAllFoldersHaveAValidNameAndAreUniqueWithinTheirParentFolder", resourceCulture);
            }
        }
        
        internal static string EnsureAllItemsInAnAttributeGroupAreConfiguredWithAnAttribute {
            get {
                return ResourceManager.GetString("EnsureAllItemsInAnAttributeGroupAreConfiguredWithAnAttribute", resourceCulture);
            }
        }
        
        internal static string EnsureAllRangeBandsAreConfiguredWithLowerAndOrHigherValueLimits {
            get {
                return ResourceManager.GetString("EnsureAllRangeBandsAreConfiguredWithLowerAndOrHigherValueLimits", resourceCulture);
            }
        }
        
        internal static string EnsureAllSuppressionsHaveBeenConfiguredWithANameAndSelectionRule {
            get {
                return ResourceManager.GetString("EnsureAllSuppressionsHaveBeenConfiguredWithANameAndSelectionRule", resourceCulture);
            }
        }
        
        internal static string EnsureEachAttributeGroupContainsAtLeastOneAttribute {
            get {
                return ResourceManager.GetString("EnsureEachAttributeGroupContainsAtLeastOneAttribute", resourceCulture);
            }
        }
        
        internal static string ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat {
            get {
                return ResourceManager.GetString("ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat", resourceCulture);
            }
        }
        
        internal static string ErrorWasEncounteredValidatingWithFormat {
            get {
                return ResourceManager.GetString("ErrorWasEncounteredValidatingWithFormat", resourceCulture);
            }
        }
        
        internal static string EveryMessageMustHaveAName {
            get {
                return ResourceManager.GetString("EveryMessageMustHaveAName", resourceCulture);
            }
        }
        
        internal static string EveryMessageSlotShouldHaveAName {
            get {
                return ResourceManager.GetString("EveryMessageSlotShouldHaveAName", resourceCulture);
            }
        }
        
        internal static string EveryoneGroupCannotBeApprovals {
            get {
                return ResourceManager.GetString("EveryoneGroupCannotBeApprovals", resourceCulture);
            }
        }
        
        internal static string ExportAttributeFormatStringCannotBeGreaterThan100CharactersInLength {
            get {
                return ResourceManager.GetString("ExportAttributeFormatStringCannotBeGreaterThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string ExportAttributeIsNotSet {
            get {
                return ResourceManager.GetString("ExportAttributeIsNotSet", resourceCulture);
            }
        }
        
        internal static string ExportAttributeIsNotSetWithName {
            get {
                return ResourceManager.GetString("ExportAttributeIsNotSetWithName", resourceCulture);
            }
        }
        
        internal static string ExportAttributeMustHaveAGapGreaterOrEqualToZero {
            get {
                return ResourceManager.GetString("ExportAttributeMustHaveAGapGreaterOrEqualToZero", resourceCulture);
            }
        }
        
        internal static string ExportAttributeMustHaveALengthGreaterThanZero {
            get {
                return ResourceManager.GetString("ExportAttributeMustHaveALengthGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string ExportsFromTheAuxilliaryDatabaseFormatAreNotPermitted {
            get {
                return ResourceManager.GetString("ExportsFromTheAuxilliaryDatabaseFormatAreNotPermitted", resourceCulture);
            }
        }
        
        internal static string ExportTemplateHasNoAttributesConfigured {
            get {
                return ResourceManager.GetString("ExportTemplateHasNoAttributesConfigured", resourceCulture);
            }
        }
        
        internal static string ExportTemplateHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("ExportTemplateHasNotBeenConfigured", resourceCulture);
            }
        }
        
        internal static string ExportTemplateRequiresANoSQLDBCollectionDefinition {
            get {
                return ResourceManager.GetString("ExportTemplateRequiresANoSQLDBCollectionDefinition", resourceCulture);
            }
        }
        
        internal static string ExportTemplateRequiresAResolutionLevel {
            get {
                return ResourceManager.GetString("ExportTemplateRequiresAResolutionLevel", resourceCulture);
            }
        }
        
        internal static string ExportTemplateRequiresAtLeastOneAttributeToBeConfigured {
            get {
                return ResourceManager.GetString("ExportTemplateRequiresAtLeastOneAttributeToBeConfigured", resourceCulture);
            }
        }
        
        internal static string ExportTemplateUsedForBackfillFilesCannotBeFixedWidth {
            get {
                return ResourceManager.GetString("ExportTemplateUsedForBackfillFilesCannotBeFixedWidth", resourceCulture);
            }
        }
        
        internal static string ExportTemplateUsedForBackfillFilesCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("ExportTemplateUsedForBackfillFilesCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string ExportTemplateUsedForBackfillFilesCurrentlyHasValidationIssues {
            get {
                return ResourceManager.GetString("ExportTemplateUsedForBackfillFilesCurrentlyHasValidationIssues", resourceCulture);
            }
        }
        
        internal static string ExportTemplateUsedForValidationHasNoAttributesConfigured {
            get {
                return ResourceManager.GetString("ExportTemplateUsedForValidationHasNoAttributesConfigured", resourceCulture);
            }
        }
        
        internal static string ExpressionHasAtLeastOneMissingMetric {
            get {
                return ResourceManager.GetString("ExpressionHasAtLeastOneMissingMetric", resourceCulture);
            }
        }
        
        internal static string ExternalContentProviderFoldersCannotBeUsed {
            get {
                return ResourceManager.GetString("ExternalContentProviderFoldersCannotBeUsed", resourceCulture);
            }
        }
        
        internal static string ExternalServerNameIsEmpty {
            get {
                return ResourceManager.GetString("ExternalServerNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string Field0HasNoAttributeAssignedWithFormat {
            get {
                return ResourceManager.GetString("Field0HasNoAttributeAssignedWithFormat", resourceCulture);
            }
        }
        
        internal static string FieldContainsEmptyValuesWhichIsNotAValidForAKeyField {
            get {
                return ResourceManager.GetString("FieldContainsEmptyValuesWhichIsNotAValidForAKeyField", resourceCulture);
            }
        }
        
        internal static string FieldDecreasingOfFieldSizeIsNotAllowed {
            get {
                return ResourceManager.GetString("FieldDecreasingOfFieldSizeIsNotAllowed", resourceCulture);
            }
        }
        
        internal static string FieldDecreasingOfFieldSizeIsNotAllowedWithFormat {
            get {
                return ResourceManager.GetString("FieldDecreasingOfFieldSizeIsNotAllowedWithFormat", resourceCulture);
            }
        }
        
        internal static string FieldDisplayNameIsNotConfigured {
            get {
                return ResourceManager.GetString("FieldDisplayNameIsNotConfigured", resourceCulture);
            }
        }
        
        internal static string FieldExceedsTheMaximumLengthForFieldNamesCurrentLengthMaxLength {
            get {
                return ResourceManager.GetString("FieldExceedsTheMaximumLengthForFieldNamesCurrentLengthMaxLength", resourceCulture);
            }
        }
        
        internal static string FieldFieldNameIsAReservedWord {
            get {
                return ResourceManager.GetString("FieldFieldNameIsAReservedWord", resourceCulture);
            }
        }
        
        internal static string FieldIssue {
            get {
                return ResourceManager.GetString("FieldIssue", resourceCulture);
            }
        }
        
        internal static string FieldModificationIsIncompatibleWithFormat {
            get {
                return ResourceManager.GetString("FieldModificationIsIncompatibleWithFormat", resourceCulture);
            }
        }
        
        internal static string FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChanged {
            get {
                return ResourceManager.GetString("FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChanged", resourceCulture);
            }
        }
        
        internal static string FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChangedWithFormat {
            get {
                return ResourceManager.GetString("FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChangedWithFormat", resourceCulture);
            }
        }
        
        internal static string FileCannotHaveMultipleFieldsWithTheSameColumnName {
            get {
                return ResourceManager.GetString("FileCannotHaveMultipleFieldsWithTheSameColumnName", resourceCulture);
            }
        }
        
        internal static string FileCannotHaveMultipleFieldsWithTheSameName {
            get {
                return ResourceManager.GetString("FileCannotHaveMultipleFieldsWithTheSameName", resourceCulture);
            }
        }
        
        internal static string FileMetaAttributeMustBeProvidedWithAValue {
            get {
                return ResourceManager.GetString("FileMetaAttributeMustBeProvidedWithAValue", resourceCulture);
            }
        }
        
        internal static string FileNameShouldIncludeTheExtension {
            get {
                return ResourceManager.GetString("FileNameShouldIncludeTheExtension", resourceCulture);
            }
        }
        
        internal static string FillerMustHaveALengthGreaterThanOrEqualToZero {
            get {
                return ResourceManager.GetString("FillerMustHaveALengthGreaterThanOrEqualToZero", resourceCulture);
            }
        }
        
        internal static string FilterBlockIsMissingAJoinBetweenAndWithFormat {
            get {
                return ResourceManager.GetString("FilterBlockIsMissingAJoinBetweenAndWithFormat", resourceCulture);
            }
        }
        
        internal static string FilterIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat {
            get {
                return ResourceManager.GetString("FilterIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat", resourceCulture);
            }
        }
        
        internal static string FilterMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("FilterMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        internal static string FilterMustResolveToSameDatabaseAsSpecifiedResolutionLevel {
            get {
                return ResourceManager.GetString("FilterMustResolveToSameDatabaseAsSpecifiedResolutionLevel", resourceCulture);
            }
        }
        
        internal static string FilterMustResolveToTheSameDatabaseAsTheTargetTable {
            get {
                return ResourceManager.GetString("FilterMustResolveToTheSameDatabaseAsTheTargetTable", resourceCulture);
            }
        }
        
        internal static string FilterResolutionLevelMustBelongToSameDatabase {
            get {
                return ResourceManager.GetString("FilterResolutionLevelMustBelongToSameDatabase", resourceCulture);
            }
        }
        
        internal static string FilterResolutionLevelMustBelongToSameDatabaseAsSpecifiedResolutionLevel {
            get {
                return ResourceManager.GetString("FilterResolutionLevelMustBelongToSameDatabaseAsSpecifiedResolutionLevel", resourceCulture);
            }
        }
        
        internal static string FolderIDWasNotProvided {
            get {
                return ResourceManager.GetString("FolderIDWasNotProvided", resourceCulture);
            }
        }
        
        internal static string FolderIsRequired {
            get {
                return ResourceManager.GetString("FolderIsRequired", resourceCulture);
            }
        }
        
        internal static string FooterIssue {
            get {
                return ResourceManager.GetString("FooterIssue", resourceCulture);
            }
        }
        
        internal static string ForFixedWidthExportsAllAttributesShouldHaveAPaddingCharacterDefined {
            get {
                return ResourceManager.GetString("ForFixedWidthExportsAllAttributesShouldHaveAPaddingCharacterDefined", resourceCulture);
            }
        }
        
        internal static string FormatMustBeDefinedForDateTimeFields {
            get {
                return ResourceManager.GetString("FormatMustBeDefinedForDateTimeFields", resourceCulture);
            }
        }
        
        internal static string ForwardToFriendButtonsAreNotSupportedByTheSelectedEmailChannel {
            get {
                return ResourceManager.GetString("ForwardToFriendButtonsAreNotSupportedByTheSelectedEmailChannel", resourceCulture);
            }
        }
        
        internal static string FulfillmentActivitiesCannotBeConnectedDirectlyToATrigger {
            get {
                return ResourceManager.GetString("FulfillmentActivitiesCannotBeConnectedDirectlyToATrigger", resourceCulture);
            }
        }
        
        internal static string FulfillmentActivitiesMustBeNamedDifferentlyFromTheirAscendantsInInputWorkflowsWithFormat {
            get {
                return ResourceManager.GetString("FulfillmentActivitiesMustBeNamedDifferentlyFromTheirAscendantsInInputWorkflowsWith" +
                        "Format", resourceCulture);
            }
        }
        
        internal static string FulfillmentDefinitionNameExceeds100Characters {
            get {
                return ResourceManager.GetString("FulfillmentDefinitionNameExceeds100Characters", resourceCulture);
            }
        }
        
        internal static string FulfillmentOption0AFulfillmentOptionRequiresAName {
            get {
                return ResourceManager.GetString("FulfillmentOption0AFulfillmentOptionRequiresAName", resourceCulture);
            }
        }
        
        internal static string FulfillmentOptionAFulfillmentOptionSNameCanBeAMaximumOf100CharactersInLength {
            get {
                return ResourceManager.GetString("FulfillmentOptionAFulfillmentOptionSNameCanBeAMaximumOf100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string FulfilmentDefinition {
            get {
                return ResourceManager.GetString("FulfilmentDefinition", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeCannotBeSameAsAnyOfRowColumnOrHiddenAttributes {
            get {
                return ResourceManager.GetString("FunctionAttributeCannotBeSameAsAnyOfRowColumnOrHiddenAttributes", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeCannotBeSameAsRowOrColumnAttribute {
            get {
                return ResourceManager.GetString("FunctionAttributeCannotBeSameAsRowOrColumnAttribute", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeCannotBeTheSameAsOneOfQueryAttributes {
            get {
                return ResourceManager.GetString("FunctionAttributeCannotBeTheSameAsOneOfQueryAttributes", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeCannotBeTheSameAsTheAttribute {
            get {
                return ResourceManager.GetString("FunctionAttributeCannotBeTheSameAsTheAttribute", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeCannotBeTheSameAsTheRowOrColumnAttribute {
            get {
                return ResourceManager.GetString("FunctionAttributeCannotBeTheSameAsTheRowOrColumnAttribute", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeHasAConstantValueAndIsNotSupported {
            get {
                return ResourceManager.GetString("FunctionAttributeHasAConstantValueAndIsNotSupported", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeHasAConstantValueAndIsNotSupportedByAnalyze {
            get {
                return ResourceManager.GetString("FunctionAttributeHasAConstantValueAndIsNotSupportedByAnalyze", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel {
            get {
                return ResourceManager.GetString("FunctionAttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel {
            get {
                return ResourceManager.GetString("FunctionAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition {
            get {
                return ResourceManager.GetString("FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeTypeIsNotSupported {
            get {
                return ResourceManager.GetString("FunctionAttributeTypeIsNotSupported", resourceCulture);
            }
        }
        
        internal static string FunctionAttributeTypeIsNotSupportedByAnalyze {
            get {
                return ResourceManager.GetString("FunctionAttributeTypeIsNotSupportedByAnalyze", resourceCulture);
            }
        }
        
        internal static string GlobalContactRuleCannotResolveToAnAnonymousDatabaseResolution {
            get {
                return ResourceManager.GetString("GlobalContactRuleCannotResolveToAnAnonymousDatabaseResolution", resourceCulture);
            }
        }
        
        internal static string GoalDrivenAssetsCannotBeUsedInEmailContent {
            get {
                return ResourceManager.GetString("GoalDrivenAssetsCannotBeUsedInEmailContent", resourceCulture);
            }
        }
        
        internal static string GoalDrivenAssetsCannotBeUsedInTableAssets {
            get {
                return ResourceManager.GetString("GoalDrivenAssetsCannotBeUsedInTableAssets", resourceCulture);
            }
        }
        
        internal static string GoalDrivenAssetsCannotBeUsedWithinOtherGoalDrivenAssets {
            get {
                return ResourceManager.GetString("GoalDrivenAssetsCannotBeUsedWithinOtherGoalDrivenAssets", resourceCulture);
            }
        }
        
        internal static string GoalMeasurementMustBeProvidedForEachAdditionalGoal {
            get {
                return ResourceManager.GetString("GoalMeasurementMustBeProvidedForEachAdditionalGoal", resourceCulture);
            }
        }
        
        internal static string GoalMeasurementRequiresALink {
            get {
                return ResourceManager.GetString("GoalMeasurementRequiresALink", resourceCulture);
            }
        }
        
        internal static string GoalMeasurementRequiresAWebForm {
            get {
                return ResourceManager.GetString("GoalMeasurementRequiresAWebForm", resourceCulture);
            }
        }
        
        internal static string GoalMeasurementRequiresLinkTrackingToBeEnabled {
            get {
                return ResourceManager.GetString("GoalMeasurementRequiresLinkTrackingToBeEnabled", resourceCulture);
            }
        }
        
        internal static string GoalNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("GoalNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
    }
}
