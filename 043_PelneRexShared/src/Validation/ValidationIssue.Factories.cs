// Factories that the program's callers use and that no other piece of ValidationIssue holds. They follow the
// pattern of the other pieces: the code is "Shared-ValidationIssue-" and the hash suffix of the key, the message is
// the resource text of the key, formatted with the arguments when there are any.
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Validation
{
    public partial class ValidationIssue : IValidationIssue, IResource, IInvariantMessage
    {
        private static ValidationIssue FromResource(string validationCode, string resourceKey, string text, params object[] args)
        {
            var result = new ValidationIssue
            {
                Message = args.Length == 0 ? text : string.Format(text, args),
                ValidationCode = validationCode,
                ResourceKey = resourceKey,
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                var invariant = Globalization.ValidationIssue.ResourceManager.GetString(resourceKey, System.Globalization.CultureInfo.InvariantCulture);
                result.InvariantMessage = args.Length == 0 ? invariant : string.Format(invariant, args);
            }
            return result;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-EDC9CBA1", "EDC9CBA1", "Shared", "ValidationIssue", "ASlotLookUpTableNameIsRequired")]
        public static ValidationIssue ASlotLookUpTableNameIsRequired() => FromResource("Shared-ValidationIssue-EDC9CBA1", nameof(ASlotLookUpTableNameIsRequired), Globalization.ValidationIssue.ASlotLookUpTableNameIsRequired);

        [ValidationIssueDisplay("Shared-ValidationIssue-8AC94E58", "8AC94E58", "Shared", "ValidationIssue", "ASystemVariableMustBeSuppliedIfUseSystemVariableIsCheckedForParameter")]
        public static ValidationIssue ASystemVariableMustBeSuppliedIfUseSystemVariableIsCheckedForParameter(object arg0) => FromResource("Shared-ValidationIssue-8AC94E58", nameof(ASystemVariableMustBeSuppliedIfUseSystemVariableIsCheckedForParameter), Globalization.ValidationIssue.ASystemVariableMustBeSuppliedIfUseSystemVariableIsCheckedForParameter, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F48BA31", "F48BA31", "Shared", "ValidationIssue", "ASystemVariableValueMustBeSuppliedIfUseSystemVariableIsChecked")]
        public static ValidationIssue ASystemVariableValueMustBeSuppliedIfUseSystemVariableIsChecked() => FromResource("Shared-ValidationIssue-F48BA31", nameof(ASystemVariableValueMustBeSuppliedIfUseSystemVariableIsChecked), Globalization.ValidationIssue.ASystemVariableValueMustBeSuppliedIfUseSystemVariableIsChecked);

        [ValidationIssueDisplay("Shared-ValidationIssue-B6EFD04F", "B6EFD04F", "Shared", "ValidationIssue", "AURLParameterAttributeIsUsedMoreThanOnce")]
        public static ValidationIssue AURLParameterAttributeIsUsedMoreThanOnce() => FromResource("Shared-ValidationIssue-B6EFD04F", nameof(AURLParameterAttributeIsUsedMoreThanOnce), Globalization.ValidationIssue.AURLParameterAttributeIsUsedMoreThanOnce);

        [ValidationIssueDisplay("Shared-ValidationIssue-B8D37D6B", "B8D37D6B", "Shared", "ValidationIssue", "AURLParameterIsConfiguredWithAnAttributeSourcedFromAnAuxiliaryDatabase")]
        public static ValidationIssue AURLParameterIsConfiguredWithAnAttributeSourcedFromAnAuxiliaryDatabase() => FromResource("Shared-ValidationIssue-B8D37D6B", nameof(AURLParameterIsConfiguredWithAnAttributeSourcedFromAnAuxiliaryDatabase), Globalization.ValidationIssue.AURLParameterIsConfiguredWithAnAttributeSourcedFromAnAuxiliaryDatabase);

        [ValidationIssueDisplay("Shared-ValidationIssue-CC80D7ED", "CC80D7ED", "Shared", "ValidationIssue", "AURLParameterIsConfiguredWithAnInvalidAttributeType")]
        public static ValidationIssue AURLParameterIsConfiguredWithAnInvalidAttributeType() => FromResource("Shared-ValidationIssue-CC80D7ED", nameof(AURLParameterIsConfiguredWithAnInvalidAttributeType), Globalization.ValidationIssue.AURLParameterIsConfiguredWithAnInvalidAttributeType);

        [ValidationIssueDisplay("Shared-ValidationIssue-A0985E1B", "A0985E1B", "Shared", "ValidationIssue", "AURLParameterIsMissingAName")]
        public static ValidationIssue AURLParameterIsMissingAName() => FromResource("Shared-ValidationIssue-A0985E1B", nameof(AURLParameterIsMissingAName), Globalization.ValidationIssue.AURLParameterIsMissingAName);

        [ValidationIssueDisplay("Shared-ValidationIssue-328C8EED", "328C8EED", "Shared", "ValidationIssue", "AllTestOffersAndTheDecisionActivityShouldBeConfiguredWithDifferentInputDataWithFormat")]
        public static ValidationIssue AllTestOffersAndTheDecisionActivityShouldBeConfiguredWithDifferentInputDataWithFormat(object arg0) => FromResource("Shared-ValidationIssue-328C8EED", nameof(AllTestOffersAndTheDecisionActivityShouldBeConfiguredWithDifferentInputDataWithFormat), Globalization.ValidationIssue.AllTestOffersAndTheDecisionActivityShouldBeConfiguredWithDifferentInputDataWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1B079F43", "1B079F43", "Shared", "ValidationIssue", "AnErrorWasEncounteredWhileCreatingOrModifyingTheDatabaseTablesPleaseSeeTheServerLogForMoreDetails")]
        public static ValidationIssue AnErrorWasEncounteredWhileCreatingOrModifyingTheDatabaseTablesPleaseSeeTheServerLogForMoreDetails(object arg0) => FromResource("Shared-ValidationIssue-1B079F43", nameof(AnErrorWasEncounteredWhileCreatingOrModifyingTheDatabaseTablesPleaseSeeTheServerLogForMoreDetails), Globalization.ValidationIssue.AnErrorWasEncounteredWhileCreatingOrModifyingTheDatabaseTablesPleaseSeeTheServerLogForMoreDetails, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2C0E93B5", "2C0E93B5", "Shared", "ValidationIssue", "AnInteractiveActivityCannotBeUsedWithARecurringTrigger")]
        public static ValidationIssue AnInteractiveActivityCannotBeUsedWithARecurringTrigger(object arg0) => FromResource("Shared-ValidationIssue-2C0E93B5", nameof(AnInteractiveActivityCannotBeUsedWithARecurringTrigger), Globalization.ValidationIssue.AnInteractiveActivityCannotBeUsedWithARecurringTrigger, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-ECD50600", "ECD50600", "Shared", "ValidationIssue", "AnInteractiveActivityCannotBeUsedWithAnEventTypeEngagementActivity")]
        public static ValidationIssue AnInteractiveActivityCannotBeUsedWithAnEventTypeEngagementActivity(object arg0) => FromResource("Shared-ValidationIssue-ECD50600", nameof(AnInteractiveActivityCannotBeUsedWithAnEventTypeEngagementActivity), Globalization.ValidationIssue.AnInteractiveActivityCannotBeUsedWithAnEventTypeEngagementActivity, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-636E9AD7", "636E9AD7", "Shared", "ValidationIssue", "AnOfferContainingAValidOfferTemplateIsRequiredByAtLeastOneOfTheConfiguredChannelsWithFormat")]
        public static ValidationIssue AnOfferContainingAValidOfferTemplateIsRequiredByAtLeastOneOfTheConfiguredChannelsWithFormat(object arg0) => FromResource("Shared-ValidationIssue-636E9AD7", nameof(AnOfferContainingAValidOfferTemplateIsRequiredByAtLeastOneOfTheConfiguredChannelsWithFormat), Globalization.ValidationIssue.AnOfferContainingAValidOfferTemplateIsRequiredByAtLeastOneOfTheConfiguredChannelsWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-D111880A", "D111880A", "Shared", "ValidationIssue", "AnOutboundFilterIsRequired")]
        public static ValidationIssue AnOutboundFilterIsRequired() => FromResource("Shared-ValidationIssue-D111880A", nameof(AnOutboundFilterIsRequired), Globalization.ValidationIssue.AnOutboundFilterIsRequired);

        [ValidationIssueDisplay("Shared-ValidationIssue-B497360B", "B497360B", "Shared", "ValidationIssue", "AnonymousDatabaseDefinitionsCannotBeUsedWithDocumentAudiences")]
        public static ValidationIssue AnonymousDatabaseDefinitionsCannotBeUsedWithDocumentAudiences() => FromResource("Shared-ValidationIssue-B497360B", nameof(AnonymousDatabaseDefinitionsCannotBeUsedWithDocumentAudiences), Globalization.ValidationIssue.AnonymousDatabaseDefinitionsCannotBeUsedWithDocumentAudiences);

        [ValidationIssueDisplay("Shared-ValidationIssue-3D4573EF", "3D4573EF", "Shared", "ValidationIssue", "AnonymousDatabaseResolutionsCannotBeUsedWithAudiences")]
        public static ValidationIssue AnonymousDatabaseResolutionsCannotBeUsedWithAudiences() => FromResource("Shared-ValidationIssue-3D4573EF", nameof(AnonymousDatabaseResolutionsCannotBeUsedWithAudiences), Globalization.ValidationIssue.AnonymousDatabaseResolutionsCannotBeUsedWithAudiences);

        [ValidationIssueDisplay("Shared-ValidationIssue-FF8BCFEB", "FF8BCFEB", "Shared", "ValidationIssue", "AppendToExistingAndCreateZipFileAreNotCompatiblePleaseUncheckOneOfTheSettings")]
        public static ValidationIssue AppendToExistingAndCreateZipFileAreNotCompatiblePleaseUncheckOneOfTheSettings() => FromResource("Shared-ValidationIssue-FF8BCFEB", nameof(AppendToExistingAndCreateZipFileAreNotCompatiblePleaseUncheckOneOfTheSettings), Globalization.ValidationIssue.AppendToExistingAndCreateZipFileAreNotCompatiblePleaseUncheckOneOfTheSettings);

        [ValidationIssueDisplay("Shared-ValidationIssue-64E30728", "64E30728", "Shared", "ValidationIssue", "AtLeastOneCellHasACellCodeThatExceeds100CharactersInLength")]
        public static ValidationIssue AtLeastOneCellHasACellCodeThatExceeds100CharactersInLength() => FromResource("Shared-ValidationIssue-64E30728", nameof(AtLeastOneCellHasACellCodeThatExceeds100CharactersInLength), Globalization.ValidationIssue.AtLeastOneCellHasACellCodeThatExceeds100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-762E5D4", "762E5D4", "Shared", "ValidationIssue", "AtLeastOneCellHasANoDefinedCellCode")]
        public static ValidationIssue AtLeastOneCellHasANoDefinedCellCode() => FromResource("Shared-ValidationIssue-762E5D4", nameof(AtLeastOneCellHasANoDefinedCellCode), Globalization.ValidationIssue.AtLeastOneCellHasANoDefinedCellCode);

        [ValidationIssueDisplay("Shared-ValidationIssue-2865B695", "2865B695", "Shared", "ValidationIssue", "AtLeastOneCellHasASampleValueOfZero")]
        public static ValidationIssue AtLeastOneCellHasASampleValueOfZero() => FromResource("Shared-ValidationIssue-2865B695", nameof(AtLeastOneCellHasASampleValueOfZero), Globalization.ValidationIssue.AtLeastOneCellHasASampleValueOfZero);

        [ValidationIssueDisplay("Shared-ValidationIssue-86542DE5", "86542DE5", "Shared", "ValidationIssue", "AtLeastOneJoinKeyIsRequiredForSimpleTableJoin")]
        public static ValidationIssue AtLeastOneJoinKeyIsRequiredForSimpleTableJoin() => FromResource("Shared-ValidationIssue-86542DE5", nameof(AtLeastOneJoinKeyIsRequiredForSimpleTableJoin), Globalization.ValidationIssue.AtLeastOneJoinKeyIsRequiredForSimpleTableJoin);

        [ValidationIssueDisplay("Shared-ValidationIssue-5D1BF8AF", "5D1BF8AF", "Shared", "ValidationIssue", "AtLeastOneParameterHasDuplicateDisplayName")]
        public static ValidationIssue AtLeastOneParameterHasDuplicateDisplayName() => FromResource("Shared-ValidationIssue-5D1BF8AF", nameof(AtLeastOneParameterHasDuplicateDisplayName), Globalization.ValidationIssue.AtLeastOneParameterHasDuplicateDisplayName);

        [ValidationIssueDisplay("Shared-ValidationIssue-6DBDFD6D", "6DBDFD6D", "Shared", "ValidationIssue", "AtLeastOneParameterHasDuplicateName")]
        public static ValidationIssue AtLeastOneParameterHasDuplicateName() => FromResource("Shared-ValidationIssue-6DBDFD6D", nameof(AtLeastOneParameterHasDuplicateName), Globalization.ValidationIssue.AtLeastOneParameterHasDuplicateName);

        [ValidationIssueDisplay("Shared-ValidationIssue-AC1967D4", "AC1967D4", "Shared", "ValidationIssue", "AtLeastOneSlotMustBeConfigured")]
        public static ValidationIssue AtLeastOneSlotMustBeConfigured() => FromResource("Shared-ValidationIssue-AC1967D4", nameof(AtLeastOneSlotMustBeConfigured), Globalization.ValidationIssue.AtLeastOneSlotMustBeConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-BF3CCEBC", "BF3CCEBC", "Shared", "ValidationIssue", "AtLeastOneURLParameterAttributeIsMissing")]
        public static ValidationIssue AtLeastOneURLParameterAttributeIsMissing() => FromResource("Shared-ValidationIssue-BF3CCEBC", nameof(AtLeastOneURLParameterAttributeIsMissing), Globalization.ValidationIssue.AtLeastOneURLParameterAttributeIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-C73A5049", "C73A5049", "Shared", "ValidationIssue", "AttributesFromAnAuxilliaryNoSQLDatabaseCannotBeUsedWithinATableAsset")]
        public static ValidationIssue AttributesFromAnAuxilliaryNoSQLDatabaseCannotBeUsedWithinATableAsset() => FromResource("Shared-ValidationIssue-C73A5049", nameof(AttributesFromAnAuxilliaryNoSQLDatabaseCannotBeUsedWithinATableAsset), Globalization.ValidationIssue.AttributesFromAnAuxilliaryNoSQLDatabaseCannotBeUsedWithinATableAsset);

        [ValidationIssueDisplay("Shared-ValidationIssue-3AF49936", "3AF49936", "Shared", "ValidationIssue", "AttributesFromAnonymousDatabasesCannotBeUsedInAudienceDefinitions")]
        public static ValidationIssue AttributesFromAnonymousDatabasesCannotBeUsedInAudienceDefinitions() => FromResource("Shared-ValidationIssue-3AF49936", nameof(AttributesFromAnonymousDatabasesCannotBeUsedInAudienceDefinitions), Globalization.ValidationIssue.AttributesFromAnonymousDatabasesCannotBeUsedInAudienceDefinitions);

        [ValidationIssueDisplay("Shared-ValidationIssue-A989B2DE", "A989B2DE", "Shared", "ValidationIssue", "AttributesFromAnonymousDatabasesCannotBeUsedInOfferHistoryDefinitions")]
        public static ValidationIssue AttributesFromAnonymousDatabasesCannotBeUsedInOfferHistoryDefinitions() => FromResource("Shared-ValidationIssue-A989B2DE", nameof(AttributesFromAnonymousDatabasesCannotBeUsedInOfferHistoryDefinitions), Globalization.ValidationIssue.AttributesFromAnonymousDatabasesCannotBeUsedInOfferHistoryDefinitions);

        [ValidationIssueDisplay("Shared-ValidationIssue-5F1E60B8", "5F1E60B8", "Shared", "ValidationIssue", "AudienceDefinitionIsNotValidForQueueListenerWorkflows")]
        public static ValidationIssue AudienceDefinitionIsNotValidForQueueListenerWorkflows() => FromResource("Shared-ValidationIssue-5F1E60B8", nameof(AudienceDefinitionIsNotValidForQueueListenerWorkflows), Globalization.ValidationIssue.AudienceDefinitionIsNotValidForQueueListenerWorkflows);

        [ValidationIssueDisplay("Shared-ValidationIssue-AA7A9F7C", "AA7A9F7C", "Shared", "ValidationIssue", "AudienceDefinitionIssue")]
        public static ValidationIssue AudienceDefinitionIssue(object arg0, object arg1) => FromResource("Shared-ValidationIssue-AA7A9F7C", nameof(AudienceDefinitionIssue), Globalization.ValidationIssue.AudienceDefinitionIssue, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-D8EDA644", "D8EDA644", "Shared", "ValidationIssue", "AudienceFormatIsATemplateAndCannotBeUsedWithinACellList")]
        public static ValidationIssue AudienceFormatIsATemplateAndCannotBeUsedWithinACellList(object arg0) => FromResource("Shared-ValidationIssue-D8EDA644", nameof(AudienceFormatIsATemplateAndCannotBeUsedWithinACellList), Globalization.ValidationIssue.AudienceFormatIsATemplateAndCannotBeUsedWithinACellList, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-432133D2", "432133D2", "Shared", "ValidationIssue", "AudienceHasBeenConfiguredForUseOnlyWithinAnAudienceBlockAndCannotBeUsedDirectlyInAnInteractionWithFormat")]
        public static ValidationIssue AudienceHasBeenConfiguredForUseOnlyWithinAnAudienceBlockAndCannotBeUsedDirectlyInAnInteractionWithFormat(object arg0) => FromResource("Shared-ValidationIssue-432133D2", nameof(AudienceHasBeenConfiguredForUseOnlyWithinAnAudienceBlockAndCannotBeUsedDirectlyInAnInteractionWithFormat), Globalization.ValidationIssue.AudienceHasBeenConfiguredForUseOnlyWithinAnAudienceBlockAndCannotBeUsedDirectlyInAnInteractionWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-79E45AF8", "79E45AF8", "Shared", "ValidationIssue", "AudienceHasNotBeenConfiguredWithFormat")]
        public static ValidationIssue AudienceHasNotBeenConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-79E45AF8", nameof(AudienceHasNotBeenConfiguredWithFormat), Globalization.ValidationIssue.AudienceHasNotBeenConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1F001608", "1F001608", "Shared", "ValidationIssue", "AudienceIsATemplateAndCannotBeUsedDirectlyInAWorkflowActivityWithFormat")]
        public static ValidationIssue AudienceIsATemplateAndCannotBeUsedDirectlyInAWorkflowActivityWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-1F001608", nameof(AudienceIsATemplateAndCannotBeUsedDirectlyInAWorkflowActivityWithFormat), Globalization.ValidationIssue.AudienceIsATemplateAndCannotBeUsedDirectlyInAWorkflowActivityWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-47551016", "47551016", "Shared", "ValidationIssue", "AudienceIsATemplateAndCannotBeUsedForAnAudienceSnapshotWithFormat")]
        public static ValidationIssue AudienceIsATemplateAndCannotBeUsedForAnAudienceSnapshotWithFormat(object arg0) => FromResource("Shared-ValidationIssue-47551016", nameof(AudienceIsATemplateAndCannotBeUsedForAnAudienceSnapshotWithFormat), Globalization.ValidationIssue.AudienceIsATemplateAndCannotBeUsedForAnAudienceSnapshotWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B1203E04", "B1203E04", "Shared", "ValidationIssue", "AudienceIsInvalidWithFormat")]
        public static ValidationIssue AudienceIsInvalidWithFormat(object arg0) => FromResource("Shared-ValidationIssue-B1203E04", nameof(AudienceIsInvalidWithFormat), Globalization.ValidationIssue.AudienceIsInvalidWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7151D305", "7151D305", "Shared", "ValidationIssue", "AudienceMetadataDimensionsCannotBeUsedWithAnInputAudienceWhichIsConfiguredToBeForEmbeddedUseOnly")]
        public static ValidationIssue AudienceMetadataDimensionsCannotBeUsedWithAnInputAudienceWhichIsConfiguredToBeForEmbeddedUseOnly() => FromResource("Shared-ValidationIssue-7151D305", nameof(AudienceMetadataDimensionsCannotBeUsedWithAnInputAudienceWhichIsConfiguredToBeForEmbeddedUseOnly), Globalization.ValidationIssue.AudienceMetadataDimensionsCannotBeUsedWithAnInputAudienceWhichIsConfiguredToBeForEmbeddedUseOnly);

        [ValidationIssueDisplay("Shared-ValidationIssue-4CDB8BAD", "4CDB8BAD", "Shared", "ValidationIssue", "AudienceSegmentFieldCannotBeUsedAsADimensionInACellList")]
        public static ValidationIssue AudienceSegmentFieldCannotBeUsedAsADimensionInACellList(object arg0) => FromResource("Shared-ValidationIssue-4CDB8BAD", nameof(AudienceSegmentFieldCannotBeUsedAsADimensionInACellList), Globalization.ValidationIssue.AudienceSegmentFieldCannotBeUsedAsADimensionInACellList, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7F140797", "7F140797", "Shared", "ValidationIssue", "AudioAndVideoContentCannotBeEmbeddedInEmailContent")]
        public static ValidationIssue AudioAndVideoContentCannotBeEmbeddedInEmailContent(object arg0) => FromResource("Shared-ValidationIssue-7F140797", nameof(AudioAndVideoContentCannotBeEmbeddedInEmailContent), Globalization.ValidationIssue.AudioAndVideoContentCannotBeEmbeddedInEmailContent, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C997DCC6", "C997DCC6", "Shared", "ValidationIssue", "AuxiliaryDatabaseResolutionLevelsCannotBeUsedInAnAudienceDefinition")]
        public static ValidationIssue AuxiliaryDatabaseResolutionLevelsCannotBeUsedInAnAudienceDefinition() => FromResource("Shared-ValidationIssue-C997DCC6", nameof(AuxiliaryDatabaseResolutionLevelsCannotBeUsedInAnAudienceDefinition), Globalization.ValidationIssue.AuxiliaryDatabaseResolutionLevelsCannotBeUsedInAnAudienceDefinition);

        [ValidationIssueDisplay("Shared-ValidationIssue-7397AE41", "7397AE41", "Shared", "ValidationIssue", "DecisionActivityIsSetToStartAtTheSameTimeAsATestOfferEnsureThereIsASuitableDelayBeforeTheDecisionActivityRunsWithFormat")]
        public static ValidationIssue DecisionActivityIsSetToStartAtTheSameTimeAsATestOfferEnsureThereIsASuitableDelayBeforeTheDecisionActivityRunsWithFormat(object arg0) => FromResource("Shared-ValidationIssue-7397AE41", nameof(DecisionActivityIsSetToStartAtTheSameTimeAsATestOfferEnsureThereIsASuitableDelayBeforeTheDecisionActivityRunsWithFormat), Globalization.ValidationIssue.DecisionActivityIsSetToStartAtTheSameTimeAsATestOfferEnsureThereIsASuitableDelayBeforeTheDecisionActivityRunsWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2ECE2FF1", "2ECE2FF1", "Shared", "ValidationIssue", "DefaultCellCodeExceeds100CharactersInLength")]
        public static ValidationIssue DefaultCellCodeExceeds100CharactersInLength() => FromResource("Shared-ValidationIssue-2ECE2FF1", nameof(DefaultCellCodeExceeds100CharactersInLength), Globalization.ValidationIssue.DefaultCellCodeExceeds100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-4BE0796E", "4BE0796E", "Shared", "ValidationIssue", "DefaultCellCodeIsMissing")]
        public static ValidationIssue DefaultCellCodeIsMissing() => FromResource("Shared-ValidationIssue-4BE0796E", nameof(DefaultCellCodeIsMissing), Globalization.ValidationIssue.DefaultCellCodeIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-B7CCECE8", "B7CCECE8", "Shared", "ValidationIssue", "DefaultContent")]
        public static ValidationIssue DefaultContent(object arg0, object arg1) => FromResource("Shared-ValidationIssue-B7CCECE8", nameof(DefaultContent), Globalization.ValidationIssue.DefaultContent, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-83B4E53E", "83B4E53E", "Shared", "ValidationIssue", "DefaultValueDoesNotAppearInTheConstrainedValueList")]
        public static ValidationIssue DefaultValueDoesNotAppearInTheConstrainedValueList(object arg0) => FromResource("Shared-ValidationIssue-83B4E53E", nameof(DefaultValueDoesNotAppearInTheConstrainedValueList), Globalization.ValidationIssue.DefaultValueDoesNotAppearInTheConstrainedValueList, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-EADA68FB", "EADA68FB", "Shared", "ValidationIssue", "DelayHasNotBeenConfiguredWithFormat")]
        public static ValidationIssue DelayHasNotBeenConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-EADA68FB", nameof(DelayHasNotBeenConfiguredWithFormat), Globalization.ValidationIssue.DelayHasNotBeenConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-9866EC30", "9866EC30", "Shared", "ValidationIssue", "DescriptionExceeds1000Characters")]
        public static ValidationIssue DescriptionExceeds1000Characters() => FromResource("Shared-ValidationIssue-9866EC30", nameof(DescriptionExceeds1000Characters), Globalization.ValidationIssue.DescriptionExceeds1000Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-1B430A27", "1B430A27", "Shared", "ValidationIssue", "DescriptionExceeds1000CharactersInLength")]
        public static ValidationIssue DescriptionExceeds1000CharactersInLength() => FromResource("Shared-ValidationIssue-1B430A27", nameof(DescriptionExceeds1000CharactersInLength), Globalization.ValidationIssue.DescriptionExceeds1000CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-70B0EA4F", "70B0EA4F", "Shared", "ValidationIssue", "DescriptionMayBeAMaximumOf1000Characters")]
        public static ValidationIssue DescriptionMayBeAMaximumOf1000Characters() => FromResource("Shared-ValidationIssue-70B0EA4F", nameof(DescriptionMayBeAMaximumOf1000Characters), Globalization.ValidationIssue.DescriptionMayBeAMaximumOf1000Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-45B0B3F1", "45B0B3F1", "Shared", "ValidationIssue", "DescriptionMustBeAMaximumOf1000Characters")]
        public static ValidationIssue DescriptionMustBeAMaximumOf1000Characters(object arg0) => FromResource("Shared-ValidationIssue-45B0B3F1", nameof(DescriptionMustBeAMaximumOf1000Characters), Globalization.ValidationIssue.DescriptionMustBeAMaximumOf1000Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6EB37CE2", "6EB37CE2", "Shared", "ValidationIssue", "DescriptionMustBeAMaximumOf1000CharactersIssue")]
        public static ValidationIssue DescriptionMustBeAMaximumOf1000CharactersIssue() => FromResource("Shared-ValidationIssue-6EB37CE2", nameof(DescriptionMustBeAMaximumOf1000CharactersIssue), Globalization.ValidationIssue.DescriptionMustBeAMaximumOf1000CharactersIssue);

        [ValidationIssueDisplay("Shared-ValidationIssue-CA96B65A", "CA96B65A", "Shared", "ValidationIssue", "DescriptionMustBeMaximumOf1000Characters")]
        public static ValidationIssue DescriptionMustBeMaximumOf1000Characters(object arg0, object arg1) => FromResource("Shared-ValidationIssue-CA96B65A", nameof(DescriptionMustBeMaximumOf1000Characters), Globalization.ValidationIssue.DescriptionMustBeMaximumOf1000Characters, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-1F4071D8", "1F4071D8", "Shared", "ValidationIssue", "DimensionIsUsedMoreThanOnce")]
        public static ValidationIssue DimensionIsUsedMoreThanOnce(object arg0) => FromResource("Shared-ValidationIssue-1F4071D8", nameof(DimensionIsUsedMoreThanOnce), Globalization.ValidationIssue.DimensionIsUsedMoreThanOnce, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-525DF03C", "525DF03C", "Shared", "ValidationIssue", "DisplayNameForParameter0MustBeAMaximumOf100Characters")]
        public static ValidationIssue DisplayNameForParameter0MustBeAMaximumOf100Characters(object arg0) => FromResource("Shared-ValidationIssue-525DF03C", nameof(DisplayNameForParameter0MustBeAMaximumOf100Characters), Globalization.ValidationIssue.DisplayNameForParameter0MustBeAMaximumOf100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C3308760", "C3308760", "Shared", "ValidationIssue", "DocumentCollectionUsedByThisAudienceDiffersFromTheCollectionUsedBeTheUpstreamAudienceWithFormat")]
        public static ValidationIssue DocumentCollectionUsedByThisAudienceDiffersFromTheCollectionUsedBeTheUpstreamAudienceWithFormat(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-C3308760", nameof(DocumentCollectionUsedByThisAudienceDiffersFromTheCollectionUsedBeTheUpstreamAudienceWithFormat), Globalization.ValidationIssue.DocumentCollectionUsedByThisAudienceDiffersFromTheCollectionUsedBeTheUpstreamAudienceWithFormat, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-11E46C3B", "11E46C3B", "Shared", "ValidationIssue", "DocumentDefinitionIssue")]
        public static ValidationIssue DocumentDefinitionIssue(object arg0, object arg1) => FromResource("Shared-ValidationIssue-11E46C3B", nameof(DocumentDefinitionIssue), Globalization.ValidationIssue.DocumentDefinitionIssue, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-C09224B2", "C09224B2", "Shared", "ValidationIssue", "DuplicateBlockNamesFoundInThe")]
        public static ValidationIssue DuplicateBlockNamesFoundInThe(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-C09224B2", nameof(DuplicateBlockNamesFoundInThe), Globalization.ValidationIssue.DuplicateBlockNamesFoundInThe, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-E90A00B9", "E90A00B9", "Shared", "ValidationIssue", "DuplicateCellSExist")]
        public static ValidationIssue DuplicateCellSExist() => FromResource("Shared-ValidationIssue-E90A00B9", nameof(DuplicateCellSExist), Globalization.ValidationIssue.DuplicateCellSExist);

        [ValidationIssueDisplay("Shared-ValidationIssue-EDE8BBE", "EDE8BBE", "Shared", "ValidationIssue", "DuplicateHtmlStyleOrScriptElementsHaveBeenSpecified")]
        public static ValidationIssue DuplicateHtmlStyleOrScriptElementsHaveBeenSpecified() => FromResource("Shared-ValidationIssue-EDE8BBE", nameof(DuplicateHtmlStyleOrScriptElementsHaveBeenSpecified), Globalization.ValidationIssue.DuplicateHtmlStyleOrScriptElementsHaveBeenSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-D2428B44", "D2428B44", "Shared", "ValidationIssue", "DuplicateKeywordsAreNotAllowed")]
        public static ValidationIssue DuplicateKeywordsAreNotAllowed() => FromResource("Shared-ValidationIssue-D2428B44", nameof(DuplicateKeywordsAreNotAllowed), Globalization.ValidationIssue.DuplicateKeywordsAreNotAllowed);

        [ValidationIssueDisplay("Shared-ValidationIssue-38EBE62", "38EBE62", "Shared", "ValidationIssue", "DuplicateOutputNamesFoundInTheAudience")]
        public static ValidationIssue DuplicateOutputNamesFoundInTheAudience(object arg0, object arg1) => FromResource("Shared-ValidationIssue-38EBE62", nameof(DuplicateOutputNamesFoundInTheAudience), Globalization.ValidationIssue.DuplicateOutputNamesFoundInTheAudience, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-D69434CF", "D69434CF", "Shared", "ValidationIssue", "DuplicatePublishContextsHaveBeenProvided")]
        public static ValidationIssue DuplicatePublishContextsHaveBeenProvided() => FromResource("Shared-ValidationIssue-D69434CF", nameof(DuplicatePublishContextsHaveBeenProvided), Globalization.ValidationIssue.DuplicatePublishContextsHaveBeenProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-75206533", "75206533", "Shared", "ValidationIssue", "DurationMustBeGreaterThanZeroSecondsWithFormat")]
        public static ValidationIssue DurationMustBeGreaterThanZeroSecondsWithFormat(object arg0) => FromResource("Shared-ValidationIssue-75206533", nameof(DurationMustBeGreaterThanZeroSecondsWithFormat), Globalization.ValidationIssue.DurationMustBeGreaterThanZeroSecondsWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C3F26A6F", "C3F26A6F", "Shared", "ValidationIssue", "DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInTableAssets")]
        public static ValidationIssue DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInTableAssets() => FromResource("Shared-ValidationIssue-C3F26A6F", nameof(DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInTableAssets), Globalization.ValidationIssue.DynamicContentBasedOnRealtimeDecisionsCannotBeUsedInTableAssets);

        [ValidationIssueDisplay("Shared-ValidationIssue-AFAF5895", "AFAF5895", "Shared", "ValidationIssue", "DynamicSenderDetailsAreNotSupportedByTheSelectedEmailChannel")]
        public static ValidationIssue DynamicSenderDetailsAreNotSupportedByTheSelectedEmailChannel() => FromResource("Shared-ValidationIssue-AFAF5895", nameof(DynamicSenderDetailsAreNotSupportedByTheSelectedEmailChannel), Globalization.ValidationIssue.DynamicSenderDetailsAreNotSupportedByTheSelectedEmailChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-B535DEE", "B535DEE", "Shared", "ValidationIssue", "EachRuleMustBeConfiguredWithName")]
        public static ValidationIssue EachRuleMustBeConfiguredWithName() => FromResource("Shared-ValidationIssue-B535DEE", nameof(EachRuleMustBeConfiguredWithName), Globalization.ValidationIssue.EachRuleMustBeConfiguredWithName);

        [ValidationIssueDisplay("Shared-ValidationIssue-C554CEE7", "C554CEE7", "Shared", "ValidationIssue", "EachTestOfferMustUseTheSelectedChannelWithFormat")]
        public static ValidationIssue EachTestOfferMustUseTheSelectedChannelWithFormat(object arg0) => FromResource("Shared-ValidationIssue-C554CEE7", nameof(EachTestOfferMustUseTheSelectedChannelWithFormat), Globalization.ValidationIssue.EachTestOfferMustUseTheSelectedChannelWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DBA28A1B", "DBA28A1B", "Shared", "ValidationIssue", "EitherAFinishDateOrDurationMustBeConfiguredWithFormat")]
        public static ValidationIssue EitherAFinishDateOrDurationMustBeConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-DBA28A1B", nameof(EitherAFinishDateOrDurationMustBeConfiguredWithFormat), Globalization.ValidationIssue.EitherAFinishDateOrDurationMustBeConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-5944FE67", "5944FE67", "Shared", "ValidationIssue", "ElementAtLeastTwoDropDownValuesMustBeConfigured")]
        public static ValidationIssue ElementAtLeastTwoDropDownValuesMustBeConfigured(object arg0) => FromResource("Shared-ValidationIssue-5944FE67", nameof(ElementAtLeastTwoDropDownValuesMustBeConfigured), Globalization.ValidationIssue.ElementAtLeastTwoDropDownValuesMustBeConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1A14498C", "1A14498C", "Shared", "ValidationIssue", "ElementAtLeastTwoListValuesMustBeConfigured")]
        public static ValidationIssue ElementAtLeastTwoListValuesMustBeConfigured(object arg0) => FromResource("Shared-ValidationIssue-1A14498C", nameof(ElementAtLeastTwoListValuesMustBeConfigured), Globalization.ValidationIssue.ElementAtLeastTwoListValuesMustBeConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-690FB87A", "690FB87A", "Shared", "ValidationIssue", "ElementAtLeastTwoRadioButtonsMustBeConfigured")]
        public static ValidationIssue ElementAtLeastTwoRadioButtonsMustBeConfigured(object arg0) => FromResource("Shared-ValidationIssue-690FB87A", nameof(ElementAtLeastTwoRadioButtonsMustBeConfigured), Globalization.ValidationIssue.ElementAtLeastTwoRadioButtonsMustBeConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-94E3BB7", "94E3BB7", "Shared", "ValidationIssue", "ElementEachDropDownValueMustHaveAnUniqueName")]
        public static ValidationIssue ElementEachDropDownValueMustHaveAnUniqueName(object arg0) => FromResource("Shared-ValidationIssue-94E3BB7", nameof(ElementEachDropDownValueMustHaveAnUniqueName), Globalization.ValidationIssue.ElementEachDropDownValueMustHaveAnUniqueName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-E9CAE05C", "E9CAE05C", "Shared", "ValidationIssue", "ElementEachListValueMustHaveAnUniqueName")]
        public static ValidationIssue ElementEachListValueMustHaveAnUniqueName(object arg0) => FromResource("Shared-ValidationIssue-E9CAE05C", nameof(ElementEachListValueMustHaveAnUniqueName), Globalization.ValidationIssue.ElementEachListValueMustHaveAnUniqueName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2F77C392", "2F77C392", "Shared", "ValidationIssue", "ElementEachRadioButtonMustHaveAnUniqueName")]
        public static ValidationIssue ElementEachRadioButtonMustHaveAnUniqueName(object arg0) => FromResource("Shared-ValidationIssue-2F77C392", nameof(ElementEachRadioButtonMustHaveAnUniqueName), Globalization.ValidationIssue.ElementEachRadioButtonMustHaveAnUniqueName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F4291FB0", "F4291FB0", "Shared", "ValidationIssue", "ElementNameAndValuePairsMustBeConfiguredForEachDropDownValue")]
        public static ValidationIssue ElementNameAndValuePairsMustBeConfiguredForEachDropDownValue(object arg0) => FromResource("Shared-ValidationIssue-F4291FB0", nameof(ElementNameAndValuePairsMustBeConfiguredForEachDropDownValue), Globalization.ValidationIssue.ElementNameAndValuePairsMustBeConfiguredForEachDropDownValue, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-78D9CA71", "78D9CA71", "Shared", "ValidationIssue", "ElementNameAndValuePairsMustBeConfiguredForEachListValue")]
        public static ValidationIssue ElementNameAndValuePairsMustBeConfiguredForEachListValue(object arg0) => FromResource("Shared-ValidationIssue-78D9CA71", nameof(ElementNameAndValuePairsMustBeConfiguredForEachListValue), Globalization.ValidationIssue.ElementNameAndValuePairsMustBeConfiguredForEachListValue, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1B9AA90B", "1B9AA90B", "Shared", "ValidationIssue", "ElementNameAndValuePairsMustBeConfiguredForEachRadioButton")]
        public static ValidationIssue ElementNameAndValuePairsMustBeConfiguredForEachRadioButton(object arg0) => FromResource("Shared-ValidationIssue-1B9AA90B", nameof(ElementNameAndValuePairsMustBeConfiguredForEachRadioButton), Globalization.ValidationIssue.ElementNameAndValuePairsMustBeConfiguredForEachRadioButton, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-D0A341E", "D0A341E", "Shared", "ValidationIssue", "ElementNoFieldNameHasBeenConfigured")]
        public static ValidationIssue ElementNoFieldNameHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-D0A341E", nameof(ElementNoFieldNameHasBeenConfigured), Globalization.ValidationIssue.ElementNoFieldNameHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-3E70F12C", "3E70F12C", "Shared", "ValidationIssue", "ElementNoStaticHTMLHasBeenConfigured")]
        public static ValidationIssue ElementNoStaticHTMLHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-3E70F12C", nameof(ElementNoStaticHTMLHasBeenConfigured), Globalization.ValidationIssue.ElementNoStaticHTMLHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BFC80EA6", "BFC80EA6", "Shared", "ValidationIssue", "ElementTheDropDownElementMustBeConfiguredWithAtLeastTwoDistinctValues")]
        public static ValidationIssue ElementTheDropDownElementMustBeConfiguredWithAtLeastTwoDistinctValues(object arg0) => FromResource("Shared-ValidationIssue-BFC80EA6", nameof(ElementTheDropDownElementMustBeConfiguredWithAtLeastTwoDistinctValues), Globalization.ValidationIssue.ElementTheDropDownElementMustBeConfiguredWithAtLeastTwoDistinctValues, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DE0D95EF", "DE0D95EF", "Shared", "ValidationIssue", "ElementTheFieldNameShouldBeNoMoreThan50CharactersInLength")]
        public static ValidationIssue ElementTheFieldNameShouldBeNoMoreThan50CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-DE0D95EF", nameof(ElementTheFieldNameShouldBeNoMoreThan50CharactersInLength), Globalization.ValidationIssue.ElementTheFieldNameShouldBeNoMoreThan50CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-4104EE34", "4104EE34", "Shared", "ValidationIssue", "ElementTheHintTextShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue ElementTheHintTextShouldBeNoMoreThan100CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-4104EE34", nameof(ElementTheHintTextShouldBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.ElementTheHintTextShouldBeNoMoreThan100CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-E8BE13EE", "E8BE13EE", "Shared", "ValidationIssue", "ElementTheLabelShouldBeNoMoreThan500CharactersInLength")]
        public static ValidationIssue ElementTheLabelShouldBeNoMoreThan500CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-E8BE13EE", nameof(ElementTheLabelShouldBeNoMoreThan500CharactersInLength), Globalization.ValidationIssue.ElementTheLabelShouldBeNoMoreThan500CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C0E00441", "C0E00441", "Shared", "ValidationIssue", "ElementTheListElementMustBeConfiguredWithAtLeastTwoDistinctValues")]
        public static ValidationIssue ElementTheListElementMustBeConfiguredWithAtLeastTwoDistinctValues(object arg0) => FromResource("Shared-ValidationIssue-C0E00441", nameof(ElementTheListElementMustBeConfiguredWithAtLeastTwoDistinctValues), Globalization.ValidationIssue.ElementTheListElementMustBeConfiguredWithAtLeastTwoDistinctValues, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-EE23C6AC", "EE23C6AC", "Shared", "ValidationIssue", "ElementThePlaceholderStringLengthIsGreaterThanThanTheMaximumLength")]
        public static ValidationIssue ElementThePlaceholderStringLengthIsGreaterThanThanTheMaximumLength(object arg0) => FromResource("Shared-ValidationIssue-EE23C6AC", nameof(ElementThePlaceholderStringLengthIsGreaterThanThanTheMaximumLength), Globalization.ValidationIssue.ElementThePlaceholderStringLengthIsGreaterThanThanTheMaximumLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B78C2B7D", "B78C2B7D", "Shared", "ValidationIssue", "ElementTheRadioButtonsMustBeConfiguredWithAtLeastTwoDistinctValues")]
        public static ValidationIssue ElementTheRadioButtonsMustBeConfiguredWithAtLeastTwoDistinctValues(object arg0) => FromResource("Shared-ValidationIssue-B78C2B7D", nameof(ElementTheRadioButtonsMustBeConfiguredWithAtLeastTwoDistinctValues), Globalization.ValidationIssue.ElementTheRadioButtonsMustBeConfiguredWithAtLeastTwoDistinctValues, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-4CE3D37", "4CE3D37", "Shared", "ValidationIssue", "EmailAddressExceeds100CharactersInLength")]
        public static ValidationIssue EmailAddressExceeds100CharactersInLength() => FromResource("Shared-ValidationIssue-4CE3D37", nameof(EmailAddressExceeds100CharactersInLength), Globalization.ValidationIssue.EmailAddressExceeds100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-C0D20CC4", "C0D20CC4", "Shared", "ValidationIssue", "EmailAddressIsNotAValidEmailAddress")]
        public static ValidationIssue EmailAddressIsNotAValidEmailAddress(object arg0) => FromResource("Shared-ValidationIssue-C0D20CC4", nameof(EmailAddressIsNotAValidEmailAddress), Globalization.ValidationIssue.EmailAddressIsNotAValidEmailAddress, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8B513566", "8B513566", "Shared", "ValidationIssue", "EmailSubjectIsMissing")]
        public static ValidationIssue EmailSubjectIsMissing(object arg0) => FromResource("Shared-ValidationIssue-8B513566", nameof(EmailSubjectIsMissing), Globalization.ValidationIssue.EmailSubjectIsMissing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-EF9C7B1", "EF9C7B1", "Shared", "ValidationIssue", "EmailSubjectShouldBeAMaximumOf256Characters")]
        public static ValidationIssue EmailSubjectShouldBeAMaximumOf256Characters(object arg0) => FromResource("Shared-ValidationIssue-EF9C7B1", nameof(EmailSubjectShouldBeAMaximumOf256Characters), Globalization.ValidationIssue.EmailSubjectShouldBeAMaximumOf256Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-43FC1349", "43FC1349", "Shared", "ValidationIssue", "EmbeddedAudienceHasADifferentAudienceDefinition")]
        public static ValidationIssue EmbeddedAudienceHasADifferentAudienceDefinition(object arg0) => FromResource("Shared-ValidationIssue-43FC1349", nameof(EmbeddedAudienceHasADifferentAudienceDefinition), Globalization.ValidationIssue.EmbeddedAudienceHasADifferentAudienceDefinition, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B49F6040", "B49F6040", "Shared", "ValidationIssue", "EmbeddedAudienceIsATemplateAndCannotBeUsedDirectlyWithinAnotherAudienceWithFormat")]
        public static ValidationIssue EmbeddedAudienceIsATemplateAndCannotBeUsedDirectlyWithinAnotherAudienceWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-B49F6040", nameof(EmbeddedAudienceIsATemplateAndCannotBeUsedDirectlyWithinAnotherAudienceWithFormat), Globalization.ValidationIssue.EmbeddedAudienceIsATemplateAndCannotBeUsedDirectlyWithinAnotherAudienceWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-525E6029", "525E6029", "Shared", "ValidationIssue", "EmbeddedAudienceIsInvalid")]
        public static ValidationIssue EmbeddedAudienceIsInvalid(object arg0) => FromResource("Shared-ValidationIssue-525E6029", nameof(EmbeddedAudienceIsInvalid), Globalization.ValidationIssue.EmbeddedAudienceIsInvalid, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C52F0E13", "C52F0E13", "Shared", "ValidationIssue", "EmbeddedAudienceReferencesADatabaseThatDoesNotSupportAudienceExecutionWithFormat")]
        public static ValidationIssue EmbeddedAudienceReferencesADatabaseThatDoesNotSupportAudienceExecutionWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-C52F0E13", nameof(EmbeddedAudienceReferencesADatabaseThatDoesNotSupportAudienceExecutionWithFormat), Globalization.ValidationIssue.EmbeddedAudienceReferencesADatabaseThatDoesNotSupportAudienceExecutionWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-6D90495E", "6D90495E", "Shared", "ValidationIssue", "EmptyValuesAreNotPermitted")]
        public static ValidationIssue EmptyValuesAreNotPermitted() => FromResource("Shared-ValidationIssue-6D90495E", nameof(EmptyValuesAreNotPermitted), Globalization.ValidationIssue.EmptyValuesAreNotPermitted);

        [ValidationIssueDisplay("Shared-ValidationIssue-CD32BD7B", "CD32BD7B", "Shared", "ValidationIssue", "EnsureAllRangeBandsAreConfiguredWithLowerAndOrHigherValueLimits")]
        public static ValidationIssue EnsureAllRangeBandsAreConfiguredWithLowerAndOrHigherValueLimits() => FromResource("Shared-ValidationIssue-CD32BD7B", nameof(EnsureAllRangeBandsAreConfiguredWithLowerAndOrHigherValueLimits), Globalization.ValidationIssue.EnsureAllRangeBandsAreConfiguredWithLowerAndOrHigherValueLimits);

        [ValidationIssueDisplay("Shared-ValidationIssue-C2D96EAE", "C2D96EAE", "Shared", "ValidationIssue", "ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat")]
        public static ValidationIssue ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat(object arg0) => FromResource("Shared-ValidationIssue-C2D96EAE", nameof(ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat), Globalization.ValidationIssue.ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BE46AE85", "BE46AE85", "Shared", "ValidationIssue", "ErrorWasEncounteredValidatingWithFormat")]
        public static ValidationIssue ErrorWasEncounteredValidatingWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-BE46AE85", nameof(ErrorWasEncounteredValidatingWithFormat), Globalization.ValidationIssue.ErrorWasEncounteredValidatingWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-F7EE1719", "F7EE1719", "Shared", "ValidationIssue", "EveryMessageMustHaveAName")]
        public static ValidationIssue EveryMessageMustHaveAName(object arg0) => FromResource("Shared-ValidationIssue-F7EE1719", nameof(EveryMessageMustHaveAName), Globalization.ValidationIssue.EveryMessageMustHaveAName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-4BF494C", "4BF494C", "Shared", "ValidationIssue", "ExportTemplateHasNoAttributesConfigured")]
        public static ValidationIssue ExportTemplateHasNoAttributesConfigured() => FromResource("Shared-ValidationIssue-4BF494C", nameof(ExportTemplateHasNoAttributesConfigured), Globalization.ValidationIssue.ExportTemplateHasNoAttributesConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-1FD9A81F", "1FD9A81F", "Shared", "ValidationIssue", "ExportTemplateHasNotBeenConfigured")]
        public static ValidationIssue ExportTemplateHasNotBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-1FD9A81F", nameof(ExportTemplateHasNotBeenConfigured), Globalization.ValidationIssue.ExportTemplateHasNotBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BD398CCD", "BD398CCD", "Shared", "ValidationIssue", "ExternalContentProviderFoldersCannotBeUsed")]
        public static ValidationIssue ExternalContentProviderFoldersCannotBeUsed() => FromResource("Shared-ValidationIssue-BD398CCD", nameof(ExternalContentProviderFoldersCannotBeUsed), Globalization.ValidationIssue.ExternalContentProviderFoldersCannotBeUsed);

        [ValidationIssueDisplay("Shared-ValidationIssue-40463E94", "40463E94", "Shared", "ValidationIssue", "FieldContainsEmptyValuesWhichIsNotAValidForAKeyField")]
        public static ValidationIssue FieldContainsEmptyValuesWhichIsNotAValidForAKeyField() => FromResource("Shared-ValidationIssue-40463E94", nameof(FieldContainsEmptyValuesWhichIsNotAValidForAKeyField), Globalization.ValidationIssue.FieldContainsEmptyValuesWhichIsNotAValidForAKeyField);

        [ValidationIssueDisplay("Shared-ValidationIssue-FA343A22", "FA343A22", "Shared", "ValidationIssue", "FieldDecreasingOfFieldSizeIsNotAllowed")]
        public static ValidationIssue FieldDecreasingOfFieldSizeIsNotAllowed(object arg0) => FromResource("Shared-ValidationIssue-FA343A22", nameof(FieldDecreasingOfFieldSizeIsNotAllowed), Globalization.ValidationIssue.FieldDecreasingOfFieldSizeIsNotAllowed, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7F81ADB9", "7F81ADB9", "Shared", "ValidationIssue", "FieldDecreasingOfFieldSizeIsNotAllowedWithFormat")]
        public static ValidationIssue FieldDecreasingOfFieldSizeIsNotAllowedWithFormat(object arg0) => FromResource("Shared-ValidationIssue-7F81ADB9", nameof(FieldDecreasingOfFieldSizeIsNotAllowedWithFormat), Globalization.ValidationIssue.FieldDecreasingOfFieldSizeIsNotAllowedWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1CC44298", "1CC44298", "Shared", "ValidationIssue", "FieldDisplayNameIsNotConfigured")]
        public static ValidationIssue FieldDisplayNameIsNotConfigured() => FromResource("Shared-ValidationIssue-1CC44298", nameof(FieldDisplayNameIsNotConfigured), Globalization.ValidationIssue.FieldDisplayNameIsNotConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-54A1AF2E", "54A1AF2E", "Shared", "ValidationIssue", "FieldExceedsTheMaximumLengthForFieldNamesCurrentLengthMaxLength")]
        public static ValidationIssue FieldExceedsTheMaximumLengthForFieldNamesCurrentLengthMaxLength(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-54A1AF2E", nameof(FieldExceedsTheMaximumLengthForFieldNamesCurrentLengthMaxLength), Globalization.ValidationIssue.FieldExceedsTheMaximumLengthForFieldNamesCurrentLengthMaxLength, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-CA747624", "CA747624", "Shared", "ValidationIssue", "FieldFieldNameIsAReservedWord")]
        public static ValidationIssue FieldFieldNameIsAReservedWord(object arg0) => FromResource("Shared-ValidationIssue-CA747624", nameof(FieldFieldNameIsAReservedWord), Globalization.ValidationIssue.FieldFieldNameIsAReservedWord, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-21D0771F", "21D0771F", "Shared", "ValidationIssue", "FieldIssue")]
        public static ValidationIssue FieldIssue(object arg0, object arg1) => FromResource("Shared-ValidationIssue-21D0771F", nameof(FieldIssue), Globalization.ValidationIssue.FieldIssue, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-990E4544", "990E4544", "Shared", "ValidationIssue", "FieldModificationIsIncompatibleWithFormat")]
        public static ValidationIssue FieldModificationIsIncompatibleWithFormat(object arg0) => FromResource("Shared-ValidationIssue-990E4544", nameof(FieldModificationIsIncompatibleWithFormat), Globalization.ValidationIssue.FieldModificationIsIncompatibleWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-99D66CB1", "99D66CB1", "Shared", "ValidationIssue", "FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChanged")]
        public static ValidationIssue FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChanged(object arg0) => FromResource("Shared-ValidationIssue-99D66CB1", nameof(FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChanged), Globalization.ValidationIssue.FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChanged, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-EA5BBE7E", "EA5BBE7E", "Shared", "ValidationIssue", "FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChangedWithFormat")]
        public static ValidationIssue FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChangedWithFormat(object arg0) => FromResource("Shared-ValidationIssue-EA5BBE7E", nameof(FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChangedWithFormat), Globalization.ValidationIssue.FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChangedWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6AB50460", "6AB50460", "Shared", "ValidationIssue", "FileCannotHaveMultipleFieldsWithTheSameColumnName")]
        public static ValidationIssue FileCannotHaveMultipleFieldsWithTheSameColumnName() => FromResource("Shared-ValidationIssue-6AB50460", nameof(FileCannotHaveMultipleFieldsWithTheSameColumnName), Globalization.ValidationIssue.FileCannotHaveMultipleFieldsWithTheSameColumnName);

        [ValidationIssueDisplay("Shared-ValidationIssue-49CA5F62", "49CA5F62", "Shared", "ValidationIssue", "FileCannotHaveMultipleFieldsWithTheSameName")]
        public static ValidationIssue FileCannotHaveMultipleFieldsWithTheSameName() => FromResource("Shared-ValidationIssue-49CA5F62", nameof(FileCannotHaveMultipleFieldsWithTheSameName), Globalization.ValidationIssue.FileCannotHaveMultipleFieldsWithTheSameName);

        [ValidationIssueDisplay("Shared-ValidationIssue-1BB5698", "1BB5698", "Shared", "ValidationIssue", "FileMetaAttributeMustBeProvidedWithAValue")]
        public static ValidationIssue FileMetaAttributeMustBeProvidedWithAValue(object arg0) => FromResource("Shared-ValidationIssue-1BB5698", nameof(FileMetaAttributeMustBeProvidedWithAValue), Globalization.ValidationIssue.FileMetaAttributeMustBeProvidedWithAValue, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F625A160", "F625A160", "Shared", "ValidationIssue", "FileNameShouldIncludeTheExtension")]
        public static ValidationIssue FileNameShouldIncludeTheExtension() => FromResource("Shared-ValidationIssue-F625A160", nameof(FileNameShouldIncludeTheExtension), Globalization.ValidationIssue.FileNameShouldIncludeTheExtension);

        [ValidationIssueDisplay("Shared-ValidationIssue-47422070", "47422070", "Shared", "ValidationIssue", "FilterBlockIsMissingAJoinBetweenAndWithFormat")]
        public static ValidationIssue FilterBlockIsMissingAJoinBetweenAndWithFormat(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-47422070", nameof(FilterBlockIsMissingAJoinBetweenAndWithFormat), Globalization.ValidationIssue.FilterBlockIsMissingAJoinBetweenAndWithFormat, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-EED73E03", "EED73E03", "Shared", "ValidationIssue", "FilterIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat")]
        public static ValidationIssue FilterIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat(object arg0) => FromResource("Shared-ValidationIssue-EED73E03", nameof(FilterIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat), Globalization.ValidationIssue.FilterIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7F089F39", "7F089F39", "Shared", "ValidationIssue", "FolderIsRequired")]
        public static ValidationIssue FolderIsRequired() => FromResource("Shared-ValidationIssue-7F089F39", nameof(FolderIsRequired), Globalization.ValidationIssue.FolderIsRequired);

        [ValidationIssueDisplay("Shared-ValidationIssue-DAEEA9A8", "DAEEA9A8", "Shared", "ValidationIssue", "FooterIssue")]
        public static ValidationIssue FooterIssue(object arg0) => FromResource("Shared-ValidationIssue-DAEEA9A8", nameof(FooterIssue), Globalization.ValidationIssue.FooterIssue, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-D3124629", "D3124629", "Shared", "ValidationIssue", "FormatMustBeDefinedForDateTimeFields")]
        public static ValidationIssue FormatMustBeDefinedForDateTimeFields() => FromResource("Shared-ValidationIssue-D3124629", nameof(FormatMustBeDefinedForDateTimeFields), Globalization.ValidationIssue.FormatMustBeDefinedForDateTimeFields);

        [ValidationIssueDisplay("Shared-ValidationIssue-6037914", "6037914", "Shared", "ValidationIssue", "ForwardToFriendButtonsAreNotSupportedByTheSelectedEmailChannel")]
        public static ValidationIssue ForwardToFriendButtonsAreNotSupportedByTheSelectedEmailChannel() => FromResource("Shared-ValidationIssue-6037914", nameof(ForwardToFriendButtonsAreNotSupportedByTheSelectedEmailChannel), Globalization.ValidationIssue.ForwardToFriendButtonsAreNotSupportedByTheSelectedEmailChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-123BBA50", "123BBA50", "Shared", "ValidationIssue", "FulfillmentActivitiesCannotBeConnectedDirectlyToATrigger")]
        public static ValidationIssue FulfillmentActivitiesCannotBeConnectedDirectlyToATrigger() => FromResource("Shared-ValidationIssue-123BBA50", nameof(FulfillmentActivitiesCannotBeConnectedDirectlyToATrigger), Globalization.ValidationIssue.FulfillmentActivitiesCannotBeConnectedDirectlyToATrigger);

        [ValidationIssueDisplay("Shared-ValidationIssue-8207BF5A", "8207BF5A", "Shared", "ValidationIssue", "FulfillmentActivitiesMustBeNamedDifferentlyFromTheirAscendantsInInputWorkflowsWithFormat")]
        public static ValidationIssue FulfillmentActivitiesMustBeNamedDifferentlyFromTheirAscendantsInInputWorkflowsWithFormat(object arg0) => FromResource("Shared-ValidationIssue-8207BF5A", nameof(FulfillmentActivitiesMustBeNamedDifferentlyFromTheirAscendantsInInputWorkflowsWithFormat), Globalization.ValidationIssue.FulfillmentActivitiesMustBeNamedDifferentlyFromTheirAscendantsInInputWorkflowsWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-AEF82E7B", "AEF82E7B", "Shared", "ValidationIssue", "GoalDrivenAssetsCannotBeUsedInTableAssets")]
        public static ValidationIssue GoalDrivenAssetsCannotBeUsedInTableAssets() => FromResource("Shared-ValidationIssue-AEF82E7B", nameof(GoalDrivenAssetsCannotBeUsedInTableAssets), Globalization.ValidationIssue.GoalDrivenAssetsCannotBeUsedInTableAssets);

        [ValidationIssueDisplay("Shared-ValidationIssue-63C6D3DC", "63C6D3DC", "Shared", "ValidationIssue", "GoalDrivenAssetsCannotBeUsedWithinOtherGoalDrivenAssets")]
        public static ValidationIssue GoalDrivenAssetsCannotBeUsedWithinOtherGoalDrivenAssets() => FromResource("Shared-ValidationIssue-63C6D3DC", nameof(GoalDrivenAssetsCannotBeUsedWithinOtherGoalDrivenAssets), Globalization.ValidationIssue.GoalDrivenAssetsCannotBeUsedWithinOtherGoalDrivenAssets);

        [ValidationIssueDisplay("Shared-ValidationIssue-4FA684AC", "4FA684AC", "Shared", "ValidationIssue", "GoalMeasurementMustBeProvidedForEachAdditionalGoal")]
        public static ValidationIssue GoalMeasurementMustBeProvidedForEachAdditionalGoal() => FromResource("Shared-ValidationIssue-4FA684AC", nameof(GoalMeasurementMustBeProvidedForEachAdditionalGoal), Globalization.ValidationIssue.GoalMeasurementMustBeProvidedForEachAdditionalGoal);

        [ValidationIssueDisplay("Shared-ValidationIssue-91A8F01E", "91A8F01E", "Shared", "ValidationIssue", "GoalMeasurementRequiresALink")]
        public static ValidationIssue GoalMeasurementRequiresALink() => FromResource("Shared-ValidationIssue-91A8F01E", nameof(GoalMeasurementRequiresALink), Globalization.ValidationIssue.GoalMeasurementRequiresALink);

        [ValidationIssueDisplay("Shared-ValidationIssue-8C4748FE", "8C4748FE", "Shared", "ValidationIssue", "GoalMeasurementRequiresAWebForm")]
        public static ValidationIssue GoalMeasurementRequiresAWebForm() => FromResource("Shared-ValidationIssue-8C4748FE", nameof(GoalMeasurementRequiresAWebForm), Globalization.ValidationIssue.GoalMeasurementRequiresAWebForm);

        [ValidationIssueDisplay("Shared-ValidationIssue-E8AC81F", "E8AC81F", "Shared", "ValidationIssue", "GoalMeasurementRequiresLinkTrackingToBeEnabled")]
        public static ValidationIssue GoalMeasurementRequiresLinkTrackingToBeEnabled() => FromResource("Shared-ValidationIssue-E8AC81F", nameof(GoalMeasurementRequiresLinkTrackingToBeEnabled), Globalization.ValidationIssue.GoalMeasurementRequiresLinkTrackingToBeEnabled);

        [ValidationIssueDisplay("Shared-ValidationIssue-D0DBE264", "D0DBE264", "Shared", "ValidationIssue", "GoalNameIsUsedMoreThanOnce")]
        public static ValidationIssue GoalNameIsUsedMoreThanOnce(object arg0) => FromResource("Shared-ValidationIssue-D0DBE264", nameof(GoalNameIsUsedMoreThanOnce), Globalization.ValidationIssue.GoalNameIsUsedMoreThanOnce, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-4C85B24F", "4C85B24F", "Shared", "ValidationIssue", "GoalNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue GoalNameShouldBeNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-4C85B24F", nameof(GoalNameShouldBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.GoalNameShouldBeNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-8CACBF8D", "8CACBF8D", "Shared", "ValidationIssue", "HTMLContentIssue")]
        public static ValidationIssue HTMLContentIssue(object arg0, object arg1) => FromResource("Shared-ValidationIssue-8CACBF8D", nameof(HTMLContentIssue), Globalization.ValidationIssue.HTMLContentIssue, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-CED729F", "CED729F", "Shared", "ValidationIssue", "HTMLOnlyEmailsAreNotSupportedByTheSelectedEmailChannel")]
        public static ValidationIssue HTMLOnlyEmailsAreNotSupportedByTheSelectedEmailChannel() => FromResource("Shared-ValidationIssue-CED729F", nameof(HTMLOnlyEmailsAreNotSupportedByTheSelectedEmailChannel), Globalization.ValidationIssue.HTMLOnlyEmailsAreNotSupportedByTheSelectedEmailChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-40D65E46", "40D65E46", "Shared", "ValidationIssue", "HeaderIssue")]
        public static ValidationIssue HeaderIssue(object arg0) => FromResource("Shared-ValidationIssue-40D65E46", nameof(HeaderIssue), Globalization.ValidationIssue.HeaderIssue, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-589E76E7", "589E76E7", "Shared", "ValidationIssue", "Hierarchy")]
        public static ValidationIssue Hierarchy(object arg0, object arg1) => FromResource("Shared-ValidationIssue-589E76E7", nameof(Hierarchy), Globalization.ValidationIssue.Hierarchy, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-C303148F", "C303148F", "Shared", "ValidationIssue", "Hierarchy0PleaseEnsureAllHierarchiesHaveAName")]
        public static ValidationIssue Hierarchy0PleaseEnsureAllHierarchiesHaveAName(object arg0) => FromResource("Shared-ValidationIssue-C303148F", nameof(Hierarchy0PleaseEnsureAllHierarchiesHaveAName), Globalization.ValidationIssue.Hierarchy0PleaseEnsureAllHierarchiesHaveAName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-5C375EEC", "5C375EEC", "Shared", "ValidationIssue", "Hierarchy0TheHierarchyNameCannotExceed100Characters")]
        public static ValidationIssue Hierarchy0TheHierarchyNameCannotExceed100Characters(object arg0) => FromResource("Shared-ValidationIssue-5C375EEC", nameof(Hierarchy0TheHierarchyNameCannotExceed100Characters), Globalization.ValidationIssue.Hierarchy0TheHierarchyNameCannotExceed100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C9F8AE8A", "C9F8AE8A", "Shared", "ValidationIssue", "Hierarchy0TheHierarchySDescriptionCannotExceed1000Characters")]
        public static ValidationIssue Hierarchy0TheHierarchySDescriptionCannotExceed1000Characters(object arg0) => FromResource("Shared-ValidationIssue-C9F8AE8A", nameof(Hierarchy0TheHierarchySDescriptionCannotExceed1000Characters), Globalization.ValidationIssue.Hierarchy0TheHierarchySDescriptionCannotExceed1000Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8698B8F5", "8698B8F5", "Shared", "ValidationIssue", "IdentityParametersParameterNamesAreNotUnique")]
        public static ValidationIssue IdentityParametersParameterNamesAreNotUnique() => FromResource("Shared-ValidationIssue-8698B8F5", nameof(IdentityParametersParameterNamesAreNotUnique), Globalization.ValidationIssue.IdentityParametersParameterNamesAreNotUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-D6EE2EC2", "D6EE2EC2", "Shared", "ValidationIssue", "IfMultipleQueueActivitiesAreAddedToASingleQueueListener")]
        public static ValidationIssue IfMultipleQueueActivitiesAreAddedToASingleQueueListener() => FromResource("Shared-ValidationIssue-D6EE2EC2", nameof(IfMultipleQueueActivitiesAreAddedToASingleQueueListener), Globalization.ValidationIssue.IfMultipleQueueActivitiesAreAddedToASingleQueueListener);

        [ValidationIssueDisplay("Shared-ValidationIssue-A2558216", "A2558216", "Shared", "ValidationIssue", "IfThereIsAHeaderRowThenSkipLinesMustBeSetToAtLeast1")]
        public static ValidationIssue IfThereIsAHeaderRowThenSkipLinesMustBeSetToAtLeast1() => FromResource("Shared-ValidationIssue-A2558216", nameof(IfThereIsAHeaderRowThenSkipLinesMustBeSetToAtLeast1), Globalization.ValidationIssue.IfThereIsAHeaderRowThenSkipLinesMustBeSetToAtLeast1);

        [ValidationIssueDisplay("Shared-ValidationIssue-126642B3", "126642B3", "Shared", "ValidationIssue", "ImageUsedInEmailContentInTheOfferExceedsTheMaximumEmailImageFileSizeOf2KBWithFormat")]
        public static ValidationIssue ImageUsedInEmailContentInTheOfferExceedsTheMaximumEmailImageFileSizeOf2KBWithFormat(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-126642B3", nameof(ImageUsedInEmailContentInTheOfferExceedsTheMaximumEmailImageFileSizeOf2KBWithFormat), Globalization.ValidationIssue.ImageUsedInEmailContentInTheOfferExceedsTheMaximumEmailImageFileSizeOf2KBWithFormat, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-7D29E76C", "7D29E76C", "Shared", "ValidationIssue", "InputDoesNotExistWithFormat")]
        public static ValidationIssue InputDoesNotExistWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-7D29E76C", nameof(InputDoesNotExistWithFormat), Globalization.ValidationIssue.InputDoesNotExistWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-824867DB", "824867DB", "Shared", "ValidationIssue", "InputSampleNotFoundInParentWithDetail")]
        public static ValidationIssue InputSampleNotFoundInParentWithDetail(object arg0) => FromResource("Shared-ValidationIssue-824867DB", nameof(InputSampleNotFoundInParentWithDetail), Globalization.ValidationIssue.InputSampleNotFoundInParentWithDetail, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-56CE62C4", "56CE62C4", "Shared", "ValidationIssue", "InteractionContains1OrphanedActivity")]
        public static ValidationIssue InteractionContains1OrphanedActivity() => FromResource("Shared-ValidationIssue-56CE62C4", nameof(InteractionContains1OrphanedActivity), Globalization.ValidationIssue.InteractionContains1OrphanedActivity);

        [ValidationIssueDisplay("Shared-ValidationIssue-64A5ADA1", "64A5ADA1", "Shared", "ValidationIssue", "InteractionContainsOrphanedActivities")]
        public static ValidationIssue InteractionContainsOrphanedActivities(object arg0) => FromResource("Shared-ValidationIssue-64A5ADA1", nameof(InteractionContainsOrphanedActivities), Globalization.ValidationIssue.InteractionContainsOrphanedActivities, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2ED84F27", "2ED84F27", "Shared", "ValidationIssue", "InteractionDescriptionMustBeAMaximumOf1000Characters")]
        public static ValidationIssue InteractionDescriptionMustBeAMaximumOf1000Characters() => FromResource("Shared-ValidationIssue-2ED84F27", nameof(InteractionDescriptionMustBeAMaximumOf1000Characters), Globalization.ValidationIssue.InteractionDescriptionMustBeAMaximumOf1000Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-8BB5809F", "8BB5809F", "Shared", "ValidationIssue", "InteractionIsATemplateAndCannotBeUsedWithAWebFormWithFormat")]
        public static ValidationIssue InteractionIsATemplateAndCannotBeUsedWithAWebFormWithFormat(object arg0) => FromResource("Shared-ValidationIssue-8BB5809F", nameof(InteractionIsATemplateAndCannotBeUsedWithAWebFormWithFormat), Globalization.ValidationIssue.InteractionIsATemplateAndCannotBeUsedWithAWebFormWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-45A1DFD6", "45A1DFD6", "Shared", "ValidationIssue", "InteractionNameMustBeAMaximumOf100Characters")]
        public static ValidationIssue InteractionNameMustBeAMaximumOf100Characters() => FromResource("Shared-ValidationIssue-45A1DFD6", nameof(InteractionNameMustBeAMaximumOf100Characters), Globalization.ValidationIssue.InteractionNameMustBeAMaximumOf100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-82292BB2", "82292BB2", "Shared", "ValidationIssue", "InteractionRequiresAName")]
        public static ValidationIssue InteractionRequiresAName() => FromResource("Shared-ValidationIssue-82292BB2", nameof(InteractionRequiresAName), Globalization.ValidationIssue.InteractionRequiresAName);

        [ValidationIssueDisplay("Shared-ValidationIssue-5C8BEEF5", "5C8BEEF5", "Shared", "ValidationIssue", "IssueEncounteredValidatingOfferActivity")]
        public static ValidationIssue IssueEncounteredValidatingOfferActivity(object arg0, object arg1) => FromResource("Shared-ValidationIssue-5C8BEEF5", nameof(IssueEncounteredValidatingOfferActivity), Globalization.ValidationIssue.IssueEncounteredValidatingOfferActivity, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-F0A155D8", "F0A155D8", "Shared", "ValidationIssue", "JoinIsMissingForTheOutboundFilterBetweenAndWithFormat")]
        public static ValidationIssue JoinIsMissingForTheOutboundFilterBetweenAndWithFormat(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-F0A155D8", nameof(JoinIsMissingForTheOutboundFilterBetweenAndWithFormat), Globalization.ValidationIssue.JoinIsMissingForTheOutboundFilterBetweenAndWithFormat, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-E21FCC2F", "E21FCC2F", "Shared", "ValidationIssue", "KeyValueMustBeAStringNoMoreThan100CharactersInLength")]
        public static ValidationIssue KeyValueMustBeAStringNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-E21FCC2F", nameof(KeyValueMustBeAStringNoMoreThan100CharactersInLength), Globalization.ValidationIssue.KeyValueMustBeAStringNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-32E32F6A", "32E32F6A", "Shared", "ValidationIssue", "KeywordsAreNotSupportedByTheSelectedSMSChannel")]
        public static ValidationIssue KeywordsAreNotSupportedByTheSelectedSMSChannel() => FromResource("Shared-ValidationIssue-32E32F6A", nameof(KeywordsAreNotSupportedByTheSelectedSMSChannel), Globalization.ValidationIssue.KeywordsAreNotSupportedByTheSelectedSMSChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-916610C2", "916610C2", "Shared", "ValidationIssue", "LandingPageContainsButtonSThatAreNotValidInALandingPage")]
        public static ValidationIssue LandingPageContainsButtonSThatAreNotValidInALandingPage() => FromResource("Shared-ValidationIssue-916610C2", nameof(LandingPageContainsButtonSThatAreNotValidInALandingPage), Globalization.ValidationIssue.LandingPageContainsButtonSThatAreNotValidInALandingPage);

        [ValidationIssueDisplay("Shared-ValidationIssue-28B77AB2", "28B77AB2", "Shared", "ValidationIssue", "LandingPageContainsGoalDrivenAsset")]
        public static ValidationIssue LandingPageContainsGoalDrivenAsset() => FromResource("Shared-ValidationIssue-28B77AB2", nameof(LandingPageContainsGoalDrivenAsset), Globalization.ValidationIssue.LandingPageContainsGoalDrivenAsset);

        [ValidationIssueDisplay("Shared-ValidationIssue-81B83B20", "81B83B20", "Shared", "ValidationIssue", "LandingPageContentCannotContainLinksThatContainDatabaseAttributes")]
        public static ValidationIssue LandingPageContentCannotContainLinksThatContainDatabaseAttributes() => FromResource("Shared-ValidationIssue-81B83B20", nameof(LandingPageContentCannotContainLinksThatContainDatabaseAttributes), Globalization.ValidationIssue.LandingPageContentCannotContainLinksThatContainDatabaseAttributes);

        [ValidationIssueDisplay("Shared-ValidationIssue-9852EB08", "9852EB08", "Shared", "ValidationIssue", "LandingPageFileNameExceeds100CharactersInLength")]
        public static ValidationIssue LandingPageFileNameExceeds100CharactersInLength() => FromResource("Shared-ValidationIssue-9852EB08", nameof(LandingPageFileNameExceeds100CharactersInLength), Globalization.ValidationIssue.LandingPageFileNameExceeds100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-1C7D31AF", "1C7D31AF", "Shared", "ValidationIssue", "LandingPageFileNameIsMissing")]
        public static ValidationIssue LandingPageFileNameIsMissing() => FromResource("Shared-ValidationIssue-1C7D31AF", nameof(LandingPageFileNameIsMissing), Globalization.ValidationIssue.LandingPageFileNameIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-5F4F08F", "5F4F08F", "Shared", "ValidationIssue", "LandingPageHtmlTemplateShouldNotContainTheHtmlBodyTag")]
        public static ValidationIssue LandingPageHtmlTemplateShouldNotContainTheHtmlBodyTag() => FromResource("Shared-ValidationIssue-5F4F08F", nameof(LandingPageHtmlTemplateShouldNotContainTheHtmlBodyTag), Globalization.ValidationIssue.LandingPageHtmlTemplateShouldNotContainTheHtmlBodyTag);

        [ValidationIssueDisplay("Shared-ValidationIssue-A73BC84B", "A73BC84B", "Shared", "ValidationIssue", "LinkedOrganizationNodeIsAChildOfLinkedNode")]
        public static ValidationIssue LinkedOrganizationNodeIsAChildOfLinkedNode(object arg0, object arg1) => FromResource("Shared-ValidationIssue-A73BC84B", nameof(LinkedOrganizationNodeIsAChildOfLinkedNode), Globalization.ValidationIssue.LinkedOrganizationNodeIsAChildOfLinkedNode, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-8175036A", "8175036A", "Shared", "ValidationIssue", "ListAssetsWithNoWeightOverrideAreNotLeftWithAnyAllocation")]
        public static ValidationIssue ListAssetsWithNoWeightOverrideAreNotLeftWithAnyAllocation() => FromResource("Shared-ValidationIssue-8175036A", nameof(ListAssetsWithNoWeightOverrideAreNotLeftWithAnyAllocation), Globalization.ValidationIssue.ListAssetsWithNoWeightOverrideAreNotLeftWithAnyAllocation);

        [ValidationIssueDisplay("Shared-ValidationIssue-C2D892FF", "C2D892FF", "Shared", "ValidationIssue", "ListDoesNotContainAnyAttributes")]
        public static ValidationIssue ListDoesNotContainAnyAttributes(object arg0) => FromResource("Shared-ValidationIssue-C2D892FF", nameof(ListDoesNotContainAnyAttributes), Globalization.ValidationIssue.ListDoesNotContainAnyAttributes, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F69C7ED2", "F69C7ED2", "Shared", "ValidationIssue", "MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering")]
        public static ValidationIssue MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering(object arg0) => FromResource("Shared-ValidationIssue-F69C7ED2", nameof(MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering), Globalization.ValidationIssue.MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-3C98EA98", "3C98EA98", "Shared", "ValidationIssue", "MakeSureAllSamplingOrderAttributesAreSourcedFromTheSameNoSQLDatabase")]
        public static ValidationIssue MakeSureAllSamplingOrderAttributesAreSourcedFromTheSameNoSQLDatabase(object arg0) => FromResource("Shared-ValidationIssue-3C98EA98", nameof(MakeSureAllSamplingOrderAttributesAreSourcedFromTheSameNoSQLDatabase), Globalization.ValidationIssue.MakeSureAllSamplingOrderAttributesAreSourcedFromTheSameNoSQLDatabase, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-50F94A82", "50F94A82", "Shared", "ValidationIssue", "MakeSureAllSamplingOrderAttributesHaveBeenConfigured")]
        public static ValidationIssue MakeSureAllSamplingOrderAttributesHaveBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-50F94A82", nameof(MakeSureAllSamplingOrderAttributesHaveBeenConfigured), Globalization.ValidationIssue.MakeSureAllSamplingOrderAttributesHaveBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-245DCD56", "245DCD56", "Shared", "ValidationIssue", "MasterKeyAlternativeNamesNamesAreNotUnique")]
        public static ValidationIssue MasterKeyAlternativeNamesNamesAreNotUnique() => FromResource("Shared-ValidationIssue-245DCD56", nameof(MasterKeyAlternativeNamesNamesAreNotUnique), Globalization.ValidationIssue.MasterKeyAlternativeNamesNamesAreNotUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-8FCB0A6B", "8FCB0A6B", "Shared", "ValidationIssue", "MaximumDaysOffsetPermittedIs999")]
        public static ValidationIssue MaximumDaysOffsetPermittedIs999() => FromResource("Shared-ValidationIssue-8FCB0A6B", nameof(MaximumDaysOffsetPermittedIs999), Globalization.ValidationIssue.MaximumDaysOffsetPermittedIs999);

        [ValidationIssueDisplay("Shared-ValidationIssue-11C351A0", "11C351A0", "Shared", "ValidationIssue", "MaximumLengthForThePageTitleIs100Characters")]
        public static ValidationIssue MaximumLengthForThePageTitleIs100Characters() => FromResource("Shared-ValidationIssue-11C351A0", nameof(MaximumLengthForThePageTitleIs100Characters), Globalization.ValidationIssue.MaximumLengthForThePageTitleIs100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-4A5AC9F7", "4A5AC9F7", "Shared", "ValidationIssue", "MaximumLengthOfABandNameIs100Characters")]
        public static ValidationIssue MaximumLengthOfABandNameIs100Characters() => FromResource("Shared-ValidationIssue-4A5AC9F7", nameof(MaximumLengthOfABandNameIs100Characters), Globalization.ValidationIssue.MaximumLengthOfABandNameIs100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-AA277DE8", "AA277DE8", "Shared", "ValidationIssue", "MaximumLengthOfClientNameIs100Characters")]
        public static ValidationIssue MaximumLengthOfClientNameIs100Characters(object arg0) => FromResource("Shared-ValidationIssue-AA277DE8", nameof(MaximumLengthOfClientNameIs100Characters), Globalization.ValidationIssue.MaximumLengthOfClientNameIs100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2E286A44", "2E286A44", "Shared", "ValidationIssue", "MaximumLengthOfUserFullNameNameIs256Characters")]
        public static ValidationIssue MaximumLengthOfUserFullNameNameIs256Characters(object arg0) => FromResource("Shared-ValidationIssue-2E286A44", nameof(MaximumLengthOfUserFullNameNameIs256Characters), Globalization.ValidationIssue.MaximumLengthOfUserFullNameNameIs256Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6BE1244A", "6BE1244A", "Shared", "ValidationIssue", "MaximumLengthOfUsernameIs256Characters")]
        public static ValidationIssue MaximumLengthOfUsernameIs256Characters(object arg0) => FromResource("Shared-ValidationIssue-6BE1244A", nameof(MaximumLengthOfUsernameIs256Characters), Globalization.ValidationIssue.MaximumLengthOfUsernameIs256Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-634F438A", "634F438A", "Shared", "ValidationIssue", "MaximumNumberOfDistributionKeysAllowed")]
        public static ValidationIssue MaximumNumberOfDistributionKeysAllowed() => FromResource("Shared-ValidationIssue-634F438A", nameof(MaximumNumberOfDistributionKeysAllowed), Globalization.ValidationIssue.MaximumNumberOfDistributionKeysAllowed);

        [ValidationIssueDisplay("Shared-ValidationIssue-C17A43FA", "C17A43FA", "Shared", "ValidationIssue", "MemcachedCacheProviderSettingsIsMissingAValueForSectionName")]
        public static ValidationIssue MemcachedCacheProviderSettingsIsMissingAValueForSectionName() => FromResource("Shared-ValidationIssue-C17A43FA", nameof(MemcachedCacheProviderSettingsIsMissingAValueForSectionName), Globalization.ValidationIssue.MemcachedCacheProviderSettingsIsMissingAValueForSectionName);

        [ValidationIssueDisplay("Shared-ValidationIssue-4A389B95", "4A389B95", "Shared", "ValidationIssue", "MessageListIsNotValidWithFormat")]
        public static ValidationIssue MessageListIsNotValidWithFormat(object arg0) => FromResource("Shared-ValidationIssue-4A389B95", nameof(MessageListIsNotValidWithFormat), Globalization.ValidationIssue.MessageListIsNotValidWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C8A8BA76", "C8A8BA76", "Shared", "ValidationIssue", "MessageWillNeverBeReachedDueToPrecedingMessages")]
        public static ValidationIssue MessageWillNeverBeReachedDueToPrecedingMessages(object arg0) => FromResource("Shared-ValidationIssue-C8A8BA76", nameof(MessageWillNeverBeReachedDueToPrecedingMessages), Globalization.ValidationIssue.MessageWillNeverBeReachedDueToPrecedingMessages, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-3E6A6CCE", "3E6A6CCE", "Shared", "ValidationIssue", "MetadataFieldMustBeProvidedWithAValueWith3Args")]
        public static ValidationIssue MetadataFieldMustBeProvidedWithAValueWith3Args(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-3E6A6CCE", nameof(MetadataFieldMustBeProvidedWithAValueWith3Args), Globalization.ValidationIssue.MetadataFieldMustBeProvidedWithAValueWith3Args, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-9A67D6F9", "9A67D6F9", "Shared", "ValidationIssue", "MetadataFieldMustBeProvidedWithAValueWithFormat")]
        public static ValidationIssue MetadataFieldMustBeProvidedWithAValueWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-9A67D6F9", nameof(MetadataFieldMustBeProvidedWithAValueWithFormat), Globalization.ValidationIssue.MetadataFieldMustBeProvidedWithAValueWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-FEE0A52A", "FEE0A52A", "Shared", "ValidationIssue", "MinimumContactDateMustBeTheSameAsOrBeforeTheMaximumContactDate")]
        public static ValidationIssue MinimumContactDateMustBeTheSameAsOrBeforeTheMaximumContactDate() => FromResource("Shared-ValidationIssue-FEE0A52A", nameof(MinimumContactDateMustBeTheSameAsOrBeforeTheMaximumContactDate), Globalization.ValidationIssue.MinimumContactDateMustBeTheSameAsOrBeforeTheMaximumContactDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-6150D667", "6150D667", "Shared", "ValidationIssue", "NORTALIAAuthenticationTokenNotProvided")]
        public static ValidationIssue NORTALIAAuthenticationTokenNotProvided() => FromResource("Shared-ValidationIssue-6150D667", nameof(NORTALIAAuthenticationTokenNotProvided), Globalization.ValidationIssue.NORTALIAAuthenticationTokenNotProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-8986EFF9", "8986EFF9", "Shared", "ValidationIssue", "NameContainsIllegalCharactersWithFormat")]
        public static ValidationIssue NameContainsIllegalCharactersWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-8986EFF9", nameof(NameContainsIllegalCharactersWithFormat), Globalization.ValidationIssue.NameContainsIllegalCharactersWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-651502B1", "651502B1", "Shared", "ValidationIssue", "NameExceeds100Characters")]
        public static ValidationIssue NameExceeds100Characters() => FromResource("Shared-ValidationIssue-651502B1", nameof(NameExceeds100Characters), Globalization.ValidationIssue.NameExceeds100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-10669AB6", "10669AB6", "Shared", "ValidationIssue", "NameExceeds100CharactersInLength")]
        public static ValidationIssue NameExceeds100CharactersInLength() => FromResource("Shared-ValidationIssue-10669AB6", nameof(NameExceeds100CharactersInLength), Globalization.ValidationIssue.NameExceeds100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-A7E14E8E", "A7E14E8E", "Shared", "ValidationIssue", "NameHasNotBeenConfigured")]
        public static ValidationIssue NameHasNotBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-A7E14E8E", nameof(NameHasNotBeenConfigured), Globalization.ValidationIssue.NameHasNotBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-AE75C3B5", "AE75C3B5", "Shared", "ValidationIssue", "NameIsNotConfiguredWithFormat")]
        public static ValidationIssue NameIsNotConfiguredWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-AE75C3B5", nameof(NameIsNotConfiguredWithFormat), Globalization.ValidationIssue.NameIsNotConfiguredWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-D8789417", "D8789417", "Shared", "ValidationIssue", "NameIsNotProvided")]
        public static ValidationIssue NameIsNotProvided(object arg0) => FromResource("Shared-ValidationIssue-D8789417", nameof(NameIsNotProvided), Globalization.ValidationIssue.NameIsNotProvided, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-82F4189F", "82F4189F", "Shared", "ValidationIssue", "NameMayBeMaximumOf100Characters")]
        public static ValidationIssue NameMayBeMaximumOf100Characters(object arg0) => FromResource("Shared-ValidationIssue-82F4189F", nameof(NameMayBeMaximumOf100Characters), Globalization.ValidationIssue.NameMayBeMaximumOf100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8ADF2D76", "8ADF2D76", "Shared", "ValidationIssue", "NameMustBeAMaximumOf100Characters")]
        public static ValidationIssue NameMustBeAMaximumOf100Characters(object arg0) => FromResource("Shared-ValidationIssue-8ADF2D76", nameof(NameMustBeAMaximumOf100Characters), Globalization.ValidationIssue.NameMustBeAMaximumOf100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-44E27E59", "44E27E59", "Shared", "ValidationIssue", "NameMustBeMaximumOf100Characters")]
        public static ValidationIssue NameMustBeMaximumOf100Characters(object arg0, object arg1) => FromResource("Shared-ValidationIssue-44E27E59", nameof(NameMustBeMaximumOf100Characters), Globalization.ValidationIssue.NameMustBeMaximumOf100Characters, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-C40262CE", "C40262CE", "Shared", "ValidationIssue", "NameMustBeUnique")]
        public static ValidationIssue NameMustBeUnique(object arg0) => FromResource("Shared-ValidationIssue-C40262CE", nameof(NameMustBeUnique), Globalization.ValidationIssue.NameMustBeUnique, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-89155CFF", "89155CFF", "Shared", "ValidationIssue", "NameShouldBeAMaximumOf50CharactersWithFormat")]
        public static ValidationIssue NameShouldBeAMaximumOf50CharactersWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-89155CFF", nameof(NameShouldBeAMaximumOf50CharactersWithFormat), Globalization.ValidationIssue.NameShouldBeAMaximumOf50CharactersWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-E5F4B30C", "E5F4B30C", "Shared", "ValidationIssue", "NameStartsWithANumericValueWithFormat")]
        public static ValidationIssue NameStartsWithANumericValueWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-E5F4B30C", nameof(NameStartsWithANumericValueWithFormat), Globalization.ValidationIssue.NameStartsWithANumericValueWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-3E71FACF", "3E71FACF", "Shared", "ValidationIssue", "NamesCannotExceed100CharactersInLength")]
        public static ValidationIssue NamesCannotExceed100CharactersInLength() => FromResource("Shared-ValidationIssue-3E71FACF", nameof(NamesCannotExceed100CharactersInLength), Globalization.ValidationIssue.NamesCannotExceed100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-440998F5", "440998F5", "Shared", "ValidationIssue", "NestedContentWithFormat")]
        public static ValidationIssue NestedContentWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-440998F5", nameof(NestedContentWithFormat), Globalization.ValidationIssue.NestedContentWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-90C21083", "90C21083", "Shared", "ValidationIssue", "NoAccountUserNameHasBeenProvided")]
        public static ValidationIssue NoAccountUserNameHasBeenProvided(object arg0) => FromResource("Shared-ValidationIssue-90C21083", nameof(NoAccountUserNameHasBeenProvided), Globalization.ValidationIssue.NoAccountUserNameHasBeenProvided, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-614FD7A0", "614FD7A0", "Shared", "ValidationIssue", "NoActivitiesHaveBeenConfiguredForTheActivityStateTrigger")]
        public static ValidationIssue NoActivitiesHaveBeenConfiguredForTheActivityStateTrigger() => FromResource("Shared-ValidationIssue-614FD7A0", nameof(NoActivitiesHaveBeenConfiguredForTheActivityStateTrigger), Globalization.ValidationIssue.NoActivitiesHaveBeenConfiguredForTheActivityStateTrigger);

        [ValidationIssueDisplay("Shared-ValidationIssue-2BA20555", "2BA20555", "Shared", "ValidationIssue", "NoAppleNotificationBodyHasBeenProvided")]
        public static ValidationIssue NoAppleNotificationBodyHasBeenProvided() => FromResource("Shared-ValidationIssue-2BA20555", nameof(NoAppleNotificationBodyHasBeenProvided), Globalization.ValidationIssue.NoAppleNotificationBodyHasBeenProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-84A533AE", "84A533AE", "Shared", "ValidationIssue", "NoAttributesHaveBeenAddedToTheExportTemplate")]
        public static ValidationIssue NoAttributesHaveBeenAddedToTheExportTemplate() => FromResource("Shared-ValidationIssue-84A533AE", nameof(NoAttributesHaveBeenAddedToTheExportTemplate), Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate);

        [ValidationIssueDisplay("Shared-ValidationIssue-5E7A8E8A", "5E7A8E8A", "Shared", "ValidationIssue", "NoAudienceDefinitionHasBeenChosen")]
        public static ValidationIssue NoAudienceDefinitionHasBeenChosen() => FromResource("Shared-ValidationIssue-5E7A8E8A", nameof(NoAudienceDefinitionHasBeenChosen), Globalization.ValidationIssue.NoAudienceDefinitionHasBeenChosen);

        [ValidationIssueDisplay("Shared-ValidationIssue-754107B8", "754107B8", "Shared", "ValidationIssue", "NoAudienceDefinitionHasBeenConfigured")]
        public static ValidationIssue NoAudienceDefinitionHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-754107B8", nameof(NoAudienceDefinitionHasBeenConfigured), Globalization.ValidationIssue.NoAudienceDefinitionHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-3692895F", "3692895F", "Shared", "ValidationIssue", "NoAudienceDefinitionHasBeenSelected")]
        public static ValidationIssue NoAudienceDefinitionHasBeenSelected() => FromResource("Shared-ValidationIssue-3692895F", nameof(NoAudienceDefinitionHasBeenSelected), Globalization.ValidationIssue.NoAudienceDefinitionHasBeenSelected);

        [ValidationIssueDisplay("Shared-ValidationIssue-BC31AB8B", "BC31AB8B", "Shared", "ValidationIssue", "NoAudienceHasBeenConfigured")]
        public static ValidationIssue NoAudienceHasBeenConfigured() => FromResource("Shared-ValidationIssue-BC31AB8B", nameof(NoAudienceHasBeenConfigured), Globalization.ValidationIssue.NoAudienceHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-50FBC730", "50FBC730", "Shared", "ValidationIssue", "NoAudienceHasBeenConfiguredWithName")]
        public static ValidationIssue NoAudienceHasBeenConfiguredWithName(object arg0) => FromResource("Shared-ValidationIssue-50FBC730", nameof(NoAudienceHasBeenConfiguredWithName), Globalization.ValidationIssue.NoAudienceHasBeenConfiguredWithName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-745FA44D", "745FA44D", "Shared", "ValidationIssue", "NoBandsHaveBeenConfigured")]
        public static ValidationIssue NoBandsHaveBeenConfigured() => FromResource("Shared-ValidationIssue-745FA44D", nameof(NoBandsHaveBeenConfigured), Globalization.ValidationIssue.NoBandsHaveBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-94FBB46E", "94FBB46E", "Shared", "ValidationIssue", "NoCascadeDefinitionHasBeenConfigured")]
        public static ValidationIssue NoCascadeDefinitionHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-94FBB46E", nameof(NoCascadeDefinitionHasBeenConfigured), Globalization.ValidationIssue.NoCascadeDefinitionHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C853D213", "C853D213", "Shared", "ValidationIssue", "NoCellListHasBeenChosen")]
        public static ValidationIssue NoCellListHasBeenChosen(object arg0) => FromResource("Shared-ValidationIssue-C853D213", nameof(NoCellListHasBeenChosen), Globalization.ValidationIssue.NoCellListHasBeenChosen, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-9BBF5B5E", "9BBF5B5E", "Shared", "ValidationIssue", "NoChannelHasBeenConfigured")]
        public static ValidationIssue NoChannelHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-9BBF5B5E", nameof(NoChannelHasBeenConfigured), Globalization.ValidationIssue.NoChannelHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-61E62187", "61E62187", "Shared", "ValidationIssue", "NoChannelsHaveBeenConfigured")]
        public static ValidationIssue NoChannelsHaveBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-61E62187", nameof(NoChannelsHaveBeenConfigured), Globalization.ValidationIssue.NoChannelsHaveBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-EE54FEC4", "EE54FEC4", "Shared", "ValidationIssue", "NoChannelsHaveBeenSelected")]
        public static ValidationIssue NoChannelsHaveBeenSelected() => FromResource("Shared-ValidationIssue-EE54FEC4", nameof(NoChannelsHaveBeenSelected), Globalization.ValidationIssue.NoChannelsHaveBeenSelected);

        [ValidationIssueDisplay("Shared-ValidationIssue-5E6A7C46", "5E6A7C46", "Shared", "ValidationIssue", "NoContactDateRangeHasBeenConfigured")]
        public static ValidationIssue NoContactDateRangeHasBeenConfigured() => FromResource("Shared-ValidationIssue-5E6A7C46", nameof(NoContactDateRangeHasBeenConfigured), Globalization.ValidationIssue.NoContactDateRangeHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-55884019", "55884019", "Shared", "ValidationIssue", "NoContentHasBeenProvided")]
        public static ValidationIssue NoContentHasBeenProvided(object arg0) => FromResource("Shared-ValidationIssue-55884019", nameof(NoContentHasBeenProvided), Globalization.ValidationIssue.NoContentHasBeenProvided, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-195972B8", "195972B8", "Shared", "ValidationIssue", "NoDataInputHasBeenConfiguredWithFormat")]
        public static ValidationIssue NoDataInputHasBeenConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-195972B8", nameof(NoDataInputHasBeenConfiguredWithFormat), Globalization.ValidationIssue.NoDataInputHasBeenConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-3796976F", "3796976F", "Shared", "ValidationIssue", "NoDataSelectedForExport")]
        public static ValidationIssue NoDataSelectedForExport() => FromResource("Shared-ValidationIssue-3796976F", nameof(NoDataSelectedForExport), Globalization.ValidationIssue.NoDataSelectedForExport);

        [ValidationIssueDisplay("Shared-ValidationIssue-9FB5BA95", "9FB5BA95", "Shared", "ValidationIssue", "NoDecisionRuleHasBeenConfigured")]
        public static ValidationIssue NoDecisionRuleHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-9FB5BA95", nameof(NoDecisionRuleHasBeenConfigured), Globalization.ValidationIssue.NoDecisionRuleHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2F657722", "2F657722", "Shared", "ValidationIssue", "NoDefaultPublishLocationHasBeenHasBeenConfigured")]
        public static ValidationIssue NoDefaultPublishLocationHasBeenHasBeenConfigured() => FromResource("Shared-ValidationIssue-2F657722", nameof(NoDefaultPublishLocationHasBeenHasBeenConfigured), Globalization.ValidationIssue.NoDefaultPublishLocationHasBeenHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-BEA75FF3", "BEA75FF3", "Shared", "ValidationIssue", "NoDelimiterHasBeenProvided")]
        public static ValidationIssue NoDelimiterHasBeenProvided() => FromResource("Shared-ValidationIssue-BEA75FF3", nameof(NoDelimiterHasBeenProvided), Globalization.ValidationIssue.NoDelimiterHasBeenProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-BD8542DD", "BD8542DD", "Shared", "ValidationIssue", "NoDeliveryMethodsHaveBeenAddedToTheOffer")]
        public static ValidationIssue NoDeliveryMethodsHaveBeenAddedToTheOffer() => FromResource("Shared-ValidationIssue-BD8542DD", nameof(NoDeliveryMethodsHaveBeenAddedToTheOffer), Globalization.ValidationIssue.NoDeliveryMethodsHaveBeenAddedToTheOffer);

        [ValidationIssueDisplay("Shared-ValidationIssue-CE208606", "CE208606", "Shared", "ValidationIssue", "NoDisplayNameHasBeenSpecifiedForReportParameter0")]
        public static ValidationIssue NoDisplayNameHasBeenSpecifiedForReportParameter0(object arg0) => FromResource("Shared-ValidationIssue-CE208606", nameof(NoDisplayNameHasBeenSpecifiedForReportParameter0), Globalization.ValidationIssue.NoDisplayNameHasBeenSpecifiedForReportParameter0, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A381DE05", "A381DE05", "Shared", "ValidationIssue", "NoDocumentDefinitionHasBeenConfigured")]
        public static ValidationIssue NoDocumentDefinitionHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-A381DE05", nameof(NoDocumentDefinitionHasBeenConfigured), Globalization.ValidationIssue.NoDocumentDefinitionHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7A375235", "7A375235", "Shared", "ValidationIssue", "NoDocumentDefinitionHasBeenConfiguredWithNoFormat")]
        public static ValidationIssue NoDocumentDefinitionHasBeenConfiguredWithNoFormat() => FromResource("Shared-ValidationIssue-7A375235", nameof(NoDocumentDefinitionHasBeenConfiguredWithNoFormat), Globalization.ValidationIssue.NoDocumentDefinitionHasBeenConfiguredWithNoFormat);

        [ValidationIssueDisplay("Shared-ValidationIssue-570CB70F", "570CB70F", "Shared", "ValidationIssue", "NoEditableCellsAreDefinedInTheHTMLContent")]
        public static ValidationIssue NoEditableCellsAreDefinedInTheHTMLContent() => FromResource("Shared-ValidationIssue-570CB70F", nameof(NoEditableCellsAreDefinedInTheHTMLContent), Globalization.ValidationIssue.NoEditableCellsAreDefinedInTheHTMLContent);

        [ValidationIssueDisplay("Shared-ValidationIssue-B7F62B80", "B7F62B80", "Shared", "ValidationIssue", "NoEmailAddressHasBeenConfiguredForThisChannelOrOffer")]
        public static ValidationIssue NoEmailAddressHasBeenConfiguredForThisChannelOrOffer() => FromResource("Shared-ValidationIssue-B7F62B80", nameof(NoEmailAddressHasBeenConfiguredForThisChannelOrOffer), Globalization.ValidationIssue.NoEmailAddressHasBeenConfiguredForThisChannelOrOffer);

        [ValidationIssueDisplay("Shared-ValidationIssue-933E787A", "933E787A", "Shared", "ValidationIssue", "NoEmailAddressHasBeenProvided")]
        public static ValidationIssue NoEmailAddressHasBeenProvided() => FromResource("Shared-ValidationIssue-933E787A", nameof(NoEmailAddressHasBeenProvided), Globalization.ValidationIssue.NoEmailAddressHasBeenProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-B119D7B1", "B119D7B1", "Shared", "ValidationIssue", "NoExportFolderSpecified")]
        public static ValidationIssue NoExportFolderSpecified() => FromResource("Shared-ValidationIssue-B119D7B1", nameof(NoExportFolderSpecified), Globalization.ValidationIssue.NoExportFolderSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-957292F7", "957292F7", "Shared", "ValidationIssue", "NoExportTemplateHasBeenConfigured")]
        public static ValidationIssue NoExportTemplateHasBeenConfigured() => FromResource("Shared-ValidationIssue-957292F7", nameof(NoExportTemplateHasBeenConfigured), Globalization.ValidationIssue.NoExportTemplateHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-9B03D8A9", "9B03D8A9", "Shared", "ValidationIssue", "NoExportTemplateHasBeenSpecified")]
        public static ValidationIssue NoExportTemplateHasBeenSpecified() => FromResource("Shared-ValidationIssue-9B03D8A9", nameof(NoExportTemplateHasBeenSpecified), Globalization.ValidationIssue.NoExportTemplateHasBeenSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-DDBDEAF7", "DDBDEAF7", "Shared", "ValidationIssue", "NoExternalContentProviderHasBeenSelected")]
        public static ValidationIssue NoExternalContentProviderHasBeenSelected() => FromResource("Shared-ValidationIssue-DDBDEAF7", nameof(NoExternalContentProviderHasBeenSelected), Globalization.ValidationIssue.NoExternalContentProviderHasBeenSelected);

        [ValidationIssueDisplay("Shared-ValidationIssue-CE2C5A2C", "CE2C5A2C", "Shared", "ValidationIssue", "NoFTPDetailsHaveBeenSelected")]
        public static ValidationIssue NoFTPDetailsHaveBeenSelected() => FromResource("Shared-ValidationIssue-CE2C5A2C", nameof(NoFTPDetailsHaveBeenSelected), Globalization.ValidationIssue.NoFTPDetailsHaveBeenSelected);

        [ValidationIssueDisplay("Shared-ValidationIssue-1F1C2A6C", "1F1C2A6C", "Shared", "ValidationIssue", "NoFacebookMessengerNotificationBodyHasBeenProvided")]
        public static ValidationIssue NoFacebookMessengerNotificationBodyHasBeenProvided() => FromResource("Shared-ValidationIssue-1F1C2A6C", nameof(NoFacebookMessengerNotificationBodyHasBeenProvided), Globalization.ValidationIssue.NoFacebookMessengerNotificationBodyHasBeenProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-E0D8E3A8", "E0D8E3A8", "Shared", "ValidationIssue", "NoFacebookPageHasBeenConfigured")]
        public static ValidationIssue NoFacebookPageHasBeenConfigured() => FromResource("Shared-ValidationIssue-E0D8E3A8", nameof(NoFacebookPageHasBeenConfigured), Globalization.ValidationIssue.NoFacebookPageHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-B1F46815", "B1F46815", "Shared", "ValidationIssue", "NoFieldNameHasBeenProvided")]
        public static ValidationIssue NoFieldNameHasBeenProvided(object arg0, object arg1) => FromResource("Shared-ValidationIssue-B1F46815", nameof(NoFieldNameHasBeenProvided), Globalization.ValidationIssue.NoFieldNameHasBeenProvided, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-D2AB6288", "D2AB6288", "Shared", "ValidationIssue", "NoFileApproverHasBeenAssigned")]
        public static ValidationIssue NoFileApproverHasBeenAssigned() => FromResource("Shared-ValidationIssue-D2AB6288", nameof(NoFileApproverHasBeenAssigned), Globalization.ValidationIssue.NoFileApproverHasBeenAssigned);

        [ValidationIssueDisplay("Shared-ValidationIssue-649E77F", "649E77F", "Shared", "ValidationIssue", "NoFileHasBeenUploaded")]
        public static ValidationIssue NoFileHasBeenUploaded() => FromResource("Shared-ValidationIssue-649E77F", nameof(NoFileHasBeenUploaded), Globalization.ValidationIssue.NoFileHasBeenUploaded);

        [ValidationIssueDisplay("Shared-ValidationIssue-9DC060F8", "9DC060F8", "Shared", "ValidationIssue", "NoFormElementsHaveBeenAdded")]
        public static ValidationIssue NoFormElementsHaveBeenAdded() => FromResource("Shared-ValidationIssue-9DC060F8", nameof(NoFormElementsHaveBeenAdded), Globalization.ValidationIssue.NoFormElementsHaveBeenAdded);

        [ValidationIssueDisplay("Shared-ValidationIssue-C424A8B6", "C424A8B6", "Shared", "ValidationIssue", "NoFormIdentifierHasBeenConfigured")]
        public static ValidationIssue NoFormIdentifierHasBeenConfigured() => FromResource("Shared-ValidationIssue-C424A8B6", nameof(NoFormIdentifierHasBeenConfigured), Globalization.ValidationIssue.NoFormIdentifierHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-5BA98910", "5BA98910", "Shared", "ValidationIssue", "NoFulfillmentStateInputsHaveBeenConfiguredWithFormat")]
        public static ValidationIssue NoFulfillmentStateInputsHaveBeenConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-5BA98910", nameof(NoFulfillmentStateInputsHaveBeenConfiguredWithFormat), Globalization.ValidationIssue.NoFulfillmentStateInputsHaveBeenConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DB64517A", "DB64517A", "Shared", "ValidationIssue", "NoHasBeenProvided")]
        public static ValidationIssue NoHasBeenProvided(object arg0) => FromResource("Shared-ValidationIssue-DB64517A", nameof(NoHasBeenProvided), Globalization.ValidationIssue.NoHasBeenProvided, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-448B91D2", "448B91D2", "Shared", "ValidationIssue", "NoInboundMembershipFilterHasBeenConfigured")]
        public static ValidationIssue NoInboundMembershipFilterHasBeenConfigured() => FromResource("Shared-ValidationIssue-448B91D2", nameof(NoInboundMembershipFilterHasBeenConfigured), Globalization.ValidationIssue.NoInboundMembershipFilterHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-F24ECFD1", "F24ECFD1", "Shared", "ValidationIssue", "NoInputHasBeenConfigured")]
        public static ValidationIssue NoInputHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-F24ECFD1", nameof(NoInputHasBeenConfigured), Globalization.ValidationIssue.NoInputHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-5FD47E62", "5FD47E62", "Shared", "ValidationIssue", "NoInputWorkflowHasBeenBeenConfigured")]
        public static ValidationIssue NoInputWorkflowHasBeenBeenConfigured() => FromResource("Shared-ValidationIssue-5FD47E62", nameof(NoInputWorkflowHasBeenBeenConfigured), Globalization.ValidationIssue.NoInputWorkflowHasBeenBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-A07BC016", "A07BC016", "Shared", "ValidationIssue", "NoKeyHasBeenSelectedWithAnInsertOnlyOrUpdateLoadStrategy")]
        public static ValidationIssue NoKeyHasBeenSelectedWithAnInsertOnlyOrUpdateLoadStrategy() => FromResource("Shared-ValidationIssue-A07BC016", nameof(NoKeyHasBeenSelectedWithAnInsertOnlyOrUpdateLoadStrategy), Globalization.ValidationIssue.NoKeyHasBeenSelectedWithAnInsertOnlyOrUpdateLoadStrategy);

        [ValidationIssueDisplay("Shared-ValidationIssue-65EFDA5C", "65EFDA5C", "Shared", "ValidationIssue", "NoKeyHasBeenSelectedWithDeleteInsertLoadStrategy")]
        public static ValidationIssue NoKeyHasBeenSelectedWithDeleteInsertLoadStrategy() => FromResource("Shared-ValidationIssue-65EFDA5C", nameof(NoKeyHasBeenSelectedWithDeleteInsertLoadStrategy), Globalization.ValidationIssue.NoKeyHasBeenSelectedWithDeleteInsertLoadStrategy);

        [ValidationIssueDisplay("Shared-ValidationIssue-CA02BA59", "CA02BA59", "Shared", "ValidationIssue", "NoManagedListHasBeenSelected")]
        public static ValidationIssue NoManagedListHasBeenSelected(object arg0) => FromResource("Shared-ValidationIssue-CA02BA59", nameof(NoManagedListHasBeenSelected), Globalization.ValidationIssue.NoManagedListHasBeenSelected, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1199365A", "1199365A", "Shared", "ValidationIssue", "NoMessageListHasBeenConfigured")]
        public static ValidationIssue NoMessageListHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-1199365A", nameof(NoMessageListHasBeenConfigured), Globalization.ValidationIssue.NoMessageListHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6169EB71", "6169EB71", "Shared", "ValidationIssue", "NoNameHasBeenProvidedForTheEngagementActivity")]
        public static ValidationIssue NoNameHasBeenProvidedForTheEngagementActivity(object arg0) => FromResource("Shared-ValidationIssue-6169EB71", nameof(NoNameHasBeenProvidedForTheEngagementActivity), Globalization.ValidationIssue.NoNameHasBeenProvidedForTheEngagementActivity, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-301C802A", "301C802A", "Shared", "ValidationIssue", "NoNameHasBeenSpecified")]
        public static ValidationIssue NoNameHasBeenSpecified() => FromResource("Shared-ValidationIssue-301C802A", nameof(NoNameHasBeenSpecified), Globalization.ValidationIssue.NoNameHasBeenSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-7DBC029E", "7DBC029E", "Shared", "ValidationIssue", "NoNameHasBeenSpecifiedForReportParameter")]
        public static ValidationIssue NoNameHasBeenSpecifiedForReportParameter() => FromResource("Shared-ValidationIssue-7DBC029E", nameof(NoNameHasBeenSpecifiedForReportParameter), Globalization.ValidationIssue.NoNameHasBeenSpecifiedForReportParameter);

        [ValidationIssueDisplay("Shared-ValidationIssue-EAB63A26", "EAB63A26", "Shared", "ValidationIssue", "NoNameProvidedForAction")]
        public static ValidationIssue NoNameProvidedForAction(object arg0) => FromResource("Shared-ValidationIssue-EAB63A26", nameof(NoNameProvidedForAction), Globalization.ValidationIssue.NoNameProvidedForAction, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B7B7A136", "B7B7A136", "Shared", "ValidationIssue", "NoNameProvidedForActivityWithFormat")]
        public static ValidationIssue NoNameProvidedForActivityWithFormat(object arg0) => FromResource("Shared-ValidationIssue-B7B7A136", nameof(NoNameProvidedForActivityWithFormat), Globalization.ValidationIssue.NoNameProvidedForActivityWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-4A013E4F", "4A013E4F", "Shared", "ValidationIssue", "NoNameProvidedForBlock")]
        public static ValidationIssue NoNameProvidedForBlock(object arg0) => FromResource("Shared-ValidationIssue-4A013E4F", nameof(NoNameProvidedForBlock), Globalization.ValidationIssue.NoNameProvidedForBlock, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-39D95DF2", "39D95DF2", "Shared", "ValidationIssue", "NoNameProvidedForTemplate")]
        public static ValidationIssue NoNameProvidedForTemplate(object arg0) => FromResource("Shared-ValidationIssue-39D95DF2", nameof(NoNameProvidedForTemplate), Globalization.ValidationIssue.NoNameProvidedForTemplate, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A67BC1DD", "A67BC1DD", "Shared", "ValidationIssue", "NoNameProvidedForWorkflow")]
        public static ValidationIssue NoNameProvidedForWorkflow(object arg0) => FromResource("Shared-ValidationIssue-A67BC1DD", nameof(NoNameProvidedForWorkflow), Globalization.ValidationIssue.NoNameProvidedForWorkflow, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-20C6161B", "20C6161B", "Shared", "ValidationIssue", "NoNamesHaveBeenConfigured")]
        public static ValidationIssue NoNamesHaveBeenConfigured() => FromResource("Shared-ValidationIssue-20C6161B", nameof(NoNamesHaveBeenConfigured), Globalization.ValidationIssue.NoNamesHaveBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-D8890A07", "D8890A07", "Shared", "ValidationIssue", "NoOfferHasBeenConfigured")]
        public static ValidationIssue NoOfferHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-D8890A07", nameof(NoOfferHasBeenConfigured), Globalization.ValidationIssue.NoOfferHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-15B8C150", "15B8C150", "Shared", "ValidationIssue", "NoOfferNameHasBeenConfigured")]
        public static ValidationIssue NoOfferNameHasBeenConfigured() => FromResource("Shared-ValidationIssue-15B8C150", nameof(NoOfferNameHasBeenConfigured), Globalization.ValidationIssue.NoOfferNameHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-944AA432", "944AA432", "Shared", "ValidationIssue", "NoOrderAttributesHaveBeenConfigured")]
        public static ValidationIssue NoOrderAttributesHaveBeenConfigured() => FromResource("Shared-ValidationIssue-944AA432", nameof(NoOrderAttributesHaveBeenConfigured), Globalization.ValidationIssue.NoOrderAttributesHaveBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-E0C44EB5", "E0C44EB5", "Shared", "ValidationIssue", "NoOutboundMembershipFilterHasBeenConfigured")]
        public static ValidationIssue NoOutboundMembershipFilterHasBeenConfigured() => FromResource("Shared-ValidationIssue-E0C44EB5", nameof(NoOutboundMembershipFilterHasBeenConfigured), Globalization.ValidationIssue.NoOutboundMembershipFilterHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-584D2590", "584D2590", "Shared", "ValidationIssue", "NoOuterHTMLTagsFound")]
        public static ValidationIssue NoOuterHTMLTagsFound() => FromResource("Shared-ValidationIssue-584D2590", nameof(NoOuterHTMLTagsFound), Globalization.ValidationIssue.NoOuterHTMLTagsFound);

        [ValidationIssueDisplay("Shared-ValidationIssue-47FB372F", "47FB372F", "Shared", "ValidationIssue", "NoOutputsHaveBeenConfigured")]
        public static ValidationIssue NoOutputsHaveBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-47FB372F", nameof(NoOutputsHaveBeenConfigured), Globalization.ValidationIssue.NoOutputsHaveBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C9176A65", "C9176A65", "Shared", "ValidationIssue", "NoPriorityAttributeHasBeenConfiguredForDeduplication")]
        public static ValidationIssue NoPriorityAttributeHasBeenConfiguredForDeduplication(object arg0) => FromResource("Shared-ValidationIssue-C9176A65", nameof(NoPriorityAttributeHasBeenConfiguredForDeduplication), Globalization.ValidationIssue.NoPriorityAttributeHasBeenConfiguredForDeduplication, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-87C98EEA", "87C98EEA", "Shared", "ValidationIssue", "NoPushNotificationMessageHasBeenProvided")]
        public static ValidationIssue NoPushNotificationMessageHasBeenProvided() => FromResource("Shared-ValidationIssue-87C98EEA", nameof(NoPushNotificationMessageHasBeenProvided), Globalization.ValidationIssue.NoPushNotificationMessageHasBeenProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-D6A40710", "D6A40710", "Shared", "ValidationIssue", "NoRecipientNumberHasBeenConfiguredForThisChannelOrOffer")]
        public static ValidationIssue NoRecipientNumberHasBeenConfiguredForThisChannelOrOffer() => FromResource("Shared-ValidationIssue-D6A40710", nameof(NoRecipientNumberHasBeenConfiguredForThisChannelOrOffer), Globalization.ValidationIssue.NoRecipientNumberHasBeenConfiguredForThisChannelOrOffer);

        [ValidationIssueDisplay("Shared-ValidationIssue-2777D065", "2777D065", "Shared", "ValidationIssue", "NoRedirectLandingPageHasBeenConfigured")]
        public static ValidationIssue NoRedirectLandingPageHasBeenConfigured() => FromResource("Shared-ValidationIssue-2777D065", nameof(NoRedirectLandingPageHasBeenConfigured), Globalization.ValidationIssue.NoRedirectLandingPageHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-770CAFEC", "770CAFEC", "Shared", "ValidationIssue", "NoReportPathHasBeenSpecified")]
        public static ValidationIssue NoReportPathHasBeenSpecified() => FromResource("Shared-ValidationIssue-770CAFEC", nameof(NoReportPathHasBeenSpecified), Globalization.ValidationIssue.NoReportPathHasBeenSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-14F7B9E2", "14F7B9E2", "Shared", "ValidationIssue", "NoSamplingOrderAttributeHasBeenConfiguredForDeduplication")]
        public static ValidationIssue NoSamplingOrderAttributeHasBeenConfiguredForDeduplication(object arg0) => FromResource("Shared-ValidationIssue-14F7B9E2", nameof(NoSamplingOrderAttributeHasBeenConfiguredForDeduplication), Globalization.ValidationIssue.NoSamplingOrderAttributeHasBeenConfiguredForDeduplication, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7B6898F7", "7B6898F7", "Shared", "ValidationIssue", "NoSamplingOrderAttributesHaveBeenConfiguredForTheSplitRule")]
        public static ValidationIssue NoSamplingOrderAttributesHaveBeenConfiguredForTheSplitRule(object arg0) => FromResource("Shared-ValidationIssue-7B6898F7", nameof(NoSamplingOrderAttributesHaveBeenConfiguredForTheSplitRule), Globalization.ValidationIssue.NoSamplingOrderAttributesHaveBeenConfiguredForTheSplitRule, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-28773075", "28773075", "Shared", "ValidationIssue", "NoSelectionRuleHasBeenConfigured")]
        public static ValidationIssue NoSelectionRuleHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-28773075", nameof(NoSelectionRuleHasBeenConfigured), Globalization.ValidationIssue.NoSelectionRuleHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-E122678E", "E122678E", "Shared", "ValidationIssue", "NoServerAddressHasBeenSpecified")]
        public static ValidationIssue NoServerAddressHasBeenSpecified() => FromResource("Shared-ValidationIssue-E122678E", nameof(NoServerAddressHasBeenSpecified), Globalization.ValidationIssue.NoServerAddressHasBeenSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-D6B36770", "D6B36770", "Shared", "ValidationIssue", "NoShareNameHasBeenProvided")]
        public static ValidationIssue NoShareNameHasBeenProvided() => FromResource("Shared-ValidationIssue-D6B36770", nameof(NoShareNameHasBeenProvided), Globalization.ValidationIssue.NoShareNameHasBeenProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-CA90B61A", "CA90B61A", "Shared", "ValidationIssue", "NoSlotsConfigured")]
        public static ValidationIssue NoSlotsConfigured(object arg0) => FromResource("Shared-ValidationIssue-CA90B61A", nameof(NoSlotsConfigured), Globalization.ValidationIssue.NoSlotsConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2A548D35", "2A548D35", "Shared", "ValidationIssue", "NoStartingBlockHasBeenConfiguredFor")]
        public static ValidationIssue NoStartingBlockHasBeenConfiguredFor(object arg0, object arg1) => FromResource("Shared-ValidationIssue-2A548D35", nameof(NoStartingBlockHasBeenConfiguredFor), Globalization.ValidationIssue.NoStartingBlockHasBeenConfiguredFor, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-12FB6250", "12FB6250", "Shared", "ValidationIssue", "NoSubscriberTableColumnHasBeenProvided")]
        public static ValidationIssue NoSubscriberTableColumnHasBeenProvided(object arg0) => FromResource("Shared-ValidationIssue-12FB6250", nameof(NoSubscriberTableColumnHasBeenProvided), Globalization.ValidationIssue.NoSubscriberTableColumnHasBeenProvided, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-3FF5E8C", "3FF5E8C", "Shared", "ValidationIssue", "NoSubscriptionGroupHasBeenConfiguredWithFormat")]
        public static ValidationIssue NoSubscriptionGroupHasBeenConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-3FF5E8C", nameof(NoSubscriptionGroupHasBeenConfiguredWithFormat), Globalization.ValidationIssue.NoSubscriptionGroupHasBeenConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-FED128F", "FED128F", "Shared", "ValidationIssue", "NoSuppressionRulesHaveBeenAdded")]
        public static ValidationIssue NoSuppressionRulesHaveBeenAdded(object arg0) => FromResource("Shared-ValidationIssue-FED128F", nameof(NoSuppressionRulesHaveBeenAdded), Globalization.ValidationIssue.NoSuppressionRulesHaveBeenAdded, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-E6D2736A", "E6D2736A", "Shared", "ValidationIssue", "NoTableNameHasBeenConfigured")]
        public static ValidationIssue NoTableNameHasBeenConfigured() => FromResource("Shared-ValidationIssue-E6D2736A", nameof(NoTableNameHasBeenConfigured), Globalization.ValidationIssue.NoTableNameHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-AFF5B865", "AFF5B865", "Shared", "ValidationIssue", "NoTablePrefixHasBeenConfigured")]
        public static ValidationIssue NoTablePrefixHasBeenConfigured() => FromResource("Shared-ValidationIssue-AFF5B865", nameof(NoTablePrefixHasBeenConfigured), Globalization.ValidationIssue.NoTablePrefixHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-B5E397CB", "B5E397CB", "Shared", "ValidationIssue", "NoTriggerHasBeenConfigured")]
        public static ValidationIssue NoTriggerHasBeenConfigured() => FromResource("Shared-ValidationIssue-B5E397CB", nameof(NoTriggerHasBeenConfigured), Globalization.ValidationIssue.NoTriggerHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-25E14411", "25E14411", "Shared", "ValidationIssue", "NoTriggerHasBeenConfiguredForBlock")]
        public static ValidationIssue NoTriggerHasBeenConfiguredForBlock(object arg0) => FromResource("Shared-ValidationIssue-25E14411", nameof(NoTriggerHasBeenConfiguredForBlock), Globalization.ValidationIssue.NoTriggerHasBeenConfiguredForBlock, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-CAEFBBE1", "CAEFBBE1", "Shared", "ValidationIssue", "NoTweetContentHasBeenConfigured")]
        public static ValidationIssue NoTweetContentHasBeenConfigured() => FromResource("Shared-ValidationIssue-CAEFBBE1", nameof(NoTweetContentHasBeenConfigured), Globalization.ValidationIssue.NoTweetContentHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-535FACD6", "535FACD6", "Shared", "ValidationIssue", "NoTwitterAccountNameHasBeenConfigured")]
        public static ValidationIssue NoTwitterAccountNameHasBeenConfigured() => FromResource("Shared-ValidationIssue-535FACD6", nameof(NoTwitterAccountNameHasBeenConfigured), Globalization.ValidationIssue.NoTwitterAccountNameHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-66E13ABE", "66E13ABE", "Shared", "ValidationIssue", "NoURLHasBeenSpecified")]
        public static ValidationIssue NoURLHasBeenSpecified() => FromResource("Shared-ValidationIssue-66E13ABE", nameof(NoURLHasBeenSpecified), Globalization.ValidationIssue.NoURLHasBeenSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-1B6DCEFA", "1B6DCEFA", "Shared", "ValidationIssue", "NoValidExportPathHasBeenConfigured")]
        public static ValidationIssue NoValidExportPathHasBeenConfigured() => FromResource("Shared-ValidationIssue-1B6DCEFA", nameof(NoValidExportPathHasBeenConfigured), Globalization.ValidationIssue.NoValidExportPathHasBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-E3BCD91C", "E3BCD91C", "Shared", "ValidationIssue", "NoValueHasBeenConfiguredForReportParameter0")]
        public static ValidationIssue NoValueHasBeenConfiguredForReportParameter0(object arg0) => FromResource("Shared-ValidationIssue-E3BCD91C", nameof(NoValueHasBeenConfiguredForReportParameter0), Globalization.ValidationIssue.NoValueHasBeenConfiguredForReportParameter0, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-33A7CFDA", "33A7CFDA", "Shared", "ValidationIssue", "NoWebSiteFolderHasBeenConfiguredForPublishing")]
        public static ValidationIssue NoWebSiteFolderHasBeenConfiguredForPublishing(object arg0) => FromResource("Shared-ValidationIssue-33A7CFDA", nameof(NoWebSiteFolderHasBeenConfiguredForPublishing), Globalization.ValidationIssue.NoWebSiteFolderHasBeenConfiguredForPublishing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-D904C38F", "D904C38F", "Shared", "ValidationIssue", "NoWebSiteFolderHasBeenConfiguredForPublishingTheRedirectLandingPage")]
        public static ValidationIssue NoWebSiteFolderHasBeenConfiguredForPublishingTheRedirectLandingPage() => FromResource("Shared-ValidationIssue-D904C38F", nameof(NoWebSiteFolderHasBeenConfiguredForPublishingTheRedirectLandingPage), Globalization.ValidationIssue.NoWebSiteFolderHasBeenConfiguredForPublishingTheRedirectLandingPage);

        [ValidationIssueDisplay("Shared-ValidationIssue-86CBCD6A", "86CBCD6A", "Shared", "ValidationIssue", "NoWebSiteHasBeenConfiguredForPublishing")]
        public static ValidationIssue NoWebSiteHasBeenConfiguredForPublishing(object arg0) => FromResource("Shared-ValidationIssue-86CBCD6A", nameof(NoWebSiteHasBeenConfiguredForPublishing), Globalization.ValidationIssue.NoWebSiteHasBeenConfiguredForPublishing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F2AA721", "F2AA721", "Shared", "ValidationIssue", "NoWebSiteHasBeenConfiguredForPublishingTheRedirectLandingPage")]
        public static ValidationIssue NoWebSiteHasBeenConfiguredForPublishingTheRedirectLandingPage() => FromResource("Shared-ValidationIssue-F2AA721", nameof(NoWebSiteHasBeenConfiguredForPublishingTheRedirectLandingPage), Globalization.ValidationIssue.NoWebSiteHasBeenConfiguredForPublishingTheRedirectLandingPage);

        [ValidationIssueDisplay("Shared-ValidationIssue-9E7DA8B2", "9E7DA8B2", "Shared", "ValidationIssue", "NoWorkflowHasBeenConfigured")]
        public static ValidationIssue NoWorkflowHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-9E7DA8B2", nameof(NoWorkflowHasBeenConfigured), Globalization.ValidationIssue.NoWorkflowHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-4735B417", "4735B417", "Shared", "ValidationIssue", "Node0ItIsNotPossibleToLinkANodeToAnotherNodeFromTheSameHierarchy")]
        public static ValidationIssue Node0ItIsNotPossibleToLinkANodeToAnotherNodeFromTheSameHierarchy(object arg0) => FromResource("Shared-ValidationIssue-4735B417", nameof(Node0ItIsNotPossibleToLinkANodeToAnotherNodeFromTheSameHierarchy), Globalization.ValidationIssue.Node0ItIsNotPossibleToLinkANodeToAnotherNodeFromTheSameHierarchy, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F2AC2483", "F2AC2483", "Shared", "ValidationIssue", "Node0LinkedNode1IsAChildOfLinkedNode2")]
        public static ValidationIssue Node0LinkedNode1IsAChildOfLinkedNode2(object arg0, object arg1, object arg2) => FromResource("Shared-ValidationIssue-F2AC2483", nameof(Node0LinkedNode1IsAChildOfLinkedNode2), Globalization.ValidationIssue.Node0LinkedNode1IsAChildOfLinkedNode2, arg0, arg1, arg2);

        [ValidationIssueDisplay("Shared-ValidationIssue-910CD0", "910CD0", "Shared", "ValidationIssue", "Node0PleaseEnsureAllNodesHaveAName")]
        public static ValidationIssue Node0PleaseEnsureAllNodesHaveAName(object arg0) => FromResource("Shared-ValidationIssue-910CD0", nameof(Node0PleaseEnsureAllNodesHaveAName), Globalization.ValidationIssue.Node0PleaseEnsureAllNodesHaveAName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F5D6F656", "F5D6F656", "Shared", "ValidationIssue", "Node0TheNodeSDescriptionCannotExceed1000Characters")]
        public static ValidationIssue Node0TheNodeSDescriptionCannotExceed1000Characters(object arg0) => FromResource("Shared-ValidationIssue-F5D6F656", nameof(Node0TheNodeSDescriptionCannotExceed1000Characters), Globalization.ValidationIssue.Node0TheNodeSDescriptionCannotExceed1000Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-847B7E59", "847B7E59", "Shared", "ValidationIssue", "NodeTheNodeSNameCannotExceed100Characters")]
        public static ValidationIssue NodeTheNodeSNameCannotExceed100Characters(object arg0) => FromResource("Shared-ValidationIssue-847B7E59", nameof(NodeTheNodeSNameCannotExceed100Characters), Globalization.ValidationIssue.NodeTheNodeSNameCannotExceed100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-E7E921B4", "E7E921B4", "Shared", "ValidationIssue", "NotAllChannelNamesAreUnique")]
        public static ValidationIssue NotAllChannelNamesAreUnique(object arg0) => FromResource("Shared-ValidationIssue-E7E921B4", nameof(NotAllChannelNamesAreUnique), Globalization.ValidationIssue.NotAllChannelNamesAreUnique, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-92519678", "92519678", "Shared", "ValidationIssue", "NotAllChannelsHaveAName")]
        public static ValidationIssue NotAllChannelsHaveAName(object arg0) => FromResource("Shared-ValidationIssue-92519678", nameof(NotAllChannelsHaveAName), Globalization.ValidationIssue.NotAllChannelsHaveAName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-5D92143F", "5D92143F", "Shared", "ValidationIssue", "NotAllSlotsHaveBeenFilled")]
        public static ValidationIssue NotAllSlotsHaveBeenFilled(object arg0) => FromResource("Shared-ValidationIssue-5D92143F", nameof(NotAllSlotsHaveBeenFilled), Globalization.ValidationIssue.NotAllSlotsHaveBeenFilled, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-73CF811C", "73CF811C", "Shared", "ValidationIssue", "NumberOfEventsForATriggerShouldBeANumberGreaterThanZero")]
        public static ValidationIssue NumberOfEventsForATriggerShouldBeANumberGreaterThanZero() => FromResource("Shared-ValidationIssue-73CF811C", nameof(NumberOfEventsForATriggerShouldBeANumberGreaterThanZero), Globalization.ValidationIssue.NumberOfEventsForATriggerShouldBeANumberGreaterThanZero);

        [ValidationIssueDisplay("Shared-ValidationIssue-F4C9DE4C", "F4C9DE4C", "Shared", "ValidationIssue", "NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero")]
        public static ValidationIssue NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero() => FromResource("Shared-ValidationIssue-F4C9DE4C", nameof(NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero), Globalization.ValidationIssue.NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero);

        [ValidationIssueDisplay("Shared-ValidationIssue-CDC3E982", "CDC3E982", "Shared", "ValidationIssue", "OfferActivityMustDownstreamFromEitherAudienceFullfillmentActivity")]
        public static ValidationIssue OfferActivityMustDownstreamFromEitherAudienceFullfillmentActivity(object arg0) => FromResource("Shared-ValidationIssue-CDC3E982", nameof(OfferActivityMustDownstreamFromEitherAudienceFullfillmentActivity), Globalization.ValidationIssue.OfferActivityMustDownstreamFromEitherAudienceFullfillmentActivity, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-80496F76", "80496F76", "Shared", "ValidationIssue", "OfferBeenConfigured")]
        public static ValidationIssue OfferBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-80496F76", nameof(OfferBeenConfigured), Globalization.ValidationIssue.OfferBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-314B11BC", "314B11BC", "Shared", "ValidationIssue", "OfferDoesNotSupportDeliveryMethod")]
        public static ValidationIssue OfferDoesNotSupportDeliveryMethod(object arg0, object arg1) => FromResource("Shared-ValidationIssue-314B11BC", nameof(OfferDoesNotSupportDeliveryMethod), Globalization.ValidationIssue.OfferDoesNotSupportDeliveryMethod, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-60BEF3D4", "60BEF3D4", "Shared", "ValidationIssue", "OfferFormatIsATemplateAndCannotBeUsedDirectlyInAQueueListenerActivity")]
        public static ValidationIssue OfferFormatIsATemplateAndCannotBeUsedDirectlyInAQueueListenerActivity(object arg0) => FromResource("Shared-ValidationIssue-60BEF3D4", nameof(OfferFormatIsATemplateAndCannotBeUsedDirectlyInAQueueListenerActivity), Globalization.ValidationIssue.OfferFormatIsATemplateAndCannotBeUsedDirectlyInAQueueListenerActivity, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7F365487", "7F365487", "Shared", "ValidationIssue", "OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnActivity")]
        public static ValidationIssue OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnActivity(object arg0) => FromResource("Shared-ValidationIssue-7F365487", nameof(OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnActivity), Globalization.ValidationIssue.OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnActivity, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-9389E2BA", "9389E2BA", "Shared", "ValidationIssue", "OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnEngagementActivity")]
        public static ValidationIssue OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnEngagementActivity(object arg0) => FromResource("Shared-ValidationIssue-9389E2BA", nameof(OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnEngagementActivity), Globalization.ValidationIssue.OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnEngagementActivity, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-55884767", "55884767", "Shared", "ValidationIssue", "OfferHistoryTableContainsIllegalCharacters")]
        public static ValidationIssue OfferHistoryTableContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-55884767", nameof(OfferHistoryTableContainsIllegalCharacters), Globalization.ValidationIssue.OfferHistoryTableContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-CAF392D8", "CAF392D8", "Shared", "ValidationIssue", "OfferHistoryTableMustBeCharactersOrLess")]
        public static ValidationIssue OfferHistoryTableMustBeCharactersOrLess(object arg0) => FromResource("Shared-ValidationIssue-CAF392D8", nameof(OfferHistoryTableMustBeCharactersOrLess), Globalization.ValidationIssue.OfferHistoryTableMustBeCharactersOrLess, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A8219CB", "A8219CB", "Shared", "ValidationIssue", "OfferHistoryTableNameIsBlank")]
        public static ValidationIssue OfferHistoryTableNameIsBlank() => FromResource("Shared-ValidationIssue-A8219CB", nameof(OfferHistoryTableNameIsBlank), Globalization.ValidationIssue.OfferHistoryTableNameIsBlank);

        [ValidationIssueDisplay("Shared-ValidationIssue-A814D244", "A814D244", "Shared", "ValidationIssue", "OfferHistoryTableStartsWithANumericValue")]
        public static ValidationIssue OfferHistoryTableStartsWithANumericValue() => FromResource("Shared-ValidationIssue-A814D244", nameof(OfferHistoryTableStartsWithANumericValue), Globalization.ValidationIssue.OfferHistoryTableStartsWithANumericValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-869B80B8", "869B80B8", "Shared", "ValidationIssue", "OfferIsATemplateAndCannotBeUsedDirectlyInABroadcastActivityWithFormat")]
        public static ValidationIssue OfferIsATemplateAndCannotBeUsedDirectlyInABroadcastActivityWithFormat(object arg0) => FromResource("Shared-ValidationIssue-869B80B8", nameof(OfferIsATemplateAndCannotBeUsedDirectlyInABroadcastActivityWithFormat), Globalization.ValidationIssue.OfferIsATemplateAndCannotBeUsedDirectlyInABroadcastActivityWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8BBF184A", "8BBF184A", "Shared", "ValidationIssue", "OfferIsATemplateAndCannotBeUsedDirectlyInAnOfferActivity")]
        public static ValidationIssue OfferIsATemplateAndCannotBeUsedDirectlyInAnOfferActivity(object arg0) => FromResource("Shared-ValidationIssue-8BBF184A", nameof(OfferIsATemplateAndCannotBeUsedDirectlyInAnOfferActivity), Globalization.ValidationIssue.OfferIsATemplateAndCannotBeUsedDirectlyInAnOfferActivity, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-5566FB75", "5566FB75", "Shared", "ValidationIssue", "OfferIsATemplateAndCannotBeUsedDirectlyWithinAMessageListWithFormat")]
        public static ValidationIssue OfferIsATemplateAndCannotBeUsedDirectlyWithinAMessageListWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-5566FB75", nameof(OfferIsATemplateAndCannotBeUsedDirectlyWithinAMessageListWithFormat), Globalization.ValidationIssue.OfferIsATemplateAndCannotBeUsedDirectlyWithinAMessageListWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-EFD11784", "EFD11784", "Shared", "ValidationIssue", "OneOrMoreAdditionalGoalMeasurementsRequiresALink")]
        public static ValidationIssue OneOrMoreAdditionalGoalMeasurementsRequiresALink() => FromResource("Shared-ValidationIssue-EFD11784", nameof(OneOrMoreAdditionalGoalMeasurementsRequiresALink), Globalization.ValidationIssue.OneOrMoreAdditionalGoalMeasurementsRequiresALink);

        [ValidationIssueDisplay("Shared-ValidationIssue-3E40DF10", "3E40DF10", "Shared", "ValidationIssue", "OneOrMoreAdditionalGoalMeasurementsRequiresAWebForm")]
        public static ValidationIssue OneOrMoreAdditionalGoalMeasurementsRequiresAWebForm() => FromResource("Shared-ValidationIssue-3E40DF10", nameof(OneOrMoreAdditionalGoalMeasurementsRequiresAWebForm), Globalization.ValidationIssue.OneOrMoreAdditionalGoalMeasurementsRequiresAWebForm);

        [ValidationIssueDisplay("Shared-ValidationIssue-1E7C349F", "1E7C349F", "Shared", "ValidationIssue", "OneOrMoreAdditionalGoalMeasurementsRequiresLink")]
        public static ValidationIssue OneOrMoreAdditionalGoalMeasurementsRequiresLink() => FromResource("Shared-ValidationIssue-1E7C349F", nameof(OneOrMoreAdditionalGoalMeasurementsRequiresLink), Globalization.ValidationIssue.OneOrMoreAdditionalGoalMeasurementsRequiresLink);

        [ValidationIssueDisplay("Shared-ValidationIssue-7D74829D", "7D74829D", "Shared", "ValidationIssue", "OneOrMoreAdditionalGoalsHaveANameMoreThan100CharactersInLength")]
        public static ValidationIssue OneOrMoreAdditionalGoalsHaveANameMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-7D74829D", nameof(OneOrMoreAdditionalGoalsHaveANameMoreThan100CharactersInLength), Globalization.ValidationIssue.OneOrMoreAdditionalGoalsHaveANameMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-4D02B69D", "4D02B69D", "Shared", "ValidationIssue", "OneOrMoreAdditionalGoalsRequireAGoalNameToBeConfigured")]
        public static ValidationIssue OneOrMoreAdditionalGoalsRequireAGoalNameToBeConfigured() => FromResource("Shared-ValidationIssue-4D02B69D", nameof(OneOrMoreAdditionalGoalsRequireAGoalNameToBeConfigured), Globalization.ValidationIssue.OneOrMoreAdditionalGoalsRequireAGoalNameToBeConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-24E36A95", "24E36A95", "Shared", "ValidationIssue", "OneOrMoreBlankHtmlStyleOrScriptElementsHaveBeenAdded")]
        public static ValidationIssue OneOrMoreBlankHtmlStyleOrScriptElementsHaveBeenAdded() => FromResource("Shared-ValidationIssue-24E36A95", nameof(OneOrMoreBlankHtmlStyleOrScriptElementsHaveBeenAdded), Globalization.ValidationIssue.OneOrMoreBlankHtmlStyleOrScriptElementsHaveBeenAdded);

        [ValidationIssueDisplay("Shared-ValidationIssue-FE941F34", "FE941F34", "Shared", "ValidationIssue", "OneOrMoreOfTheAdditionalCacheEntriesIsMissingValue")]
        public static ValidationIssue OneOrMoreOfTheAdditionalCacheEntriesIsMissingValue() => FromResource("Shared-ValidationIssue-FE941F34", nameof(OneOrMoreOfTheAdditionalCacheEntriesIsMissingValue), Globalization.ValidationIssue.OneOrMoreOfTheAdditionalCacheEntriesIsMissingValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-A1029009", "A1029009", "Shared", "ValidationIssue", "OneOrMoreOfTheAdditionalKeyEntriesIsMissingValue")]
        public static ValidationIssue OneOrMoreOfTheAdditionalKeyEntriesIsMissingValue() => FromResource("Shared-ValidationIssue-A1029009", nameof(OneOrMoreOfTheAdditionalKeyEntriesIsMissingValue), Globalization.ValidationIssue.OneOrMoreOfTheAdditionalKeyEntriesIsMissingValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-934763E2", "934763E2", "Shared", "ValidationIssue", "OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue() => FromResource("Shared-ValidationIssue-934763E2", nameof(OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-B9E53D3A", "B9E53D3A", "Shared", "ValidationIssue", "OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue() => FromResource("Shared-ValidationIssue-B9E53D3A", nameof(OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-D50354AB", "D50354AB", "Shared", "ValidationIssue", "OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue() => FromResource("Shared-ValidationIssue-D50354AB", nameof(OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-AD1AE8E7", "AD1AE8E7", "Shared", "ValidationIssue", "OneOrMoreOfTheIdentityParametersEntriesIsMissingValue")]
        public static ValidationIssue OneOrMoreOfTheIdentityParametersEntriesIsMissingValue() => FromResource("Shared-ValidationIssue-AD1AE8E7", nameof(OneOrMoreOfTheIdentityParametersEntriesIsMissingValue), Globalization.ValidationIssue.OneOrMoreOfTheIdentityParametersEntriesIsMissingValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-4B7DF2D6", "4B7DF2D6", "Shared", "ValidationIssue", "OneOrMoreOfTheMasterKeyAlternativeNameEntriesIsMissingValue")]
        public static ValidationIssue OneOrMoreOfTheMasterKeyAlternativeNameEntriesIsMissingValue() => FromResource("Shared-ValidationIssue-4B7DF2D6", nameof(OneOrMoreOfTheMasterKeyAlternativeNameEntriesIsMissingValue), Globalization.ValidationIssue.OneOrMoreOfTheMasterKeyAlternativeNameEntriesIsMissingValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-EE7DC374", "EE7DC374", "Shared", "ValidationIssue", "OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue() => FromResource("Shared-ValidationIssue-EE7DC374", nameof(OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-3C589062", "3C589062", "Shared", "ValidationIssue", "OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue() => FromResource("Shared-ValidationIssue-3C589062", nameof(OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-C95F8400", "C95F8400", "Shared", "ValidationIssue", "OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue() => FromResource("Shared-ValidationIssue-C95F8400", nameof(OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-D193F58A", "D193F58A", "Shared", "ValidationIssue", "OneOrMoreOfTheParameterToCALMappingEntriesIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheParameterToCALMappingEntriesIsMissingAValue() => FromResource("Shared-ValidationIssue-D193F58A", nameof(OneOrMoreOfTheParameterToCALMappingEntriesIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheParameterToCALMappingEntriesIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-F611046", "F611046", "Shared", "ValidationIssue", "OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue")]
        public static ValidationIssue OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue() => FromResource("Shared-ValidationIssue-F611046", nameof(OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue), Globalization.ValidationIssue.OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-17F4316F", "17F4316F", "Shared", "ValidationIssue", "OnlyOneContentProviderCanBeSelectedAsTheDefaultExportLocation")]
        public static ValidationIssue OnlyOneContentProviderCanBeSelectedAsTheDefaultExportLocation() => FromResource("Shared-ValidationIssue-17F4316F", nameof(OnlyOneContentProviderCanBeSelectedAsTheDefaultExportLocation), Globalization.ValidationIssue.OnlyOneContentProviderCanBeSelectedAsTheDefaultExportLocation);

        [ValidationIssueDisplay("Shared-ValidationIssue-E229D8AE", "E229D8AE", "Shared", "ValidationIssue", "OnlyOneDefaultCustomerViewCanBeSelected")]
        public static ValidationIssue OnlyOneDefaultCustomerViewCanBeSelected() => FromResource("Shared-ValidationIssue-E229D8AE", nameof(OnlyOneDefaultCustomerViewCanBeSelected), Globalization.ValidationIssue.OnlyOneDefaultCustomerViewCanBeSelected);

        [ValidationIssueDisplay("Shared-ValidationIssue-A2A57677", "A2A57677", "Shared", "ValidationIssue", "OnlyOneDefaultNoSQLDBOfferHistoryDefinitionCanBeSelected")]
        public static ValidationIssue OnlyOneDefaultNoSQLDBOfferHistoryDefinitionCanBeSelected() => FromResource("Shared-ValidationIssue-A2A57677", nameof(OnlyOneDefaultNoSQLDBOfferHistoryDefinitionCanBeSelected), Globalization.ValidationIssue.OnlyOneDefaultNoSQLDBOfferHistoryDefinitionCanBeSelected);

        [ValidationIssueDisplay("Shared-ValidationIssue-165EE545", "165EE545", "Shared", "ValidationIssue", "OnlyOneDefaultNoSQLDBOfferHistoryListenerDefinitionCanBeSelected")]
        public static ValidationIssue OnlyOneDefaultNoSQLDBOfferHistoryListenerDefinitionCanBeSelected() => FromResource("Shared-ValidationIssue-165EE545", nameof(OnlyOneDefaultNoSQLDBOfferHistoryListenerDefinitionCanBeSelected), Globalization.ValidationIssue.OnlyOneDefaultNoSQLDBOfferHistoryListenerDefinitionCanBeSelected);

        [ValidationIssueDisplay("Shared-ValidationIssue-60E07634", "60E07634", "Shared", "ValidationIssue", "OnlyOneMayBeUsedPerLandingPage")]
        public static ValidationIssue OnlyOneMayBeUsedPerLandingPage(object arg0) => FromResource("Shared-ValidationIssue-60E07634", nameof(OnlyOneMayBeUsedPerLandingPage), Globalization.ValidationIssue.OnlyOneMayBeUsedPerLandingPage, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B87E4766", "B87E4766", "Shared", "ValidationIssue", "OnlyRawHtmlCanBeUsedAsAnEmailTemplate")]
        public static ValidationIssue OnlyRawHtmlCanBeUsedAsAnEmailTemplate() => FromResource("Shared-ValidationIssue-B87E4766", nameof(OnlyRawHtmlCanBeUsedAsAnEmailTemplate), Globalization.ValidationIssue.OnlyRawHtmlCanBeUsedAsAnEmailTemplate);

        [ValidationIssueDisplay("Shared-ValidationIssue-57575215", "57575215", "Shared", "ValidationIssue", "OnlyResolutionLevelsThatReferencesATableWithAPrimaryKeyCanBeUsedWithinAnEmbeddedAudience")]
        public static ValidationIssue OnlyResolutionLevelsThatReferencesATableWithAPrimaryKeyCanBeUsedWithinAnEmbeddedAudience() => FromResource("Shared-ValidationIssue-57575215", nameof(OnlyResolutionLevelsThatReferencesATableWithAPrimaryKeyCanBeUsedWithinAnEmbeddedAudience), Globalization.ValidationIssue.OnlyResolutionLevelsThatReferencesATableWithAPrimaryKeyCanBeUsedWithinAnEmbeddedAudience);

        [ValidationIssueDisplay("Shared-ValidationIssue-94ADB7E0", "94ADB7E0", "Shared", "ValidationIssue", "OnlySelectionsRulesBasedOnAuxiliaryDatabasesCanBeUsed")]
        public static ValidationIssue OnlySelectionsRulesBasedOnAuxiliaryDatabasesCanBeUsed(object arg0) => FromResource("Shared-ValidationIssue-94ADB7E0", nameof(OnlySelectionsRulesBasedOnAuxiliaryDatabasesCanBeUsed), Globalization.ValidationIssue.OnlySelectionsRulesBasedOnAuxiliaryDatabasesCanBeUsed, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DE6E6D2A", "DE6E6D2A", "Shared", "ValidationIssue", "OrMoreSlotMessagesHasNotBeenProvidedWithMessageValue")]
        public static ValidationIssue OrMoreSlotMessagesHasNotBeenProvidedWithMessageValue(object arg0) => FromResource("Shared-ValidationIssue-DE6E6D2A", nameof(OrMoreSlotMessagesHasNotBeenProvidedWithMessageValue), Globalization.ValidationIssue.OrMoreSlotMessagesHasNotBeenProvidedWithMessageValue, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C2A3AED7", "C2A3AED7", "Shared", "ValidationIssue", "PleaseAddAtLeastOneCell")]
        public static ValidationIssue PleaseAddAtLeastOneCell() => FromResource("Shared-ValidationIssue-C2A3AED7", nameof(PleaseAddAtLeastOneCell), Globalization.ValidationIssue.PleaseAddAtLeastOneCell);

        [ValidationIssueDisplay("Shared-ValidationIssue-D364408B", "D364408B", "Shared", "ValidationIssue", "PleaseAddAtLeastOneColumn")]
        public static ValidationIssue PleaseAddAtLeastOneColumn() => FromResource("Shared-ValidationIssue-D364408B", nameof(PleaseAddAtLeastOneColumn), Globalization.ValidationIssue.PleaseAddAtLeastOneColumn);

        [ValidationIssueDisplay("Shared-ValidationIssue-35DFD899", "35DFD899", "Shared", "ValidationIssue", "PleaseAddAtLeastOneDimension")]
        public static ValidationIssue PleaseAddAtLeastOneDimension() => FromResource("Shared-ValidationIssue-35DFD899", nameof(PleaseAddAtLeastOneDimension), Globalization.ValidationIssue.PleaseAddAtLeastOneDimension);

        [ValidationIssueDisplay("Shared-ValidationIssue-3EFD1857", "3EFD1857", "Shared", "ValidationIssue", "PleaseAddAtLeastOneEngagementGroup")]
        public static ValidationIssue PleaseAddAtLeastOneEngagementGroup(object arg0) => FromResource("Shared-ValidationIssue-3EFD1857", nameof(PleaseAddAtLeastOneEngagementGroup), Globalization.ValidationIssue.PleaseAddAtLeastOneEngagementGroup, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B3D77C98", "B3D77C98", "Shared", "ValidationIssue", "PleaseAddAtLeastOneMessage")]
        public static ValidationIssue PleaseAddAtLeastOneMessage() => FromResource("Shared-ValidationIssue-B3D77C98", nameof(PleaseAddAtLeastOneMessage), Globalization.ValidationIssue.PleaseAddAtLeastOneMessage);

        [ValidationIssueDisplay("Shared-ValidationIssue-82907C9E", "82907C9E", "Shared", "ValidationIssue", "PleaseAddAtLeastOneRuleToTheRuleGroup")]
        public static ValidationIssue PleaseAddAtLeastOneRuleToTheRuleGroup(object arg0) => FromResource("Shared-ValidationIssue-82907C9E", nameof(PleaseAddAtLeastOneRuleToTheRuleGroup), Globalization.ValidationIssue.PleaseAddAtLeastOneRuleToTheRuleGroup, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F4A0FD92", "F4A0FD92", "Shared", "ValidationIssue", "PleaseChooseAnAttributeList")]
        public static ValidationIssue PleaseChooseAnAttributeList() => FromResource("Shared-ValidationIssue-F4A0FD92", nameof(PleaseChooseAnAttributeList), Globalization.ValidationIssue.PleaseChooseAnAttributeList);

        [ValidationIssueDisplay("Shared-ValidationIssue-625A1FF6", "625A1FF6", "Shared", "ValidationIssue", "PleaseConfigureAChannel")]
        public static ValidationIssue PleaseConfigureAChannel() => FromResource("Shared-ValidationIssue-625A1FF6", nameof(PleaseConfigureAChannel), Globalization.ValidationIssue.PleaseConfigureAChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-252BE286", "252BE286", "Shared", "ValidationIssue", "PleaseConfigureAChannelSupportedByTheDataTransferActivity")]
        public static ValidationIssue PleaseConfigureAChannelSupportedByTheDataTransferActivity() => FromResource("Shared-ValidationIssue-252BE286", nameof(PleaseConfigureAChannelSupportedByTheDataTransferActivity), Globalization.ValidationIssue.PleaseConfigureAChannelSupportedByTheDataTransferActivity);

        [ValidationIssueDisplay("Shared-ValidationIssue-9D518878", "9D518878", "Shared", "ValidationIssue", "PleaseConfigureAResolutionLevelForThisEmbeddedAudience")]
        public static ValidationIssue PleaseConfigureAResolutionLevelForThisEmbeddedAudience() => FromResource("Shared-ValidationIssue-9D518878", nameof(PleaseConfigureAResolutionLevelForThisEmbeddedAudience), Globalization.ValidationIssue.PleaseConfigureAResolutionLevelForThisEmbeddedAudience);

        [ValidationIssueDisplay("Shared-ValidationIssue-4C8A28F9", "4C8A28F9", "Shared", "ValidationIssue", "PleaseConfigureAStateToUseToSelectTheWinningOfferWithFormat")]
        public static ValidationIssue PleaseConfigureAStateToUseToSelectTheWinningOfferWithFormat(object arg0) => FromResource("Shared-ValidationIssue-4C8A28F9", nameof(PleaseConfigureAStateToUseToSelectTheWinningOfferWithFormat), Globalization.ValidationIssue.PleaseConfigureAStateToUseToSelectTheWinningOfferWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-174A3A3", "174A3A3", "Shared", "ValidationIssue", "PleaseConfigureAnExternalContentFolderToCacheTheImageFiles")]
        public static ValidationIssue PleaseConfigureAnExternalContentFolderToCacheTheImageFiles() => FromResource("Shared-ValidationIssue-174A3A3", nameof(PleaseConfigureAnExternalContentFolderToCacheTheImageFiles), Globalization.ValidationIssue.PleaseConfigureAnExternalContentFolderToCacheTheImageFiles);

        [ValidationIssueDisplay("Shared-ValidationIssue-23C14AFF", "23C14AFF", "Shared", "ValidationIssue", "PleaseConfigureAnOfferThatSupportsTheSelectedChannel")]
        public static ValidationIssue PleaseConfigureAnOfferThatSupportsTheSelectedChannel() => FromResource("Shared-ValidationIssue-23C14AFF", nameof(PleaseConfigureAnOfferThatSupportsTheSelectedChannel), Globalization.ValidationIssue.PleaseConfigureAnOfferThatSupportsTheSelectedChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-9F27F19C", "9F27F19C", "Shared", "ValidationIssue", "PleaseConfigureAtLeastTwoTestOffersWithFormat")]
        public static ValidationIssue PleaseConfigureAtLeastTwoTestOffersWithFormat(object arg0) => FromResource("Shared-ValidationIssue-9F27F19C", nameof(PleaseConfigureAtLeastTwoTestOffersWithFormat), Globalization.ValidationIssue.PleaseConfigureAtLeastTwoTestOffersWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-FE5FB788", "FE5FB788", "Shared", "ValidationIssue", "PleaseConfigureRecurrenceOptions")]
        public static ValidationIssue PleaseConfigureRecurrenceOptions() => FromResource("Shared-ValidationIssue-FE5FB788", nameof(PleaseConfigureRecurrenceOptions), Globalization.ValidationIssue.PleaseConfigureRecurrenceOptions);

        [ValidationIssueDisplay("Shared-ValidationIssue-4DB6E908", "4DB6E908", "Shared", "ValidationIssue", "PleaseConfigureTheContactRuleWithASelection")]
        public static ValidationIssue PleaseConfigureTheContactRuleWithASelection() => FromResource("Shared-ValidationIssue-4DB6E908", nameof(PleaseConfigureTheContactRuleWithASelection), Globalization.ValidationIssue.PleaseConfigureTheContactRuleWithASelection);

        [ValidationIssueDisplay("Shared-ValidationIssue-78ADEB81", "78ADEB81", "Shared", "ValidationIssue", "PleaseConfigureTheFileExportRootFolder")]
        public static ValidationIssue PleaseConfigureTheFileExportRootFolder() => FromResource("Shared-ValidationIssue-78ADEB81", nameof(PleaseConfigureTheFileExportRootFolder), Globalization.ValidationIssue.PleaseConfigureTheFileExportRootFolder);

        [ValidationIssueDisplay("Shared-ValidationIssue-3EA7DF48", "3EA7DF48", "Shared", "ValidationIssue", "PleaseConfigureTheGoalMeasurement")]
        public static ValidationIssue PleaseConfigureTheGoalMeasurement() => FromResource("Shared-ValidationIssue-3EA7DF48", nameof(PleaseConfigureTheGoalMeasurement), Globalization.ValidationIssue.PleaseConfigureTheGoalMeasurement);

        [ValidationIssueDisplay("Shared-ValidationIssue-72EA3305", "72EA3305", "Shared", "ValidationIssue", "PleaseConfigureTheOutputFieldName")]
        public static ValidationIssue PleaseConfigureTheOutputFieldName() => FromResource("Shared-ValidationIssue-72EA3305", nameof(PleaseConfigureTheOutputFieldName), Globalization.ValidationIssue.PleaseConfigureTheOutputFieldName);

        [ValidationIssueDisplay("Shared-ValidationIssue-7C320958", "7C320958", "Shared", "ValidationIssue", "PleaseConfigureTheOutputKeyFieldName")]
        public static ValidationIssue PleaseConfigureTheOutputKeyFieldName() => FromResource("Shared-ValidationIssue-7C320958", nameof(PleaseConfigureTheOutputKeyFieldName), Globalization.ValidationIssue.PleaseConfigureTheOutputKeyFieldName);

        [ValidationIssueDisplay("Shared-ValidationIssue-6F78BD3E", "6F78BD3E", "Shared", "ValidationIssue", "PleaseConfigureTheOutputResultFieldName")]
        public static ValidationIssue PleaseConfigureTheOutputResultFieldName() => FromResource("Shared-ValidationIssue-6F78BD3E", nameof(PleaseConfigureTheOutputResultFieldName), Globalization.ValidationIssue.PleaseConfigureTheOutputResultFieldName);

        [ValidationIssueDisplay("Shared-ValidationIssue-F3E249F7", "F3E249F7", "Shared", "ValidationIssue", "PleaseConfigureThePostExecutionServiceName")]
        public static ValidationIssue PleaseConfigureThePostExecutionServiceName() => FromResource("Shared-ValidationIssue-F3E249F7", nameof(PleaseConfigureThePostExecutionServiceName), Globalization.ValidationIssue.PleaseConfigureThePostExecutionServiceName);

        [ValidationIssueDisplay("Shared-ValidationIssue-E11D25F", "E11D25F", "Shared", "ValidationIssue", "PleaseConfigureTheRealtimeMasterKey")]
        public static ValidationIssue PleaseConfigureTheRealtimeMasterKey() => FromResource("Shared-ValidationIssue-E11D25F", nameof(PleaseConfigureTheRealtimeMasterKey), Globalization.ValidationIssue.PleaseConfigureTheRealtimeMasterKey);

        [ValidationIssueDisplay("Shared-ValidationIssue-52D7E94B", "52D7E94B", "Shared", "ValidationIssue", "PleaseConfigureTheRepositoryPathForTheDataProject")]
        public static ValidationIssue PleaseConfigureTheRepositoryPathForTheDataProject() => FromResource("Shared-ValidationIssue-52D7E94B", nameof(PleaseConfigureTheRepositoryPathForTheDataProject), Globalization.ValidationIssue.PleaseConfigureTheRepositoryPathForTheDataProject);

        [ValidationIssueDisplay("Shared-ValidationIssue-8F7200AC", "8F7200AC", "Shared", "ValidationIssue", "PleaseConfigureTheRootFolderName")]
        public static ValidationIssue PleaseConfigureTheRootFolderName() => FromResource("Shared-ValidationIssue-8F7200AC", nameof(PleaseConfigureTheRootFolderName), Globalization.ValidationIssue.PleaseConfigureTheRootFolderName);

        [ValidationIssueDisplay("Shared-ValidationIssue-B0F2E28D", "B0F2E28D", "Shared", "ValidationIssue", "PleaseConfigureTheRuleWithARealtimeDecision")]
        public static ValidationIssue PleaseConfigureTheRuleWithARealtimeDecision(object arg0) => FromResource("Shared-ValidationIssue-B0F2E28D", nameof(PleaseConfigureTheRuleWithARealtimeDecision), Globalization.ValidationIssue.PleaseConfigureTheRuleWithARealtimeDecision, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-297CCCEE", "297CCCEE", "Shared", "ValidationIssue", "PleaseConfigureTheRuleWithAnInteraction")]
        public static ValidationIssue PleaseConfigureTheRuleWithAnInteraction(object arg0) => FromResource("Shared-ValidationIssue-297CCCEE", nameof(PleaseConfigureTheRuleWithAnInteraction), Globalization.ValidationIssue.PleaseConfigureTheRuleWithAnInteraction, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7A3AF8D1", "7A3AF8D1", "Shared", "ValidationIssue", "PleaseEnsureAllAttributeGroupsHaveANameWhichIsNoMoreThan100CharactersInLength")]
        public static ValidationIssue PleaseEnsureAllAttributeGroupsHaveANameWhichIsNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-7A3AF8D1", nameof(PleaseEnsureAllAttributeGroupsHaveANameWhichIsNoMoreThan100CharactersInLength), Globalization.ValidationIssue.PleaseEnsureAllAttributeGroupsHaveANameWhichIsNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-50B937A2", "50B937A2", "Shared", "ValidationIssue", "PleaseEnsureAllAttributeGroupsHaveName")]
        public static ValidationIssue PleaseEnsureAllAttributeGroupsHaveName() => FromResource("Shared-ValidationIssue-50B937A2", nameof(PleaseEnsureAllAttributeGroupsHaveName), Globalization.ValidationIssue.PleaseEnsureAllAttributeGroupsHaveName);

        [ValidationIssueDisplay("Shared-ValidationIssue-CDEEAC3B", "CDEEAC3B", "Shared", "ValidationIssue", "PleaseEnsureAllContextNamesAreProvided")]
        public static ValidationIssue PleaseEnsureAllContextNamesAreProvided() => FromResource("Shared-ValidationIssue-CDEEAC3B", nameof(PleaseEnsureAllContextNamesAreProvided), Globalization.ValidationIssue.PleaseEnsureAllContextNamesAreProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-111E2856", "111E2856", "Shared", "ValidationIssue", "PleaseEnsureAllMessagesAreUniquelyNamed")]
        public static ValidationIssue PleaseEnsureAllMessagesAreUniquelyNamed() => FromResource("Shared-ValidationIssue-111E2856", nameof(PleaseEnsureAllMessagesAreUniquelyNamed), Globalization.ValidationIssue.PleaseEnsureAllMessagesAreUniquelyNamed);

        [ValidationIssueDisplay("Shared-ValidationIssue-4D909836", "4D909836", "Shared", "ValidationIssue", "PleaseEnsureEachSuppressionHasAName")]
        public static ValidationIssue PleaseEnsureEachSuppressionHasAName(object arg0) => FromResource("Shared-ValidationIssue-4D909836", nameof(PleaseEnsureEachSuppressionHasAName), Globalization.ValidationIssue.PleaseEnsureEachSuppressionHasAName, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F8D6D95", "F8D6D95", "Shared", "ValidationIssue", "PleaseEnsureEachSuppressionIsConfiguredWithADecisionRule")]
        public static ValidationIssue PleaseEnsureEachSuppressionIsConfiguredWithADecisionRule(object arg0) => FromResource("Shared-ValidationIssue-F8D6D95", nameof(PleaseEnsureEachSuppressionIsConfiguredWithADecisionRule), Globalization.ValidationIssue.PleaseEnsureEachSuppressionIsConfiguredWithADecisionRule, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-D7B3BE54", "D7B3BE54", "Shared", "ValidationIssue", "PleaseEnsureThatNoSuppressionHasANameContainingMoreThan100Characters")]
        public static ValidationIssue PleaseEnsureThatNoSuppressionHasANameContainingMoreThan100Characters(object arg0) => FromResource("Shared-ValidationIssue-D7B3BE54", nameof(PleaseEnsureThatNoSuppressionHasANameContainingMoreThan100Characters), Globalization.ValidationIssue.PleaseEnsureThatNoSuppressionHasANameContainingMoreThan100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-D2AD14EC", "D2AD14EC", "Shared", "ValidationIssue", "PleaseEnsureThatThereAreNoBlankConnectionStrings")]
        public static ValidationIssue PleaseEnsureThatThereAreNoBlankConnectionStrings() => FromResource("Shared-ValidationIssue-D2AD14EC", nameof(PleaseEnsureThatThereAreNoBlankConnectionStrings), Globalization.ValidationIssue.PleaseEnsureThatThereAreNoBlankConnectionStrings);

        [ValidationIssueDisplay("Shared-ValidationIssue-E21059F2", "E21059F2", "Shared", "ValidationIssue", "PleaseEnsureTheActivationDateIsBeforeTheExpiryDate")]
        public static ValidationIssue PleaseEnsureTheActivationDateIsBeforeTheExpiryDate() => FromResource("Shared-ValidationIssue-E21059F2", nameof(PleaseEnsureTheActivationDateIsBeforeTheExpiryDate), Globalization.ValidationIssue.PleaseEnsureTheActivationDateIsBeforeTheExpiryDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-98354F94", "98354F94", "Shared", "ValidationIssue", "PleaseEnsureTheActivationDateIsBeforeTheRampUpStartDate")]
        public static ValidationIssue PleaseEnsureTheActivationDateIsBeforeTheRampUpStartDate() => FromResource("Shared-ValidationIssue-98354F94", nameof(PleaseEnsureTheActivationDateIsBeforeTheRampUpStartDate), Globalization.ValidationIssue.PleaseEnsureTheActivationDateIsBeforeTheRampUpStartDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-AB28CA1B", "AB28CA1B", "Shared", "ValidationIssue", "PleaseEnsureTheContextNameDoesNotExceed50CharactersInLength")]
        public static ValidationIssue PleaseEnsureTheContextNameDoesNotExceed50CharactersInLength() => FromResource("Shared-ValidationIssue-AB28CA1B", nameof(PleaseEnsureTheContextNameDoesNotExceed50CharactersInLength), Globalization.ValidationIssue.PleaseEnsureTheContextNameDoesNotExceed50CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-92BBD7DD", "92BBD7DD", "Shared", "ValidationIssue", "PleaseEnsureTheExpiryDateIsAfterTheRampUpEndDate")]
        public static ValidationIssue PleaseEnsureTheExpiryDateIsAfterTheRampUpEndDate() => FromResource("Shared-ValidationIssue-92BBD7DD", nameof(PleaseEnsureTheExpiryDateIsAfterTheRampUpEndDate), Globalization.ValidationIssue.PleaseEnsureTheExpiryDateIsAfterTheRampUpEndDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-6519E649", "6519E649", "Shared", "ValidationIssue", "PleaseProvideAURLForPostExecutionProcessing")]
        public static ValidationIssue PleaseProvideAURLForPostExecutionProcessing() => FromResource("Shared-ValidationIssue-6519E649", nameof(PleaseProvideAURLForPostExecutionProcessing), Globalization.ValidationIssue.PleaseProvideAURLForPostExecutionProcessing);

        [ValidationIssueDisplay("Shared-ValidationIssue-D9FE030F", "D9FE030F", "Shared", "ValidationIssue", "PleaseProvideAWebPublishFolder")]
        public static ValidationIssue PleaseProvideAWebPublishFolder() => FromResource("Shared-ValidationIssue-D9FE030F", nameof(PleaseProvideAWebPublishFolder), Globalization.ValidationIssue.PleaseProvideAWebPublishFolder);

        [ValidationIssueDisplay("Shared-ValidationIssue-44942E19", "44942E19", "Shared", "ValidationIssue", "PleaseProvideAWebPublishSiteOrFolder")]
        public static ValidationIssue PleaseProvideAWebPublishSiteOrFolder() => FromResource("Shared-ValidationIssue-44942E19", nameof(PleaseProvideAWebPublishSiteOrFolder), Globalization.ValidationIssue.PleaseProvideAWebPublishSiteOrFolder);

        [ValidationIssueDisplay("Shared-ValidationIssue-4AF50A56", "4AF50A56", "Shared", "ValidationIssue", "PleaseProvideExternalFolder")]
        public static ValidationIssue PleaseProvideExternalFolder() => FromResource("Shared-ValidationIssue-4AF50A56", nameof(PleaseProvideExternalFolder), Globalization.ValidationIssue.PleaseProvideExternalFolder);

        [ValidationIssueDisplay("Shared-ValidationIssue-1832BAB2", "1832BAB2", "Shared", "ValidationIssue", "PleaseProvideNumberOfDaysToOffsetTheSchedule")]
        public static ValidationIssue PleaseProvideNumberOfDaysToOffsetTheSchedule() => FromResource("Shared-ValidationIssue-1832BAB2", nameof(PleaseProvideNumberOfDaysToOffsetTheSchedule), Globalization.ValidationIssue.PleaseProvideNumberOfDaysToOffsetTheSchedule);

        [ValidationIssueDisplay("Shared-ValidationIssue-1F3E88C1", "1F3E88C1", "Shared", "ValidationIssue", "PleaseProvideNumberOfTimesTheTriggerShouldFire")]
        public static ValidationIssue PleaseProvideNumberOfTimesTheTriggerShouldFire() => FromResource("Shared-ValidationIssue-1F3E88C1", nameof(PleaseProvideNumberOfTimesTheTriggerShouldFire), Globalization.ValidationIssue.PleaseProvideNumberOfTimesTheTriggerShouldFire);

        [ValidationIssueDisplay("Shared-ValidationIssue-F61032BA", "F61032BA", "Shared", "ValidationIssue", "PleaseProvideSomeContent")]
        public static ValidationIssue PleaseProvideSomeContent() => FromResource("Shared-ValidationIssue-F61032BA", nameof(PleaseProvideSomeContent), Globalization.ValidationIssue.PleaseProvideSomeContent);

        [ValidationIssueDisplay("Shared-ValidationIssue-4AA3966D", "4AA3966D", "Shared", "ValidationIssue", "PleaseProvideSomeTextContent")]
        public static ValidationIssue PleaseProvideSomeTextContent() => FromResource("Shared-ValidationIssue-4AA3966D", nameof(PleaseProvideSomeTextContent), Globalization.ValidationIssue.PleaseProvideSomeTextContent);

        [ValidationIssueDisplay("Shared-ValidationIssue-D614CCBB", "D614CCBB", "Shared", "ValidationIssue", "PleaseProvideStartDateForTheTriggerRecurrenceOptions")]
        public static ValidationIssue PleaseProvideStartDateForTheTriggerRecurrenceOptions() => FromResource("Shared-ValidationIssue-D614CCBB", nameof(PleaseProvideStartDateForTheTriggerRecurrenceOptions), Globalization.ValidationIssue.PleaseProvideStartDateForTheTriggerRecurrenceOptions);

        [ValidationIssueDisplay("Shared-ValidationIssue-A36E93F0", "A36E93F0", "Shared", "ValidationIssue", "PleaseProvideTheContentContext")]
        public static ValidationIssue PleaseProvideTheContentContext(object arg0) => FromResource("Shared-ValidationIssue-A36E93F0", nameof(PleaseProvideTheContentContext), Globalization.ValidationIssue.PleaseProvideTheContentContext, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BF56B51", "BF56B51", "Shared", "ValidationIssue", "PleaseProvideTheEndAfterDateForTheTriggerRecurrenceOptions")]
        public static ValidationIssue PleaseProvideTheEndAfterDateForTheTriggerRecurrenceOptions() => FromResource("Shared-ValidationIssue-BF56B51", nameof(PleaseProvideTheEndAfterDateForTheTriggerRecurrenceOptions), Globalization.ValidationIssue.PleaseProvideTheEndAfterDateForTheTriggerRecurrenceOptions);

        [ValidationIssueDisplay("Shared-ValidationIssue-BFE0378F", "BFE0378F", "Shared", "ValidationIssue", "PleaseProvideTheHourToEndTheDailyRecurrenceEvents")]
        public static ValidationIssue PleaseProvideTheHourToEndTheDailyRecurrenceEvents() => FromResource("Shared-ValidationIssue-BFE0378F", nameof(PleaseProvideTheHourToEndTheDailyRecurrenceEvents), Globalization.ValidationIssue.PleaseProvideTheHourToEndTheDailyRecurrenceEvents);

        [ValidationIssueDisplay("Shared-ValidationIssue-EB671E02", "EB671E02", "Shared", "ValidationIssue", "PleaseProvideTheHourToStartTheDailyRecurrenceEvents")]
        public static ValidationIssue PleaseProvideTheHourToStartTheDailyRecurrenceEvents() => FromResource("Shared-ValidationIssue-EB671E02", nameof(PleaseProvideTheHourToStartTheDailyRecurrenceEvents), Globalization.ValidationIssue.PleaseProvideTheHourToStartTheDailyRecurrenceEvents);

        [ValidationIssueDisplay("Shared-ValidationIssue-826F6971", "826F6971", "Shared", "ValidationIssue", "PleaseProvideTheMinuteToEndTheDailyRecurrenceEvents")]
        public static ValidationIssue PleaseProvideTheMinuteToEndTheDailyRecurrenceEvents() => FromResource("Shared-ValidationIssue-826F6971", nameof(PleaseProvideTheMinuteToEndTheDailyRecurrenceEvents), Globalization.ValidationIssue.PleaseProvideTheMinuteToEndTheDailyRecurrenceEvents);

        [ValidationIssueDisplay("Shared-ValidationIssue-32E054A8", "32E054A8", "Shared", "ValidationIssue", "PleaseProvideTheMinuteToStartTheDailyRecurrenceEvents")]
        public static ValidationIssue PleaseProvideTheMinuteToStartTheDailyRecurrenceEvents() => FromResource("Shared-ValidationIssue-32E054A8", nameof(PleaseProvideTheMinuteToStartTheDailyRecurrenceEvents), Globalization.ValidationIssue.PleaseProvideTheMinuteToStartTheDailyRecurrenceEvents);

        [ValidationIssueDisplay("Shared-ValidationIssue-DD60AD9F", "DD60AD9F", "Shared", "ValidationIssue", "PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents")]
        public static ValidationIssue PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents() => FromResource("Shared-ValidationIssue-DD60AD9F", nameof(PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents), Globalization.ValidationIssue.PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents);

        [ValidationIssueDisplay("Shared-ValidationIssue-6F7E3EA1", "6F7E3EA1", "Shared", "ValidationIssue", "PleaseProvideThePrimaryKeyword")]
        public static ValidationIssue PleaseProvideThePrimaryKeyword() => FromResource("Shared-ValidationIssue-6F7E3EA1", nameof(PleaseProvideThePrimaryKeyword), Globalization.ValidationIssue.PleaseProvideThePrimaryKeyword);

        [ValidationIssueDisplay("Shared-ValidationIssue-2EEECF46", "2EEECF46", "Shared", "ValidationIssue", "PleaseProvideTheRampUpEndDate")]
        public static ValidationIssue PleaseProvideTheRampUpEndDate() => FromResource("Shared-ValidationIssue-2EEECF46", nameof(PleaseProvideTheRampUpEndDate), Globalization.ValidationIssue.PleaseProvideTheRampUpEndDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-66E44387", "66E44387", "Shared", "ValidationIssue", "PleaseProvideTheRampUpStartDate")]
        public static ValidationIssue PleaseProvideTheRampUpStartDate() => FromResource("Shared-ValidationIssue-66E44387", nameof(PleaseProvideTheRampUpStartDate), Globalization.ValidationIssue.PleaseProvideTheRampUpStartDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-9FD911FA", "9FD911FA", "Shared", "ValidationIssue", "PleaseProvideTheRecurrenceDayOfTheMonth")]
        public static ValidationIssue PleaseProvideTheRecurrenceDayOfTheMonth() => FromResource("Shared-ValidationIssue-9FD911FA", nameof(PleaseProvideTheRecurrenceDayOfTheMonth), Globalization.ValidationIssue.PleaseProvideTheRecurrenceDayOfTheMonth);

        [ValidationIssueDisplay("Shared-ValidationIssue-7C63C103", "7C63C103", "Shared", "ValidationIssue", "PleaseProvideTheRecurrenceHourOfExecution")]
        public static ValidationIssue PleaseProvideTheRecurrenceHourOfExecution() => FromResource("Shared-ValidationIssue-7C63C103", nameof(PleaseProvideTheRecurrenceHourOfExecution), Globalization.ValidationIssue.PleaseProvideTheRecurrenceHourOfExecution);

        [ValidationIssueDisplay("Shared-ValidationIssue-10FD7629", "10FD7629", "Shared", "ValidationIssue", "PleaseProvideTheRecurrenceMinuteOfExecution")]
        public static ValidationIssue PleaseProvideTheRecurrenceMinuteOfExecution() => FromResource("Shared-ValidationIssue-10FD7629", nameof(PleaseProvideTheRecurrenceMinuteOfExecution), Globalization.ValidationIssue.PleaseProvideTheRecurrenceMinuteOfExecution);

        [ValidationIssueDisplay("Shared-ValidationIssue-81BF6431", "81BF6431", "Shared", "ValidationIssue", "PleaseProvideTheWebContent")]
        public static ValidationIssue PleaseProvideTheWebContent() => FromResource("Shared-ValidationIssue-81BF6431", nameof(PleaseProvideTheWebContent), Globalization.ValidationIssue.PleaseProvideTheWebContent);

        [ValidationIssueDisplay("Shared-ValidationIssue-FA2D760F", "FA2D760F", "Shared", "ValidationIssue", "PleaseProvideURLShortenerAdapter")]
        public static ValidationIssue PleaseProvideURLShortenerAdapter(object arg0) => FromResource("Shared-ValidationIssue-FA2D760F", nameof(PleaseProvideURLShortenerAdapter), Globalization.ValidationIssue.PleaseProvideURLShortenerAdapter, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-71581A11", "71581A11", "Shared", "ValidationIssue", "PleaseSelectADataManagementProject")]
        public static ValidationIssue PleaseSelectADataManagementProject(object arg0) => FromResource("Shared-ValidationIssue-71581A11", nameof(PleaseSelectADataManagementProject), Globalization.ValidationIssue.PleaseSelectADataManagementProject, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-CC875D10", "CC875D10", "Shared", "ValidationIssue", "PleaseSelectADataManagementProjectSentenceCase")]
        public static ValidationIssue PleaseSelectADataManagementProjectSentenceCase() => FromResource("Shared-ValidationIssue-CC875D10", nameof(PleaseSelectADataManagementProjectSentenceCase), Globalization.ValidationIssue.PleaseSelectADataManagementProjectSentenceCase);

        [ValidationIssueDisplay("Shared-ValidationIssue-947D724D", "947D724D", "Shared", "ValidationIssue", "PleaseSelectAFolderToPersistTheAttributesForTheOfferHistoryDocument")]
        public static ValidationIssue PleaseSelectAFolderToPersistTheAttributesForTheOfferHistoryDocument() => FromResource("Shared-ValidationIssue-947D724D", nameof(PleaseSelectAFolderToPersistTheAttributesForTheOfferHistoryDocument), Globalization.ValidationIssue.PleaseSelectAFolderToPersistTheAttributesForTheOfferHistoryDocument);

        [ValidationIssueDisplay("Shared-ValidationIssue-AAB8094", "AAB8094", "Shared", "ValidationIssue", "PleaseSelectAnAudienceDefinition")]
        public static ValidationIssue PleaseSelectAnAudienceDefinition() => FromResource("Shared-ValidationIssue-AAB8094", nameof(PleaseSelectAnAudienceDefinition), Globalization.ValidationIssue.PleaseSelectAnAudienceDefinition);

        [ValidationIssueDisplay("Shared-ValidationIssue-6FDF8084", "6FDF8084", "Shared", "ValidationIssue", "PleaseSelectAnOfferHistoryDefinition")]
        public static ValidationIssue PleaseSelectAnOfferHistoryDefinition() => FromResource("Shared-ValidationIssue-6FDF8084", nameof(PleaseSelectAnOfferHistoryDefinition), Globalization.ValidationIssue.PleaseSelectAnOfferHistoryDefinition);

        [ValidationIssueDisplay("Shared-ValidationIssue-E3595306", "E3595306", "Shared", "ValidationIssue", "PleaseSelectAtLeastOneActivityChannel")]
        public static ValidationIssue PleaseSelectAtLeastOneActivityChannel(object arg0) => FromResource("Shared-ValidationIssue-E3595306", nameof(PleaseSelectAtLeastOneActivityChannel), Globalization.ValidationIssue.PleaseSelectAtLeastOneActivityChannel, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DBEDF4F6", "DBEDF4F6", "Shared", "ValidationIssue", "PleaseSelectAtLeastOneDayOfTheWeekForTheRecurrenceOptions")]
        public static ValidationIssue PleaseSelectAtLeastOneDayOfTheWeekForTheRecurrenceOptions() => FromResource("Shared-ValidationIssue-DBEDF4F6", nameof(PleaseSelectAtLeastOneDayOfTheWeekForTheRecurrenceOptions), Globalization.ValidationIssue.PleaseSelectAtLeastOneDayOfTheWeekForTheRecurrenceOptions);

        [ValidationIssueDisplay("Shared-ValidationIssue-B58739CF", "B58739CF", "Shared", "ValidationIssue", "PleaseSelectFileToDownload")]
        public static ValidationIssue PleaseSelectFileToDownload() => FromResource("Shared-ValidationIssue-B58739CF", nameof(PleaseSelectFileToDownload), Globalization.ValidationIssue.PleaseSelectFileToDownload);

        [ValidationIssueDisplay("Shared-ValidationIssue-14A8C2EC", "14A8C2EC", "Shared", "ValidationIssue", "PleaseSelectTheGoalMeasurement")]
        public static ValidationIssue PleaseSelectTheGoalMeasurement() => FromResource("Shared-ValidationIssue-14A8C2EC", nameof(PleaseSelectTheGoalMeasurement), Globalization.ValidationIssue.PleaseSelectTheGoalMeasurement);

        [ValidationIssueDisplay("Shared-ValidationIssue-F373AE12", "F373AE12", "Shared", "ValidationIssue", "PleaseSelectTheGoalWebTracker")]
        public static ValidationIssue PleaseSelectTheGoalWebTracker() => FromResource("Shared-ValidationIssue-F373AE12", nameof(PleaseSelectTheGoalWebTracker), Globalization.ValidationIssue.PleaseSelectTheGoalWebTracker);

        [ValidationIssueDisplay("Shared-ValidationIssue-AD9E0469", "AD9E0469", "Shared", "ValidationIssue", "PleaseSpecifyADifferentMessageListThanTheOneCurrentlyBeingConfigured")]
        public static ValidationIssue PleaseSpecifyADifferentMessageListThanTheOneCurrentlyBeingConfigured(object arg0) => FromResource("Shared-ValidationIssue-AD9E0469", nameof(PleaseSpecifyADifferentMessageListThanTheOneCurrentlyBeingConfigured), Globalization.ValidationIssue.PleaseSpecifyADifferentMessageListThanTheOneCurrentlyBeingConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-D3DC797E", "D3DC797E", "Shared", "ValidationIssue", "PleaseSpecifyANameForTheMessageList")]
        public static ValidationIssue PleaseSpecifyANameForTheMessageList() => FromResource("Shared-ValidationIssue-D3DC797E", nameof(PleaseSpecifyANameForTheMessageList), Globalization.ValidationIssue.PleaseSpecifyANameForTheMessageList);

        [ValidationIssueDisplay("Shared-ValidationIssue-6A8B397", "6A8B397", "Shared", "ValidationIssue", "PleaseSpecifyNameForTheWikiPage")]
        public static ValidationIssue PleaseSpecifyNameForTheWikiPage() => FromResource("Shared-ValidationIssue-6A8B397", nameof(PleaseSpecifyNameForTheWikiPage), Globalization.ValidationIssue.PleaseSpecifyNameForTheWikiPage);

        [ValidationIssueDisplay("Shared-ValidationIssue-364DF385", "364DF385", "Shared", "ValidationIssue", "PleaseSpecifyTheMessageListToUse")]
        public static ValidationIssue PleaseSpecifyTheMessageListToUse(object arg0) => FromResource("Shared-ValidationIssue-364DF385", nameof(PleaseSpecifyTheMessageListToUse), Globalization.ValidationIssue.PleaseSpecifyTheMessageListToUse, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BE073112", "BE073112", "Shared", "ValidationIssue", "PleaseSpecifyTheMessageListWithFormat")]
        public static ValidationIssue PleaseSpecifyTheMessageListWithFormat(object arg0) => FromResource("Shared-ValidationIssue-BE073112", nameof(PleaseSpecifyTheMessageListWithFormat), Globalization.ValidationIssue.PleaseSpecifyTheMessageListWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C80BE8F8", "C80BE8F8", "Shared", "ValidationIssue", "PleaseSpecifyTheMessagesTheRuleAppliesTo")]
        public static ValidationIssue PleaseSpecifyTheMessagesTheRuleAppliesTo(object arg0) => FromResource("Shared-ValidationIssue-C80BE8F8", nameof(PleaseSpecifyTheMessagesTheRuleAppliesTo), Globalization.ValidationIssue.PleaseSpecifyTheMessagesTheRuleAppliesTo, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C031B0A8", "C031B0A8", "Shared", "ValidationIssue", "PleaseSpecifyTheOffer")]
        public static ValidationIssue PleaseSpecifyTheOffer(object arg0) => FromResource("Shared-ValidationIssue-C031B0A8", nameof(PleaseSpecifyTheOffer), Globalization.ValidationIssue.PleaseSpecifyTheOffer, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1079812", "1079812", "Shared", "ValidationIssue", "PleaseSpecifyTheOutboundStatesTheRuleAppliesTo")]
        public static ValidationIssue PleaseSpecifyTheOutboundStatesTheRuleAppliesTo(object arg0) => FromResource("Shared-ValidationIssue-1079812", nameof(PleaseSpecifyTheOutboundStatesTheRuleAppliesTo), Globalization.ValidationIssue.PleaseSpecifyTheOutboundStatesTheRuleAppliesTo, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B07746FB", "B07746FB", "Shared", "ValidationIssue", "PleaseUseAListAssetIndexValueBetween0And999")]
        public static ValidationIssue PleaseUseAListAssetIndexValueBetween0And999(object arg0) => FromResource("Shared-ValidationIssue-B07746FB", nameof(PleaseUseAListAssetIndexValueBetween0And999), Globalization.ValidationIssue.PleaseUseAListAssetIndexValueBetween0And999, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8F7187EB", "8F7187EB", "Shared", "ValidationIssue", "PleaseVerifyTheProfileCacheTypesFromTheQueueAndCacheSettingsTab")]
        public static ValidationIssue PleaseVerifyTheProfileCacheTypesFromTheQueueAndCacheSettingsTab(object arg0, object arg1) => FromResource("Shared-ValidationIssue-8F7187EB", nameof(PleaseVerifyTheProfileCacheTypesFromTheQueueAndCacheSettingsTab), Globalization.ValidationIssue.PleaseVerifyTheProfileCacheTypesFromTheQueueAndCacheSettingsTab, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-6B5A64C0", "6B5A64C0", "Shared", "ValidationIssue", "PluginAssemblyIsMissingValue")]
        public static ValidationIssue PluginAssemblyIsMissingValue() => FromResource("Shared-ValidationIssue-6B5A64C0", nameof(PluginAssemblyIsMissingValue), Globalization.ValidationIssue.PluginAssemblyIsMissingValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-E114DDE4", "E114DDE4", "Shared", "ValidationIssue", "PluginFactoryTypeIsMissingValue")]
        public static ValidationIssue PluginFactoryTypeIsMissingValue() => FromResource("Shared-ValidationIssue-E114DDE4", nameof(PluginFactoryTypeIsMissingValue), Globalization.ValidationIssue.PluginFactoryTypeIsMissingValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-9F7BEACE", "9F7BEACE", "Shared", "ValidationIssue", "PluginIsMissingAValueForOneOrMoreFilterContextRows")]
        public static ValidationIssue PluginIsMissingAValueForOneOrMoreFilterContextRows() => FromResource("Shared-ValidationIssue-9F7BEACE", nameof(PluginIsMissingAValueForOneOrMoreFilterContextRows), Globalization.ValidationIssue.PluginIsMissingAValueForOneOrMoreFilterContextRows);

        [ValidationIssueDisplay("Shared-ValidationIssue-19441313", "19441313", "Shared", "ValidationIssue", "PluginNameIsMissingValue")]
        public static ValidationIssue PluginNameIsMissingValue() => FromResource("Shared-ValidationIssue-19441313", nameof(PluginNameIsMissingValue), Globalization.ValidationIssue.PluginNameIsMissingValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-1A4A57B2", "1A4A57B2", "Shared", "ValidationIssue", "PluginSettingKeyOrSettingValueIsMissingAValue")]
        public static ValidationIssue PluginSettingKeyOrSettingValueIsMissingAValue() => FromResource("Shared-ValidationIssue-1A4A57B2", nameof(PluginSettingKeyOrSettingValueIsMissingAValue), Globalization.ValidationIssue.PluginSettingKeyOrSettingValueIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-FF83E40", "FF83E40", "Shared", "ValidationIssue", "QueueActivityInputDoesNotWriteOfferHistoryDataWithFormat")]
        public static ValidationIssue QueueActivityInputDoesNotWriteOfferHistoryDataWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-FF83E40", nameof(QueueActivityInputDoesNotWriteOfferHistoryDataWithFormat), Globalization.ValidationIssue.QueueActivityInputDoesNotWriteOfferHistoryDataWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-8768F1D", "8768F1D", "Shared", "ValidationIssue", "QueueListenersCannotBeUsedAsTheInputWorkflowForAnActivityStateTrigger")]
        public static ValidationIssue QueueListenersCannotBeUsedAsTheInputWorkflowForAnActivityStateTrigger() => FromResource("Shared-ValidationIssue-8768F1D", nameof(QueueListenersCannotBeUsedAsTheInputWorkflowForAnActivityStateTrigger), Globalization.ValidationIssue.QueueListenersCannotBeUsedAsTheInputWorkflowForAnActivityStateTrigger);

        [ValidationIssueDisplay("Shared-ValidationIssue-34E37B8D", "34E37B8D", "Shared", "ValidationIssue", "QueueSettingsNORTALIAClientSettingIsMissingAValue")]
        public static ValidationIssue QueueSettingsNORTALIAClientSettingIsMissingAValue() => FromResource("Shared-ValidationIssue-34E37B8D", nameof(QueueSettingsNORTALIAClientSettingIsMissingAValue), Globalization.ValidationIssue.QueueSettingsNORTALIAClientSettingIsMissingAValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-5CCC72C2", "5CCC72C2", "Shared", "ValidationIssue", "RealtimeAgentAddressNotProvided")]
        public static ValidationIssue RealtimeAgentAddressNotProvided() => FromResource("Shared-ValidationIssue-5CCC72C2", nameof(RealtimeAgentAddressNotProvided), Globalization.ValidationIssue.RealtimeAgentAddressNotProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-A9D8608F", "A9D8608F", "Shared", "ValidationIssue", "RealtimeAgentAuthenticationTokenNotProvided")]
        public static ValidationIssue RealtimeAgentAuthenticationTokenNotProvided() => FromResource("Shared-ValidationIssue-A9D8608F", nameof(RealtimeAgentAuthenticationTokenNotProvided), Globalization.ValidationIssue.RealtimeAgentAuthenticationTokenNotProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-AA86BB50", "AA86BB50", "Shared", "ValidationIssue", "RealtimePluginsPluginFilterNamesAreNotUnique")]
        public static ValidationIssue RealtimePluginsPluginFilterNamesAreNotUnique() => FromResource("Shared-ValidationIssue-AA86BB50", nameof(RealtimePluginsPluginFilterNamesAreNotUnique), Globalization.ValidationIssue.RealtimePluginsPluginFilterNamesAreNotUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-B30F964A", "B30F964A", "Shared", "ValidationIssue", "RealtimePluginsPluginNamesAreNotUnique")]
        public static ValidationIssue RealtimePluginsPluginNamesAreNotUnique() => FromResource("Shared-ValidationIssue-B30F964A", nameof(RealtimePluginsPluginNamesAreNotUnique), Globalization.ValidationIssue.RealtimePluginsPluginNamesAreNotUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-E06A7506", "E06A7506", "Shared", "ValidationIssue", "RealtimePluginsPluginsSettingsKeysAreNotUnique")]
        public static ValidationIssue RealtimePluginsPluginsSettingsKeysAreNotUnique() => FromResource("Shared-ValidationIssue-E06A7506", nameof(RealtimePluginsPluginsSettingsKeysAreNotUnique), Globalization.ValidationIssue.RealtimePluginsPluginsSettingsKeysAreNotUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-C7E83444", "C7E83444", "Shared", "ValidationIssue", "RecipientNumberShouldBeAStringAttribute")]
        public static ValidationIssue RecipientNumberShouldBeAStringAttribute() => FromResource("Shared-ValidationIssue-C7E83444", nameof(RecipientNumberShouldBeAStringAttribute), Globalization.ValidationIssue.RecipientNumberShouldBeAStringAttribute);

        [ValidationIssueDisplay("Shared-ValidationIssue-AFA7AB5D", "AFA7AB5D", "Shared", "ValidationIssue", "RecurrenceDayOfTheMonthShouldBeBetween0And31")]
        public static ValidationIssue RecurrenceDayOfTheMonthShouldBeBetween0And31() => FromResource("Shared-ValidationIssue-AFA7AB5D", nameof(RecurrenceDayOfTheMonthShouldBeBetween0And31), Globalization.ValidationIssue.RecurrenceDayOfTheMonthShouldBeBetween0And31);

        [ValidationIssueDisplay("Shared-ValidationIssue-646848CD", "646848CD", "Shared", "ValidationIssue", "RecurrenceHourOfExecutionShouldBeBetween0And23")]
        public static ValidationIssue RecurrenceHourOfExecutionShouldBeBetween0And23() => FromResource("Shared-ValidationIssue-646848CD", nameof(RecurrenceHourOfExecutionShouldBeBetween0And23), Globalization.ValidationIssue.RecurrenceHourOfExecutionShouldBeBetween0And23);

        [ValidationIssueDisplay("Shared-ValidationIssue-1BB8428A", "1BB8428A", "Shared", "ValidationIssue", "RecurrenceMinuteOfExecutionShouldBeBetween0And59")]
        public static ValidationIssue RecurrenceMinuteOfExecutionShouldBeBetween0And59() => FromResource("Shared-ValidationIssue-1BB8428A", nameof(RecurrenceMinuteOfExecutionShouldBeBetween0And59), Globalization.ValidationIssue.RecurrenceMinuteOfExecutionShouldBeBetween0And59);

        [ValidationIssueDisplay("Shared-ValidationIssue-27C33BDD", "27C33BDD", "Shared", "ValidationIssue", "RedisCacheProviderSettingsIsMissingAValueForConnectionString")]
        public static ValidationIssue RedisCacheProviderSettingsIsMissingAValueForConnectionString() => FromResource("Shared-ValidationIssue-27C33BDD", nameof(RedisCacheProviderSettingsIsMissingAValueForConnectionString), Globalization.ValidationIssue.RedisCacheProviderSettingsIsMissingAValueForConnectionString);

        [ValidationIssueDisplay("Shared-ValidationIssue-8E6BCE17", "8E6BCE17", "Shared", "ValidationIssue", "ReferencesOfOneOrMoreTableAssetsCannotBeUsedWithinTheSubjectLine")]
        public static ValidationIssue ReferencesOfOneOrMoreTableAssetsCannotBeUsedWithinTheSubjectLine() => FromResource("Shared-ValidationIssue-8E6BCE17", nameof(ReferencesOfOneOrMoreTableAssetsCannotBeUsedWithinTheSubjectLine), Globalization.ValidationIssue.ReferencesOfOneOrMoreTableAssetsCannotBeUsedWithinTheSubjectLine);

        [ValidationIssueDisplay("Shared-ValidationIssue-80CAE50F", "80CAE50F", "Shared", "ValidationIssue", "RelativeDateBandSToConstraintMustBeLaterThanTheFromConstraint")]
        public static ValidationIssue RelativeDateBandSToConstraintMustBeLaterThanTheFromConstraint() => FromResource("Shared-ValidationIssue-80CAE50F", nameof(RelativeDateBandSToConstraintMustBeLaterThanTheFromConstraint), Globalization.ValidationIssue.RelativeDateBandSToConstraintMustBeLaterThanTheFromConstraint);

        [ValidationIssueDisplay("Shared-ValidationIssue-C95F037A", "C95F037A", "Shared", "ValidationIssue", "RelativeDateBandsCanOnlyBeUsedWithDateAndDateTimeOutputFieldTypes")]
        public static ValidationIssue RelativeDateBandsCanOnlyBeUsedWithDateAndDateTimeOutputFieldTypes() => FromResource("Shared-ValidationIssue-C95F037A", nameof(RelativeDateBandsCanOnlyBeUsedWithDateAndDateTimeOutputFieldTypes), Globalization.ValidationIssue.RelativeDateBandsCanOnlyBeUsedWithDateAndDateTimeOutputFieldTypes);

        [ValidationIssueDisplay("Shared-ValidationIssue-7B0FFF1D", "7B0FFF1D", "Shared", "ValidationIssue", "ReportPathMustBeMaximumOf100Characters")]
        public static ValidationIssue ReportPathMustBeMaximumOf100Characters() => FromResource("Shared-ValidationIssue-7B0FFF1D", nameof(ReportPathMustBeMaximumOf100Characters), Globalization.ValidationIssue.ReportPathMustBeMaximumOf100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-7062B1E8", "7062B1E8", "Shared", "ValidationIssue", "ReportURLIsNotValid")]
        public static ValidationIssue ReportURLIsNotValid() => FromResource("Shared-ValidationIssue-7062B1E8", nameof(ReportURLIsNotValid), Globalization.ValidationIssue.ReportURLIsNotValid);

        [ValidationIssueDisplay("Shared-ValidationIssue-4F218CDF", "4F218CDF", "Shared", "ValidationIssue", "RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat")]
        public static ValidationIssue RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-4F218CDF", nameof(RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat), Globalization.ValidationIssue.RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-871F5683", "871F5683", "Shared", "ValidationIssue", "RulePlaceholderMustBeProvidedWithAValueWithFormat")]
        public static ValidationIssue RulePlaceholderMustBeProvidedWithAValueWithFormat(object arg0, object arg1) => FromResource("Shared-ValidationIssue-871F5683", nameof(RulePlaceholderMustBeProvidedWithAValueWithFormat), Globalization.ValidationIssue.RulePlaceholderMustBeProvidedWithAValueWithFormat, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-2BD56DF5", "2BD56DF5", "Shared", "ValidationIssue", "RulesNameCannotExceed100CharactersInLength")]
        public static ValidationIssue RulesNameCannotExceed100CharactersInLength() => FromResource("Shared-ValidationIssue-2BD56DF5", nameof(RulesNameCannotExceed100CharactersInLength), Globalization.ValidationIssue.RulesNameCannotExceed100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-67E0CA68", "67E0CA68", "Shared", "ValidationIssue", "SMSContentCannotContainTabCharacters")]
        public static ValidationIssue SMSContentCannotContainTabCharacters(object arg0) => FromResource("Shared-ValidationIssue-67E0CA68", nameof(SMSContentCannotContainTabCharacters), Globalization.ValidationIssue.SMSContentCannotContainTabCharacters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6CE56A37", "6CE56A37", "Shared", "ValidationIssue", "SMSContentMustBeAMaximumOf1000Characters")]
        public static ValidationIssue SMSContentMustBeAMaximumOf1000Characters(object arg0) => FromResource("Shared-ValidationIssue-6CE56A37", nameof(SMSContentMustBeAMaximumOf1000Characters), Globalization.ValidationIssue.SMSContentMustBeAMaximumOf1000Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B05ABE3F", "B05ABE3F", "Shared", "ValidationIssue", "SameCellNameIsBeingUsedForMultipleTemplateCells")]
        public static ValidationIssue SameCellNameIsBeingUsedForMultipleTemplateCells() => FromResource("Shared-ValidationIssue-B05ABE3F", nameof(SameCellNameIsBeingUsedForMultipleTemplateCells), Globalization.ValidationIssue.SameCellNameIsBeingUsedForMultipleTemplateCells);

        [ValidationIssueDisplay("Shared-ValidationIssue-FD43CF5", "FD43CF5", "Shared", "ValidationIssue", "SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce")]
        public static ValidationIssue SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce(object arg0) => FromResource("Shared-ValidationIssue-FD43CF5", nameof(SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce), Globalization.ValidationIssue.SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-487F349C", "487F349C", "Shared", "ValidationIssue", "ScaleOfDecimalExceedsTheMaximumOf38")]
        public static ValidationIssue ScaleOfDecimalExceedsTheMaximumOf38() => FromResource("Shared-ValidationIssue-487F349C", nameof(ScaleOfDecimalExceedsTheMaximumOf38), Globalization.ValidationIssue.ScaleOfDecimalExceedsTheMaximumOf38);

        [ValidationIssueDisplay("Shared-ValidationIssue-62B44109", "62B44109", "Shared", "ValidationIssue", "ScheduledTriggerTimeHasAlreadyPassedWithFormat")]
        public static ValidationIssue ScheduledTriggerTimeHasAlreadyPassedWithFormat(object arg0) => FromResource("Shared-ValidationIssue-62B44109", nameof(ScheduledTriggerTimeHasAlreadyPassedWithFormat), Globalization.ValidationIssue.ScheduledTriggerTimeHasAlreadyPassedWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A0198339", "A0198339", "Shared", "ValidationIssue", "SelectedChannelAndSubscriptionGroupAreNotCompatibleWithFormat")]
        public static ValidationIssue SelectedChannelAndSubscriptionGroupAreNotCompatibleWithFormat(object arg0) => FromResource("Shared-ValidationIssue-A0198339", nameof(SelectedChannelAndSubscriptionGroupAreNotCompatibleWithFormat), Globalization.ValidationIssue.SelectedChannelAndSubscriptionGroupAreNotCompatibleWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F55C1ADF", "F55C1ADF", "Shared", "ValidationIssue", "SelectedChannelDoesNotSupportQueueActivities")]
        public static ValidationIssue SelectedChannelDoesNotSupportQueueActivities() => FromResource("Shared-ValidationIssue-F55C1ADF", nameof(SelectedChannelDoesNotSupportQueueActivities), Globalization.ValidationIssue.SelectedChannelDoesNotSupportQueueActivities);

        [ValidationIssueDisplay("Shared-ValidationIssue-4843AF38", "4843AF38", "Shared", "ValidationIssue", "SelectedChannelDoesNotSupportTheDataTransferActivity")]
        public static ValidationIssue SelectedChannelDoesNotSupportTheDataTransferActivity() => FromResource("Shared-ValidationIssue-4843AF38", nameof(SelectedChannelDoesNotSupportTheDataTransferActivity), Globalization.ValidationIssue.SelectedChannelDoesNotSupportTheDataTransferActivity);

        [ValidationIssueDisplay("Shared-ValidationIssue-4CED433A", "4CED433A", "Shared", "ValidationIssue", "SelectionRuleHasBeenSpecified")]
        public static ValidationIssue SelectionRuleHasBeenSpecified() => FromResource("Shared-ValidationIssue-4CED433A", nameof(SelectionRuleHasBeenSpecified), Globalization.ValidationIssue.SelectionRuleHasBeenSpecified);

        [ValidationIssueDisplay("Shared-ValidationIssue-F1218460", "F1218460", "Shared", "ValidationIssue", "SenderSEmailAddressAttributeIsMissing")]
        public static ValidationIssue SenderSEmailAddressAttributeIsMissing(object arg0) => FromResource("Shared-ValidationIssue-F1218460", nameof(SenderSEmailAddressAttributeIsMissing), Globalization.ValidationIssue.SenderSEmailAddressAttributeIsMissing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-71FAF8D4", "71FAF8D4", "Shared", "ValidationIssue", "SenderSEmailAddressAttributeShouldBeAStringField")]
        public static ValidationIssue SenderSEmailAddressAttributeShouldBeAStringField(object arg0) => FromResource("Shared-ValidationIssue-71FAF8D4", nameof(SenderSEmailAddressAttributeShouldBeAStringField), Globalization.ValidationIssue.SenderSEmailAddressAttributeShouldBeAStringField, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-892FA2C6", "892FA2C6", "Shared", "ValidationIssue", "SenderSEmailAddressAttributeShouldBeBasedOnADatabaseField")]
        public static ValidationIssue SenderSEmailAddressAttributeShouldBeBasedOnADatabaseField(object arg0) => FromResource("Shared-ValidationIssue-892FA2C6", nameof(SenderSEmailAddressAttributeShouldBeBasedOnADatabaseField), Globalization.ValidationIssue.SenderSEmailAddressAttributeShouldBeBasedOnADatabaseField, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-44DACEE5", "44DACEE5", "Shared", "ValidationIssue", "SenderSEmailAddressIsInvalid")]
        public static ValidationIssue SenderSEmailAddressIsInvalid(object arg0) => FromResource("Shared-ValidationIssue-44DACEE5", nameof(SenderSEmailAddressIsInvalid), Globalization.ValidationIssue.SenderSEmailAddressIsInvalid, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-C1BE0FC7", "C1BE0FC7", "Shared", "ValidationIssue", "SenderSEmailAddressShouldBeAMaximumOf100Characters")]
        public static ValidationIssue SenderSEmailAddressShouldBeAMaximumOf100Characters(object arg0) => FromResource("Shared-ValidationIssue-C1BE0FC7", nameof(SenderSEmailAddressShouldBeAMaximumOf100Characters), Globalization.ValidationIssue.SenderSEmailAddressShouldBeAMaximumOf100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-92F36C39", "92F36C39", "Shared", "ValidationIssue", "SenderSNameAttributeIsMissing")]
        public static ValidationIssue SenderSNameAttributeIsMissing(object arg0) => FromResource("Shared-ValidationIssue-92F36C39", nameof(SenderSNameAttributeIsMissing), Globalization.ValidationIssue.SenderSNameAttributeIsMissing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-29B9E817", "29B9E817", "Shared", "ValidationIssue", "SenderSNameAttributeShouldBeAStringField")]
        public static ValidationIssue SenderSNameAttributeShouldBeAStringField(object arg0) => FromResource("Shared-ValidationIssue-29B9E817", nameof(SenderSNameAttributeShouldBeAStringField), Globalization.ValidationIssue.SenderSNameAttributeShouldBeAStringField, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-28334D3B", "28334D3B", "Shared", "ValidationIssue", "SenderSNameAttributeShouldBeBasedOnADatabaseField")]
        public static ValidationIssue SenderSNameAttributeShouldBeBasedOnADatabaseField(object arg0) => FromResource("Shared-ValidationIssue-28334D3B", nameof(SenderSNameAttributeShouldBeBasedOnADatabaseField), Globalization.ValidationIssue.SenderSNameAttributeShouldBeBasedOnADatabaseField, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8F6F9BC9", "8F6F9BC9", "Shared", "ValidationIssue", "SenderSNameIsMissing")]
        public static ValidationIssue SenderSNameIsMissing(object arg0) => FromResource("Shared-ValidationIssue-8F6F9BC9", nameof(SenderSNameIsMissing), Globalization.ValidationIssue.SenderSNameIsMissing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-48880C92", "48880C92", "Shared", "ValidationIssue", "SenderSNameShouldBeAMaximumOf100Characters")]
        public static ValidationIssue SenderSNameShouldBeAMaximumOf100Characters(object arg0) => FromResource("Shared-ValidationIssue-48880C92", nameof(SenderSNameShouldBeAMaximumOf100Characters), Globalization.ValidationIssue.SenderSNameShouldBeAMaximumOf100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-4A30C2D0", "4A30C2D0", "Shared", "ValidationIssue", "ServerAddressMustBeAMaximumOf100Characters")]
        public static ValidationIssue ServerAddressMustBeAMaximumOf100Characters() => FromResource("Shared-ValidationIssue-4A30C2D0", nameof(ServerAddressMustBeAMaximumOf100Characters), Globalization.ValidationIssue.ServerAddressMustBeAMaximumOf100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-2543FF88", "2543FF88", "Shared", "ValidationIssue", "ShareContentButtonsAreNotSupportedByTheSelectedEmailChannel")]
        public static ValidationIssue ShareContentButtonsAreNotSupportedByTheSelectedEmailChannel() => FromResource("Shared-ValidationIssue-2543FF88", nameof(ShareContentButtonsAreNotSupportedByTheSelectedEmailChannel), Globalization.ValidationIssue.ShareContentButtonsAreNotSupportedByTheSelectedEmailChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-F3E16CBE", "F3E16CBE", "Shared", "ValidationIssue", "SharingCellContentIsNotSupportedByTheSelectedEmailChannelOnlyTheEntireEmailContentMayBeShared")]
        public static ValidationIssue SharingCellContentIsNotSupportedByTheSelectedEmailChannelOnlyTheEntireEmailContentMayBeShared() => FromResource("Shared-ValidationIssue-F3E16CBE", nameof(SharingCellContentIsNotSupportedByTheSelectedEmailChannelOnlyTheEntireEmailContentMayBeShared), Globalization.ValidationIssue.SharingCellContentIsNotSupportedByTheSelectedEmailChannelOnlyTheEntireEmailContentMayBeShared);

        [ValidationIssueDisplay("Shared-ValidationIssue-4485E245", "4485E245", "Shared", "ValidationIssue", "SimpleTableJoinIsRequired")]
        public static ValidationIssue SimpleTableJoinIsRequired() => FromResource("Shared-ValidationIssue-4485E245", nameof(SimpleTableJoinIsRequired), Globalization.ValidationIssue.SimpleTableJoinIsRequired);

        [ValidationIssueDisplay("Shared-ValidationIssue-D33E7DB8", "D33E7DB8", "Shared", "ValidationIssue", "SizeOfDecimalMustBeGreaterThanZero")]
        public static ValidationIssue SizeOfDecimalMustBeGreaterThanZero() => FromResource("Shared-ValidationIssue-D33E7DB8", nameof(SizeOfDecimalMustBeGreaterThanZero), Globalization.ValidationIssue.SizeOfDecimalMustBeGreaterThanZero);

        [ValidationIssueDisplay("Shared-ValidationIssue-52325D0C", "52325D0C", "Shared", "ValidationIssue", "SizeOfIntegerExceedsTheMaximumOf16")]
        public static ValidationIssue SizeOfIntegerExceedsTheMaximumOf16() => FromResource("Shared-ValidationIssue-52325D0C", nameof(SizeOfIntegerExceedsTheMaximumOf16), Globalization.ValidationIssue.SizeOfIntegerExceedsTheMaximumOf16);

        [ValidationIssueDisplay("Shared-ValidationIssue-E6BCE1CD", "E6BCE1CD", "Shared", "ValidationIssue", "SizeOfIntegerMustBeGreaterThanZero")]
        public static ValidationIssue SizeOfIntegerMustBeGreaterThanZero() => FromResource("Shared-ValidationIssue-E6BCE1CD", nameof(SizeOfIntegerMustBeGreaterThanZero), Globalization.ValidationIssue.SizeOfIntegerMustBeGreaterThanZero);

        [ValidationIssueDisplay("Shared-ValidationIssue-677EBFFE", "677EBFFE", "Shared", "ValidationIssue", "SizeOfStringExceedsTheMaximumOf4000")]
        public static ValidationIssue SizeOfStringExceedsTheMaximumOf4000() => FromResource("Shared-ValidationIssue-677EBFFE", nameof(SizeOfStringExceedsTheMaximumOf4000), Globalization.ValidationIssue.SizeOfStringExceedsTheMaximumOf4000);

        [ValidationIssueDisplay("Shared-ValidationIssue-D7E1B27A", "D7E1B27A", "Shared", "ValidationIssue", "SizeOfStringMustBeGreaterThanZero")]
        public static ValidationIssue SizeOfStringMustBeGreaterThanZero() => FromResource("Shared-ValidationIssue-D7E1B27A", nameof(SizeOfStringMustBeGreaterThanZero), Globalization.ValidationIssue.SizeOfStringMustBeGreaterThanZero);

        [ValidationIssueDisplay("Shared-ValidationIssue-E5605DAA", "E5605DAA", "Shared", "ValidationIssue", "SlotLookUpTableCannotStartWithANumericCharacter")]
        public static ValidationIssue SlotLookUpTableCannotStartWithANumericCharacter() => FromResource("Shared-ValidationIssue-E5605DAA", nameof(SlotLookUpTableCannotStartWithANumericCharacter), Globalization.ValidationIssue.SlotLookUpTableCannotStartWithANumericCharacter);

        [ValidationIssueDisplay("Shared-ValidationIssue-C618EEF3", "C618EEF3", "Shared", "ValidationIssue", "SlotLookUpTableContainsIllegalCharacters")]
        public static ValidationIssue SlotLookUpTableContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-C618EEF3", nameof(SlotLookUpTableContainsIllegalCharacters), Globalization.ValidationIssue.SlotLookUpTableContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-BD0D7BA8", "BD0D7BA8", "Shared", "ValidationIssue", "SlotLookUpTableNameMustBeAMaximumOf50Characters")]
        public static ValidationIssue SlotLookUpTableNameMustBeAMaximumOf50Characters() => FromResource("Shared-ValidationIssue-BD0D7BA8", nameof(SlotLookUpTableNameMustBeAMaximumOf50Characters), Globalization.ValidationIssue.SlotLookUpTableNameMustBeAMaximumOf50Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-DEFB63CC", "DEFB63CC", "Shared", "ValidationIssue", "SlotLookUpTableStartsWithANumericValue")]
        public static ValidationIssue SlotLookUpTableStartsWithANumericValue() => FromResource("Shared-ValidationIssue-DEFB63CC", nameof(SlotLookUpTableStartsWithANumericValue), Globalization.ValidationIssue.SlotLookUpTableStartsWithANumericValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-C3476B44", "C3476B44", "Shared", "ValidationIssue", "SlotNoContentHasBeenConfigured")]
        public static ValidationIssue SlotNoContentHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-C3476B44", nameof(SlotNoContentHasBeenConfigured), Globalization.ValidationIssue.SlotNoContentHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-2BA3CA83", "2BA3CA83", "Shared", "ValidationIssue", "SlotNoDIVNameHasBeenConfigured")]
        public static ValidationIssue SlotNoDIVNameHasBeenConfigured(object arg0) => FromResource("Shared-ValidationIssue-2BA3CA83", nameof(SlotNoDIVNameHasBeenConfigured), Globalization.ValidationIssue.SlotNoDIVNameHasBeenConfigured, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-94C57738", "94C57738", "Shared", "ValidationIssue", "SlotTheContentContainsEmbeddedAttributesWhichCannotBePublishedToTheWebChannel")]
        public static ValidationIssue SlotTheContentContainsEmbeddedAttributesWhichCannotBePublishedToTheWebChannel(object arg0) => FromResource("Shared-ValidationIssue-94C57738", nameof(SlotTheContentContainsEmbeddedAttributesWhichCannotBePublishedToTheWebChannel), Globalization.ValidationIssue.SlotTheContentContainsEmbeddedAttributesWhichCannotBePublishedToTheWebChannel, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6E2825CC", "6E2825CC", "Shared", "ValidationIssue", "SlotTheMaximumLengthForTheDIVNameIs100Characters")]
        public static ValidationIssue SlotTheMaximumLengthForTheDIVNameIs100Characters(object arg0) => FromResource("Shared-ValidationIssue-6E2825CC", nameof(SlotTheMaximumLengthForTheDIVNameIs100Characters), Globalization.ValidationIssue.SlotTheMaximumLengthForTheDIVNameIs100Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-569481E6", "569481E6", "Shared", "ValidationIssue", "SlotsHaveDuplicateNames")]
        public static ValidationIssue SlotsHaveDuplicateNames() => FromResource("Shared-ValidationIssue-569481E6", nameof(SlotsHaveDuplicateNames), Globalization.ValidationIssue.SlotsHaveDuplicateNames);

        [ValidationIssueDisplay("Shared-ValidationIssue-DF322E21", "DF322E21", "Shared", "ValidationIssue", "SlotsHaveNamesThatExceed100Characters")]
        public static ValidationIssue SlotsHaveNamesThatExceed100Characters() => FromResource("Shared-ValidationIssue-DF322E21", nameof(SlotsHaveNamesThatExceed100Characters), Globalization.ValidationIssue.SlotsHaveNamesThatExceed100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-28B0C439", "28B0C439", "Shared", "ValidationIssue", "SlotsHaveNotBeenProvidedAName")]
        public static ValidationIssue SlotsHaveNotBeenProvidedAName() => FromResource("Shared-ValidationIssue-28B0C439", nameof(SlotsHaveNotBeenProvidedAName), Globalization.ValidationIssue.SlotsHaveNotBeenProvidedAName);

        [ValidationIssueDisplay("Shared-ValidationIssue-487CA491", "487CA491", "Shared", "ValidationIssue", "SpecifiedExportTemplateIsInvalid")]
        public static ValidationIssue SpecifiedExportTemplateIsInvalid() => FromResource("Shared-ValidationIssue-487CA491", nameof(SpecifiedExportTemplateIsInvalid), Globalization.ValidationIssue.SpecifiedExportTemplateIsInvalid);

        [ValidationIssueDisplay("Shared-ValidationIssue-2F3A7935", "2F3A7935", "Shared", "ValidationIssue", "SpecifiedSelectionRuleAndExportTemplateMustResolveToTheSameDatabase")]
        public static ValidationIssue SpecifiedSelectionRuleAndExportTemplateMustResolveToTheSameDatabase() => FromResource("Shared-ValidationIssue-2F3A7935", nameof(SpecifiedSelectionRuleAndExportTemplateMustResolveToTheSameDatabase), Globalization.ValidationIssue.SpecifiedSelectionRuleAndExportTemplateMustResolveToTheSameDatabase);

        [ValidationIssueDisplay("Shared-ValidationIssue-CD1C69E1", "CD1C69E1", "Shared", "ValidationIssue", "SubjectIssue")]
        public static ValidationIssue SubjectIssue(object arg0, object arg1) => FromResource("Shared-ValidationIssue-CD1C69E1", nameof(SubjectIssue), Globalization.ValidationIssue.SubjectIssue, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-6DCF7C2F", "6DCF7C2F", "Shared", "ValidationIssue", "SubscriberTableContainsIllegalCharacters")]
        public static ValidationIssue SubscriberTableContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-6DCF7C2F", nameof(SubscriberTableContainsIllegalCharacters), Globalization.ValidationIssue.SubscriberTableContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-7F85B1A7", "7F85B1A7", "Shared", "ValidationIssue", "SubscriberTableMustBe50CharactersOrLess")]
        public static ValidationIssue SubscriberTableMustBe50CharactersOrLess() => FromResource("Shared-ValidationIssue-7F85B1A7", nameof(SubscriberTableMustBe50CharactersOrLess), Globalization.ValidationIssue.SubscriberTableMustBe50CharactersOrLess);

        [ValidationIssueDisplay("Shared-ValidationIssue-EB2EC023", "EB2EC023", "Shared", "ValidationIssue", "SubscriberTableNameIsBlank")]
        public static ValidationIssue SubscriberTableNameIsBlank() => FromResource("Shared-ValidationIssue-EB2EC023", nameof(SubscriberTableNameIsBlank), Globalization.ValidationIssue.SubscriberTableNameIsBlank);

        [ValidationIssueDisplay("Shared-ValidationIssue-636FCF60", "636FCF60", "Shared", "ValidationIssue", "SubscriberTableStartsWithANumericValue")]
        public static ValidationIssue SubscriberTableStartsWithANumericValue() => FromResource("Shared-ValidationIssue-636FCF60", nameof(SubscriberTableStartsWithANumericValue), Globalization.ValidationIssue.SubscriberTableStartsWithANumericValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-F45DBD86", "F45DBD86", "Shared", "ValidationIssue", "SubscriptionGroupIsInvalidWithFormat")]
        public static ValidationIssue SubscriptionGroupIsInvalidWithFormat(object arg0) => FromResource("Shared-ValidationIssue-F45DBD86", nameof(SubscriptionGroupIsInvalidWithFormat), Globalization.ValidationIssue.SubscriptionGroupIsInvalidWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-3F31D170", "3F31D170", "Shared", "ValidationIssue", "TableAssetIsNotAllowedInSMSOffers")]
        public static ValidationIssue TableAssetIsNotAllowedInSMSOffers() => FromResource("Shared-ValidationIssue-3F31D170", nameof(TableAssetIsNotAllowedInSMSOffers), Globalization.ValidationIssue.TableAssetIsNotAllowedInSMSOffers);

        [ValidationIssueDisplay("Shared-ValidationIssue-162F92AA", "162F92AA", "Shared", "ValidationIssue", "TableAssetsCannotBeEmbeddedInTheTableContent")]
        public static ValidationIssue TableAssetsCannotBeEmbeddedInTheTableContent() => FromResource("Shared-ValidationIssue-162F92AA", nameof(TableAssetsCannotBeEmbeddedInTheTableContent), Globalization.ValidationIssue.TableAssetsCannotBeEmbeddedInTheTableContent);

        [ValidationIssueDisplay("Shared-ValidationIssue-D6856BB3", "D6856BB3", "Shared", "ValidationIssue", "TableListAssetsCannotBeUsedWithinGoalDrivenAssets")]
        public static ValidationIssue TableListAssetsCannotBeUsedWithinGoalDrivenAssets() => FromResource("Shared-ValidationIssue-D6856BB3", nameof(TableListAssetsCannotBeUsedWithinGoalDrivenAssets), Globalization.ValidationIssue.TableListAssetsCannotBeUsedWithinGoalDrivenAssets);

        [ValidationIssueDisplay("Shared-ValidationIssue-3FC5F606", "3FC5F606", "Shared", "ValidationIssue", "TableNameContainsIllegalCharacters")]
        public static ValidationIssue TableNameContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-3FC5F606", nameof(TableNameContainsIllegalCharacters), Globalization.ValidationIssue.TableNameContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-929903D7", "929903D7", "Shared", "ValidationIssue", "TableNameExceedsTheMaximumLengthOf50Characters")]
        public static ValidationIssue TableNameExceedsTheMaximumLengthOf50Characters() => FromResource("Shared-ValidationIssue-929903D7", nameof(TableNameExceedsTheMaximumLengthOf50Characters), Globalization.ValidationIssue.TableNameExceedsTheMaximumLengthOf50Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-4D4F7D49", "4D4F7D49", "Shared", "ValidationIssue", "TablePrefixContainsIllegalCharacters")]
        public static ValidationIssue TablePrefixContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-4D4F7D49", nameof(TablePrefixContainsIllegalCharacters), Globalization.ValidationIssue.TablePrefixContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-34322DC", "34322DC", "Shared", "ValidationIssue", "TablePrefixExceedsTheMaximumlengthOf5Characters")]
        public static ValidationIssue TablePrefixExceedsTheMaximumlengthOf5Characters() => FromResource("Shared-ValidationIssue-34322DC", nameof(TablePrefixExceedsTheMaximumlengthOf5Characters), Globalization.ValidationIssue.TablePrefixExceedsTheMaximumlengthOf5Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-EEC05DC", "EEC05DC", "Shared", "ValidationIssue", "TestOfferActivitiesShouldReferenceAtLeastTwoDifferentOffersWithFormat")]
        public static ValidationIssue TestOfferActivitiesShouldReferenceAtLeastTwoDifferentOffersWithFormat(object arg0) => FromResource("Shared-ValidationIssue-EEC05DC", nameof(TestOfferActivitiesShouldReferenceAtLeastTwoDifferentOffersWithFormat), Globalization.ValidationIssue.TestOfferActivitiesShouldReferenceAtLeastTwoDifferentOffersWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-776BDF6F", "776BDF6F", "Shared", "ValidationIssue", "TestPlaceholderMustBeProvidedWithAValueWithFormat")]
        public static ValidationIssue TestPlaceholderMustBeProvidedWithAValueWithFormat(object arg0) => FromResource("Shared-ValidationIssue-776BDF6F", nameof(TestPlaceholderMustBeProvidedWithAValueWithFormat), Globalization.ValidationIssue.TestPlaceholderMustBeProvidedWithAValueWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-E3C53992", "E3C53992", "Shared", "ValidationIssue", "TextContentContainsNonTextDigitalAssets")]
        public static ValidationIssue TextContentContainsNonTextDigitalAssets() => FromResource("Shared-ValidationIssue-E3C53992", nameof(TextContentContainsNonTextDigitalAssets), Globalization.ValidationIssue.TextContentContainsNonTextDigitalAssets);

        [ValidationIssueDisplay("Shared-ValidationIssue-58DB7BC9", "58DB7BC9", "Shared", "ValidationIssue", "TextContentIssue")]
        public static ValidationIssue TextContentIssue(object arg0, object arg1) => FromResource("Shared-ValidationIssue-58DB7BC9", nameof(TextContentIssue), Globalization.ValidationIssue.TextContentIssue, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-5F87FC23", "5F87FC23", "Shared", "ValidationIssue", "TextOnlyEmailsAreNotSupportedByTheSelectedEmailChannel")]
        public static ValidationIssue TextOnlyEmailsAreNotSupportedByTheSelectedEmailChannel() => FromResource("Shared-ValidationIssue-5F87FC23", nameof(TextOnlyEmailsAreNotSupportedByTheSelectedEmailChannel), Globalization.ValidationIssue.TextOnlyEmailsAreNotSupportedByTheSelectedEmailChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-5EB8E485", "5EB8E485", "Shared", "ValidationIssue", "TheAddressIsMissing")]
        public static ValidationIssue TheAddressIsMissing() => FromResource("Shared-ValidationIssue-5EB8E485", nameof(TheAddressIsMissing), Globalization.ValidationIssue.TheAddressIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-E9DAFE92", "E9DAFE92", "Shared", "ValidationIssue", "TheAttributeCannotBeUsedInAListAsset")]
        public static ValidationIssue TheAttributeCannotBeUsedInAListAsset(object arg0) => FromResource("Shared-ValidationIssue-E9DAFE92", nameof(TheAttributeCannotBeUsedInAListAsset), Globalization.ValidationIssue.TheAttributeCannotBeUsedInAListAsset, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-9BA61B33", "9BA61B33", "Shared", "ValidationIssue", "TheAttributeDoesNotExposeAnyValues")]
        public static ValidationIssue TheAttributeDoesNotExposeAnyValues(object arg0) => FromResource("Shared-ValidationIssue-9BA61B33", nameof(TheAttributeDoesNotExposeAnyValues), Globalization.ValidationIssue.TheAttributeDoesNotExposeAnyValues, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7568CC67", "7568CC67", "Shared", "ValidationIssue", "TheAttributeDoesNotReferenceTheSpecifiedDocumentDefinition")]
        public static ValidationIssue TheAttributeDoesNotReferenceTheSpecifiedDocumentDefinition(object arg0) => FromResource("Shared-ValidationIssue-7568CC67", nameof(TheAttributeDoesNotReferenceTheSpecifiedDocumentDefinition), Globalization.ValidationIssue.TheAttributeDoesNotReferenceTheSpecifiedDocumentDefinition, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-67BD1031", "67BD1031", "Shared", "ValidationIssue", "TheAttributeIsNotPermittedInAnAudienceDefinition")]
        public static ValidationIssue TheAttributeIsNotPermittedInAnAudienceDefinition(object arg0) => FromResource("Shared-ValidationIssue-67BD1031", nameof(TheAttributeIsNotPermittedInAnAudienceDefinition), Globalization.ValidationIssue.TheAttributeIsNotPermittedInAnAudienceDefinition, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-34AB205C", "34AB205C", "Shared", "ValidationIssue", "TheAttributeIsNotSupportedForUseInCellLists")]
        public static ValidationIssue TheAttributeIsNotSupportedForUseInCellLists(object arg0) => FromResource("Shared-ValidationIssue-34AB205C", nameof(TheAttributeIsNotSupportedForUseInCellLists), Globalization.ValidationIssue.TheAttributeIsNotSupportedForUseInCellLists, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-CF79EDD4", "CF79EDD4", "Shared", "ValidationIssue", "TheAttributeIsOfATypeNotPermittedForUseWithinOfferContent")]
        public static ValidationIssue TheAttributeIsOfATypeNotPermittedForUseWithinOfferContent(object arg0) => FromResource("Shared-ValidationIssue-CF79EDD4", nameof(TheAttributeIsOfATypeNotPermittedForUseWithinOfferContent), Globalization.ValidationIssue.TheAttributeIsOfATypeNotPermittedForUseWithinOfferContent, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-99F80089", "99F80089", "Shared", "ValidationIssue", "TheDeliveryMethodHasMoreThanOneDefaultChannelAssociatedWithIt")]
        public static ValidationIssue TheDeliveryMethodHasMoreThanOneDefaultChannelAssociatedWithIt(object arg0) => FromResource("Shared-ValidationIssue-99F80089", nameof(TheDeliveryMethodHasMoreThanOneDefaultChannelAssociatedWithIt), Globalization.ValidationIssue.TheDeliveryMethodHasMoreThanOneDefaultChannelAssociatedWithIt, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-69E6B15D", "69E6B15D", "Shared", "ValidationIssue", "TheDivNameIsReferencedMoreThanOnce")]
        public static ValidationIssue TheDivNameIsReferencedMoreThanOnce(object arg0, object arg1) => FromResource("Shared-ValidationIssue-69E6B15D", nameof(TheDivNameIsReferencedMoreThanOnce), Globalization.ValidationIssue.TheDivNameIsReferencedMoreThanOnce, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-E91BB5F7", "E91BB5F7", "Shared", "ValidationIssue", "TheEmailAddressMayNotBeDuplicated")]
        public static ValidationIssue TheEmailAddressMayNotBeDuplicated(object arg0) => FromResource("Shared-ValidationIssue-E91BB5F7", nameof(TheEmailAddressMayNotBeDuplicated), Globalization.ValidationIssue.TheEmailAddressMayNotBeDuplicated, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A4DF9AB8", "A4DF9AB8", "Shared", "ValidationIssue", "TheEmailAttributeOverrideCannotBelongToAnAuxiliaryDatabase")]
        public static ValidationIssue TheEmailAttributeOverrideCannotBelongToAnAuxiliaryDatabase() => FromResource("Shared-ValidationIssue-A4DF9AB8", nameof(TheEmailAttributeOverrideCannotBelongToAnAuxiliaryDatabase), Globalization.ValidationIssue.TheEmailAttributeOverrideCannotBelongToAnAuxiliaryDatabase);

        [ValidationIssueDisplay("Shared-ValidationIssue-61BF86F4", "61BF86F4", "Shared", "ValidationIssue", "TheEmailAttributeOverrideShouldBeABasedOnAStringColumn")]
        public static ValidationIssue TheEmailAttributeOverrideShouldBeABasedOnAStringColumn(object arg0) => FromResource("Shared-ValidationIssue-61BF86F4", nameof(TheEmailAttributeOverrideShouldBeABasedOnAStringColumn), Globalization.ValidationIssue.TheEmailAttributeOverrideShouldBeABasedOnAStringColumn, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-66704B58", "66704B58", "Shared", "ValidationIssue", "TheEmailAttributeOverrideShouldBeADatabaseColumnBasedAttribute")]
        public static ValidationIssue TheEmailAttributeOverrideShouldBeADatabaseColumnBasedAttribute(object arg0) => FromResource("Shared-ValidationIssue-66704B58", nameof(TheEmailAttributeOverrideShouldBeADatabaseColumnBasedAttribute), Globalization.ValidationIssue.TheEmailAttributeOverrideShouldBeADatabaseColumnBasedAttribute, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7614BAE7", "7614BAE7", "Shared", "ValidationIssue", "TheEngagementGroupContains1OrphanedActivity")]
        public static ValidationIssue TheEngagementGroupContains1OrphanedActivity() => FromResource("Shared-ValidationIssue-7614BAE7", nameof(TheEngagementGroupContains1OrphanedActivity), Globalization.ValidationIssue.TheEngagementGroupContains1OrphanedActivity);

        [ValidationIssueDisplay("Shared-ValidationIssue-42B6884A", "42B6884A", "Shared", "ValidationIssue", "TheEngagementGroupContainsOrphanedActivities")]
        public static ValidationIssue TheEngagementGroupContainsOrphanedActivities(object arg0) => FromResource("Shared-ValidationIssue-42B6884A", nameof(TheEngagementGroupContainsOrphanedActivities), Globalization.ValidationIssue.TheEngagementGroupContainsOrphanedActivities, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-9590C25E", "9590C25E", "Shared", "ValidationIssue", "TheEngagementGroupDescriptionMustBeAMaximumOf1000Characters")]
        public static ValidationIssue TheEngagementGroupDescriptionMustBeAMaximumOf1000Characters() => FromResource("Shared-ValidationIssue-9590C25E", nameof(TheEngagementGroupDescriptionMustBeAMaximumOf1000Characters), Globalization.ValidationIssue.TheEngagementGroupDescriptionMustBeAMaximumOf1000Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-2934A081", "2934A081", "Shared", "ValidationIssue", "TheEngagementGroupDoesNotHaveAValidInboundMembershipFilter")]
        public static ValidationIssue TheEngagementGroupDoesNotHaveAValidInboundMembershipFilter(object arg0, object arg1) => FromResource("Shared-ValidationIssue-2934A081", nameof(TheEngagementGroupDoesNotHaveAValidInboundMembershipFilter), Globalization.ValidationIssue.TheEngagementGroupDoesNotHaveAValidInboundMembershipFilter, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-2C88A2C9", "2C88A2C9", "Shared", "ValidationIssue", "TheEngagementGroupDoesNotHaveAnInboundMembershipFilter")]
        public static ValidationIssue TheEngagementGroupDoesNotHaveAnInboundMembershipFilter(object arg0, object arg1) => FromResource("Shared-ValidationIssue-2C88A2C9", nameof(TheEngagementGroupDoesNotHaveAnInboundMembershipFilter), Globalization.ValidationIssue.TheEngagementGroupDoesNotHaveAnInboundMembershipFilter, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-6C8E1186", "6C8E1186", "Shared", "ValidationIssue", "TheEngagementGroupDoesNotHaveAnOutboundMembershipFilter")]
        public static ValidationIssue TheEngagementGroupDoesNotHaveAnOutboundMembershipFilter(object arg0, object arg1) => FromResource("Shared-ValidationIssue-6C8E1186", nameof(TheEngagementGroupDoesNotHaveAnOutboundMembershipFilter), Globalization.ValidationIssue.TheEngagementGroupDoesNotHaveAnOutboundMembershipFilter, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-E3EF8B53", "E3EF8B53", "Shared", "ValidationIssue", "TheEngagementGroupNameMustBeAMaximumOf100Characters")]
        public static ValidationIssue TheEngagementGroupNameMustBeAMaximumOf100Characters() => FromResource("Shared-ValidationIssue-E3EF8B53", nameof(TheEngagementGroupNameMustBeAMaximumOf100Characters), Globalization.ValidationIssue.TheEngagementGroupNameMustBeAMaximumOf100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-153E0187", "153E0187", "Shared", "ValidationIssue", "TheEngagementGroupRequiresAName")]
        public static ValidationIssue TheEngagementGroupRequiresAName() => FromResource("Shared-ValidationIssue-153E0187", nameof(TheEngagementGroupRequiresAName), Globalization.ValidationIssue.TheEngagementGroupRequiresAName);

        [ValidationIssueDisplay("Shared-ValidationIssue-B611479D", "B611479D", "Shared", "ValidationIssue", "TheEngagementWhiteboardNameMustBeAMaximumOf100Characters")]
        public static ValidationIssue TheEngagementWhiteboardNameMustBeAMaximumOf100Characters() => FromResource("Shared-ValidationIssue-B611479D", nameof(TheEngagementWhiteboardNameMustBeAMaximumOf100Characters), Globalization.ValidationIssue.TheEngagementWhiteboardNameMustBeAMaximumOf100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-90AB849", "90AB849", "Shared", "ValidationIssue", "TheEngagementWhiteboardRequiresAName")]
        public static ValidationIssue TheEngagementWhiteboardRequiresAName() => FromResource("Shared-ValidationIssue-90AB849", nameof(TheEngagementWhiteboardRequiresAName), Globalization.ValidationIssue.TheEngagementWhiteboardRequiresAName);

        [ValidationIssueDisplay("Shared-ValidationIssue-54A72206", "54A72206", "Shared", "ValidationIssue", "TheExcludeGroupsShouldNotReferenceTheSameEngagementGroupMoreThanOnce")]
        public static ValidationIssue TheExcludeGroupsShouldNotReferenceTheSameEngagementGroupMoreThanOnce() => FromResource("Shared-ValidationIssue-54A72206", nameof(TheExcludeGroupsShouldNotReferenceTheSameEngagementGroupMoreThanOnce), Globalization.ValidationIssue.TheExcludeGroupsShouldNotReferenceTheSameEngagementGroupMoreThanOnce);

        [ValidationIssueDisplay("Shared-ValidationIssue-80B5265F", "80B5265F", "Shared", "ValidationIssue", "TheExportPathContainsOneOrMoreIllegalCharacters")]
        public static ValidationIssue TheExportPathContainsOneOrMoreIllegalCharacters() => FromResource("Shared-ValidationIssue-80B5265F", nameof(TheExportPathContainsOneOrMoreIllegalCharacters), Globalization.ValidationIssue.TheExportPathContainsOneOrMoreIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-56585A33", "56585A33", "Shared", "ValidationIssue", "TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel")]
        public static ValidationIssue TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel() => FromResource("Shared-ValidationIssue-56585A33", nameof(TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel), Globalization.ValidationIssue.TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel);

        [ValidationIssueDisplay("Shared-ValidationIssue-BD80109C", "BD80109C", "Shared", "ValidationIssue", "TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail")]
        public static ValidationIssue TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail(object arg0) => FromResource("Shared-ValidationIssue-BD80109C", nameof(TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail), Globalization.ValidationIssue.TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DA7B4114", "DA7B4114", "Shared", "ValidationIssue", "TheExportTemplateIsUsingADifferentNoSQLDatabaseDefinitionComparedToTheUpstreamAudience")]
        public static ValidationIssue TheExportTemplateIsUsingADifferentNoSQLDatabaseDefinitionComparedToTheUpstreamAudience(object arg0) => FromResource("Shared-ValidationIssue-DA7B4114", nameof(TheExportTemplateIsUsingADifferentNoSQLDatabaseDefinitionComparedToTheUpstreamAudience), Globalization.ValidationIssue.TheExportTemplateIsUsingADifferentNoSQLDatabaseDefinitionComparedToTheUpstreamAudience, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-AEC68BEF", "AEC68BEF", "Shared", "ValidationIssue", "TheExternalKeyIsMoreThan100CharactersInLength")]
        public static ValidationIssue TheExternalKeyIsMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-AEC68BEF", nameof(TheExternalKeyIsMoreThan100CharactersInLength), Globalization.ValidationIssue.TheExternalKeyIsMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-6D2BCCF", "6D2BCCF", "Shared", "ValidationIssue", "TheFacebookPageURLIsNotWellFormed")]
        public static ValidationIssue TheFacebookPageURLIsNotWellFormed() => FromResource("Shared-ValidationIssue-6D2BCCF", nameof(TheFacebookPageURLIsNotWellFormed), Globalization.ValidationIssue.TheFacebookPageURLIsNotWellFormed);

        [ValidationIssueDisplay("Shared-ValidationIssue-437F9CBB", "437F9CBB", "Shared", "ValidationIssue", "TheFieldIsUsedMoreThanOnce")]
        public static ValidationIssue TheFieldIsUsedMoreThanOnce(object arg0, object arg1) => FromResource("Shared-ValidationIssue-437F9CBB", nameof(TheFieldIsUsedMoreThanOnce), Globalization.ValidationIssue.TheFieldIsUsedMoreThanOnce, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-C779B66", "C779B66", "Shared", "ValidationIssue", "TheFieldMustBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue TheFieldMustBeNoMoreThan100CharactersInLength(object arg0, object arg1) => FromResource("Shared-ValidationIssue-C779B66", nameof(TheFieldMustBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.TheFieldMustBeNoMoreThan100CharactersInLength, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-42AFFC6E", "42AFFC6E", "Shared", "ValidationIssue", "TheFieldNameIsUsedMoreThanOnce")]
        public static ValidationIssue TheFieldNameIsUsedMoreThanOnce(object arg0) => FromResource("Shared-ValidationIssue-42AFFC6E", nameof(TheFieldNameIsUsedMoreThanOnce), Globalization.ValidationIssue.TheFieldNameIsUsedMoreThanOnce, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B3DF8993", "B3DF8993", "Shared", "ValidationIssue", "TheFileNameContainsIllegalCharacters")]
        public static ValidationIssue TheFileNameContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-B3DF8993", nameof(TheFileNameContainsIllegalCharacters), Globalization.ValidationIssue.TheFileNameContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-3067A4D0", "3067A4D0", "Shared", "ValidationIssue", "TheFilenameFormatContainsOneOrMoreIllegalCharacters")]
        public static ValidationIssue TheFilenameFormatContainsOneOrMoreIllegalCharacters() => FromResource("Shared-ValidationIssue-3067A4D0", nameof(TheFilenameFormatContainsOneOrMoreIllegalCharacters), Globalization.ValidationIssue.TheFilenameFormatContainsOneOrMoreIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-C3BEE64C", "C3BEE64C", "Shared", "ValidationIssue", "TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters")]
        public static ValidationIssue TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters() => FromResource("Shared-ValidationIssue-C3BEE64C", nameof(TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters), Globalization.ValidationIssue.TheFilenameFormatOverrideContainsOneOrMoreIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-93437D5", "93437D5", "Shared", "ValidationIssue", "TheFilterRuleMustBelongToTheSameDatabaseAsOfferHistoryDefinition")]
        public static ValidationIssue TheFilterRuleMustBelongToTheSameDatabaseAsOfferHistoryDefinition(object arg0) => FromResource("Shared-ValidationIssue-93437D5", nameof(TheFilterRuleMustBelongToTheSameDatabaseAsOfferHistoryDefinition), Globalization.ValidationIssue.TheFilterRuleMustBelongToTheSameDatabaseAsOfferHistoryDefinition, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7244ED7D", "7244ED7D", "Shared", "ValidationIssue", "TheFormHeaderShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue TheFormHeaderShouldBeNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-7244ED7D", nameof(TheFormHeaderShouldBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.TheFormHeaderShouldBeNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-8CA34051", "8CA34051", "Shared", "ValidationIssue", "TheFormIdentifierShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue TheFormIdentifierShouldBeNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-8CA34051", nameof(TheFormIdentifierShouldBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.TheFormIdentifierShouldBeNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-71690BD6", "71690BD6", "Shared", "ValidationIssue", "TheFormatExceedsTheMaximumLengthOf30Characters")]
        public static ValidationIssue TheFormatExceedsTheMaximumLengthOf30Characters() => FromResource("Shared-ValidationIssue-71690BD6", nameof(TheFormatExceedsTheMaximumLengthOf30Characters), Globalization.ValidationIssue.TheFormatExceedsTheMaximumLengthOf30Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-B8AFFB0D", "B8AFFB0D", "Shared", "ValidationIssue", "TheHTMLContainsAtLeastOneElementThatIsNotSupportedInEmailContent")]
        public static ValidationIssue TheHTMLContainsAtLeastOneElementThatIsNotSupportedInEmailContent(object arg0) => FromResource("Shared-ValidationIssue-B8AFFB0D", nameof(TheHTMLContainsAtLeastOneElementThatIsNotSupportedInEmailContent), Globalization.ValidationIssue.TheHTMLContainsAtLeastOneElementThatIsNotSupportedInEmailContent, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1B445880", "1B445880", "Shared", "ValidationIssue", "TheHierarchyNameIsUsedMoreThanOnceInThisOrganizationDefinition")]
        public static ValidationIssue TheHierarchyNameIsUsedMoreThanOnceInThisOrganizationDefinition(object arg0) => FromResource("Shared-ValidationIssue-1B445880", nameof(TheHierarchyNameIsUsedMoreThanOnceInThisOrganizationDefinition), Globalization.ValidationIssue.TheHierarchyNameIsUsedMoreThanOnceInThisOrganizationDefinition, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B2556040", "B2556040", "Shared", "ValidationIssue", "TheHistoryAndLookupTablesHaveIdenticalNames")]
        public static ValidationIssue TheHistoryAndLookupTablesHaveIdenticalNames() => FromResource("Shared-ValidationIssue-B2556040", nameof(TheHistoryAndLookupTablesHaveIdenticalNames), Globalization.ValidationIssue.TheHistoryAndLookupTablesHaveIdenticalNames);

        [ValidationIssueDisplay("Shared-ValidationIssue-29DC4FAE", "29DC4FAE", "Shared", "ValidationIssue", "TheHtmlTemplateCannotBeEmbeddedWithinContent")]
        public static ValidationIssue TheHtmlTemplateCannotBeEmbeddedWithinContent(object arg0) => FromResource("Shared-ValidationIssue-29DC4FAE", nameof(TheHtmlTemplateCannotBeEmbeddedWithinContent), Globalization.ValidationIssue.TheHtmlTemplateCannotBeEmbeddedWithinContent, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-526B03CB", "526B03CB", "Shared", "ValidationIssue", "TheIDMustBeNoMoreThan50CharactersInLength")]
        public static ValidationIssue TheIDMustBeNoMoreThan50CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-526B03CB", nameof(TheIDMustBeNoMoreThan50CharactersInLength), Globalization.ValidationIssue.TheIDMustBeNoMoreThan50CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DCC02C94", "DCC02C94", "Shared", "ValidationIssue", "TheImagesOnTheOfferWillBeIgnoredForSmsMobileMessagingType")]
        public static ValidationIssue TheImagesOnTheOfferWillBeIgnoredForSmsMobileMessagingType() => FromResource("Shared-ValidationIssue-DCC02C94", nameof(TheImagesOnTheOfferWillBeIgnoredForSmsMobileMessagingType), Globalization.ValidationIssue.TheImagesOnTheOfferWillBeIgnoredForSmsMobileMessagingType);

        [ValidationIssueDisplay("Shared-ValidationIssue-114EDF8", "114EDF8", "Shared", "ValidationIssue", "TheImportStateTableContainsIllegalCharacters")]
        public static ValidationIssue TheImportStateTableContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-114EDF8", nameof(TheImportStateTableContainsIllegalCharacters), Globalization.ValidationIssue.TheImportStateTableContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-DE81B4EE", "DE81B4EE", "Shared", "ValidationIssue", "TheImportStateTableMustBe50CharactersOrLess")]
        public static ValidationIssue TheImportStateTableMustBe50CharactersOrLess() => FromResource("Shared-ValidationIssue-DE81B4EE", nameof(TheImportStateTableMustBe50CharactersOrLess), Globalization.ValidationIssue.TheImportStateTableMustBe50CharactersOrLess);

        [ValidationIssueDisplay("Shared-ValidationIssue-6494FA5C", "6494FA5C", "Shared", "ValidationIssue", "TheImportStateTableMustBeUnique")]
        public static ValidationIssue TheImportStateTableMustBeUnique() => FromResource("Shared-ValidationIssue-6494FA5C", nameof(TheImportStateTableMustBeUnique), Globalization.ValidationIssue.TheImportStateTableMustBeUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-79375B0", "79375B0", "Shared", "ValidationIssue", "TheImportStateTableNameIsMissing")]
        public static ValidationIssue TheImportStateTableNameIsMissing() => FromResource("Shared-ValidationIssue-79375B0", nameof(TheImportStateTableNameIsMissing), Globalization.ValidationIssue.TheImportStateTableNameIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-926B3119", "926B3119", "Shared", "ValidationIssue", "TheImportStateTableStartsWithANumericValue")]
        public static ValidationIssue TheImportStateTableStartsWithANumericValue() => FromResource("Shared-ValidationIssue-926B3119", nameof(TheImportStateTableStartsWithANumericValue), Globalization.ValidationIssue.TheImportStateTableStartsWithANumericValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-D67C64A5", "D67C64A5", "Shared", "ValidationIssue", "TheImportStateTableSuffixContainsIllegalCharacters")]
        public static ValidationIssue TheImportStateTableSuffixContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-D67C64A5", nameof(TheImportStateTableSuffixContainsIllegalCharacters), Globalization.ValidationIssue.TheImportStateTableSuffixContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-A23EA59A", "A23EA59A", "Shared", "ValidationIssue", "TheImportStateTableSuffixIsMissing")]
        public static ValidationIssue TheImportStateTableSuffixIsMissing() => FromResource("Shared-ValidationIssue-A23EA59A", nameof(TheImportStateTableSuffixIsMissing), Globalization.ValidationIssue.TheImportStateTableSuffixIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-FA9A4A71", "FA9A4A71", "Shared", "ValidationIssue", "TheImportStateTableSuffixMustBe50CharactersOrLess")]
        public static ValidationIssue TheImportStateTableSuffixMustBe50CharactersOrLess() => FromResource("Shared-ValidationIssue-FA9A4A71", nameof(TheImportStateTableSuffixMustBe50CharactersOrLess), Globalization.ValidationIssue.TheImportStateTableSuffixMustBe50CharactersOrLess);

        [ValidationIssueDisplay("Shared-ValidationIssue-4E4B8AC9", "4E4B8AC9", "Shared", "ValidationIssue", "TheImportTableContainsIllegalCharacters")]
        public static ValidationIssue TheImportTableContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-4E4B8AC9", nameof(TheImportTableContainsIllegalCharacters), Globalization.ValidationIssue.TheImportTableContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-65526805", "65526805", "Shared", "ValidationIssue", "TheImportTableMustBe50CharactersOrLess")]
        public static ValidationIssue TheImportTableMustBe50CharactersOrLess() => FromResource("Shared-ValidationIssue-65526805", nameof(TheImportTableMustBe50CharactersOrLess), Globalization.ValidationIssue.TheImportTableMustBe50CharactersOrLess);

        [ValidationIssueDisplay("Shared-ValidationIssue-467FAB83", "467FAB83", "Shared", "ValidationIssue", "TheImportTableNameIsMissing")]
        public static ValidationIssue TheImportTableNameIsMissing() => FromResource("Shared-ValidationIssue-467FAB83", nameof(TheImportTableNameIsMissing), Globalization.ValidationIssue.TheImportTableNameIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-650F8E30", "650F8E30", "Shared", "ValidationIssue", "TheImportTableStartsWithANumericValue")]
        public static ValidationIssue TheImportTableStartsWithANumericValue() => FromResource("Shared-ValidationIssue-650F8E30", nameof(TheImportTableStartsWithANumericValue), Globalization.ValidationIssue.TheImportTableStartsWithANumericValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-BED456A", "BED456A", "Shared", "ValidationIssue", "TheImportTableSuffixContainsIllegalCharacters")]
        public static ValidationIssue TheImportTableSuffixContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-BED456A", nameof(TheImportTableSuffixContainsIllegalCharacters), Globalization.ValidationIssue.TheImportTableSuffixContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-16B39A4B", "16B39A4B", "Shared", "ValidationIssue", "TheInboundFilterIsInvalid")]
        public static ValidationIssue TheInboundFilterIsInvalid() => FromResource("Shared-ValidationIssue-16B39A4B", nameof(TheInboundFilterIsInvalid), Globalization.ValidationIssue.TheInboundFilterIsInvalid);

        [ValidationIssueDisplay("Shared-ValidationIssue-EB4A5435", "EB4A5435", "Shared", "ValidationIssue", "TheInboundMembershipFilterIsInvalid")]
        public static ValidationIssue TheInboundMembershipFilterIsInvalid() => FromResource("Shared-ValidationIssue-EB4A5435", nameof(TheInboundMembershipFilterIsInvalid), Globalization.ValidationIssue.TheInboundMembershipFilterIsInvalid);

        [ValidationIssueDisplay("Shared-ValidationIssue-5FC9EE4E", "5FC9EE4E", "Shared", "ValidationIssue", "TheInsertBatchSizeMustBeBetween1And99999")]
        public static ValidationIssue TheInsertBatchSizeMustBeBetween1And99999() => FromResource("Shared-ValidationIssue-5FC9EE4E", nameof(TheInsertBatchSizeMustBeBetween1And99999), Globalization.ValidationIssue.TheInsertBatchSizeMustBeBetween1And99999);

        [ValidationIssueDisplay("Shared-ValidationIssue-3BD22E3D", "3BD22E3D", "Shared", "ValidationIssue", "TheKeyAttributeHasNotBeenConfigured")]
        public static ValidationIssue TheKeyAttributeHasNotBeenConfigured() => FromResource("Shared-ValidationIssue-3BD22E3D", nameof(TheKeyAttributeHasNotBeenConfigured), Globalization.ValidationIssue.TheKeyAttributeHasNotBeenConfigured);

        [ValidationIssueDisplay("Shared-ValidationIssue-4FB8168", "4FB8168", "Shared", "ValidationIssue", "TheLandingPageFileNameIsMissingAFileExtension")]
        public static ValidationIssue TheLandingPageFileNameIsMissingAFileExtension() => FromResource("Shared-ValidationIssue-4FB8168", nameof(TheLandingPageFileNameIsMissingAFileExtension), Globalization.ValidationIssue.TheLandingPageFileNameIsMissingAFileExtension);

        [ValidationIssueDisplay("Shared-ValidationIssue-6C69124", "6C69124", "Shared", "ValidationIssue", "TheLandingPageFileNameIsNotWellFormed")]
        public static ValidationIssue TheLandingPageFileNameIsNotWellFormed(object arg0) => FromResource("Shared-ValidationIssue-6C69124", nameof(TheLandingPageFileNameIsNotWellFormed), Globalization.ValidationIssue.TheLandingPageFileNameIsNotWellFormed, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BF9BA27B", "BF9BA27B", "Shared", "ValidationIssue", "TheLandingPageIsMissing")]
        public static ValidationIssue TheLandingPageIsMissing() => FromResource("Shared-ValidationIssue-BF9BA27B", nameof(TheLandingPageIsMissing), Globalization.ValidationIssue.TheLandingPageIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-987DE66B", "987DE66B", "Shared", "ValidationIssue", "TheLandingPageNameExceeds100CharactersInLength")]
        public static ValidationIssue TheLandingPageNameExceeds100CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-987DE66B", nameof(TheLandingPageNameExceeds100CharactersInLength), Globalization.ValidationIssue.TheLandingPageNameExceeds100CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-CB165570", "CB165570", "Shared", "ValidationIssue", "TheLandingPageNameIsMissing")]
        public static ValidationIssue TheLandingPageNameIsMissing(object arg0) => FromResource("Shared-ValidationIssue-CB165570", nameof(TheLandingPageNameIsMissing), Globalization.ValidationIssue.TheLandingPageNameIsMissing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-82C5E853", "82C5E853", "Shared", "ValidationIssue", "TheMonitoringDurationMustBeGreaterThanZeroDays")]
        public static ValidationIssue TheMonitoringDurationMustBeGreaterThanZeroDays() => FromResource("Shared-ValidationIssue-82C5E853", nameof(TheMonitoringDurationMustBeGreaterThanZeroDays), Globalization.ValidationIssue.TheMonitoringDurationMustBeGreaterThanZeroDays);

        [ValidationIssueDisplay("Shared-ValidationIssue-D99DD134", "D99DD134", "Shared", "ValidationIssue", "TheNameOfTheSubscriptionGroupCanBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue TheNameOfTheSubscriptionGroupCanBeNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-D99DD134", nameof(TheNameOfTheSubscriptionGroupCanBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.TheNameOfTheSubscriptionGroupCanBeNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-7E7D5142", "7E7D5142", "Shared", "ValidationIssue", "TheNoSQLDBCollectionDefinitionLookupKeyCanNotBeLocated")]
        public static ValidationIssue TheNoSQLDBCollectionDefinitionLookupKeyCanNotBeLocated() => FromResource("Shared-ValidationIssue-7E7D5142", nameof(TheNoSQLDBCollectionDefinitionLookupKeyCanNotBeLocated), Globalization.ValidationIssue.TheNoSQLDBCollectionDefinitionLookupKeyCanNotBeLocated);

        [ValidationIssueDisplay("Shared-ValidationIssue-4F22A34D", "4F22A34D", "Shared", "ValidationIssue", "TheNodeNameIsUsedMoreThanOnceInThisOrganizationDefinition")]
        public static ValidationIssue TheNodeNameIsUsedMoreThanOnceInThisOrganizationDefinition(object arg0) => FromResource("Shared-ValidationIssue-4F22A34D", nameof(TheNodeNameIsUsedMoreThanOnceInThisOrganizationDefinition), Globalization.ValidationIssue.TheNodeNameIsUsedMoreThanOnceInThisOrganizationDefinition, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6BE0EB68", "6BE0EB68", "Shared", "ValidationIssue", "TheNotificationMessageShouldBeNoMoreThan5000CharactersInLength")]
        public static ValidationIssue TheNotificationMessageShouldBeNoMoreThan5000CharactersInLength() => FromResource("Shared-ValidationIssue-6BE0EB68", nameof(TheNotificationMessageShouldBeNoMoreThan5000CharactersInLength), Globalization.ValidationIssue.TheNotificationMessageShouldBeNoMoreThan5000CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-871C3691", "871C3691", "Shared", "ValidationIssue", "TheNumberOfDecimalPlacesShouldBeBetween0And20")]
        public static ValidationIssue TheNumberOfDecimalPlacesShouldBeBetween0And20() => FromResource("Shared-ValidationIssue-871C3691", nameof(TheNumberOfDecimalPlacesShouldBeBetween0And20), Globalization.ValidationIssue.TheNumberOfDecimalPlacesShouldBeBetween0And20);

        [ValidationIssueDisplay("Shared-ValidationIssue-5B61495B", "5B61495B", "Shared", "ValidationIssue", "TheNumberOfImportThreadsMustBeBetween1And99")]
        public static ValidationIssue TheNumberOfImportThreadsMustBeBetween1And99() => FromResource("Shared-ValidationIssue-5B61495B", nameof(TheNumberOfImportThreadsMustBeBetween1And99), Globalization.ValidationIssue.TheNumberOfImportThreadsMustBeBetween1And99);

        [ValidationIssueDisplay("Shared-ValidationIssue-DB4E730A", "DB4E730A", "Shared", "ValidationIssue", "TheOfferDescriptionMustBeAMaximumOf1000Characters")]
        public static ValidationIssue TheOfferDescriptionMustBeAMaximumOf1000Characters() => FromResource("Shared-ValidationIssue-DB4E730A", nameof(TheOfferDescriptionMustBeAMaximumOf1000Characters), Globalization.ValidationIssue.TheOfferDescriptionMustBeAMaximumOf1000Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-B2A71C18", "B2A71C18", "Shared", "ValidationIssue", "TheOfferIsInvalid")]
        public static ValidationIssue TheOfferIsInvalid(object arg0) => FromResource("Shared-ValidationIssue-B2A71C18", nameof(TheOfferIsInvalid), Globalization.ValidationIssue.TheOfferIsInvalid, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-22B74725", "22B74725", "Shared", "ValidationIssue", "TheOfferNameMustBeAMaximumOf100Characters")]
        public static ValidationIssue TheOfferNameMustBeAMaximumOf100Characters() => FromResource("Shared-ValidationIssue-22B74725", nameof(TheOfferNameMustBeAMaximumOf100Characters), Globalization.ValidationIssue.TheOfferNameMustBeAMaximumOf100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-1903E0DE", "1903E0DE", "Shared", "ValidationIssue", "TheOfferOnlySupportsBroadcastChannels")]
        public static ValidationIssue TheOfferOnlySupportsBroadcastChannels(object arg0) => FromResource("Shared-ValidationIssue-1903E0DE", nameof(TheOfferOnlySupportsBroadcastChannels), Globalization.ValidationIssue.TheOfferOnlySupportsBroadcastChannels, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-243995DD", "243995DD", "Shared", "ValidationIssue", "TheOutputFieldNameCannotStartWithANumericValue")]
        public static ValidationIssue TheOutputFieldNameCannotStartWithANumericValue() => FromResource("Shared-ValidationIssue-243995DD", nameof(TheOutputFieldNameCannotStartWithANumericValue), Globalization.ValidationIssue.TheOutputFieldNameCannotStartWithANumericValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-551337BC", "551337BC", "Shared", "ValidationIssue", "TheOutputFieldNameContainsIllegalCharacters")]
        public static ValidationIssue TheOutputFieldNameContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-551337BC", nameof(TheOutputFieldNameContainsIllegalCharacters), Globalization.ValidationIssue.TheOutputFieldNameContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-6AB5E5E5", "6AB5E5E5", "Shared", "ValidationIssue", "TheOutputFieldNameMustBeLessThan50CharactersInLength")]
        public static ValidationIssue TheOutputFieldNameMustBeLessThan50CharactersInLength() => FromResource("Shared-ValidationIssue-6AB5E5E5", nameof(TheOutputFieldNameMustBeLessThan50CharactersInLength), Globalization.ValidationIssue.TheOutputFieldNameMustBeLessThan50CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-6940BA9E", "6940BA9E", "Shared", "ValidationIssue", "TheOutputKeyFieldContainsIllegalCharacters")]
        public static ValidationIssue TheOutputKeyFieldContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-6940BA9E", nameof(TheOutputKeyFieldContainsIllegalCharacters), Globalization.ValidationIssue.TheOutputKeyFieldContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-3894A460", "3894A460", "Shared", "ValidationIssue", "TheOutputResultFieldContainsIllegalCharacters")]
        public static ValidationIssue TheOutputResultFieldContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-3894A460", nameof(TheOutputResultFieldContainsIllegalCharacters), Globalization.ValidationIssue.TheOutputResultFieldContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-9CCA26B1", "9CCA26B1", "Shared", "ValidationIssue", "TheOverallVolumeCapMustBeAValueGreaterThanZero")]
        public static ValidationIssue TheOverallVolumeCapMustBeAValueGreaterThanZero(object arg0) => FromResource("Shared-ValidationIssue-9CCA26B1", nameof(TheOverallVolumeCapMustBeAValueGreaterThanZero), Globalization.ValidationIssue.TheOverallVolumeCapMustBeAValueGreaterThanZero, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BD079C0C", "BD079C0C", "Shared", "ValidationIssue", "TheOverrideForTheNumberOfDaysFulfillmentIsActiveMustBeBetween1And365")]
        public static ValidationIssue TheOverrideForTheNumberOfDaysFulfillmentIsActiveMustBeBetween1And365() => FromResource("Shared-ValidationIssue-BD079C0C", nameof(TheOverrideForTheNumberOfDaysFulfillmentIsActiveMustBeBetween1And365), Globalization.ValidationIssue.TheOverrideForTheNumberOfDaysFulfillmentIsActiveMustBeBetween1And365);

        [ValidationIssueDisplay("Shared-ValidationIssue-5AAD5A78", "5AAD5A78", "Shared", "ValidationIssue", "ThePostExecutionServicePortMustBeGreaterThanZero")]
        public static ValidationIssue ThePostExecutionServicePortMustBeGreaterThanZero() => FromResource("Shared-ValidationIssue-5AAD5A78", nameof(ThePostExecutionServicePortMustBeGreaterThanZero), Globalization.ValidationIssue.ThePostExecutionServicePortMustBeGreaterThanZero);

        [ValidationIssueDisplay("Shared-ValidationIssue-439CC052", "439CC052", "Shared", "ValidationIssue", "ThePostExecutionServicePortMustBeLessThan99999")]
        public static ValidationIssue ThePostExecutionServicePortMustBeLessThan99999() => FromResource("Shared-ValidationIssue-439CC052", nameof(ThePostExecutionServicePortMustBeLessThan99999), Globalization.ValidationIssue.ThePostExecutionServicePortMustBeLessThan99999);

        [ValidationIssueDisplay("Shared-ValidationIssue-C0C90ABB", "C0C90ABB", "Shared", "ValidationIssue", "ThePrimaryKeywordCanBeNoMoreThan20CharactersInLength")]
        public static ValidationIssue ThePrimaryKeywordCanBeNoMoreThan20CharactersInLength() => FromResource("Shared-ValidationIssue-C0C90ABB", nameof(ThePrimaryKeywordCanBeNoMoreThan20CharactersInLength), Globalization.ValidationIssue.ThePrimaryKeywordCanBeNoMoreThan20CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-A824C348", "A824C348", "Shared", "ValidationIssue", "ThePriorityAttributeIsOfAnInvalidType")]
        public static ValidationIssue ThePriorityAttributeIsOfAnInvalidType(object arg0) => FromResource("Shared-ValidationIssue-A824C348", nameof(ThePriorityAttributeIsOfAnInvalidType), Globalization.ValidationIssue.ThePriorityAttributeIsOfAnInvalidType, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6CB21F45", "6CB21F45", "Shared", "ValidationIssue", "ThePriorityAttributeIsTheSameAsTheDeduplicationKey")]
        public static ValidationIssue ThePriorityAttributeIsTheSameAsTheDeduplicationKey(object arg0) => FromResource("Shared-ValidationIssue-6CB21F45", nameof(ThePriorityAttributeIsTheSameAsTheDeduplicationKey), Globalization.ValidationIssue.ThePriorityAttributeIsTheSameAsTheDeduplicationKey, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-91F05F7D", "91F05F7D", "Shared", "ValidationIssue", "TheProjectVariableNameHasBeenUsedMoreThanOnce")]
        public static ValidationIssue TheProjectVariableNameHasBeenUsedMoreThanOnce(object arg0) => FromResource("Shared-ValidationIssue-91F05F7D", nameof(TheProjectVariableNameHasBeenUsedMoreThanOnce), Globalization.ValidationIssue.TheProjectVariableNameHasBeenUsedMoreThanOnce, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F87E67BF", "F87E67BF", "Shared", "ValidationIssue", "TheRampUpEndDateMustBeAfterTheRampUpStartDate")]
        public static ValidationIssue TheRampUpEndDateMustBeAfterTheRampUpStartDate() => FromResource("Shared-ValidationIssue-F87E67BF", nameof(TheRampUpEndDateMustBeAfterTheRampUpStartDate), Globalization.ValidationIssue.TheRampUpEndDateMustBeAfterTheRampUpStartDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-D34DC094", "D34DC094", "Shared", "ValidationIssue", "TheRecipientEmailFieldShouldBeSetToAnAttributeBasedOnADatabaseField")]
        public static ValidationIssue TheRecipientEmailFieldShouldBeSetToAnAttributeBasedOnADatabaseField() => FromResource("Shared-ValidationIssue-D34DC094", nameof(TheRecipientEmailFieldShouldBeSetToAnAttributeBasedOnADatabaseField), Globalization.ValidationIssue.TheRecipientEmailFieldShouldBeSetToAnAttributeBasedOnADatabaseField);

        [ValidationIssueDisplay("Shared-ValidationIssue-B98FAAF6", "B98FAAF6", "Shared", "ValidationIssue", "TheRecipientEmailFieldShouldContainStringValues")]
        public static ValidationIssue TheRecipientEmailFieldShouldContainStringValues() => FromResource("Shared-ValidationIssue-B98FAAF6", nameof(TheRecipientEmailFieldShouldContainStringValues), Globalization.ValidationIssue.TheRecipientEmailFieldShouldContainStringValues);

        [ValidationIssueDisplay("Shared-ValidationIssue-663157A9", "663157A9", "Shared", "ValidationIssue", "TheRecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue TheRecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn() => FromResource("Shared-ValidationIssue-663157A9", nameof(TheRecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn), Globalization.ValidationIssue.TheRecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn);

        [ValidationIssueDisplay("Shared-ValidationIssue-C3D72846", "C3D72846", "Shared", "ValidationIssue", "TheRedirectLandingPageFileNameIsMissing")]
        public static ValidationIssue TheRedirectLandingPageFileNameIsMissing() => FromResource("Shared-ValidationIssue-C3D72846", nameof(TheRedirectLandingPageFileNameIsMissing), Globalization.ValidationIssue.TheRedirectLandingPageFileNameIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-52737720", "52737720", "Shared", "ValidationIssue", "TheRedirectURLIsNotWellFormed")]
        public static ValidationIssue TheRedirectURLIsNotWellFormed() => FromResource("Shared-ValidationIssue-52737720", nameof(TheRedirectURLIsNotWellFormed), Globalization.ValidationIssue.TheRedirectURLIsNotWellFormed);

        [ValidationIssueDisplay("Shared-ValidationIssue-5768F9D9", "5768F9D9", "Shared", "ValidationIssue", "TheRedirectURLShouldBeNoMoreThan1000CharactersInLength")]
        public static ValidationIssue TheRedirectURLShouldBeNoMoreThan1000CharactersInLength() => FromResource("Shared-ValidationIssue-5768F9D9", nameof(TheRedirectURLShouldBeNoMoreThan1000CharactersInLength), Globalization.ValidationIssue.TheRedirectURLShouldBeNoMoreThan1000CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-5664CFAC", "5664CFAC", "Shared", "ValidationIssue", "TheRequiredFieldTextShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue TheRequiredFieldTextShouldBeNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-5664CFAC", nameof(TheRequiredFieldTextShouldBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.TheRequiredFieldTextShouldBeNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-FE92A5C", "FE92A5C", "Shared", "ValidationIssue", "TheResolutionLevelResolutionKeyIsMissing")]
        public static ValidationIssue TheResolutionLevelResolutionKeyIsMissing() => FromResource("Shared-ValidationIssue-FE92A5C", nameof(TheResolutionLevelResolutionKeyIsMissing), Globalization.ValidationIssue.TheResolutionLevelResolutionKeyIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-36F64712", "36F64712", "Shared", "ValidationIssue", "TheRuleDescriptionCannotExceed1000CharactersInLength")]
        public static ValidationIssue TheRuleDescriptionCannotExceed1000CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-36F64712", nameof(TheRuleDescriptionCannotExceed1000CharactersInLength), Globalization.ValidationIssue.TheRuleDescriptionCannotExceed1000CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-93C46CCF", "93C46CCF", "Shared", "ValidationIssue", "TheRuleNameCannotExceed100CharactersInLength")]
        public static ValidationIssue TheRuleNameCannotExceed100CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-93C46CCF", nameof(TheRuleNameCannotExceed100CharactersInLength), Globalization.ValidationIssue.TheRuleNameCannotExceed100CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A7951EAD", "A7951EAD", "Shared", "ValidationIssue", "TheSamplingOrderAttributeIsOfAnInvalidType")]
        public static ValidationIssue TheSamplingOrderAttributeIsOfAnInvalidType(object arg0) => FromResource("Shared-ValidationIssue-A7951EAD", nameof(TheSamplingOrderAttributeIsOfAnInvalidType), Globalization.ValidationIssue.TheSamplingOrderAttributeIsOfAnInvalidType, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-5EC2BD4C", "5EC2BD4C", "Shared", "ValidationIssue", "TheSamplingOrderAttributeIsTheSameAsTheDeduplicationKey")]
        public static ValidationIssue TheSamplingOrderAttributeIsTheSameAsTheDeduplicationKey(object arg0) => FromResource("Shared-ValidationIssue-5EC2BD4C", nameof(TheSamplingOrderAttributeIsTheSameAsTheDeduplicationKey), Globalization.ValidationIssue.TheSamplingOrderAttributeIsTheSameAsTheDeduplicationKey, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-EEC5D2E5", "EEC5D2E5", "Shared", "ValidationIssue", "TheSelectedDynamicAssetIsInvalidForRealtimeDecisions")]
        public static ValidationIssue TheSelectedDynamicAssetIsInvalidForRealtimeDecisions() => FromResource("Shared-ValidationIssue-EEC5D2E5", nameof(TheSelectedDynamicAssetIsInvalidForRealtimeDecisions), Globalization.ValidationIssue.TheSelectedDynamicAssetIsInvalidForRealtimeDecisions);

        [ValidationIssueDisplay("Shared-ValidationIssue-CE8C7767", "CE8C7767", "Shared", "ValidationIssue", "TheShareDescriptionExceeds1000CharactersInLength")]
        public static ValidationIssue TheShareDescriptionExceeds1000CharactersInLength() => FromResource("Shared-ValidationIssue-CE8C7767", nameof(TheShareDescriptionExceeds1000CharactersInLength), Globalization.ValidationIssue.TheShareDescriptionExceeds1000CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-2E252658", "2E252658", "Shared", "ValidationIssue", "TheShareNameExceeds100CharactersInLength")]
        public static ValidationIssue TheShareNameExceeds100CharactersInLength() => FromResource("Shared-ValidationIssue-2E252658", nameof(TheShareNameExceeds100CharactersInLength), Globalization.ValidationIssue.TheShareNameExceeds100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-BCBA9460", "BCBA9460", "Shared", "ValidationIssue", "TheSpecifiedOfferIsNotValid")]
        public static ValidationIssue TheSpecifiedOfferIsNotValid(object arg0) => FromResource("Shared-ValidationIssue-BCBA9460", nameof(TheSpecifiedOfferIsNotValid), Globalization.ValidationIssue.TheSpecifiedOfferIsNotValid, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A2AAE18D", "A2AAE18D", "Shared", "ValidationIssue", "TheSpecifiedRealtimeDecisionIsNotValid")]
        public static ValidationIssue TheSpecifiedRealtimeDecisionIsNotValid(object arg0) => FromResource("Shared-ValidationIssue-A2AAE18D", nameof(TheSpecifiedRealtimeDecisionIsNotValid), Globalization.ValidationIssue.TheSpecifiedRealtimeDecisionIsNotValid, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B5AACCB9", "B5AACCB9", "Shared", "ValidationIssue", "TheStateResultsFolderPathIsMissing")]
        public static ValidationIssue TheStateResultsFolderPathIsMissing() => FromResource("Shared-ValidationIssue-B5AACCB9", nameof(TheStateResultsFolderPathIsMissing), Globalization.ValidationIssue.TheStateResultsFolderPathIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-D86A395E", "D86A395E", "Shared", "ValidationIssue", "TheStateResultsFolderPathMustBe250CharactersOrLess")]
        public static ValidationIssue TheStateResultsFolderPathMustBe250CharactersOrLess() => FromResource("Shared-ValidationIssue-D86A395E", nameof(TheStateResultsFolderPathMustBe250CharactersOrLess), Globalization.ValidationIssue.TheStateResultsFolderPathMustBe250CharactersOrLess);

        [ValidationIssueDisplay("Shared-ValidationIssue-6B53E1E4", "6B53E1E4", "Shared", "ValidationIssue", "TheStateResultsFolderPathMustBeUnique")]
        public static ValidationIssue TheStateResultsFolderPathMustBeUnique() => FromResource("Shared-ValidationIssue-6B53E1E4", nameof(TheStateResultsFolderPathMustBeUnique), Globalization.ValidationIssue.TheStateResultsFolderPathMustBeUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-BE2E8AEA", "BE2E8AEA", "Shared", "ValidationIssue", "TheStringFieldLengthMustBeGreaterThanZeroIssue")]
        public static ValidationIssue TheStringFieldLengthMustBeGreaterThanZeroIssue(object arg0) => FromResource("Shared-ValidationIssue-BE2E8AEA", nameof(TheStringFieldLengthMustBeGreaterThanZeroIssue), Globalization.ValidationIssue.TheStringFieldLengthMustBeGreaterThanZeroIssue, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F8DE99DF", "F8DE99DF", "Shared", "ValidationIssue", "TheSubmitButtonTextShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue TheSubmitButtonTextShouldBeNoMoreThan100CharactersInLength() => FromResource("Shared-ValidationIssue-F8DE99DF", nameof(TheSubmitButtonTextShouldBeNoMoreThan100CharactersInLength), Globalization.ValidationIssue.TheSubmitButtonTextShouldBeNoMoreThan100CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-4E4B5394", "4E4B5394", "Shared", "ValidationIssue", "TheSubscriberTableColumnContainsIllegalCharacters")]
        public static ValidationIssue TheSubscriberTableColumnContainsIllegalCharacters(object arg0) => FromResource("Shared-ValidationIssue-4E4B5394", nameof(TheSubscriberTableColumnContainsIllegalCharacters), Globalization.ValidationIssue.TheSubscriberTableColumnContainsIllegalCharacters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1B8322F3", "1B8322F3", "Shared", "ValidationIssue", "TheSubscriberTableColumnIsUsedMoreThanOnce")]
        public static ValidationIssue TheSubscriberTableColumnIsUsedMoreThanOnce(object arg0) => FromResource("Shared-ValidationIssue-1B8322F3", nameof(TheSubscriberTableColumnIsUsedMoreThanOnce), Globalization.ValidationIssue.TheSubscriberTableColumnIsUsedMoreThanOnce, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8F386630", "8F386630", "Shared", "ValidationIssue", "TheSubscriberTableColumnMustBeNoMoreThan50CharactersInLength")]
        public static ValidationIssue TheSubscriberTableColumnMustBeNoMoreThan50CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-8F386630", nameof(TheSubscriberTableColumnMustBeNoMoreThan50CharactersInLength), Globalization.ValidationIssue.TheSubscriberTableColumnMustBeNoMoreThan50CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-6C55DBB7", "6C55DBB7", "Shared", "ValidationIssue", "TheSumOfAllWeightOverridesCannotExceed100")]
        public static ValidationIssue TheSumOfAllWeightOverridesCannotExceed100() => FromResource("Shared-ValidationIssue-6C55DBB7", nameof(TheSumOfAllWeightOverridesCannotExceed100), Globalization.ValidationIssue.TheSumOfAllWeightOverridesCannotExceed100);

        [ValidationIssueDisplay("Shared-ValidationIssue-257FFD55", "257FFD55", "Shared", "ValidationIssue", "TheSuppressionTableContainsIllegalCharacters")]
        public static ValidationIssue TheSuppressionTableContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-257FFD55", nameof(TheSuppressionTableContainsIllegalCharacters), Globalization.ValidationIssue.TheSuppressionTableContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-17577121", "17577121", "Shared", "ValidationIssue", "TheSuppressionTableMustBe50CharactersOrLess")]
        public static ValidationIssue TheSuppressionTableMustBe50CharactersOrLess() => FromResource("Shared-ValidationIssue-17577121", nameof(TheSuppressionTableMustBe50CharactersOrLess), Globalization.ValidationIssue.TheSuppressionTableMustBe50CharactersOrLess);

        [ValidationIssueDisplay("Shared-ValidationIssue-ED04F693", "ED04F693", "Shared", "ValidationIssue", "TheSuppressionTableNameIsMissing")]
        public static ValidationIssue TheSuppressionTableNameIsMissing() => FromResource("Shared-ValidationIssue-ED04F693", nameof(TheSuppressionTableNameIsMissing), Globalization.ValidationIssue.TheSuppressionTableNameIsMissing);

        [ValidationIssueDisplay("Shared-ValidationIssue-CFBEBAC", "CFBEBAC", "Shared", "ValidationIssue", "TheSuppressionTableStartsWithANumericValue")]
        public static ValidationIssue TheSuppressionTableStartsWithANumericValue() => FromResource("Shared-ValidationIssue-CFBEBAC", nameof(TheSuppressionTableStartsWithANumericValue), Globalization.ValidationIssue.TheSuppressionTableStartsWithANumericValue);

        [ValidationIssueDisplay("Shared-ValidationIssue-B54E0C07", "B54E0C07", "Shared", "ValidationIssue", "TheTableNameContainsIllegalCharacters")]
        public static ValidationIssue TheTableNameContainsIllegalCharacters() => FromResource("Shared-ValidationIssue-B54E0C07", nameof(TheTableNameContainsIllegalCharacters), Globalization.ValidationIssue.TheTableNameContainsIllegalCharacters);

        [ValidationIssueDisplay("Shared-ValidationIssue-6F40636C", "6F40636C", "Shared", "ValidationIssue", "TheTableNameIsMoreThan50CharactersInLength")]
        public static ValidationIssue TheTableNameIsMoreThan50CharactersInLength() => FromResource("Shared-ValidationIssue-6F40636C", nameof(TheTableNameIsMoreThan50CharactersInLength), Globalization.ValidationIssue.TheTableNameIsMoreThan50CharactersInLength);

        [ValidationIssueDisplay("Shared-ValidationIssue-10EE24FC", "10EE24FC", "Shared", "ValidationIssue", "TheTableNameIsUsedByMoreThanOneAudienceSnapshot")]
        public static ValidationIssue TheTableNameIsUsedByMoreThanOneAudienceSnapshot(object arg0) => FromResource("Shared-ValidationIssue-10EE24FC", nameof(TheTableNameIsUsedByMoreThanOneAudienceSnapshot), Globalization.ValidationIssue.TheTableNameIsUsedByMoreThanOneAudienceSnapshot, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-ABFCE57A", "ABFCE57A", "Shared", "ValidationIssue", "TheTotalAllocatedWeightOverridesDoNotTotal100")]
        public static ValidationIssue TheTotalAllocatedWeightOverridesDoNotTotal100() => FromResource("Shared-ValidationIssue-ABFCE57A", nameof(TheTotalAllocatedWeightOverridesDoNotTotal100), Globalization.ValidationIssue.TheTotalAllocatedWeightOverridesDoNotTotal100);

        [ValidationIssueDisplay("Shared-ValidationIssue-A4D00AE7", "A4D00AE7", "Shared", "ValidationIssue", "TheTweetURLIsNotWellFormed")]
        public static ValidationIssue TheTweetURLIsNotWellFormed() => FromResource("Shared-ValidationIssue-A4D00AE7", nameof(TheTweetURLIsNotWellFormed), Globalization.ValidationIssue.TheTweetURLIsNotWellFormed);

        [ValidationIssueDisplay("Shared-ValidationIssue-F3DD77B0", "F3DD77B0", "Shared", "ValidationIssue", "TheURLParameterNameIsUsedMoreThanOnce")]
        public static ValidationIssue TheURLParameterNameIsUsedMoreThanOnce(object arg0) => FromResource("Shared-ValidationIssue-F3DD77B0", nameof(TheURLParameterNameIsUsedMoreThanOnce), Globalization.ValidationIssue.TheURLParameterNameIsUsedMoreThanOnce, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-99985CB3", "99985CB3", "Shared", "ValidationIssue", "TheVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets")]
        public static ValidationIssue TheVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets() => FromResource("Shared-ValidationIssue-99985CB3", nameof(TheVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets), Globalization.ValidationIssue.TheVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets);

        [ValidationIssueDisplay("Shared-ValidationIssue-3847B89", "3847B89", "Shared", "ValidationIssue", "TheWebContentConfigurationIsNotValid")]
        public static ValidationIssue TheWebContentConfigurationIsNotValid() => FromResource("Shared-ValidationIssue-3847B89", nameof(TheWebContentConfigurationIsNotValid), Globalization.ValidationIssue.TheWebContentConfigurationIsNotValid);

        [ValidationIssueDisplay("Shared-ValidationIssue-FE8AB8BB", "FE8AB8BB", "Shared", "ValidationIssue", "TheWebSiteURLIsNotWellFormed")]
        public static ValidationIssue TheWebSiteURLIsNotWellFormed() => FromResource("Shared-ValidationIssue-FE8AB8BB", nameof(TheWebSiteURLIsNotWellFormed), Globalization.ValidationIssue.TheWebSiteURLIsNotWellFormed);

        [ValidationIssueDisplay("Shared-ValidationIssue-D335CE11", "D335CE11", "Shared", "ValidationIssue", "ThereAreDuplicateNamesConfiguredAs")]
        public static ValidationIssue ThereAreDuplicateNamesConfiguredAs(object arg0) => FromResource("Shared-ValidationIssue-D335CE11", nameof(ThereAreDuplicateNamesConfiguredAs), Globalization.ValidationIssue.ThereAreDuplicateNamesConfiguredAs, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-BDABA9E", "BDABA9E", "Shared", "ValidationIssue", "ThereAreMultipleContactRulesNamed")]
        public static ValidationIssue ThereAreMultipleContactRulesNamed(object arg0) => FromResource("Shared-ValidationIssue-BDABA9E", nameof(ThereAreMultipleContactRulesNamed), Globalization.ValidationIssue.ThereAreMultipleContactRulesNamed, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-255AD521", "255AD521", "Shared", "ValidationIssue", "ThereAreMultipleEngagementActivitiesNamed")]
        public static ValidationIssue ThereAreMultipleEngagementActivitiesNamed(object arg0) => FromResource("Shared-ValidationIssue-255AD521", nameof(ThereAreMultipleEngagementActivitiesNamed), Globalization.ValidationIssue.ThereAreMultipleEngagementActivitiesNamed, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-8ACA1A26", "8ACA1A26", "Shared", "ValidationIssue", "ThereAreMultipleRulesNamed")]
        public static ValidationIssue ThereAreMultipleRulesNamed(object arg0, object arg1) => FromResource("Shared-ValidationIssue-8ACA1A26", nameof(ThereAreMultipleRulesNamed), Globalization.ValidationIssue.ThereAreMultipleRulesNamed, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-989D3734", "989D3734", "Shared", "ValidationIssue", "ThereAreNoUpstreamAudienceActivitiesContainingCascadeRuleBlocksWithFormat")]
        public static ValidationIssue ThereAreNoUpstreamAudienceActivitiesContainingCascadeRuleBlocksWithFormat(object arg0) => FromResource("Shared-ValidationIssue-989D3734", nameof(ThereAreNoUpstreamAudienceActivitiesContainingCascadeRuleBlocksWithFormat), Globalization.ValidationIssue.ThereAreNoUpstreamAudienceActivitiesContainingCascadeRuleBlocksWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-1A1CC544", "1A1CC544", "Shared", "ValidationIssue", "ThisChannelDoesNotSupportADefaultOfferPurpose")]
        public static ValidationIssue ThisChannelDoesNotSupportADefaultOfferPurpose() => FromResource("Shared-ValidationIssue-1A1CC544", nameof(ThisChannelDoesNotSupportADefaultOfferPurpose), Globalization.ValidationIssue.ThisChannelDoesNotSupportADefaultOfferPurpose);

        [ValidationIssueDisplay("Shared-ValidationIssue-BCE09F10", "BCE09F10", "Shared", "ValidationIssue", "ThisChannelIsDisabledSoCannotBeUsedInAnInteraction")]
        public static ValidationIssue ThisChannelIsDisabledSoCannotBeUsedInAnInteraction(object arg0, object arg1) => FromResource("Shared-ValidationIssue-BCE09F10", nameof(ThisChannelIsDisabledSoCannotBeUsedInAnInteraction), Globalization.ValidationIssue.ThisChannelIsDisabledSoCannotBeUsedInAnInteraction, arg0, arg1);

        [ValidationIssueDisplay("Shared-ValidationIssue-2BC7A1E6", "2BC7A1E6", "Shared", "ValidationIssue", "TranspromoActivitySChannelHasNotBeenConfiguredWithFormat")]
        public static ValidationIssue TranspromoActivitySChannelHasNotBeenConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-2BC7A1E6", nameof(TranspromoActivitySChannelHasNotBeenConfiguredWithFormat), Globalization.ValidationIssue.TranspromoActivitySChannelHasNotBeenConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F127B2C6", "F127B2C6", "Shared", "ValidationIssue", "TriggerHasNotBeenConfiguredWithFormat")]
        public static ValidationIssue TriggerHasNotBeenConfiguredWithFormat(object arg0) => FromResource("Shared-ValidationIssue-F127B2C6", nameof(TriggerHasNotBeenConfiguredWithFormat), Globalization.ValidationIssue.TriggerHasNotBeenConfiguredWithFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DDC8FF64", "DDC8FF64", "Shared", "ValidationIssue", "TriggerSEndAfterDateMustBeBeforeTheStartDate")]
        public static ValidationIssue TriggerSEndAfterDateMustBeBeforeTheStartDate() => FromResource("Shared-ValidationIssue-DDC8FF64", nameof(TriggerSEndAfterDateMustBeBeforeTheStartDate), Globalization.ValidationIssue.TriggerSEndAfterDateMustBeBeforeTheStartDate);

        [ValidationIssueDisplay("Shared-ValidationIssue-70BF90A9", "70BF90A9", "Shared", "ValidationIssue", "URLExceeds1000Characters")]
        public static ValidationIssue URLExceeds1000Characters() => FromResource("Shared-ValidationIssue-70BF90A9", nameof(URLExceeds1000Characters), Globalization.ValidationIssue.URLExceeds1000Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-CEC8276", "CEC8276", "Shared", "ValidationIssue", "URLParameterNamesCanBeAMaximumOf100Characters")]
        public static ValidationIssue URLParameterNamesCanBeAMaximumOf100Characters() => FromResource("Shared-ValidationIssue-CEC8276", nameof(URLParameterNamesCanBeAMaximumOf100Characters), Globalization.ValidationIssue.URLParameterNamesCanBeAMaximumOf100Characters);

        [ValidationIssueDisplay("Shared-ValidationIssue-1FDEE185", "1FDEE185", "Shared", "ValidationIssue", "URLParameterNamesCannotContainOrSpaces")]
        public static ValidationIssue URLParameterNamesCannotContainOrSpaces() => FromResource("Shared-ValidationIssue-1FDEE185", nameof(URLParameterNamesCannotContainOrSpaces), Globalization.ValidationIssue.URLParameterNamesCannotContainOrSpaces);

        [ValidationIssueDisplay("Shared-ValidationIssue-9F7AD447", "9F7AD447", "Shared", "ValidationIssue", "URLShortenerAdaptersAreNotSupportedWithThisChannel")]
        public static ValidationIssue URLShortenerAdaptersAreNotSupportedWithThisChannel() => FromResource("Shared-ValidationIssue-9F7AD447", nameof(URLShortenerAdaptersAreNotSupportedWithThisChannel), Globalization.ValidationIssue.URLShortenerAdaptersAreNotSupportedWithThisChannel);

        [ValidationIssueDisplay("Shared-ValidationIssue-788B649B", "788B649B", "Shared", "ValidationIssue", "UnableToParseTheHtml")]
        public static ValidationIssue UnableToParseTheHtml() => FromResource("Shared-ValidationIssue-788B649B", nameof(UnableToParseTheHtml), Globalization.ValidationIssue.UnableToParseTheHtml);

        [ValidationIssueDisplay("Shared-ValidationIssue-3AC7984D", "3AC7984D", "Shared", "ValidationIssue", "UnnamedClientNoClientNameProvided")]
        public static ValidationIssue UnnamedClientNoClientNameProvided() => FromResource("Shared-ValidationIssue-3AC7984D", nameof(UnnamedClientNoClientNameProvided), Globalization.ValidationIssue.UnnamedClientNoClientNameProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-9EE4EEB1", "9EE4EEB1", "Shared", "ValidationIssue", "UnnamedUser")]
        public static ValidationIssue UnnamedUser() => FromResource("Shared-ValidationIssue-9EE4EEB1", nameof(UnnamedUser), Globalization.ValidationIssue.UnnamedUser);

        [ValidationIssueDisplay("Shared-ValidationIssue-8A25CA0D", "8A25CA0D", "Shared", "ValidationIssue", "UnnamedUserNoUserNameProvided")]
        public static ValidationIssue UnnamedUserNoUserNameProvided() => FromResource("Shared-ValidationIssue-8A25CA0D", nameof(UnnamedUserNoUserNameProvided), Globalization.ValidationIssue.UnnamedUserNoUserNameProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-CCFE2B91", "CCFE2B91", "Shared", "ValidationIssue", "UserEmailAddressExceeds200CharactersInLength")]
        public static ValidationIssue UserEmailAddressExceeds200CharactersInLength(object arg0) => FromResource("Shared-ValidationIssue-CCFE2B91", nameof(UserEmailAddressExceeds200CharactersInLength), Globalization.ValidationIssue.UserEmailAddressExceeds200CharactersInLength, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-65B65E25", "65B65E25", "Shared", "ValidationIssue", "UserEmailAddressIsMissing")]
        public static ValidationIssue UserEmailAddressIsMissing(object arg0) => FromResource("Shared-ValidationIssue-65B65E25", nameof(UserEmailAddressIsMissing), Globalization.ValidationIssue.UserEmailAddressIsMissing, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F5E39839", "F5E39839", "Shared", "ValidationIssue", "UserEmailAddressIsNotValidFormat")]
        public static ValidationIssue UserEmailAddressIsNotValidFormat(object arg0) => FromResource("Shared-ValidationIssue-F5E39839", nameof(UserEmailAddressIsNotValidFormat), Globalization.ValidationIssue.UserEmailAddressIsNotValidFormat, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-36FBA95A", "36FBA95A", "Shared", "ValidationIssue", "UsingTheRichTextEditorWithDisableHTMLCreationIsNotSupported")]
        public static ValidationIssue UsingTheRichTextEditorWithDisableHTMLCreationIsNotSupported() => FromResource("Shared-ValidationIssue-36FBA95A", nameof(UsingTheRichTextEditorWithDisableHTMLCreationIsNotSupported), Globalization.ValidationIssue.UsingTheRichTextEditorWithDisableHTMLCreationIsNotSupported);

        [ValidationIssueDisplay("Shared-ValidationIssue-E9992827", "E9992827", "Shared", "ValidationIssue", "ValueLengthMustBeAtLeast0Characters")]
        public static ValidationIssue ValueLengthMustBeAtLeast0Characters(object arg0) => FromResource("Shared-ValidationIssue-E9992827", nameof(ValueLengthMustBeAtLeast0Characters), Globalization.ValidationIssue.ValueLengthMustBeAtLeast0Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-DED7128", "DED7128", "Shared", "ValidationIssue", "ValueLengthMustBeAtLeastOneCharacter")]
        public static ValidationIssue ValueLengthMustBeAtLeastOneCharacter() => FromResource("Shared-ValidationIssue-DED7128", nameof(ValueLengthMustBeAtLeastOneCharacter), Globalization.ValidationIssue.ValueLengthMustBeAtLeastOneCharacter);

        [ValidationIssueDisplay("Shared-ValidationIssue-2E7A4A1D", "2E7A4A1D", "Shared", "ValidationIssue", "ValueLengthMustNotExceed0Characters")]
        public static ValidationIssue ValueLengthMustNotExceed0Characters(object arg0) => FromResource("Shared-ValidationIssue-2E7A4A1D", nameof(ValueLengthMustNotExceed0Characters), Globalization.ValidationIssue.ValueLengthMustNotExceed0Characters, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B4DD372B", "B4DD372B", "Shared", "ValidationIssue", "ValueLengthMustNotExceed1Character")]
        public static ValidationIssue ValueLengthMustNotExceed1Character() => FromResource("Shared-ValidationIssue-B4DD372B", nameof(ValueLengthMustNotExceed1Character), Globalization.ValidationIssue.ValueLengthMustNotExceed1Character);

        [ValidationIssueDisplay("Shared-ValidationIssue-B4B0038E", "B4B0038E", "Shared", "ValidationIssue", "ValueMustBeGreaterThanOrEqualTo0")]
        public static ValidationIssue ValueMustBeGreaterThanOrEqualTo0(object arg0) => FromResource("Shared-ValidationIssue-B4B0038E", nameof(ValueMustBeGreaterThanOrEqualTo0), Globalization.ValidationIssue.ValueMustBeGreaterThanOrEqualTo0, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-B3871A7F", "B3871A7F", "Shared", "ValidationIssue", "ValueMustBeLessThanOrEqualTo")]
        public static ValidationIssue ValueMustBeLessThanOrEqualTo(object arg0) => FromResource("Shared-ValidationIssue-B3871A7F", nameof(ValueMustBeLessThanOrEqualTo), Globalization.ValidationIssue.ValueMustBeLessThanOrEqualTo, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-263E7318", "263E7318", "Shared", "ValidationIssue", "WebCacheQueuePathNotProvided")]
        public static ValidationIssue WebCacheQueuePathNotProvided() => FromResource("Shared-ValidationIssue-263E7318", nameof(WebCacheQueuePathNotProvided), Globalization.ValidationIssue.WebCacheQueuePathNotProvided);

        [ValidationIssueDisplay("Shared-ValidationIssue-30EDD961", "30EDD961", "Shared", "ValidationIssue", "WebFormsCannotBeUsedWithinGoalDrivenAssets")]
        public static ValidationIssue WebFormsCannotBeUsedWithinGoalDrivenAssets() => FromResource("Shared-ValidationIssue-30EDD961", nameof(WebFormsCannotBeUsedWithinGoalDrivenAssets), Globalization.ValidationIssue.WebFormsCannotBeUsedWithinGoalDrivenAssets);

        [ValidationIssueDisplay("Shared-ValidationIssue-78370EE5", "78370EE5", "Shared", "ValidationIssue", "WorkflowActivityNamesMustBeUnique")]
        public static ValidationIssue WorkflowActivityNamesMustBeUnique() => FromResource("Shared-ValidationIssue-78370EE5", nameof(WorkflowActivityNamesMustBeUnique), Globalization.ValidationIssue.WorkflowActivityNamesMustBeUnique);

        [ValidationIssueDisplay("Shared-ValidationIssue-5E4E8AD0", "5E4E8AD0", "Shared", "ValidationIssue", "WorkflowActivityNamesMustBeUniqueWithDetail")]
        public static ValidationIssue WorkflowActivityNamesMustBeUniqueWithDetail(object arg0) => FromResource("Shared-ValidationIssue-5E4E8AD0", nameof(WorkflowActivityNamesMustBeUniqueWithDetail), Globalization.ValidationIssue.WorkflowActivityNamesMustBeUniqueWithDetail, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F91C79E0", "F91C79E0", "Shared", "ValidationIssue", "WorkflowEndpointNotConfiguredCorrectly")]
        public static ValidationIssue WorkflowEndpointNotConfiguredCorrectly(object arg0) => FromResource("Shared-ValidationIssue-F91C79E0", nameof(WorkflowEndpointNotConfiguredCorrectly), Globalization.ValidationIssue.WorkflowEndpointNotConfiguredCorrectly, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-EB38B985", "EB38B985", "Shared", "ValidationIssue", "WorkflowEndpointSNotConfiguredCorrectly")]
        public static ValidationIssue WorkflowEndpointSNotConfiguredCorrectly() => FromResource("Shared-ValidationIssue-EB38B985", nameof(WorkflowEndpointSNotConfiguredCorrectly), Globalization.ValidationIssue.WorkflowEndpointSNotConfiguredCorrectly);

        [ValidationIssueDisplay("Shared-ValidationIssue-262F8E1B", "262F8E1B", "Shared", "ValidationIssue", "WorkflowHasNoConfiguredActivities")]
        public static ValidationIssue WorkflowHasNoConfiguredActivities() => FromResource("Shared-ValidationIssue-262F8E1B", nameof(WorkflowHasNoConfiguredActivities), Globalization.ValidationIssue.WorkflowHasNoConfiguredActivities);

        [ValidationIssueDisplay("Shared-ValidationIssue-3627D8FC", "3627D8FC", "Shared", "ValidationIssue", "YouDoNotHavePermissionToUseTheAudienceDefinition")]
        public static ValidationIssue YouDoNotHavePermissionToUseTheAudienceDefinition(object arg0) => FromResource("Shared-ValidationIssue-3627D8FC", nameof(YouDoNotHavePermissionToUseTheAudienceDefinition), Globalization.ValidationIssue.YouDoNotHavePermissionToUseTheAudienceDefinition, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-F7E6C856", "F7E6C856", "Shared", "ValidationIssue", "YouDoNotHavePermissionToUseTheChannel")]
        public static ValidationIssue YouDoNotHavePermissionToUseTheChannel(object arg0) => FromResource("Shared-ValidationIssue-F7E6C856", nameof(YouDoNotHavePermissionToUseTheChannel), Globalization.ValidationIssue.YouDoNotHavePermissionToUseTheChannel, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-A449174", "A449174", "Shared", "ValidationIssue", "YouDoNotHavePermissionToUseTheConfigurationItem")]
        public static ValidationIssue YouDoNotHavePermissionToUseTheConfigurationItem(object arg0) => FromResource("Shared-ValidationIssue-A449174", nameof(YouDoNotHavePermissionToUseTheConfigurationItem), Globalization.ValidationIssue.YouDoNotHavePermissionToUseTheConfigurationItem, arg0);

        [ValidationIssueDisplay("Shared-ValidationIssue-7539DA29", "7539DA29", "Shared", "ValidationIssue", "YouDoNotHavePermissionToUseTheResolutionLevel")]
        public static ValidationIssue YouDoNotHavePermissionToUseTheResolutionLevel(object arg0) => FromResource("Shared-ValidationIssue-7539DA29", nameof(YouDoNotHavePermissionToUseTheResolutionLevel), Globalization.ValidationIssue.YouDoNotHavePermissionToUseTheResolutionLevel, arg0);
    }
}
