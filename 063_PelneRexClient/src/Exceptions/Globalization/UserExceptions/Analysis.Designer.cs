namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Analysis {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Analysis() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Analysis", typeof(Analysis).Assembly);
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
        ///   Looks up a localized string similar to Add New Query Field Fail {0}.
        /// </summary>
        internal static string AddNewQueryFieldFail {
            get {
                return ResourceManager.GetString("AddNewQueryFieldFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply Row Column Changes To Pivot Table Failure {0}.
        /// </summary>
        internal static string ApplyRowColumnChangesToPivotTableFailure {
            get {
                return ResourceManager.GetString("ApplyRowColumnChangesToPivotTableFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build Selection Rule From Map Selection Fail {0}.
        /// </summary>
        internal static string BuildSelectionRuleFromMapSelectionFail {
            get {
                return ResourceManager.GetString("BuildSelectionRuleFromMapSelectionFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Loading More Results Failure {0}.
        /// </summary>
        internal static string CancelLoadingMoreResultsFailure {
            get {
                return ResourceManager.GetString("CancelLoadingMoreResultsFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execute Map Query Failed Without Error Detail.
        /// </summary>
        internal static string ExecuteMapQueryFailedWithoutErrorDetail {
            get {
                return ResourceManager.GetString("ExecuteMapQueryFailedWithoutErrorDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execute Map Query Failure {0}.
        /// </summary>
        internal static string ExecuteMapQueryFailure {
            get {
                return ResourceManager.GetString("ExecuteMapQueryFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Results From Map {0}.
        /// </summary>
        internal static string FailedToClearResultsFromMap {
            get {
                return ResourceManager.GetString("FailedToClearResultsFromMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Map Profile For Editing {0}.
        /// </summary>
        internal static string FailedToCreateNewMapProfileForEditing {
            get {
                return ResourceManager.GetString("FailedToCreateNewMapProfileForEditing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Selection Rule From Selected Items In The Chart {0}.
        /// </summary>
        internal static string FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart {
            get {
                return ResourceManager.GetString("FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Edit Selected Map Profile {0}.
        /// </summary>
        internal static string FailedToEditSelectedMapProfile {
            get {
                return ResourceManager.GetString("FailedToEditSelectedMapProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Selection Rule From Selected Cell Failure {0}.
        /// </summary>
        internal static string GenerateSelectionRuleFromSelectedCellFailure {
            get {
                return ResourceManager.GetString("GenerateSelectionRuleFromSelectedCellFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Selected Attribute Failure {0}.
        /// </summary>
        internal static string HideSelectedAttributeFailure {
            get {
                return ResourceManager.GetString("HideSelectedAttributeFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load More Results Failure {0}.
        /// </summary>
        internal static string LoadMoreResultsFailure {
            get {
                return ResourceManager.GetString("LoadMoreResultsFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Layer Service Failed To Initialize No Map Information Will Be Displayed.
        /// </summary>
        internal static string MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed {
            get {
                return ResourceManager.GetString("MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Layer Service Unreachable No Map Displayed {0}.
        /// </summary>
        internal static string MapLayerServiceUnreachableNoMapDisplayed {
            get {
                return ResourceManager.GetString("MapLayerServiceUnreachableNoMapDisplayed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Results To Build Selection Rule.
        /// </summary>
        internal static string NoResultsToBuildSelectionRule {
            get {
                return ResourceManager.GetString("NoResultsToBuildSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select At Least One Bar In The Chart To Create New Selection Rule.
        /// </summary>
        internal static string PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Selected Attribute Failure {0}.
        /// </summary>
        internal static string RemoveSelectedAttributeFailure {
            get {
                return ResourceManager.GetString("RemoveSelectedAttributeFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Selected Query Field Fail {0}.
        /// </summary>
        internal static string RemoveSelectedQueryFieldFail {
            get {
                return ResourceManager.GetString("RemoveSelectedQueryFieldFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Current Map Profile Fail {0}.
        /// </summary>
        internal static string SaveCurrentMapProfileFail {
            get {
                return ResourceManager.GetString("SaveCurrentMapProfileFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection Rule Cannot Be Generated From Selected Cell.
        /// </summary>
        internal static string SelectionRuleCannotBeGeneratedFromSelectedCell {
            get {
                return ResourceManager.GetString("SelectionRuleCannotBeGeneratedFromSelectedCell", resourceCulture);
            }
        }
    }
}
