namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Builder {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Builder() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Builder", typeof(Builder).Assembly);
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
        ///   Looks up a localized string similar to Argument At Index Was Not Supplied {0}.
        /// </summary>
        internal static string ArgumentAtIndexWasNotSupplied {
            get {
                return ResourceManager.GetString("ArgumentAtIndexWasNotSupplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Is Not Valid For Following Reasons {0}.
        /// </summary>
        internal static string AttributeIsNotValidForFollowingReasons {
            get {
                return ResourceManager.GetString("AttributeIsNotValidForFollowingReasons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Edit Selection Rule Criterion Through Builder.
        /// </summary>
        internal static string CannotEditSelectionRuleCriterionThroughBuilder {
            get {
                return ResourceManager.GetString("CannotEditSelectionRuleCriterionThroughBuilder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Of This Attribute Is Not Currently Supported.
        /// </summary>
        internal static string ConfigurationOfThisAttributeIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ConfigurationOfThisAttributeIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exists Criterion Cannot Be Edited.
        /// </summary>
        internal static string ExistsCriterionCannotBeEdited {
            get {
                return ResourceManager.GetString("ExistsCriterionCannotBeEdited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Custom Value To List Of Selected Values {0}.
        /// </summary>
        internal static string FailedToAddNewCustomValueToListOfSelectedValues {
            get {
                return ResourceManager.GetString("FailedToAddNewCustomValueToListOfSelectedValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add Selected Values To List {0}.
        /// </summary>
        internal static string FailedToAddSelectedValuesToList {
            get {
                return ResourceManager.GetString("FailedToAddSelectedValuesToList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Selected Values To Clipboard {0}.
        /// </summary>
        internal static string FailedToCopySelectedValuesToClipboard {
            get {
                return ResourceManager.GetString("FailedToCopySelectedValuesToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Display Popup To Add Custom Value To List Of Selected Values {0}.
        /// </summary>
        internal static string FailedToDisplayPopupToAddCustomValueToListOfSelectedValues {
            get {
                return ResourceManager.GetString("FailedToDisplayPopupToAddCustomValueToListOfSelectedValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Paste Clipboard As Selected Values {0}.
        /// </summary>
        internal static string FailedToPasteClipboardAsSelectedValues {
            get {
                return ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Bands {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedBands {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedBands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Values From List {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedValuesFromList {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedValuesFromList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Values For Attribute {0}.
        /// </summary>
        internal static string FailedToRetrieveValuesForAttribute {
            get {
                return ResourceManager.GetString("FailedToRetrieveValuesForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Creating Attributes {0}.
        /// </summary>
        internal static string FailedToStartCreatingAttributes {
            get {
                return ResourceManager.GetString("FailedToStartCreatingAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder Specified Does Not Exist.
        /// </summary>
        internal static string FolderSpecifiedDoesNotExist {
            get {
                return ResourceManager.GetString("FolderSpecifiedDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function Column Cannot Have String Data Type.
        /// </summary>
        internal static string FunctionColumnCannotHaveStringDataType {
            get {
                return ResourceManager.GetString("FunctionColumnCannotHaveStringDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode Is Invalid For This Date Comparison.
        /// </summary>
        internal static string ModeIsInvalidForThisDateComparison {
            get {
                return ResourceManager.GetString("ModeIsInvalidForThisDateComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Of The Values Could Not Be Converted To Correct Data Type {0}.
        /// </summary>
        internal static string OfTheValuesCouldNotBeConvertedToCorrectDataType {
            get {
                return ResourceManager.GetString("OfTheValuesCouldNotBeConvertedToCorrectDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Of Values Could Not Be Converted To Correct Data Type.
        /// </summary>
        internal static string OneOfValuesCouldNotBeConvertedToCorrectDataType {
            get {
                return ResourceManager.GetString("OneOfValuesCouldNotBeConvertedToCorrectDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Rules Targetting SQL Database Can Be Used In This Context.
        /// </summary>
        internal static string OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext {
            get {
                return ResourceManager.GetString("OnlyRulesTargettingSQLDatabaseCanBeUsedInThisContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Choose At Least One Column To Create New Attributes.
        /// </summary>
        internal static string PleaseChooseAtLeastOneColumnToCreateNewAttributes {
            get {
                return ResourceManager.GetString("PleaseChooseAtLeastOneColumnToCreateNewAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Choose Column For Attribute.
        /// </summary>
        internal static string PleaseChooseColumnForAttribute {
            get {
                return ResourceManager.GetString("PleaseChooseColumnForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Choose Folder To Save New Attributes.
        /// </summary>
        internal static string PleaseChooseFolderToSaveNewAttributes {
            get {
                return ResourceManager.GetString("PleaseChooseFolderToSaveNewAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Choose Length Greater Than0 For String Attributes.
        /// </summary>
        internal static string PleaseChooseLengthGreaterThan0ForStringAttributes {
            get {
                return ResourceManager.GetString("PleaseChooseLengthGreaterThan0ForStringAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Choose Selection Rule.
        /// </summary>
        internal static string PleaseChooseSelectionRule {
            get {
                return ResourceManager.GetString("PleaseChooseSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Load Translation Values Before Making Changes To This Criterion.
        /// </summary>
        internal static string PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion {
            get {
                return ResourceManager.GetString("PleaseLoadTranslationValuesBeforeMakingChangesToThisCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Load Values Before Making Changes To This Criterion.
        /// </summary>
        internal static string PleaseLoadValuesBeforeMakingChangesToThisCriterion {
            get {
                return ResourceManager.GetString("PleaseLoadValuesBeforeMakingChangesToThisCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide An Attribute For Argument {0}.
        /// </summary>
        internal static string PleaseProvideAnAttributeForArgument {
            get {
                return ResourceManager.GetString("PleaseProvideAnAttributeForArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Attribute To Compare To.
        /// </summary>
        internal static string PleaseProvideAttributeToCompareTo {
            get {
                return ResourceManager.GetString("PleaseProvideAttributeToCompareTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Constant Value For Comparison.
        /// </summary>
        internal static string PleaseProvideConstantValueForComparison {
            get {
                return ResourceManager.GetString("PleaseProvideConstantValueForComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide End Value.
        /// </summary>
        internal static string PleaseProvideEndValue {
            get {
                return ResourceManager.GetString("PleaseProvideEndValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Interval Amount.
        /// </summary>
        internal static string PleaseProvideIntervalAmount {
            get {
                return ResourceManager.GetString("PleaseProvideIntervalAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Name For Attribute.
        /// </summary>
        internal static string PleaseProvideNameForAttribute {
            get {
                return ResourceManager.GetString("PleaseProvideNameForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Sql Expression For Attribute.
        /// </summary>
        internal static string PleaseProvideSqlExpressionForAttribute {
            get {
                return ResourceManager.GetString("PleaseProvideSqlExpressionForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Start Value.
        /// </summary>
        internal static string PleaseProvideStartValue {
            get {
                return ResourceManager.GetString("PleaseProvideStartValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Translation For Comparison.
        /// </summary>
        internal static string PleaseProvideTranslationForComparison {
            get {
                return ResourceManager.GetString("PleaseProvideTranslationForComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select Aggregate Function Column.
        /// </summary>
        internal static string PleaseSelectAggregateFunctionColumn {
            get {
                return ResourceManager.GetString("PleaseSelectAggregateFunctionColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select At Least One Value From List.
        /// </summary>
        internal static string PleaseSelectAtLeastOneValueFromList {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneValueFromList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select Function To Use.
        /// </summary>
        internal static string PleaseSelectFunctionToUse {
            get {
                return ResourceManager.GetString("PleaseSelectFunctionToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select Key To Aggregate By.
        /// </summary>
        internal static string PleaseSelectKeyToAggregateBy {
            get {
                return ResourceManager.GetString("PleaseSelectKeyToAggregateBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select Linked Table For Attribute.
        /// </summary>
        internal static string PleaseSelectLinkedTableForAttribute {
            get {
                return ResourceManager.GetString("PleaseSelectLinkedTableForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select Table From Which To Aggregate Information.
        /// </summary>
        internal static string PleaseSelectTableFromWhichToAggregateInformation {
            get {
                return ResourceManager.GetString("PleaseSelectTableFromWhichToAggregateInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select Target Table For Attribute.
        /// </summary>
        internal static string PleaseSelectTargetTableForAttribute {
            get {
                return ResourceManager.GetString("PleaseSelectTargetTableForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Validate Custom Function Before Finishing.
        /// </summary>
        internal static string PleaseValidateCustomFunctionBeforeFinishing {
            get {
                return ResourceManager.GetString("PleaseValidateCustomFunctionBeforeFinishing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Validate Sql.
        /// </summary>
        internal static string PleaseValidateSql {
            get {
                return ResourceManager.GetString("PleaseValidateSql", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified Attribute Is Sourced From Different Database.
        /// </summary>
        internal static string SpecifiedAttributeIsSourcedFromDifferentDatabase {
            get {
                return ResourceManager.GetString("SpecifiedAttributeIsSourcedFromDifferentDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Table And Linked Table Must Belong To Same Database.
        /// </summary>
        internal static string TargetTableAndLinkedTableMustBelongToSameDatabase {
            get {
                return ResourceManager.GetString("TargetTableAndLinkedTableMustBelongToSameDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Attribute Belongs To Different Source Database.
        /// </summary>
        internal static string ThisAttributeBelongsToDifferentSourceDatabase {
            get {
                return ResourceManager.GetString("ThisAttributeBelongsToDifferentSourceDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Aggregate Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureAggregateAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Banding Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureBandingAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Database Column Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseColumnAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Database Map Item Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Exists In Table Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureExistsInTableAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Flag Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureFlagAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Function Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureFunctionAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Parameter Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureParameterAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Sufficient Permissions To Create Or Configure Sql Attributes.
        /// </summary>
        internal static string YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes {
            get {
                return ResourceManager.GetString("YouDoNotHaveSufficientPermissionsToCreateOrConfigureSqlAttributes", resourceCulture);
            }
        }
    }
}
