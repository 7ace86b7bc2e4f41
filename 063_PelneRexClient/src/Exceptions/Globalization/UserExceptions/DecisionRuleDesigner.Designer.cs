namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DecisionRuleDesigner {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DecisionRuleDesigner() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner", typeof(DecisionRuleDesigner).Assembly);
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
        ///   Looks up a localized string similar to Failed To Add A New Criteria Group To The Current Rule {0}.
        /// </summary>
        internal static string FailedToAddANewCriteriaGroupToTheCurrentRule {
            get {
                return ResourceManager.GetString("FailedToAddANewCriteriaGroupToTheCurrentRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Convert The Basic Selection Rule To A Standard Selection Rule {0}.
        /// </summary>
        internal static string FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule {
            get {
                return ResourceManager.GetString("FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Item {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedItem {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Weight {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedWeight {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Item Cannot Be Added.
        /// </summary>
        internal static string SelectedItemCannotBeAdded {
            get {
                return ResourceManager.GetString("SelectedItemCannotBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Item Cannot Be Added With Message {0}.
        /// </summary>
        internal static string SelectedItemCannotBeAddedWithMessage {
            get {
                return ResourceManager.GetString("SelectedItemCannotBeAddedWithMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Basic Selection Rule Cannot Be Converted To A Standard Selection Rule.
        /// </summary>
        internal static string ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule {
            get {
                return ResourceManager.GetString("ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule", resourceCulture);
            }
        }
    }
}
