namespace PelneRex.Client.Globalization {
    
    
    public partial class Shared {
        
        public static string AddNewDecisionCriterion {
            get {
                return ResourceManager.GetString("AddNewDecisionCriterion", resourceCulture);
            }
        }
        
        public static string AddNewDecisionCriterionProperCase {
            get {
                return ResourceManager.GetString("AddNewDecisionCriterionProperCase", resourceCulture);
            }
        }
        
        public static string AddNewDecisionCriterionToThisDecisionRule {
            get {
                return ResourceManager.GetString("AddNewDecisionCriterionToThisDecisionRule", resourceCulture);
            }
        }
        
        public static string AddNewElement {
            get {
                return ResourceManager.GetString("AddNewElement", resourceCulture);
            }
        }
        
        public static string AddNewEmailAddress {
            get {
                return ResourceManager.GetString("AddNewEmailAddress", resourceCulture);
            }
        }
        
        public static string AddNewEngagementGroupToExclude {
            get {
                return ResourceManager.GetString("AddNewEngagementGroupToExclude", resourceCulture);
            }
        }
        
        public static string AddNewExternalMetadata {
            get {
                return ResourceManager.GetString("AddNewExternalMetadata", resourceCulture);
            }
        }
        
        public static string AddNewExternalTriggerConstraint {
            get {
                return ResourceManager.GetString("AddNewExternalTriggerConstraint", resourceCulture);
            }
        }
        
        public static string AddNewFeed {
            get {
                return ResourceManager.GetString("AddNewFeed", resourceCulture);
            }
        }
        
        public static string AddNewGoal {
            get {
                return ResourceManager.GetString("AddNewGoal", resourceCulture);
            }
        }
        
        public static string AddNewGroupToAssignPermissions {
            get {
                return ResourceManager.GetString("AddNewGroupToAssignPermissions", resourceCulture);
            }
        }
        
        public static string AddNewHierarchyNode {
            get {
                return ResourceManager.GetString("AddNewHierarchyNode", resourceCulture);
            }
        }
        
        public static string AddNewIndicator {
            get {
                return ResourceManager.GetString("AddNewIndicator", resourceCulture);
            }
        }
        
        public static string AddNewJoinKeyPair {
            get {
                return ResourceManager.GetString("AddNewJoinKeyPair", resourceCulture);
            }
        }
        
        public static string AddNewListAsset {
            get {
                return ResourceManager.GetString("AddNewListAsset", resourceCulture);
            }
        }
        
        public static string AddNewListItem {
            get {
                return ResourceManager.GetString("AddNewListItem", resourceCulture);
            }
        }
        
        public static string AddNewListValue {
            get {
                return ResourceManager.GetString("AddNewListValue", resourceCulture);
            }
        }
        
        public static string AddNewLocalizedContentVariant {
            get {
                return ResourceManager.GetString("AddNewLocalizedContentVariant", resourceCulture);
            }
        }
        
        public static string AddNewLocalList {
            get {
                return ResourceManager.GetString("AddNewLocalList", resourceCulture);
            }
        }
        
        public static string AddNewMessage {
            get {
                return ResourceManager.GetString("AddNewMessage", resourceCulture);
            }
        }
        
        public static string AddNewMessageSlot {
            get {
                return ResourceManager.GetString("AddNewMessageSlot", resourceCulture);
            }
        }
        
        public static string AddNewMetadataAttribute {
            get {
                return ResourceManager.GetString("AddNewMetadataAttribute", resourceCulture);
            }
        }
        
        public static string AddNewMetadataAttributeBasedOnAManagedList {
            get {
                return ResourceManager.GetString("AddNewMetadataAttributeBasedOnAManagedList", resourceCulture);
            }
        }
        
        public static string AddNewMetadataAttributeBasedOnAValueList {
            get {
                return ResourceManager.GetString("AddNewMetadataAttributeBasedOnAValueList", resourceCulture);
            }
        }
        
        public static string AddNewMetricToChart {
            get {
                return ResourceManager.GetString("AddNewMetricToChart", resourceCulture);
            }
        }
        
        public static string AddNewName {
            get {
                return ResourceManager.GetString("AddNewName", resourceCulture);
            }
        }
        
