namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class QueryComponent {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal QueryComponent() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.QueryComponent", typeof(QueryComponent).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding This Criterion Will Result Circular Reference.
        /// </summary>
        internal static string AddingThisCriterionWillResultCircularReference {
            get {
                return ResourceManager.GetString("AddingThisCriterionWillResultCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding This Rule Will Create Circular Reference.
        /// </summary>
        internal static string AddingThisRuleWillCreateCircularReference {
            get {
                return ResourceManager.GetString("AddingThisRuleWillCreateCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding This Scorecard Will Create Circular Reference.
        /// </summary>
        internal static string AddingThisScorecardWillCreateCircularReference {
            get {
                return ResourceManager.GetString("AddingThisScorecardWillCreateCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding This Selection Rule Will Result Circular Reference.
        /// </summary>
        internal static string AddingThisSelectionRuleWillResultCircularReference {
            get {
                return ResourceManager.GetString("AddingThisSelectionRuleWillResultCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggregate Attributes Cannot Be Used As Comparison.
        /// </summary>
        internal static string AggregateAttributesCannotBeUsedAsComparison {
            get {
                return ResourceManager.GetString("AggregateAttributesCannotBeUsedAsComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are No Cross Database Joins To Support Use Of Attribute {0}.
        /// </summary>
        internal static string AreNoCrossDatabaseJoinsToSupportUseOfAttribute {
            get {
                return ResourceManager.GetString("AreNoCrossDatabaseJoinsToSupportUseOfAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Argument Found Index {0}.
        /// </summary>
        internal static string ArgumentFoundIndex {
            get {
                return ResourceManager.GetString("ArgumentFoundIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Aggregate Join Found.
        /// </summary>
        internal static string AttributeAggregateJoinFound {
            get {
                return ResourceManager.GetString("AttributeAggregateJoinFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Contains Circular Reference Itself {0}.
        /// </summary>
        internal static string AttributeContainsCircularReferenceItself {
            get {
                return ResourceManager.GetString("AttributeContainsCircularReferenceItself", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Does Return Value And Cannot Used With This Criterion Attribute In Range.
        /// </summary>
        internal static string AttributeDoesReturnValueAndCannotUsedWithThisCriterionAttributeInRange {
            get {
                return ResourceManager.GetString("AttributeDoesReturnValueAndCannotUsedWithThisCriterionAttributeInRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Does Return Value And So Cannot Used This Context.
        /// </summary>
        internal static string AttributeDoesReturnValueAndSoCannotUsedThisContext {
            get {
                return ResourceManager.GetString("AttributeDoesReturnValueAndSoCannotUsedThisContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Does Return Value And So Cannot Used With This Criterion Attribute In List.
        /// </summary>
        internal static string AttributeDoesReturnValueAndSoCannotUsedWithThisCriterionAttributeInList {
            get {
                return ResourceManager.GetString("AttributeDoesReturnValueAndSoCannotUsedWithThisCriterionAttributeInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Does Return Value Cannot Used With This Criterion Null Selection.
        /// </summary>
        internal static string AttributeDoesReturnValueCannotUsedWithThisCriterionNullSelection {
            get {
                return ResourceManager.GetString("AttributeDoesReturnValueCannotUsedWithThisCriterionNullSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Folder Been Deleted.
        /// </summary>
        internal static string AttributeFolderBeenDeleted {
            get {
                return ResourceManager.GetString("AttributeFolderBeenDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Has No Loaded Value List {0}.
        /// </summary>
        internal static string AttributeHasNoLoadedValueList {
            get {
                return ResourceManager.GetString("AttributeHasNoLoadedValueList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Is Not Valid Type To Add To Template.
        /// </summary>
        internal static string AttributeIsNotValidTypeToAddToTemplate {
            get {
                return ResourceManager.GetString("AttributeIsNotValidTypeToAddToTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes Have Data Type Mismatch.
        /// </summary>
        internal static string AttributesHaveDataTypeMismatch {
            get {
                return ResourceManager.GetString("AttributesHaveDataTypeMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary Filter Block Is Missing A Cross Database Join Between And {0} {1}.
        /// </summary>
        internal static string AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd {
            get {
                return ResourceManager.GetString("AuxiliaryFilterBlockIsMissingACrossDatabaseJoinBetweenAnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary Filter Block Is Missing Simple Cross Database Join Between {0} {1}.
        /// </summary>
        internal static string AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween {
            get {
                return ResourceManager.GetString("AuxiliaryFilterBlockIsMissingSimpleCrossDatabaseJoinBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Find Value For Attribute {0} {1}.
        /// </summary>
        internal static string CannotFindValueForAttribute {
            get {
                return ResourceManager.GetString("CannotFindValueForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Output Data Sample Same Table Resolution Table.
        /// </summary>
        internal static string CannotOutputDataSampleSameTableResolutionTable {
            get {
                return ResourceManager.GetString("CannotOutputDataSampleSameTableResolutionTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparison Attribute Does Have Valid Data Type To Compare To.
        /// </summary>
        internal static string ComparisonAttributeDoesHaveValidDataTypeToCompareTo {
            get {
                return ResourceManager.GetString("ComparisonAttributeDoesHaveValidDataTypeToCompareTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparison Attribute Must Have Date Time Or Data Type.
        /// </summary>
        internal static string ComparisonAttributeMustHaveDateTimeOrDataType {
            get {
                return ResourceManager.GetString("ComparisonAttributeMustHaveDateTimeOrDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Setting AI Studio API Address Has Not Been Set.
        /// </summary>
        internal static string ConfigurationSettingAIStudioAPIAddressHasNotBeenSet {
            get {
                return ResourceManager.GetString("ConfigurationSettingAIStudioAPIAddressHasNotBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Setting AI Studio API Credentials Has Not Been Set.
        /// </summary>
        internal static string ConfigurationSettingAIStudioAPICredentialsHasNotBeenSet {
            get {
                return ResourceManager.GetString("ConfigurationSettingAIStudioAPICredentialsHasNotBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criterion Will Only Work With Attributes That Return String.
        /// </summary>
        internal static string CriterionWillOnlyWorkWithAttributesThatReturnString {
            get {
                return ResourceManager.GetString("CriterionWillOnlyWorkWithAttributesThatReturnString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Sampler No Sampling Definition Provided.
        /// </summary>
        internal static string DataSamplerNoSamplingDefinitionProvided {
            get {
                return ResourceManager.GetString("DataSamplerNoSamplingDefinitionProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Template Hasno Attributes Associated With It.
        /// </summary>
        internal static string ExportTemplateHasnoAttributesAssociatedWithIt {
            get {
                return ResourceManager.GetString("ExportTemplateHasnoAttributesAssociatedWithIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For SQL Server Map Attributes Must Be Based On String Columns Containing Valid JSON.
        /// </summary>
        internal static string ForSQLServerMapAttributesMustBeBasedOnStringColumnsContainingValidJSON {
            get {
                return ResourceManager.GetString("ForSQLServerMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Of Keys From Auxiliary Database Timed Out.
        /// </summary>
        internal static string ImportOfKeysFromAuxiliaryDatabaseTimedOut {
            get {
                return ResourceManager.GetString("ImportOfKeysFromAuxiliaryDatabaseTimedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Number Arguments Function {0}.
        /// </summary>
        internal static string InvalidNumberArgumentsFunction {
            get {
                return ResourceManager.GetString("InvalidNumberArgumentsFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Override Join Criterion Must Join Criterion Parent.
        /// </summary>
        internal static string InvalidOverrideJoinCriterionMustJoinCriterionParent {
            get {
                return ResourceManager.GetString("InvalidOverrideJoinCriterionMustJoinCriterionParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Join Not Found Between {0} {1}.
        /// </summary>
        internal static string JoinNotFoundBetween {
            get {
                return ResourceManager.GetString("JoinNotFoundBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup Key Was Not Found In Definition {0} {1}.
        /// </summary>
        internal static string LookupKeyWasNotFoundInDefinition {
            get {
                return ResourceManager.GetString("LookupKeyWasNotFoundInDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup Key Was Not Found In Document Definition {0}.
        /// </summary>
        internal static string LookupKeyWasNotFoundInDocumentDefinition {
            get {
                return ResourceManager.GetString("LookupKeyWasNotFoundInDocumentDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Resolution Level Been Assigned Attribute {0}.
        /// </summary>
        internal static string NoResolutionLevelBeenAssignedAttribute {
            get {
                return ResourceManager.GetString("NoResolutionLevelBeenAssignedAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query Contains Reserved String {0}.
        /// </summary>
        internal static string QueryContainsReservedString {
            get {
                return ResourceManager.GetString("QueryContainsReservedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query Contains Reserved Strings {0}.
        /// </summary>
        internal static string QueryContainsReservedStrings {
            get {
                return ResourceManager.GetString("QueryContainsReservedStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Reading Has Been Cancelled.
        /// </summary>
        internal static string QueueReadingHasBeenCancelled {
            get {
                return ResourceManager.GetString("QueueReadingHasBeenCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request Already Been Made Retrieve Values This Attribute.
        /// </summary>
        internal static string RequestAlreadyBeenMadeRetrieveValuesThisAttribute {
            get {
                return ResourceManager.GetString("RequestAlreadyBeenMadeRetrieveValuesThisAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule Cannot Be Added As Will Cause Circular Reference.
        /// </summary>
        internal static string RuleCannotBeAddedAsWillCauseCircularReference {
            get {
                return ResourceManager.GetString("RuleCannotBeAddedAsWillCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule No Longer Belongs This Service.
        /// </summary>
        internal static string ScheduleNoLongerBelongsThisService {
            get {
                return ResourceManager.GetString("ScheduleNoLongerBelongsThisService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Criterion Is Not Criteria List.
        /// </summary>
        internal static string SelectedCriterionIsNotCriteriaList {
            get {
                return ResourceManager.GetString("SelectedCriterionIsNotCriteriaList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection Rule Cannot Added To Itself.
        /// </summary>
        internal static string SelectionRuleCannotAddedToItself {
            get {
                return ResourceManager.GetString("SelectionRuleCannotAddedToItself", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String Searches Aggregation Attributes Currently Supported.
        /// </summary>
        internal static string StringSearchesAggregationAttributesCurrentlySupported {
            get {
                return ResourceManager.GetString("StringSearchesAggregationAttributesCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table0 Requires Primary Key To Be Configured {0}.
        /// </summary>
        internal static string Table0RequiresPrimaryKeyToBeConfigured {
            get {
                return ResourceManager.GetString("Table0RequiresPrimaryKeyToBeConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Has Been Suspended.
        /// </summary>
        internal static string TaskHasBeenSuspended {
            get {
                return ResourceManager.GetString("TaskHasBeenSuspended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Has Timed Out {0} {1}.
        /// </summary>
        internal static string TaskHasTimedOut {
            get {
                return ResourceManager.GetString("TaskHasTimedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Attribute Comparison Currently Supported.
        /// </summary>
        internal static string ThisAttributeComparisonCurrentlySupported {
            get {
                return ResourceManager.GetString("ThisAttributeComparisonCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Criteria List Belongs Different Source Database.
        /// </summary>
        internal static string ThisCriteriaListBelongsDifferentSourceDatabase {
            get {
                return ResourceManager.GetString("ThisCriteriaListBelongsDifferentSourceDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Criterion Belongs Different Source Database.
        /// </summary>
        internal static string ThisCriterionBelongsDifferentSourceDatabase {
            get {
                return ResourceManager.GetString("ThisCriterionBelongsDifferentSourceDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Database Does Currently Support Word Count Analysis.
        /// </summary>
        internal static string ThisDatabaseDoesCurrentlySupportWordCountAnalysis {
            get {
                return ResourceManager.GetString("ThisDatabaseDoesCurrentlySupportWordCountAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Selection Rule Belongs Different Source Database.
        /// </summary>
        internal static string ThisSelectionRuleBelongsDifferentSourceDatabase {
            get {
                return ResourceManager.GetString("ThisSelectionRuleBelongsDifferentSourceDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable Convert Constant Date Time.
        /// </summary>
        internal static string UnableConvertConstantDateTime {
            get {
                return ResourceManager.GetString("UnableConvertConstantDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable Convert Constant Integer.
        /// </summary>
        internal static string UnableConvertConstantInteger {
            get {
                return ResourceManager.GetString("UnableConvertConstantInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable Convert Constant Number.
        /// </summary>
        internal static string UnableConvertConstantNumber {
            get {
                return ResourceManager.GetString("UnableConvertConstantNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable Obtain Lock Refresh Column Another User Have Requested Refresh Same Time.
        /// </summary>
        internal static string UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime {
            get {
                return ResourceManager.GetString("UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable Parse JSON Please Check Syntax.
        /// </summary>
        internal static string UnableParseJSONPleaseCheckSyntax {
            get {
                return ResourceManager.GetString("UnableParseJSONPleaseCheckSyntax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Fin A Join From Table To Support Cross Database Joins For Use Of Attribute {0} {1}.
        /// </summary>
        internal static string UnableToFinAJoinFromTableToSupportCrossDatabaseJoinsForUseOfAttribute {
            get {
                return ResourceManager.GetString("UnableToFinAJoinFromTableToSupportCrossDatabaseJoinsForUseOfAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Find Join From Table To Support Cross Database Join To Attribute {0} {1}.
        /// </summary>
        internal static string UnableToFindJoinFromTableToSupportCrossDatabaseJoinToAttribute {
            get {
                return ResourceManager.GetString("UnableToFindJoinFromTableToSupportCrossDatabaseJoinToAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Find Join On Either Document Lookup Key Or Audience Resolution Key.
        /// </summary>
        internal static string UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey {
            get {
                return ResourceManager.GetString("UnableToFindJoinOnEitherDocumentLookupKeyOrAudienceResolutionKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Find Join On Either Document Lookup Key Or Resolution Key For Definition {0}.
        /// </summary>
        internal static string UnableToFindJoinOnEitherDocumentLookupKeyOrResolutionKeyForDefinition {
            get {
                return ResourceManager.GetString("UnableToFindJoinOnEitherDocumentLookupKeyOrResolutionKeyForDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value Lists Only Used With String Data Type.
        /// </summary>
        internal static string ValueListsOnlyUsedWithStringDataType {
            get {
                return ResourceManager.GetString("ValueListsOnlyUsedWithStringDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Venn Analysis Panel Only Currently Supports Sets.
        /// </summary>
        internal static string VennAnalysisPanelOnlyCurrentlySupportsSets {
            get {
                return ResourceManager.GetString("VennAnalysisPanelOnlyCurrentlySupportsSets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Compare Attribute To Itself.
        /// </summary>
        internal static string YouCannotCompareAttributeToItself {
            get {
                return ResourceManager.GetString("YouCannotCompareAttributeToItself", resourceCulture);
            }
        }
    }
}
