namespace PelneRex.Client.Validation.Globalization {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValidationIssue {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValidationIssue() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Validation.Globalization.ValidationIssue", typeof(ValidationIssue).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string InteractionMustBeApproved {
            get {
                return ResourceManager.GetString("InteractionMustBeApproved", resourceCulture);
            }
        }
        
        internal static string MessageListMustBeApproved {
            get {
                return ResourceManager.GetString("MessageListMustBeApproved", resourceCulture);
            }
        }
        
        internal static string NoFileHasBeenSpecifiedWithFormat {
            get {
                return ResourceManager.GetString("NoFileHasBeenSpecifiedWithFormat", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute {
            get {
                return ResourceManager.GetString("PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute {
            get {
                return ResourceManager.GetString("PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute {
            get {
                return ResourceManager.GetString("PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute {
            get {
                return ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute {
            get {
                return ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute {
            get {
                return ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute {
            get {
                return ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribut" +
                        "e", resourceCulture);
            }
        }
        
        internal static string PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule {
            get {
                return ResourceManager.GetString("PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule", resourceCulture);
            }
        }
        
        internal static string PleaseMakeSureEveryTaskHasAName {
            get {
                return ResourceManager.GetString("PleaseMakeSureEveryTaskHasAName", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAtLeastOneAggregation {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneAggregation", resourceCulture);
            }
        }
        
        internal static string RulePlaceholderMustBeProvidedWithAValueWithFormat {
            get {
                return ResourceManager.GetString("RulePlaceholderMustBeProvidedWithAValueWithFormat", resourceCulture);
            }
        }
        
        internal static string UnnamedNoNameHasBeenSpecified {
            get {
                return ResourceManager.GetString("UnnamedNoNameHasBeenSpecified", resourceCulture);
            }
        }
    }
}