        public static string AddNewOutput {
            get {
                return ResourceManager.GetString("AddNewOutput", resourceCulture);
            }
        }
        
        public static string AddNewParameter {
            get {
                return ResourceManager.GetString("AddNewParameter", resourceCulture);
            }
        }
        
        public static string AddNewParenthesesIntoTheseParentheses {
            get {
                return ResourceManager.GetString("AddNewParenthesesIntoTheseParentheses", resourceCulture);
            }
        }
        
        public static string AddNewParenthesesToList {
            get {
                return ResourceManager.GetString("AddNewParenthesesToList", resourceCulture);
            }
        }
        
        public static string AddNewProjectParameter {
            get {
                return ResourceManager.GetString("AddNewProjectParameter", resourceCulture);
            }
        }
        
        public static string AddNewProviderWithFormat {
            get {
                return ResourceManager.GetString("AddNewProviderWithFormat", resourceCulture);
            }
        }
        
        public static string AddNewRootTag {
            get {
                return ResourceManager.GetString("AddNewRootTag", resourceCulture);
            }
        }
        
        public static string AddNewRow {
            get {
                return ResourceManager.GetString("AddNewRow", resourceCulture);
            }
        }
        
        public static string AddNewRule {
            get {
                return ResourceManager.GetString("AddNewRule", resourceCulture);
            }
        }
        
        public static string AddNewRulesGroup {
            get {
                return ResourceManager.GetString("AddNewRulesGroup", resourceCulture);
            }
        }
        
        public static string AddNewSamplingOrderAttribute {
            get {
                return ResourceManager.GetString("AddNewSamplingOrderAttribute", resourceCulture);
            }
        }
        
        public static string AddNewSeed {
            get {
                return ResourceManager.GetString("AddNewSeed", resourceCulture);
            }
        }
        
        public static string AddNewSeedAttribute {
            get {
                return ResourceManager.GetString("AddNewSeedAttribute", resourceCulture);
            }
        }
        
        public static string AddNewSeedGroup {
            get {
                return ResourceManager.GetString("AddNewSeedGroup", resourceCulture);
            }
        }
        
        public static string AddNewSelectedValue {
            get {
                return ResourceManager.GetString("AddNewSelectedValue", resourceCulture);
            }
        }
        
        public static string AddNewSelectionRule {
            get {
                return ResourceManager.GetString("AddNewSelectionRule", resourceCulture);
            }
        }
        
        public static string AddNewSiblingNode {
            get {
                return ResourceManager.GetString("AddNewSiblingNode", resourceCulture);
            }
        }
        
        public static string AddNewSlotMessage {
            get {
                return ResourceManager.GetString("AddNewSlotMessage", resourceCulture);
            }
        }
        
        public static string AddNewSortingOption {
            get {
                return ResourceManager.GetString("AddNewSortingOption", resourceCulture);
            }
        }
        
        public static string AddNewStringValue {
            get {
                return ResourceManager.GetString("AddNewStringValue", resourceCulture);
            }
        }
        
        public static string AddNewSuppression {
            get {
                return ResourceManager.GetString("AddNewSuppression", resourceCulture);
            }
        }
        
        public static string AddNewSuppressionTable {
            get {
                return ResourceManager.GetString("AddNewSuppressionTable", resourceCulture);
            }
        }
        
        public static string AddNewSuppressionTableCollection {
            get {
                return ResourceManager.GetString("AddNewSuppressionTableCollection", resourceCulture);
            }
        }
        
        public static string AddNewTableToTheDefinition {
            get {
                return ResourceManager.GetString("AddNewTableToTheDefinition", resourceCulture);
            }
        }
        
        public static string AddNewTag {
            get {
                return ResourceManager.GetString("AddNewTag", resourceCulture);
            }
        }
        
        public static string AddNewTask {
            get {
                return ResourceManager.GetString("AddNewTask", resourceCulture);
            }
        }
        
        public static string AddNewTaskProperCase {
            get {
                return ResourceManager.GetString("AddNewTaskProperCase", resourceCulture);
            }
        }
        
        public static string AddNewTextPart {
            get {
                return ResourceManager.GetString("AddNewTextPart", resourceCulture);
            }
        }
        
