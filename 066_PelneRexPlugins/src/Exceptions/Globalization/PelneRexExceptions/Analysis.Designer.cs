namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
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
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Analysis", typeof(Analysis).Assembly);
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
            ///   Looks up a localized string similar to Failed To Generate Selection Rule From Cell.
            /// </summary>
            internal static string FailedToGenerateSelectionRuleFromCell {
                get {
                    return ResourceManager.GetString("FailedToGenerateSelectionRuleFromCell", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Render Circle Chart.
            /// </summary>
            internal static string FailedToRenderCircleChart {
                get {
                    return ResourceManager.GetString("FailedToRenderCircleChart", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Return List Of Default Map Profiles.
            /// </summary>
            internal static string FailedToReturnListOfDefaultMapProfiles {
                get {
                    return ResourceManager.GetString("FailedToReturnListOfDefaultMapProfiles", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Set Map Profile On The Panel.
            /// </summary>
            internal static string FailedToSetMapProfileOnThePanel {
                get {
                    return ResourceManager.GetString("FailedToSetMapProfileOnThePanel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update Chart Using Current View Model Results.
            /// </summary>
            internal static string FailedToUpdateChartUsingCurrentViewModelResults {
                get {
                    return ResourceManager.GetString("FailedToUpdateChartUsingCurrentViewModelResults", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update Crosstab Table Using Latest Results.
            /// </summary>
            internal static string FailedToUpdateCrosstabTableUsingLatestResults {
                get {
                    return ResourceManager.GetString("FailedToUpdateCrosstabTableUsingLatestResults", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update Designer Based On Attached Object Changing.
            /// </summary>
            internal static string FailedToUpdateDesignerBasedOnAttachedObjectChanging {
                get {
                    return ResourceManager.GetString("FailedToUpdateDesignerBasedOnAttachedObjectChanging", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update List Of Aggregations.
            /// </summary>
            internal static string FailedToUpdateListOfAggregations {
                get {
                    return ResourceManager.GetString("FailedToUpdateListOfAggregations", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update List Of Query Field Overrides.
            /// </summary>
            internal static string FailedToUpdateListOfQueryFieldOverrides {
                get {
                    return ResourceManager.GetString("FailedToUpdateListOfQueryFieldOverrides", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update Map Feature Layer Using Provided Feature Set Results.
            /// </summary>
            internal static string FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults {
                get {
                    return ResourceManager.GetString("FailedToUpdateMapFeatureLayerUsingProvidedFeatureSetResults", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update Map Profile Being Edited To Be Ready For Saving Or Testing.
            /// </summary>
            internal static string FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting {
                get {
                    return ResourceManager.GetString("FailedToUpdateMapProfileBeingEditedToBeReadyForSavingOrTesting", resourceCulture);
                }
            }
        }
    }
}
