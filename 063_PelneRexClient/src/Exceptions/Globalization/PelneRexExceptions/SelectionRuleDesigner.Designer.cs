namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SelectionRuleDesigner {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SelectionRuleDesigner() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner", typeof(SelectionRuleDesigner).Assembly);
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
        ///   Looks up a localized string similar to Failed To Apply Waterfall Criterion Counts To Root View Model {0}.
        /// </summary>
        internal static string FailedToApplyWaterfallCriterionCountsToRootViewModel {
            get {
                return ResourceManager.GetString("FailedToApplyWaterfallCriterionCountsToRootViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Isbeingcut Property On One Of View Models In This Selection Rule {0}.
        /// </summary>
        internal static string FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule {
            get {
                return ResourceManager.GetString("FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Waterfall Criterion Counts From Root View Model {0}.
        /// </summary>
        internal static string FailedToClearWaterfallCriterionCountsFromRootViewModel {
            get {
                return ResourceManager.GetString("FailedToClearWaterfallCriterionCountsFromRootViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Selectionrulepanel Object {0}.
        /// </summary>
        internal static string FailedToCreateNewSelectionrulepanelObject {
            get {
                return ResourceManager.GetString("FailedToCreateNewSelectionrulepanelObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Drop Attribute Onto Criteria Tree {0}.
        /// </summary>
        internal static string FailedToDropAttributeOntoCriteriaTree {
            get {
                return ResourceManager.GetString("FailedToDropAttributeOntoCriteriaTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Drop Rule Onto Criteria Tree {0}.
        /// </summary>
        internal static string FailedToDropRuleOntoCriteriaTree {
            get {
                return ResourceManager.GetString("FailedToDropRuleOntoCriteriaTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Expand All Items In Selection Rule Panel {0}.
        /// </summary>
        internal static string FailedToExpandAllItemsInSelectionRulePanel {
            get {
                return ResourceManager.GetString("FailedToExpandAllItemsInSelectionRulePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Expand Association Provided {0}.
        /// </summary>
        internal static string FailedToExpandAssociationProvided {
            get {
                return ResourceManager.GetString("FailedToExpandAssociationProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get Any Warning Messages From Original Source Object Provided {0}.
        /// </summary>
        internal static string FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Paste Criterion Into New Location {0}.
        /// </summary>
        internal static string FailedToPasteCriterionIntoNewLocation {
            get {
                return ResourceManager.GetString("FailedToPasteCriterionIntoNewLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Reset Waterfall Criterion Counts At Root View Model {0}.
        /// </summary>
        internal static string FailedToResetWaterfallCriterionCountsAtRootViewModel {
            get {
                return ResourceManager.GetString("FailedToResetWaterfallCriterionCountsAtRootViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update View Model {0}.
        /// </summary>
        internal static string FailedToUpdateViewModel {
            get {
                return ResourceManager.GetString("FailedToUpdateViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Menu Item Has No Warning Message With Additional Help.
        /// </summary>
        internal static string SelectedMenuItemHasNoWarningMessageWithAdditionalHelp {
            get {
                return ResourceManager.GetString("SelectedMenuItemHasNoWarningMessageWithAdditionalHelp", resourceCulture);
            }
        }
    }
}