        public static string AddNewUrlParameter {
            get {
                return ResourceManager.GetString("AddNewUrlParameter", resourceCulture);
            }
        }
        
        public static string AddNewValue {
            get {
                return ResourceManager.GetString("AddNewValue", resourceCulture);
            }
        }
        
        public static string AddNewWebFormParameter {
            get {
                return ResourceManager.GetString("AddNewWebFormParameter", resourceCulture);
            }
        }
        
        public static string AddNewWeightedRealtimeDecision {
            get {
                return ResourceManager.GetString("AddNewWeightedRealtimeDecision", resourceCulture);
            }
        }
        
        public static string AddNewWidget {
            get {
                return ResourceManager.GetString("AddNewWidget", resourceCulture);
            }
        }
        
        public static string AddNewWidgetToCurrentDashboardPart {
            get {
                return ResourceManager.GetString("AddNewWidgetToCurrentDashboardPart", resourceCulture);
            }
        }
        
        public static string AddNewWithFormat {
            get {
                return ResourceManager.GetString("AddNewWithFormat", resourceCulture);
            }
        }
        
        public static string AddNodes {
            get {
                return ResourceManager.GetString("AddNodes", resourceCulture);
            }
        }
        
        public static string AddOneOrMoreNodesToFilterCurrentView {
            get {
                return ResourceManager.GetString("AddOneOrMoreNodesToFilterCurrentView", resourceCulture);
            }
        }
        
        public static string AddOverride {
            get {
                return ResourceManager.GetString("AddOverride", resourceCulture);
            }
        }
        
        public static string AddPageTask {
            get {
                return ResourceManager.GetString("AddPageTask", resourceCulture);
            }
        }
        
        public static string AddPreBuiltChannelOverviewWidget {
            get {
                return ResourceManager.GetString("AddPreBuiltChannelOverviewWidget", resourceCulture);
            }
        }
        
        public static string AddPreBuiltFileTypeWidget {
            get {
                return ResourceManager.GetString("AddPreBuiltFileTypeWidget", resourceCulture);
            }
        }
        
        public static string AddPreBuiltTasksWidget {
            get {
                return ResourceManager.GetString("AddPreBuiltTasksWidget", resourceCulture);
            }
        }
        
        public static string AddPredefinedValueToListOfSelectedValues {
            get {
                return ResourceManager.GetString("AddPredefinedValueToListOfSelectedValues", resourceCulture);
            }
        }
        
        public static string AddRelativeDateBand {
            get {
                return ResourceManager.GetString("AddRelativeDateBand", resourceCulture);
            }
        }
        
        public static string AddremoveSeedGroups {
            get {
                return ResourceManager.GetString("AddremoveSeedGroups", resourceCulture);
            }
        }
        
        public static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        public static string AddressDetails {
            get {
                return ResourceManager.GetString("AddressDetails", resourceCulture);
            }
        }
        
        public static string AddressWithColon {
            get {
                return ResourceManager.GetString("AddressWithColon", resourceCulture);
            }
        }
        
        public static string AddRow {
            get {
                return ResourceManager.GetString("AddRow", resourceCulture);
            }
        }
        
        public static string AddsANewEmptyCriteriaListToSelectionRule {
            get {
                return ResourceManager.GetString("AddsANewEmptyCriteriaListToSelectionRule", resourceCulture);
            }
        }
        
        public static string AddSaveAndInstallANewClientThenChooseTheUsersToAssociateWithIt {
            get {
                return ResourceManager.GetString("AddSaveAndInstallANewClientThenChooseTheUsersToAssociateWithIt", resourceCulture);
            }
        }
        
        public static string AddSelectionRule {
            get {
                return ResourceManager.GetString("AddSelectionRule", resourceCulture);
            }
        }
        
        public static string AddSimpleJoin {
            get {
                return ResourceManager.GetString("AddSimpleJoin", resourceCulture);
            }
        }
        
        public static string AddSubfolder {
            get {
                return ResourceManager.GetString("AddSubfolder", resourceCulture);
            }
        }
        
        public static string AddTable {
            get {
                return ResourceManager.GetString("AddTable", resourceCulture);
            }
        }
        
