namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClusterShared {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClusterShared() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared", typeof(ClusterShared).Assembly);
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
        ///   Looks up a localized string similar to Client Not Found.
        /// </summary>
        internal static string ClientNotFound {
            get {
                return ResourceManager.GetString("ClientNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Job Plugin Could Not Be Loaded From No Error Information Was Provided {0} {1}.
        /// </summary>
        internal static string ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided {
            get {
                return ResourceManager.GetString("ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory Specified Does Not Exist {0}.
        /// </summary>
        internal static string DirectorySpecifiedDoesNotExist {
            get {
                return ResourceManager.GetString("DirectorySpecifiedDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Token Failed {0} {1}.
        /// </summary>
        internal static string DuplicateTokenFailed {
            get {
                return ResourceManager.GetString("DuplicateTokenFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Files From To {0} {1}.
        /// </summary>
        internal static string FailedToCopyFilesFromTo {
            get {
                return ResourceManager.GetString("FailedToCopyFilesFromTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Help Files.
        /// </summary>
        internal static string FailedToCopyHelpFiles {
            get {
                return ResourceManager.GetString("FailedToCopyHelpFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Prior To Resuming Job Queue.
        /// </summary>
        internal static string FailedToInitializePriorToResumingJobQueue {
            get {
                return ResourceManager.GetString("FailedToInitializePriorToResumingJobQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Configuration Job Plugin From {0} {1}.
        /// </summary>
        internal static string FailedToLoadConfigurationJobPluginFrom {
            get {
                return ResourceManager.GetString("FailedToLoadConfigurationJobPluginFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Job Queue.
        /// </summary>
        internal static string FailedToLoadJobQueue {
            get {
                return ResourceManager.GetString("FailedToLoadJobQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Replace Parameters In Root XML Element.
        /// </summary>
        internal static string FailedToReplaceParametersInRootXMLElement {
            get {
                return ResourceManager.GetString("FailedToReplaceParametersInRootXMLElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Executing Job Queue.
        /// </summary>
        internal static string FailedToStartExecutingJobQueue {
            get {
                return ResourceManager.GetString("FailedToStartExecutingJobQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logon User Failed {0} {1}.
        /// </summary>
        internal static string LogonUserFailed {
            get {
                return ResourceManager.GetString("LogonUserFailed", resourceCulture);
            }
        }
    }
}
