namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataManagement {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataManagement() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement", typeof(DataManagement).Assembly);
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
        ///   Looks up a localized string similar to DMOAPI Job Completed With Errors.
        /// </summary>
        internal static string DMOAPIJobCompletedWithErrors {
            get {
                return ResourceManager.GetString("DMOAPIJobCompletedWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Connecting To Data Management OAPI Web Service.
        /// </summary>
        internal static string ErrorConnectingToDataManagementOAPIWebService {
            get {
                return ResourceManager.GetString("ErrorConnectingToDataManagementOAPIWebService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Loading DM Projects No Project ID Available.
        /// </summary>
        internal static string ErrorLoadingDMProjectsNoProjectIDAvailable {
            get {
                return ResourceManager.GetString("ErrorLoadingDMProjectsNoProjectIDAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Running DM Project.
        /// </summary>
        internal static string ErrorRunningDMProject {
            get {
                return ResourceManager.GetString("ErrorRunningDMProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Running The Data Project.
        /// </summary>
        internal static string ErrorRunningTheDataProject {
            get {
                return ResourceManager.GetString("ErrorRunningTheDataProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Completed With Errors.
        /// </summary>
        internal static string JobCompletedWithErrors {
            get {
                return ResourceManager.GetString("JobCompletedWithErrors", resourceCulture);
            }
        }
    }
}
