namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ContentConnectorsAdminPage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ContentConnectorsAdminPage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage", typeof(ContentConnectorsAdminPage).Assembly);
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
        ///   Looks up a localized string similar to Failed To Start Connectivity Test For Selected Provider.
        /// </summary>
        internal static string FailedToStartConnectivityTestForSelectedProvider {
            get {
                return ResourceManager.GetString("FailedToStartConnectivityTestForSelectedProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Designer Could Be Found For Chosen Provider Type Created.
        /// </summary>
        internal static string NoDesignerCouldBeFoundForChosenProviderTypeCreated {
            get {
                return ResourceManager.GetString("NoDesignerCouldBeFoundForChosenProviderTypeCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provider Does Not Support Testing Connectivity.
        /// </summary>
        internal static string ProviderDoesNotSupportTestingConnectivity {
            get {
                return ResourceManager.GetString("ProviderDoesNotSupportTestingConnectivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provider Type Is Not Currently Supported.
        /// </summary>
        internal static string ProviderTypeIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ProviderTypeIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Provider Type Could Not Be Created.
        /// </summary>
        internal static string SelectedProviderTypeCouldNotBeCreated {
            get {
                return ResourceManager.GetString("SelectedProviderTypeCouldNotBeCreated", resourceCulture);
            }
        }
    }
}
