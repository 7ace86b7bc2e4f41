namespace PelneRex.Shared.Validation.Globalization {
    internal partial class ValidationIssue {

        /// <summary>
        ///   Looks up a localized string similar to The message description cannot exceed 1000 characters in length..
        /// </summary>
        internal static string TheMessageDescriptionCannotExceed1000CharactersInLength {
            get {
                return ResourceManager.GetString("TheMessageDescriptionCannotExceed1000CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message eligible to date must be later than the eligible from date..
        /// </summary>
        internal static string TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate {
            get {
                return ResourceManager.GetString("TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message list is invalid..
        /// </summary>
        internal static string TheMessageListIsInvalid {
            get {
                return ResourceManager.GetString("TheMessageListIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message list name cannot exceed 100 characters in length..
        /// </summary>
        internal static string TheMessageListNameCannotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("TheMessageListNameCannotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message name cannot exceed 100 characters in length..
        /// </summary>
        internal static string TheMessageNameCannotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("TheMessageNameCannotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metadata field {0} must be provided with a value for output field {1}..
        /// </summary>
        internal static string TheMetadataFieldMustBeProvidedWithAValueForOutput {
            get {
                return ResourceManager.GetString("TheMetadataFieldMustBeProvidedWithAValueForOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The meta item name is used more than once in this project..
        /// </summary>
        internal static string TheMetaItemNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheMetaItemNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The meta item offer history name is used more than once in this project..
        /// </summary>
        internal static string TheMetaItemOfferHistoryNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheMetaItemOfferHistoryNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metric list name “{0}” is used more than once in this organization definition..
        /// </summary>
        internal static string TheMetricListNameIsUsedMoreThanOnceInThisOrganizationDefinition {
            get {
                return ResourceManager.GetString("TheMetricListNameIsUsedMoreThanOnceInThisOrganizationDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metric name is used more than once in this project..
        /// </summary>
        internal static string TheMetricNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheMetricNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metrics reference an unnamed parameter which is not configured in any hierarchy. These metrics include: [{0}]..
        /// </summary>
        internal static string TheMetricsReferenceAnUnnamedParameterWhichIsNotConfiguredInAnyHierarchy {
            get {
                return ResourceManager.GetString("TheMetricsReferenceAnUnnamedParameterWhichIsNotConfiguredInAnyHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metrics reference an unnamed parameter whose data type is no longer a valid numerical type. These metrics include: [{0}]..
        /// </summary>
        internal static string TheMetricsReferenceAnUnnamedParameterWhoseDataTypeIsNoLongerAValidNumericalType {
            get {
                return ResourceManager.GetString("TheMetricsReferenceAnUnnamedParameterWhoseDataTypeIsNoLongerAValidNumericalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metrics reference a parameter “{0}” which is not configured in any hierarchy. These metrics include: [{1}]..
        /// </summary>
        internal static string TheMetricsReferenceAParameterWhichIsNotConfiguredInAnyHierarchy {
            get {
                return ResourceManager.GetString("TheMetricsReferenceAParameterWhichIsNotConfiguredInAnyHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metrics reference a parameter “{0}” whose data type is no longer a valid numerical type. These metrics include: [{1}]..
        /// </summary>
        internal static string TheMetricsReferenceAParameterWhoseDataTypeIsNoLongerAValidNumericalType {
            get {
                return ResourceManager.GetString("TheMetricsReferenceAParameterWhoseDataTypeIsNoLongerAValidNumericalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The mode “{0}” is used more than once in this organization definition..
        /// </summary>
        internal static string TheModeIsUsedMoreThanOnceInThisOrganizationDefinition {
            get {
                return ResourceManager.GetString("TheModeIsUsedMoreThanOnceInThisOrganizationDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The model project is currently invalid..
        /// </summary>
        internal static string TheModelProjectIsCurrentlyInvalid {
            get {
                return ResourceManager.GetString("TheModelProjectIsCurrentlyInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The monitoring duration must be greater than zero days..
        /// </summary>
        internal static string TheMonitoringDurationMustBeGreaterThanZeroDays {
            get {
                return ResourceManager.GetString("TheMonitoringDurationMustBeGreaterThanZeroDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name has been used more than once. If you have selected YES to replace any campaign with the same name, then you will need to choose a different name..
        /// </summary>
        internal static string TheNameHasBeenUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheNameHasBeenUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name of the subscription group can be no more than 100 characters in length..
        /// </summary>
        internal static string TheNameOfTheSubscriptionGroupCanBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheNameOfTheSubscriptionGroupCanBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The network root folder path should be in the format: \\server\path\..
        /// </summary>
        internal static string TheNetworkRootFolderPathShouldBeInTheFormatServer {
            get {
                return ResourceManager.GetString("TheNetworkRootFolderPathShouldBeInTheFormatServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The node name “{0}” is used more than once in this organization definition..
        /// </summary>
        internal static string TheNodeNameIsUsedMoreThanOnceInThisOrganizationDefinition {
            get {
                return ResourceManager.GetString("TheNodeNameIsUsedMoreThanOnceInThisOrganizationDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The node parameter name “{0}” is used more than once in this organization definition..
        /// </summary>
        internal static string TheNodeParameterNameIsUsedMoreThanOnceInThisOrganizationDefinition {
            get {
                return ResourceManager.GetString("TheNodeParameterNameIsUsedMoreThanOnceInThisOrganizationDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The NoSQLDB collection definition lookup key can not be located in the shared currency service..
        /// </summary>
        internal static string TheNoSQLDBCollectionDefinitionLookupKeyCanNotBeLocated {
            get {
                return ResourceManager.GetString("TheNoSQLDBCollectionDefinitionLookupKeyCanNotBeLocated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The notification message should be no more than 5000 characters in length..
        /// </summary>
        internal static string TheNotificationMessageShouldBeNoMoreThan5000CharactersInLength {
            get {
                return ResourceManager.GetString("TheNotificationMessageShouldBeNoMoreThan5000CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of decimal places should be between 0 and 20..
        /// </summary>
        internal static string TheNumberOfDecimalPlacesShouldBeBetween0And20 {
            get {
                return ResourceManager.GetString("TheNumberOfDecimalPlacesShouldBeBetween0And20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of decimal places to display for “{0}” has not been configured..
        /// </summary>
        internal static string TheNumberOfDecimalPlacesToDisplayHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("TheNumberOfDecimalPlacesToDisplayHasNotBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of decimal places to display must be a number greater than or equal to zero..
        /// </summary>
        internal static string TheNumberOfDecimalPlacesToDisplayMustBeANumberGreaterThanOrEqualToZero {
            get {
                return ResourceManager.GetString("TheNumberOfDecimalPlacesToDisplayMustBeANumberGreaterThanOrEqualToZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of import threads must be between 1 and 99..
        /// </summary>
        internal static string TheNumberOfImportThreadsMustBeBetween1And99 {
            get {
                return ResourceManager.GetString("TheNumberOfImportThreadsMustBeBetween1And99", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer description must be a maximum of 1,000 characters..
        /// </summary>
        internal static string TheOfferDescriptionMustBeAMaximumOf1000Characters {
            get {
                return ResourceManager.GetString("TheOfferDescriptionMustBeAMaximumOf1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer is a template and cannot be used within a decision rule (class “{0}”; instance “{1}”; channel “{2}”)..
        /// </summary>
        internal static string TheOfferIsATemplateAndCannotBeUsedWithinADecisionRule {
            get {
                return ResourceManager.GetString("TheOfferIsATemplateAndCannotBeUsedWithinADecisionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer is invalid..
        /// </summary>
        internal static string TheOfferIsInvalid {
            get {
                return ResourceManager.GetString("TheOfferIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer name must be a maximum of 100 characters..
        /// </summary>
        internal static string TheOfferNameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("TheOfferNameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer [{0}] contains a non-broadcast channel (“{1}”) and cannot be used with a Broadcast interaction..
        /// </summary>
        internal static string TheOfferOnlySupportsBroadcastChannels {
            get {
                return ResourceManager.GetString("TheOfferOnlySupportsBroadcastChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The order attribute in position {0} can only be used once in one order definition..
        /// </summary>
        internal static string TheOrderAttributeInPositionCanOnlyBeUsedOnce {
            get {
                return ResourceManager.GetString("TheOrderAttributeInPositionCanOnlyBeUsedOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The outbound membership filter is not configured for group: “{0}”..
        /// </summary>
        internal static string TheOutboundMembershipFilterIsNotConfiguredForGroup {
            get {
                return ResourceManager.GetString("TheOutboundMembershipFilterIsNotConfiguredForGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The output field name cannot start with a numeric value..
        /// </summary>
        internal static string TheOutputFieldNameCannotStartWithANumericValue {
            get {
                return ResourceManager.GetString("TheOutputFieldNameCannotStartWithANumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The output field name contains illegal characters..
        /// </summary>
        internal static string TheOutputFieldNameContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheOutputFieldNameContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The output field name must be less than 50 characters in length..
        /// </summary>
        internal static string TheOutputFieldNameMustBeLessThan50CharactersInLength {
            get {
                return ResourceManager.GetString("TheOutputFieldNameMustBeLessThan50CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The output Key field contains illegal characters..
        /// </summary>
        internal static string TheOutputKeyFieldContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheOutputKeyFieldContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The output Result field contains illegal characters..
        /// </summary>
        internal static string TheOutputResultFieldContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheOutputResultFieldContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The overall volume cap must be a value greater than zero..
        /// </summary>
        internal static string TheOverallVolumeCapMustBeAValueGreaterThanZero {
            get {
                return ResourceManager.GetString("TheOverallVolumeCapMustBeAValueGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The override for the number of days fulfillment is active must be between 1 and 365 days..
        /// </summary>
        internal static string TheOverrideForTheNumberOfDaysFulfillmentIsActiveMustBeBetween1And365 {
            get {
                return ResourceManager.GetString("TheOverrideForTheNumberOfDaysFulfillmentIsActiveMustBeBetween1And365", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parameter value &quot;{0}&quot; is used more than once..
        /// </summary>
        internal static string TheParameterValueIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheParameterValueIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password exceeds 100 characters in length..
        /// </summary>
        internal static string ThePasswordExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("ThePasswordExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The planned start date is set to be after the planned end date..
        /// </summary>
        internal static string ThePlannedStartDateIsAfterThePlannedEndDate {
            get {
                return ResourceManager.GetString("ThePlannedStartDateIsAfterThePlannedEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The plan’s linked node(s) are not compatible with the parent plan’s linked node(s) within the “{0}” hierarchy..
        /// </summary>
        internal static string ThePlansLinkedNodesAreNotCompatibleWithTheParentPlanSLinkedNodesWithinThe0Hierarchy {
            get {
                return ResourceManager.GetString("ThePlansLinkedNodesAreNotCompatibleWithTheParentPlanSLinkedNodesWithinThe0Hierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The port number must be a value greater then zero..
        /// </summary>
        internal static string ThePortNumberMustHaveAValueGreaterThenZero {
            get {
                return ResourceManager.GetString("ThePortNumberMustHaveAValueGreaterThenZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Post Execution Service Port must be greater than zero..
        /// </summary>
        internal static string ThePostExecutionServicePortMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("ThePostExecutionServicePortMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Post Execution Service Port must be less than 99999..
        /// </summary>
        internal static string ThePostExecutionServicePortMustBeLessThan99999 {
            get {
                return ResourceManager.GetString("ThePostExecutionServicePortMustBeLessThan99999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The primary keyword can be no more than 20 characters in length..
        /// </summary>
        internal static string ThePrimaryKeywordCanBeNoMoreThan20CharactersInLength {
            get {
                return ResourceManager.GetString("ThePrimaryKeywordCanBeNoMoreThan20CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The priority attribute cannot be sourced from an auxiliary database resolution level..
        /// </summary>
        internal static string ThePriorityAttributeCannotBeSourcedFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("ThePriorityAttributeCannotBeSourcedFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The priority attribute is of an invalid type. Only single valued numeric or date fields can be used as the transaction prioritizing field..
        /// </summary>
        internal static string ThePriorityAttributeIsOfAnInvalidType {
            get {
                return ResourceManager.GetString("ThePriorityAttributeIsOfAnInvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The priority attribute is the same as the deduplication key. Priority attribute is ignored when the table provides context for selecting a single output row..
        /// </summary>
        internal static string ThePriorityAttributeIsTheSameAsTheDeduplicationKey {
            get {
                return ResourceManager.GetString("ThePriorityAttributeIsTheSameAsTheDeduplicationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project variable name has been used more than once within this project. You will need to rename one of the variable names..
        /// </summary>
        internal static string TheProjectVariableNameHasBeenUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheProjectVariableNameHasBeenUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ramp up end date must be after the ramp up start date..
        /// </summary>
        internal static string TheRampUpEndDateMustBeAfterTheRampUpStartDate {
            get {
                return ResourceManager.GetString("TheRampUpEndDateMustBeAfterTheRampUpStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are duplicate names configured as: [{0}]..
        /// </summary>
        internal static string ThereAreDuplicateNamesConfiguredAs {
            get {
                return ResourceManager.GetString("ThereAreDuplicateNamesConfiguredAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are multiple contact rules named [{0}].
        ///Note that contact rules are scoped to the decision rule that uses them, and the following criteria must also be met:
        ///Duplicate contact rules must have identical criteria groups.
        ///Duplicate contact rules must contain a closing decision of “Exclude Offer” or “Exclude Entire Program”..
        /// </summary>
        internal static string ThereAreMultipleContactRulesNamed {
            get {
                return ResourceManager.GetString("ThereAreMultipleContactRulesNamed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are multiple engagement activities named [{0}]: “{1}”..
        /// </summary>
        internal static string ThereAreMultipleEngagementActivitiesNamed {
            get {
                return ResourceManager.GetString("ThereAreMultipleEngagementActivitiesNamed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are multiple rules named [{0}].
        ///Note that decision rules are scoped to the campaign that uses them, and the following criteria must also be met:
        ///Duplicate decision rules must have identical criteria groups.
        ///Duplicate decision rules must close with a closing decision of “Include” or “Decision Decisively”..
        /// </summary>
        internal static string ThereAreMultipleRulesNamed {
            get {
                return ResourceManager.GetString("ThereAreMultipleRulesNamed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no upstream audience activities containing cascade rule blocks with a field value of “{0}” as well as a resolution level with the name “Transactional Data Cascade Rules”..
        /// </summary>
        internal static string ThereAreNoUpstreamAudienceActivitiesContainingCascadeRuleBlocksWithFormat {
            get {
                return ResourceManager.GetString("ThereAreNoUpstreamAudienceActivitiesContainingCascadeRuleBlocksWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The recipient email field cannot belong to an auxiliary database..
        /// </summary>
        internal static string TheRecipientEmailFieldCannotBelongToAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("TheRecipientEmailFieldCannotBelongToAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The recipient email field should be set to an attribute based on a database field..
        /// </summary>
        internal static string TheRecipientEmailFieldShouldBeSetToAnAttributeBasedOnADatabaseField {
            get {
                return ResourceManager.GetString("TheRecipientEmailFieldShouldBeSetToAnAttributeBasedOnADatabaseField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The recipient email field should contain string values..
        /// </summary>
        internal static string TheRecipientEmailFieldShouldContainStringValues {
            get {
                return ResourceManager.GetString("TheRecipientEmailFieldShouldContainStringValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The recipient number field should be set to an attribute based on a database column..
        /// </summary>
        internal static string TheRecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn {
            get {
                return ResourceManager.GetString("TheRecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The redirect landing page file name is missing..
        /// </summary>
        internal static string TheRedirectLandingPageFileNameIsMissing {
            get {
                return ResourceManager.GetString("TheRedirectLandingPageFileNameIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The redirect URL is not well formed..
        /// </summary>
        internal static string TheRedirectURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("TheRedirectURLIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The redirect URL should be no more than 1000 characters in length..
        /// </summary>
        internal static string TheRedirectURLShouldBeNoMoreThan1000CharactersInLength {
            get {
                return ResourceManager.GetString("TheRedirectURLShouldBeNoMoreThan1000CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is missing a join between {0} and {1} required by the export template..
        /// </summary>
        internal static string ThereIsMissingAJoinBetweenAndRequiredByTheExportTemplate {
            get {
                return ResourceManager.GetString("ThereIsMissingAJoinBetweenAndRequiredByTheExportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is more than one fulfillment option named “{0}”..
        /// </summary>
        internal static string ThereIsMoreThanOneFulfillmentOptionNamed {
            get {
                return ResourceManager.GetString("ThereIsMoreThanOneFulfillmentOptionNamed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The required field text should be no more than 100 characters in length..
        /// </summary>
        internal static string TheRequiredFieldTextShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheRequiredFieldTextShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The resolution level resolution key is missing..
        /// </summary>
        internal static string TheResolutionLevelResolutionKeyIsMissing {
            get {
                return ResourceManager.GetString("TheResolutionLevelResolutionKeyIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The rule description cannot exceed 1000 characters in length..
        /// </summary>
        internal static string TheRuleDescriptionCannotExceed1000CharactersInLength {
            get {
                return ResourceManager.GetString("TheRuleDescriptionCannotExceed1000CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The rule name cannot exceed 100 characters in length..
        /// </summary>
        internal static string TheRuleNameCannotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("TheRuleNameCannotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sampling order attribute cannot be sourced from an auxiliary database resolution level..
        /// </summary>
        internal static string TheSamplingOrderAttributeCannotBeSourcedFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("TheSamplingOrderAttributeCannotBeSourcedFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sampling order attribute is of an invalid type. Only single valued numeric or date fields can be used as the transaction prioritizing field..
        /// </summary>
        internal static string TheSamplingOrderAttributeIsOfAnInvalidType {
            get {
                return ResourceManager.GetString("TheSamplingOrderAttributeIsOfAnInvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sampling order attribute is the same as the deduplication key. Sampling order attribute is ignored when the table provides context for selecting a single output row..
        /// </summary>
        internal static string TheSamplingOrderAttributeIsTheSameAsTheDeduplicationKey {
            get {
                return ResourceManager.GetString("TheSamplingOrderAttributeIsTheSameAsTheDeduplicationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected dynamic asset is invalid for realtime decisions. Please look at the sampling order area (right below the table join area) within Segment Analyzer to look for errors.  You can also look at the &apos;Resolve&apos; task for more information about the error..
        /// </summary>
        internal static string TheSelectedDynamicAssetIsInvalidForRealtimeDecisions {
            get {
                return ResourceManager.GetString("TheSelectedDynamicAssetIsInvalidForRealtimeDecisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selection rule cannot use an auxiliary database resolution level..
        /// </summary>
        internal static string TheSelectionRuleCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheSelectionRuleCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The share description exceeds 1,000 characters in length..
        /// </summary>
        internal static string TheShareDescriptionExceeds1000CharactersInLength {
            get {
                return ResourceManager.GetString("TheShareDescriptionExceeds1000CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The share name exceeds 100 characters in length..
        /// </summary>
        internal static string TheShareNameExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("TheShareNameExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The slot name cannot exceed 100 characters in length..
        /// </summary>
        internal static string TheSlotNameCannotExceed100CharactersInLength {
            get {
                return ResourceManager.GetString("TheSlotNameCannotExceed100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sort order attribute does not belong to the same database as the export template..
        /// </summary>
        internal static string TheSortOrderAttributeDoesNotBelongToTheSameDatabaseAsTheExportTemplate {
            get {
                return ResourceManager.GetString("TheSortOrderAttributeDoesNotBelongToTheSameDatabaseAsTheExportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sort order attribute is from a nested document and cannot be used for sorting..
        /// </summary>
        internal static string TheSortOrderAttributeIsFromANestedDocumentAndCannotBeUsedForSorting {
            get {
                return ResourceManager.GetString("TheSortOrderAttributeIsFromANestedDocumentAndCannotBeUsedForSorting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sort order attribute is of an invalid type..
        /// </summary>
        internal static string TheSortOrderAttributeIsOfAnInvalidType {
            get {
                return ResourceManager.GetString("TheSortOrderAttributeIsOfAnInvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sort order attribute should be a parameter attribute from the specified NoSQLDB collection definition..
        /// </summary>
        internal static string TheSortOrderAttributeShouldBeAParameterAttributeFromTheSpecifiedNoSQLDBCollectionDefinition {
            get {
                return ResourceManager.GetString("TheSortOrderAttributeShouldBeAParameterAttributeFromTheSpecifiedNoSQLDBCollectionDefin" +
                        "ition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified default content for the slot is not valid..
        /// </summary>
        internal static string TheSpecifiedDefaultContentForTheSlotIsNotValid {
            get {
                return ResourceManager.GetString("TheSpecifiedDefaultContentForTheSlotIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified offer is not valid. It is missing the following fields [{0}]..
        /// </summary>
        internal static string TheSpecifiedOfferIsNotValid {
            get {
                return ResourceManager.GetString("TheSpecifiedOfferIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified realtime decision is not valid. It is missing the following fields [{0}]..
        /// </summary>
        internal static string TheSpecifiedRealtimeDecisionIsNotValid {
            get {
                return ResourceManager.GetString("TheSpecifiedRealtimeDecisionIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The state name is used more than once within this project. You will need to rename one of the state names..
        /// </summary>
        internal static string TheStateNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheStateNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TypedExecutionResults is a reserved state name. Please change this state name to a custom state name..
        /// </summary>
        internal static string TheStateNameTargetedIsReserved {
            get {
                return ResourceManager.GetString("TheStateNameTargetedIsReserved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The state results folder path is missing. This is a required field..
        /// </summary>
        internal static string TheStateResultsFolderPathIsMissing {
            get {
                return ResourceManager.GetString("TheStateResultsFolderPathIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The state results folder path must be 250 characters or less..
        /// </summary>
        internal static string TheStateResultsFolderPathMustBe250CharactersOrLess {
            get {
                return ResourceManager.GetString("TheStateResultsFolderPathMustBe250CharactersOrLess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The state results folder path must be unique. It looks like you are trying to save this state results to the same folder as another state. Having multiple states saving to the same folder is not supported. To resolve this, ensure that each state has a unique value in the state results folder path..
        /// </summary>
        internal static string TheStateResultsFolderPathMustBeUnique {
            get {
                return ResourceManager.GetString("TheStateResultsFolderPathMustBeUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The string field length must be greater than zero..
        /// </summary>
        internal static string TheStringFieldLengthMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("TheStringFieldLengthMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The string field length must be greater than zero..
        /// </summary>
        internal static string TheStringFieldLengthMustBeGreaterThanZeroIssue {
            get {
                return ResourceManager.GetString("TheStringFieldLengthMustBeGreaterThanZeroIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The string field length must be less than or equal to 1000..
        /// </summary>
        internal static string TheStringFieldLengthMustBeLessThanOrEqualTo1000 {
            get {
                return ResourceManager.GetString("TheStringFieldLengthMustBeLessThanOrEqualTo1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The submit button text should be no more than 100 characters in length..
        /// </summary>
        internal static string TheSubmitButtonTextShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheSubmitButtonTextShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subscriber table column contains illegal characters..
        /// </summary>
        internal static string TheSubscriberTableColumnContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheSubscriberTableColumnContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subscriber table column is used more than once in this configuration..
        /// </summary>
        internal static string TheSubscriberTableColumnIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheSubscriberTableColumnIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The subscriber table column must be no more than 50 characters in length..
        /// </summary>
        internal static string TheSubscriberTableColumnMustBeNoMoreThan50CharactersInLength {
            get {
                return ResourceManager.GetString("TheSubscriberTableColumnMustBeNoMoreThan50CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The summary group name “{0}” is used more than once in this organization definition..
        /// </summary>
        internal static string TheSummaryGroupNameIsUsedMoreThanOnceInThisOrganizationDefinition {
            get {
                return ResourceManager.GetString("TheSummaryGroupNameIsUsedMoreThanOnceInThisOrganizationDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sum of all weight overrides cannot exceed 100%..
        /// </summary>
        internal static string TheSumOfAllWeightOverridesCannotExceed100 {
            get {
                return ResourceManager.GetString("TheSumOfAllWeightOverridesCannotExceed100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The suppression table contains illegal characters..
        /// </summary>
        internal static string TheSuppressionTableContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheSuppressionTableContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The suppression table must be 50 characters or less..
        /// </summary>
        internal static string TheSuppressionTableMustBe50CharactersOrLess {
            get {
                return ResourceManager.GetString("TheSuppressionTableMustBe50CharactersOrLess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The suppression table name is missing..
        /// </summary>
        internal static string TheSuppressionTableNameIsMissing {
            get {
                return ResourceManager.GetString("TheSuppressionTableNameIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The suppression table starts with a numeric value..
        /// </summary>
        internal static string TheSuppressionTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("TheSuppressionTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The switch value &quot;{0}&quot; is used more than once..
        /// </summary>
        internal static string TheSwitchValueIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheSwitchValueIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The table name contains illegal characters..
        /// </summary>
        internal static string TheTableNameContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("TheTableNameContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The table name is more than 50 characters in length..
        /// </summary>
        internal static string TheTableNameIsMoreThan50CharactersInLength {
            get {
                return ResourceManager.GetString("TheTableNameIsMoreThan50CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The table name is used by more than one audience snapshot activity in this port. Each audience snapshot activity must be generating its own table name..
        /// </summary>
        internal static string TheTableNameIsUsedByMoreThanOneAudienceSnapshot {
            get {
                return ResourceManager.GetString("TheTableNameIsUsedByMoreThanOneAudienceSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The total allocated weight overrides do not total 100 percent..
        /// </summary>
        internal static string TheTotalAllocatedWeightOverridesDoNotTotal100 {
            get {
                return ResourceManager.GetString("TheTotalAllocatedWeightOverridesDoNotTotal100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There transactional resolution level is not configured..
        /// </summary>
        internal static string TheTransactionalResolutionLevelIsNotConfigured {
            get {
                return ResourceManager.GetString("TheTransactionalResolutionLevelIsNotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transaction attribute does not belong to the transactional table..
        /// </summary>
        internal static string TheTransactionAttributeDoesNotBelongToTheTransactionalTable {
            get {
                return ResourceManager.GetString("TheTransactionAttributeDoesNotBelongToTheTransactionalTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transaction attribute is not of a valid type..
        /// </summary>
        internal static string TheTransactionAttributeIsNotOfAValidType {
            get {
                return ResourceManager.GetString("TheTransactionAttributeIsNotOfAValidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transaction attribute is sourced from an auxiliary database resolution level..
        /// </summary>
        internal static string TheTransactionAttributeIsSourcedFromAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("TheTransactionAttributeIsSourcedFromAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transaction deduplication prioritization attribute does not belong to the transactional table..
        /// </summary>
        internal static string TheTransactionDeduplicationPrioritizationAttributeDoesNotBelongToTheTransactionalTable {
            get {
                return ResourceManager.GetString("TheTransactionDeduplicationPrioritizationAttributeDoesNotBelongToTheTransactionalTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transaction deduplication prioritization attribute is not of a valid type..
        /// </summary>
        internal static string TheTransactionDeduplicationPrioritizationAttributeIsNotOfAValidType {
            get {
                return ResourceManager.GetString("TheTransactionDeduplicationPrioritizationAttributeIsNotOfAValidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transaction resolution key has not been selected..
        /// </summary>
        internal static string TheTransactionResolutionKeyHasNotBeenSelected {
            get {
                return ResourceManager.GetString("TheTransactionResolutionKeyHasNotBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transaction resolution primary key has not been selected..
        /// </summary>
        internal static string TheTransactionResolutionPrimaryKeyHasNotBeenSelected {
            get {
                return ResourceManager.GetString("TheTransactionResolutionPrimaryKeyHasNotBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tweet URL is not well formed..
        /// </summary>
        internal static string TheTweetURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("TheTweetURLIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The URL parameter name is used more than once..
        /// </summary>
        internal static string TheURLParameterNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("TheURLParameterNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user name exceeds 100 characters in length..
        /// </summary>
        internal static string TheUserNameExceeds100CharactersInLength {
            get {
                return ResourceManager.GetString("TheUserNameExceeds100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The validation file export path contains one or more illegal characters..
        /// </summary>
        internal static string TheValidationFileExportPathContainsOneOrMoreIllegalCharacters {
            get {
                return ResourceManager.GetString("TheValidationFileExportPathContainsOneOrMoreIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The validation file network path contains one or more illegal characters..
        /// </summary>
        internal static string TheValidationFileNetworkPathContainsOneOrMoreIllegalCharacters {
            get {
                return ResourceManager.GetString("TheValidationFileNetworkPathContainsOneOrMoreIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value for number of hours in test mode must be greater than zero..
        /// </summary>
        internal static string TheValueForNumberOfHoursInTestModeMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("TheValueForNumberOfHoursInTestModeMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value for number of hours in test mode must be less than 999,999..
        /// </summary>
        internal static string TheValueForNumberOfHoursInTestModeMustBeLessThan999999 {
            get {
                return ResourceManager.GetString("TheValueForNumberOfHoursInTestModeMustBeLessThan999999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visualization dashboard can only contain header, chart and count results using list of latest values widgets..
        /// </summary>
        internal static string TheVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets {
            get {
                return ResourceManager.GetString("TheVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The web content configuration is not valid..
        /// </summary>
        internal static string TheWebContentConfigurationIsNotValid {
            get {
                return ResourceManager.GetString("TheWebContentConfigurationIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The web site URL is not well formed..
        /// </summary>
        internal static string TheWebSiteURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("TheWebSiteURLIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The web site URL should be no more than 1000 characters in length..
        /// </summary>
        internal static string TheWebSiteURLShouldBeNoMoreThan1000CharactersInLength {
            get {
                return ResourceManager.GetString("TheWebSiteURLShouldBeNoMoreThan1000CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This channel does not support a default offer purpose..
        /// </summary>
        internal static string ThisChannelDoesNotSupportADefaultOfferPurpose {
            get {
                return ResourceManager.GetString("ThisChannelDoesNotSupportADefaultOfferPurpose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This channel is disabled so cannot be used in an interaction..
        /// </summary>
        internal static string ThisChannelIsDisabledSoCannotBeUsedInAnInteraction {
            get {
                return ResourceManager.GetString("ThisChannelIsDisabledSoCannotBeUsedInAnInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transpromo activity &quot;{0}&quot;&apos;s channel &quot;{1}&quot; has not been configured..
        /// </summary>
        internal static string TranspromoActivitySChannelHasNotBeenConfiguredWithFormat {
            get {
                return ResourceManager.GetString("TranspromoActivitySChannelHasNotBeenConfiguredWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger &quot;{0}&quot; has not been configured..
        /// </summary>
        internal static string TriggerHasNotBeenConfiguredWithFormat {
            get {
                return ResourceManager.GetString("TriggerHasNotBeenConfiguredWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger&apos;s end after date must be before the start date..
        /// </summary>
        internal static string TriggerSEndAfterDateMustBeBeforeTheStartDate {
            get {
                return ResourceManager.GetString("TriggerSEndAfterDateMustBeBeforeTheStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert the default value to an integer..
        /// </summary>
        internal static string UnableToConvertDefaultValueToAnInteger {
            get {
                return ResourceManager.GetString("UnableToConvertDefaultValueToAnInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert the default value to a date / time value..
        /// </summary>
        internal static string UnableToConvertDefaultValueToDateTime {
            get {
                return ResourceManager.GetString("UnableToConvertDefaultValueToDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert value &apos;{0}&apos; to a big integer..
        /// </summary>
        internal static string UnableToConvertParameterValueToBigInteger {
            get {
                return ResourceManager.GetString("UnableToConvertParameterValueToBigInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert value &apos;{0}&apos; to a date/time..
        /// </summary>
        internal static string UnableToConvertParameterValueToDateTime {
            get {
                return ResourceManager.GetString("UnableToConvertParameterValueToDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert the value to an integer..
        /// </summary>
        internal static string UnableToConvertParameterValueToInteger {
            get {
                return ResourceManager.GetString("UnableToConvertParameterValueToInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert the value to a numeric value..
        /// </summary>
        internal static string UnableToConvertParameterValueToNumericValue {
            get {
                return ResourceManager.GetString("UnableToConvertParameterValueToNumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert the default value to a numeric value..
        /// </summary>
        internal static string UnableToConvertTheDefaultValueToANumericValue {
            get {
                return ResourceManager.GetString("UnableToConvertTheDefaultValueToANumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert the default value to a big integer..
        /// </summary>
        internal static string UnableToConvertTheDefaultValueToBigInteger {
            get {
                return ResourceManager.GetString("UnableToConvertTheDefaultValueToBigInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to&lt;br /&gt; convert the value to a date/time..
        /// </summary>
        internal static string UnableToConvertTheValueToDateTime {
            get {
                return ResourceManager.GetString("UnableToConvertTheValueToDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to convert value &apos;{0}&apos; to a big integer..
        /// </summary>
        internal static string UnableToConvertValueToBigInteger {
            get {
                return ResourceManager.GetString("UnableToConvertValueToBigInteger", resourceCulture);
            }
        }
    }
}
