namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner", typeof(SelectionRuleDesigner).Assembly);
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
        ///   Looks up a localized string similar to Cannot Drop Selection Rule Onto Itself.
        /// </summary>
        internal static string CannotDropSelectionRuleOntoItself {
            get {
                return ResourceManager.GetString("CannotDropSelectionRuleOntoItself", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Embed Selection Rule {0}.
        /// </summary>
        internal static string FailedToEmbedSelectionRule {
            get {
                return ResourceManager.GetString("FailedToEmbedSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There Are No Warning Messages To Display.
        /// </summary>
        internal static string ThereAreNoWarningMessagesToDisplay {
            get {
                return ResourceManager.GetString("ThereAreNoWarningMessagesToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Rule Cannot Be Added To This Selection Rule.
        /// </summary>
        internal static string ThisRuleCannotBeAddedToThisSelectionRule {
            get {
                return ResourceManager.GetString("ThisRuleCannotBeAddedToThisSelectionRule", resourceCulture);
            }
        }
    }
}