        public static string AddTableToJoin {
            get {
                return ResourceManager.GetString("AddTableToJoin", resourceCulture);
            }
        }
        
        public static string AddTags {
            get {
                return ResourceManager.GetString("AddTags", resourceCulture);
            }
        }
        
        public static string AddTask {
            get {
                return ResourceManager.GetString("AddTask", resourceCulture);
            }
        }
        
        public static string AddTaskToNavigateToAFile {
            get {
                return ResourceManager.GetString("AddTaskToNavigateToAFile", resourceCulture);
            }
        }
        
        public static string AddTheHighlightedCountriesToListOfSelectedCounties {
            get {
                return ResourceManager.GetString("AddTheHighlightedCountriesToListOfSelectedCounties", resourceCulture);
            }
        }
        
        public static string AddTheNewTask {
            get {
                return ResourceManager.GetString("AddTheNewTask", resourceCulture);
            }
        }
        
        public static string AddThisJoinToCurrentMultipleJoinsListOfSimpleJoins {
            get {
                return ResourceManager.GetString("AddThisJoinToCurrentMultipleJoinsListOfSimpleJoins", resourceCulture);
            }
        }
        
        public static string AddThisValueToListOfSelectedValues {
            get {
                return ResourceManager.GetString("AddThisValueToListOfSelectedValues", resourceCulture);
            }
        }
        
        public static string AddToExistingValues {
            get {
                return ResourceManager.GetString("AddToExistingValues", resourceCulture);
            }
        }
        
        public static string AddToThisConversation {
            get {
                return ResourceManager.GetString("AddToThisConversation", resourceCulture);
            }
        }
        
        public static string AddUserToGroup {
            get {
                return ResourceManager.GetString("AddUserToGroup", resourceCulture);
            }
        }
        
        public static string AddValue {
            get {
                return ResourceManager.GetString("AddValue", resourceCulture);
            }
        }
        
        public static string AddValueRangeBand {
            get {
                return ResourceManager.GetString("AddValueRangeBand", resourceCulture);
            }
        }
        
        public static string AddWidget {
            get {
                return ResourceManager.GetString("AddWidget", resourceCulture);
            }
        }
        
        public static string AddWidgetFromFileSavedToFileSystem {
            get {
                return ResourceManager.GetString("AddWidgetFromFileSavedToFileSystem", resourceCulture);
            }
        }
        
        public static string AddWithFormat {
            get {
                return ResourceManager.GetString("AddWithFormat", resourceCulture);
            }
        }
        
        public static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        public static string AdvancedGoalDrivenAssetProperties {
            get {
                return ResourceManager.GetString("AdvancedGoalDrivenAssetProperties", resourceCulture);
            }
        }
        
        public static string After {
            get {
                return ResourceManager.GetString("After", resourceCulture);
            }
        }
        
        public static string AfterNewUserHasBeenCreatedEmailWillBeSentToTheirEmailAddressContainingLinkToAllowThemToSetTheirPassword {
            get {
                return ResourceManager.GetString("AfterNewUserHasBeenCreatedEmailWillBeSentToTheirEmailAddressContainingLinkToAllowThemToSetTheirPassword", resourceCulture);
            }
        }
        
        public static string AfterNow {
            get {
                return ResourceManager.GetString("AfterNow", resourceCulture);
            }
        }
        
        public static string AfterNowInSentenceCase {
            get {
                return ResourceManager.GetString("AfterNowInSentenceCase", resourceCulture);
            }
        }
        
        public static string AfterNowWithWithFormat {
            get {
                return ResourceManager.GetString("AfterNowWithWithFormat", resourceCulture);
            }
        }
        
        public static string AfterProperCase {
            get {
                return ResourceManager.GetString("AfterProperCase", resourceCulture);
            }
        }
        
        public static string Aggregate {
            get {
                return ResourceManager.GetString("Aggregate", resourceCulture);
            }
        }
        
        public static string AggregateAttribute {
            get {
                return ResourceManager.GetString("AggregateAttribute", resourceCulture);
            }
        }
        
        public static string AggregateColumn {
            get {
                return ResourceManager.GetString("AggregateColumn", resourceCulture);
            }
        }
        
        public static string AggregateFunction {
            get {
                return ResourceManager.GetString("AggregateFunction", resourceCulture);
            }
        }
        
