namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ChannelAdmin {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ChannelAdmin() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ChannelAdmin", typeof(ChannelAdmin).Assembly);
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
        ///   Looks up a localized string similar to Failed To Create New Atl Channel Object {0}.
        /// </summary>
        internal static string FailedToCreateNewAtlChannelObject {
            get {
                return ResourceManager.GetString("FailedToCreateNewAtlChannelObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Data Extract Channel Object {0}.
        /// </summary>
        internal static string FailedToCreateNewDataExtractChannelObject {
            get {
                return ResourceManager.GetString("FailedToCreateNewDataExtractChannelObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Realtime Cache Channel {0}.
        /// </summary>
        internal static string FailedToCreateNewRealtimeCacheChannel {
            get {
                return ResourceManager.GetString("FailedToCreateNewRealtimeCacheChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Transpromo Channel Object {0}.
        /// </summary>
        internal static string FailedToCreateNewTranspromoChannelObject {
            get {
                return ResourceManager.GetString("FailedToCreateNewTranspromoChannelObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New Web Channel Object {0}.
        /// </summary>
        internal static string FailedToCreateNewWebChannelObject {
            get {
                return ResourceManager.GetString("FailedToCreateNewWebChannelObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Ftp Locations When Loading Data Extract Channel Admin Page {0}.
        /// </summary>
        internal static string FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage {
            get {
                return ResourceManager.GetString("FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage", resourceCulture);
            }
        }
    }
}
