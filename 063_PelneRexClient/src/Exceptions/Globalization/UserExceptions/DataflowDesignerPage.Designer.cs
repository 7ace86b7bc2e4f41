namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataflowDesignerPage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataflowDesignerPage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.DataflowDesignerPage", typeof(DataflowDesignerPage).Assembly);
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
        ///   Looks up a localized string similar to Audience Block You Are Trying To Connect To Already Has Parent.
        /// </summary>
        internal static string AudienceBlockYouAreTryingToConnectToAlreadyHasParent {
            get {
                return ResourceManager.GetString("AudienceBlockYouAreTryingToConnectToAlreadyHasParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Meta Item Has Been Selected To Open Associated Wiki Page.
        /// </summary>
        internal static string NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage {
            get {
                return ResourceManager.GetString("NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Document Database Decision Rules Can Be Added To Filter Blocks.
        /// </summary>
        internal static string OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks {
            get {
                return ResourceManager.GetString("OnlyDocumentDatabaseDecisionRulesCanBeAddedToFilterBlocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Meta Item Does Not Have Associated Wiki Page To Open.
        /// </summary>
        internal static string SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen {
            get {
                return ResourceManager.GetString("SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Block Type Is Not Supported.
        /// </summary>
        internal static string ThisBlockTypeIsNotSupported {
            get {
                return ResourceManager.GetString("ThisBlockTypeIsNotSupported", resourceCulture);
            }
        }
    }
}