        public static string AggregateFunctionWithColon {
            get {
                return ResourceManager.GetString("AggregateFunctionWithColon", resourceCulture);
            }
        }
        
        public static string AggregatesRecordsFromAggregationTableAgainstTargetTableByPerformingSelectedFunction {
            get {
                return ResourceManager.GetString("AggregatesRecordsFromAggregationTableAgainstTargetTableByPerformingSelectedFunction", resourceCulture);
            }
        }
        
        public static string AggregatesWithColon {
            get {
                return ResourceManager.GetString("AggregatesWithColon", resourceCulture);
            }
        }
        
        public static string AggregateValueAscending {
            get {
                return ResourceManager.GetString("AggregateValueAscending", resourceCulture);
            }
        }
        
        public static string AggregateValueDescending {
            get {
                return ResourceManager.GetString("AggregateValueDescending", resourceCulture);
            }
        }
        
        public static string AggregationKeyWithColon {
            get {
                return ResourceManager.GetString("AggregationKeyWithColon", resourceCulture);
            }
        }
        
        public static string AggregationTable {
            get {
                return ResourceManager.GetString("AggregationTable", resourceCulture);
            }
        }
        
        public static string AggregationTableWithColon {
            get {
                return ResourceManager.GetString("AggregationTableWithColon", resourceCulture);
            }
        }
        
        public static string Alerts {
            get {
                return ResourceManager.GetString("Alerts", resourceCulture);
            }
        }
        
        public static string AlignBottom {
            get {
                return ResourceManager.GetString("AlignBottom", resourceCulture);
            }
        }
        
        public static string AlignBottomCenter {
            get {
                return ResourceManager.GetString("AlignBottomCenter", resourceCulture);
            }
        }
        
        public static string AlignBottomLeft {
            get {
                return ResourceManager.GetString("AlignBottomLeft", resourceCulture);
            }
        }
        
        public static string AlignBottomRight {
            get {
                return ResourceManager.GetString("AlignBottomRight", resourceCulture);
            }
        }
        
        public static string AlignCenter {
            get {
                return ResourceManager.GetString("AlignCenter", resourceCulture);
            }
        }
        
        public static string AlignCenterLeft {
            get {
                return ResourceManager.GetString("AlignCenterLeft", resourceCulture);
            }
        }
        
        public static string AlignCenterRight {
            get {
                return ResourceManager.GetString("AlignCenterRight", resourceCulture);
            }
        }
        
        public static string AlignJustify {
            get {
                return ResourceManager.GetString("AlignJustify", resourceCulture);
            }
        }
        
        public static string AlignLeft {
            get {
                return ResourceManager.GetString("AlignLeft", resourceCulture);
            }
        }
        
        public static string Alignment {
            get {
                return ResourceManager.GetString("Alignment", resourceCulture);
            }
        }
        
        public static string AlignRight {
            get {
                return ResourceManager.GetString("AlignRight", resourceCulture);
            }
        }
        
        public static string AlignTextLeft {
            get {
                return ResourceManager.GetString("AlignTextLeft", resourceCulture);
            }
        }
        
        public static string AlignTextRight {
            get {
                return ResourceManager.GetString("AlignTextRight", resourceCulture);
            }
        }
        
        public static string AlignTextToBothLeftAndRightMarginsAddingExtraSpaceBetweenWordsAsNecessary {
            get {
                return ResourceManager.GetString("AlignTextToBothLeftAndRightMarginsAddingExtraSpaceBetweenWordsAsNecessary", resourceCulture);
            }
        }
        
        public static string AlignTextToTheBottomLeftCornerOfTheCell {
            get {
                return ResourceManager.GetString("AlignTextToTheBottomLeftCornerOfTheCell", resourceCulture);
            }
        }
        
        public static string AlignTextToTheBottomRightCornerOfTheCell {
            get {
                return ResourceManager.GetString("AlignTextToTheBottomRightCornerOfTheCell", resourceCulture);
            }
        }
        
        public static string AlignTextToTheLeft {
            get {
                return ResourceManager.GetString("AlignTextToTheLeft", resourceCulture);
            }
        }
        
