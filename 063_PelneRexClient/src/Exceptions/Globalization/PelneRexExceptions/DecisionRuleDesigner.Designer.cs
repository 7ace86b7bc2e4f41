namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner", typeof(DecisionRuleDesigner).Assembly);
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
        ///   Looks up a localized string similar to Failed To Expand All Items With Current Decision Rule Panel {0}.
        /// </summary>
        internal static string FailedToExpandAllItemsWithCurrentDecisionRulePanel {
            get {
                return ResourceManager.GetString("FailedToExpandAllItemsWithCurrentDecisionRulePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Change In Attached Rule On Attribute List Decision Rule Panel {0}.
        /// </summary>
        internal static string FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel {
            get {
                return ResourceManager.GetString("FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Change In Attachedrule On Databasedecisionrule Panel {0}.
        /// </summary>
        internal static string FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel {
            get {
                return ResourceManager.GetString("FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Change In Attachedrule On Documentdatabasedecisionrulepanel Panel {0}.
        /// </summary>
        internal static string FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel {
            get {
                return ResourceManager.GetString("FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove The Panel {0}.
        /// </summary>
        internal static string FailedToRemoveThePanel {
            get {
                return ResourceManager.GetString("FailedToRemoveThePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove The Process Block {0}.
        /// </summary>
        internal static string FailedToRemoveTheProcessBlock {
            get {
                return ResourceManager.GetString("FailedToRemoveTheProcessBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Run The Creation Animation On The Panel {0}.
        /// </summary>
        internal static string FailedToRunTheCreationAnimationOnThePanel {
            get {
                return ResourceManager.GetString("FailedToRunTheCreationAnimationOnThePanel", resourceCulture);
            }
        }
    }
}
