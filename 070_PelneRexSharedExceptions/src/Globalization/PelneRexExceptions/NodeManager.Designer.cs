namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NodeManager {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NodeManager() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.NodeManager", typeof(NodeManager).Assembly);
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
        ///   Looks up a localized string similar to Client To Install Not Found.
        /// </summary>
        internal static string ClientToInstallNotFound {
            get {
                return ResourceManager.GetString("ClientToInstallNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Node Not Found For Server And Port With Format {0} {1}.
        /// </summary>
        internal static string ClusterNodeNotFoundForServerAndPortWithFormat {
            get {
                return ResourceManager.GetString("ClusterNodeNotFoundForServerAndPortWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Node Not Found For Server With Format {0}.
        /// </summary>
        internal static string ClusterNodeNotFoundForServerWithFormat {
            get {
                return ResourceManager.GetString("ClusterNodeNotFoundForServerWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment File Share Cannot Be Found {0}.
        /// </summary>
        internal static string DeploymentFileShareCannotBeFound {
            get {
                return ResourceManager.GetString("DeploymentFileShareCannotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment File Share Has Not Been Configured.
        /// </summary>
        internal static string DeploymentFileShareHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("DeploymentFileShareHasNotBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment Instance Is Not Currently Paused.
        /// </summary>
        internal static string DeploymentInstanceIsNotCurrentlyPaused {
            get {
                return ResourceManager.GetString("DeploymentInstanceIsNotCurrentlyPaused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment Instance Is Not Found.
        /// </summary>
        internal static string DeploymentInstanceIsNotFound {
            get {
                return ResourceManager.GetString("DeploymentInstanceIsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment Worker Is Currently Busy.
        /// </summary>
        internal static string DeploymentWorkerIsCurrentlyBusy {
            get {
                return ResourceManager.GetString("DeploymentWorkerIsCurrentlyBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment XML File Format Cannot Be Found {0}.
        /// </summary>
        internal static string DeploymentXMLFileFormatCannotBeFound {
            get {
                return ResourceManager.GetString("DeploymentXMLFileFormatCannotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element Cannot Be Found In The Deployment XML With Format {0}.
        /// </summary>
        internal static string ElementCannotBeFoundInTheDeploymentXMLWithFormat {
            get {
                return ResourceManager.GetString("ElementCannotBeFoundInTheDeploymentXMLWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Workflow Association For Interaction With Format {0} {1}.
        /// </summary>
        internal static string FailedToFindWorkflowAssociationForInteractionWithFormat {
            get {
                return ResourceManager.GetString("FailedToFindWorkflowAssociationForInteractionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installer Is Currently Busy.
        /// </summary>
        internal static string InstallerIsCurrentlyBusy {
            get {
                return ResourceManager.GetString("InstallerIsCurrentlyBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node Entry Not Found.
        /// </summary>
        internal static string NodeEntryNotFound {
            get {
                return ResourceManager.GetString("NodeEntryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node Manager Instance Is Null.
        /// </summary>
        internal static string NodeManagerInstanceIsNull {
            get {
                return ResourceManager.GetString("NodeManagerInstanceIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational Database Type Format Is Not Valid {0}.
        /// </summary>
        internal static string OperationalDatabaseTypeFormatIsNotValid {
            get {
                return ResourceManager.GetString("OperationalDatabaseTypeFormatIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational Database Type Has Not Been Configured.
        /// </summary>
        internal static string OperationalDatabaseTypeHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("OperationalDatabaseTypeHasNotBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Install The Client As The Status Is Not Not Installed.
        /// </summary>
        internal static string UnableToInstallTheClientAsTheStatusIsNotNotInstalled {
            get {
                return ResourceManager.GetString("UnableToInstallTheClientAsTheStatusIsNotNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Parse The Cluster Version.
        /// </summary>
        internal static string UnableToParseTheClusterVersion {
            get {
                return ResourceManager.GetString("UnableToParseTheClusterVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Deployment Operation.
        /// </summary>
        internal static string UnknownDeploymentOperation {
            get {
                return ResourceManager.GetString("UnknownDeploymentOperation", resourceCulture);
            }
        }
    }
}