        public static string AlignTextToTheRightWithPeriod {
            get {
                return ResourceManager.GetString("AlignTextToTheRightWithPeriod", resourceCulture);
            }
        }
        
        public static string AlignTextToTheTopLeftCornerOfTheCell {
            get {
                return ResourceManager.GetString("AlignTextToTheTopLeftCornerOfTheCell", resourceCulture);
            }
        }
        
        public static string AlignTextToTheTopRightCornerOfTheCell {
            get {
                return ResourceManager.GetString("AlignTextToTheTopRightCornerOfTheCell", resourceCulture);
            }
        }
        
        public static string AlignTop {
            get {
                return ResourceManager.GetString("AlignTop", resourceCulture);
            }
        }
        
        public static string AlignTopCenter {
            get {
                return ResourceManager.GetString("AlignTopCenter", resourceCulture);
            }
        }
        
        public static string AlignTopLeft {
            get {
                return ResourceManager.GetString("AlignTopLeft", resourceCulture);
            }
        }
        
        public static string AlignTopRight {
            get {
                return ResourceManager.GetString("AlignTopRight", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllAddedmodifiedDashboardPartsHaveBeenSaved {
            get {
                return ResourceManager.GetString("AllAddedmodifiedDashboardPartsHaveBeenSaved", resourceCulture);
            }
        }
        
        public static string AllAddedmodifiedWorkingItemsHaveBeenSaved {
            get {
                return ResourceManager.GetString("AllAddedmodifiedWorkingItemsHaveBeenSaved", resourceCulture);
            }
        }
        
        public static string AllAttributesHaveBeenCreatedAndSavedInWithFormat {
            get {
                return ResourceManager.GetString("AllAttributesHaveBeenCreatedAndSavedInWithFormat", resourceCulture);
            }
        }
        
        public static string AllCountDataMayNotBeShownImmediately {
            get {
                return ResourceManager.GetString("AllCountDataMayNotBeShownImmediately", resourceCulture);
            }
        }
        
        public static string AllCurrentFulfillmentDefinitionsHaveAlreadyBeenAddedToListOfOverrides {
            get {
                return ResourceManager.GetString("AllCurrentFulfillmentDefinitionsHaveAlreadyBeenAddedToListOfOverrides", resourceCulture);
            }
        }
        
        public static string AllDecisionCriteriaBelowMustBeMet {
            get {
                return ResourceManager.GetString("AllDecisionCriteriaBelowMustBeMet", resourceCulture);
            }
        }
        
        public static string AllDependentFiles {
            get {
                return ResourceManager.GetString("AllDependentFiles", resourceCulture);
            }
        }
        
        public static string AllDigitalAssetsHaveBeenSaved {
            get {
                return ResourceManager.GetString("AllDigitalAssetsHaveBeenSaved", resourceCulture);
            }
        }
        
        public static string AllEngagementGroupContactRulesWillApply {
            get {
                return ResourceManager.GetString("AllEngagementGroupContactRulesWillApply", resourceCulture);
            }
        }
        
        public static string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }
        
        public static string AllFilesFailedToRestored {
            get {
                return ResourceManager.GetString("AllFilesFailedToRestored", resourceCulture);
            }
        }
        
        public static string AllFolders {
            get {
                return ResourceManager.GetString("AllFolders", resourceCulture);
            }
        }
        
        public static string AllFoldersTitle {
            get {
                return ResourceManager.GetString("AllFoldersTitle", resourceCulture);
            }
        }
        
        public static string AllInputsWithBrackets {
            get {
                return ResourceManager.GetString("AllInputsWithBrackets", resourceCulture);
            }
        }
        
        public static string AllInstances {
            get {
                return ResourceManager.GetString("AllInstances", resourceCulture);
            }
        }
        
        public static string AllInteractions {
            get {
                return ResourceManager.GetString("AllInteractions", resourceCulture);
            }
        }
        
        public static string AllJoins {
            get {
                return ResourceManager.GetString("AllJoins", resourceCulture);
            }
        }
        
        public static string AllMethods {
            get {
                return ResourceManager.GetString("AllMethods", resourceCulture);
            }
        }
        
        public static string AllOfferInstances {
            get {
                return ResourceManager.GetString("AllOfferInstances", resourceCulture);
            }
        }
        
        public static string AllOfPotentialContactsThatExistInMarketingDatabaseThatIsAccessibleToPelnerexInteraction {
            get {
                return ResourceManager.GetString("AllOfPotentialContactsThatExistInMarketingDatabaseThatIsAccessibleToPelnerexInteraction", resourceCulture);
            }
        }
        
        public static string AllOfRulesMustBeSatisfied {
            get {
                return ResourceManager.GetString("AllOfRulesMustBeSatisfied", resourceCulture);
            }
        }
        
        public static string AllOfSelectedItemsComplete {
            get {
                return ResourceManager.GetString("AllOfSelectedItemsComplete", resourceCulture);
            }
        }
        
        public static string AllOtherVersions {
            get {
                return ResourceManager.GetString("AllOtherVersions", resourceCulture);
            }
        }
        
        public static string AllOverridesHaveBeenCopiedFromToForAllViewsWithFormat {
            get {
                return ResourceManager.GetString("AllOverridesHaveBeenCopiedFromToForAllViewsWithFormat", resourceCulture);
            }
        }
        
        public static string AllOverridesHaveBeenCopiedFromToForWithFormat {
            get {
                return ResourceManager.GetString("AllOverridesHaveBeenCopiedFromToForWithFormat", resourceCulture);
            }
        }
        
        public static string AllowAsMasterNode {
            get {
                return ResourceManager.GetString("AllowAsMasterNode", resourceCulture);
            }
        }
        
        public static string AllowDashboardContextToChangeThisDashboardPart {
            get {
                return ResourceManager.GetString("AllowDashboardContextToChangeThisDashboardPart", resourceCulture);
            }
        }
        
        public static string AllowDuplicatesOnResolutionWithColon {
            get {
                return ResourceManager.GetString("AllowDuplicatesOnResolutionWithColon", resourceCulture);
            }
        }
        
        public static string AllowDuplicatesWithColon {
            get {
                return ResourceManager.GetString("AllowDuplicatesWithColon", resourceCulture);
            }
        }
        
        public static string AllowedForSearchWithColon {
            get {
                return ResourceManager.GetString("AllowedForSearchWithColon", resourceCulture);
            }
        }
        
        public static string AllowMetricsToBeOverriddenAtEachNodeInHierarchy {
            get {
                return ResourceManager.GetString("AllowMetricsToBeOverriddenAtEachNodeInHierarchy", resourceCulture);
            }
        }
        
        public static string AllowsContentFromAWebOfferToBeAttachedToThisLandingPage {
            get {
                return ResourceManager.GetString("AllowsContentFromAWebOfferToBeAttachedToThisLandingPage", resourceCulture);
            }
        }
        
        public static string AllowsDefinitionOfUniqueTableIdentifiers {
            get {
                return ResourceManager.GetString("AllowsDefinitionOfUniqueTableIdentifiers", resourceCulture);
            }
        }
        
        public static string AllowShortLinesWithColon {
            get {
                return ResourceManager.GetString("AllowShortLinesWithColon", resourceCulture);
            }
        }
        
        public static string AllowsPelnerexDataManagementProjectResultsToBeUsedInAnAudience {
            get {
                return ResourceManager.GetString("AllowsPelnerexDataManagementProjectResultsToBeUsedInAnAudience", resourceCulture);
            }
        }
        
        public static string AllowsWebTrackingToBeConfiguredForThisLandingPage {
            get {
                return ResourceManager.GetString("AllowsWebTrackingToBeConfiguredForThisLandingPage", resourceCulture);
            }
        }
        
        public static string AllowsYouToBuildAVarietyOfReusableDigitalAssetTypesWhichYouCanThenUtilizeWhenAssemblingOffers {
            get {
                return ResourceManager.GetString("AllowsYouToBuildAVarietyOfReusableDigitalAssetTypesWhichYouCanThenUtilizeWhenAssemblingOffers", resourceCulture);
            }
        }
        
        public static string AllowsYouToBuildRulesThatIdentifyGroupsOfCustomersOrProspectsThatShareCommonQualities {
            get {
                return ResourceManager.GetString("AllowsYouToBuildRulesThatIdentifyGroupsOfCustomersOrProspectsThatShareCommonQualities", resourceCulture);
            }
        }
        
        public static string AllowsYouToBuildWorkflowsToExecuteTheSendingOfOffersToAudiences {
            get {
                return ResourceManager.GetString("AllowsYouToBuildWorkflowsToExecuteTheSendingOfOffersToAudiences", resourceCulture);
            }
        }
        
        public static string AllowsYouToCreateMultiChannelOffersThatCanBeFulfilledToCustomerOrProspectAudiences {
            get {
                return ResourceManager.GetString("AllowsYouToCreateMultiChannelOffersThatCanBeFulfilledToCustomerOrProspectAudiences", resourceCulture);
            }
        }
        
        public static string AllowsYouToDefineAndSegmentGroupsOfCustomersOrProspectsToWhomYouCanDeliverTargetedOffers {
            get {
                return ResourceManager.GetString("AllowsYouToDefineAndSegmentGroupsOfCustomersOrProspectsToWhomYouCanDeliverTargetedOffers", resourceCulture);
            }
        }
        
        public static string AllowsYouToPlayPauseAndStopTheWorkflow {
            get {
                return ResourceManager.GetString("AllowsYouToPlayPauseAndStopTheWorkflow", resourceCulture);
            }
        }
        
        public static string AllowUseAsHtmlTemplate {
            get {
                return ResourceManager.GetString("AllowUseAsHtmlTemplate", resourceCulture);
            }
        }
        
        public static string AllowUsersToPersonalizeThisDashboardPart {
            get {
                return ResourceManager.GetString("AllowUsersToPersonalizeThisDashboardPart", resourceCulture);
            }
        }
        
        public static string AllowValueOfThisMetricToBeOverridden {
            get {
                return ResourceManager.GetString("AllowValueOfThisMetricToBeOverridden", resourceCulture);
            }
        }
        
        public static string AllProducts {
            get {
                return ResourceManager.GetString("AllProducts", resourceCulture);
            }
        }
        
        public static string AllResultsHaveBeenCopiedToClipboard {
            get {
                return ResourceManager.GetString("AllResultsHaveBeenCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string AllRightsReserved {
            get {
                return ResourceManager.GetString("AllRightsReserved", resourceCulture);
            }
        }
        
        public static string AllSelectedActivitiesHaveCompleted {
            get {
                return ResourceManager.GetString("AllSelectedActivitiesHaveCompleted", resourceCulture);
            }
        }
        
        public static string AllSelectionRuleCriteriaBelowMustBeSatisfied {
            get {
                return ResourceManager.GetString("AllSelectionRuleCriteriaBelowMustBeSatisfied", resourceCulture);
            }
        }
        
        public static string AllSeveritiesWithParenthesis {
            get {
                return ResourceManager.GetString("AllSeveritiesWithParenthesis", resourceCulture);
            }
        }
        
        public static string AllStates {
            get {
                return ResourceManager.GetString("AllStates", resourceCulture);
            }
        }
        
        public static string AllStatusesWithParenthesis {
            get {
                return ResourceManager.GetString("AllStatusesWithParenthesis", resourceCulture);
            }
        }
        
        public static string AllSwitches {
            get {
                return ResourceManager.GetString("AllSwitches", resourceCulture);
            }
        }
        
        public static string AllSystemsHealthy {
            get {
                return ResourceManager.GetString("AllSystemsHealthy", resourceCulture);
            }
        }
        
        public static string AllTypes {
            get {
                return ResourceManager.GetString("AllTypes", resourceCulture);
            }
        }
        
        public static string AllUpdatesHaveBeenDownloaded {
            get {
                return ResourceManager.GetString("AllUpdatesHaveBeenDownloaded", resourceCulture);
            }
        }
        
        public static string AlreadyExists4ItWasLastModifiedBy2On3G4WouldYouLikeToOverrideThisFile {
            get {
                return ResourceManager.GetString("AlreadyExists4ItWasLastModifiedBy2On3G4WouldYouLikeToOverrideThisFile", resourceCulture);
            }
        }
        
        public static string AlternativeNamesForTheMasterKey {
            get {
                return ResourceManager.GetString("AlternativeNamesForTheMasterKey", resourceCulture);
            }
        }
    }
}
