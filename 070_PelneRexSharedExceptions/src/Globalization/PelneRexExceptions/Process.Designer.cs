namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Process {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Process() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Process", typeof(Process).Assembly);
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
        ///   Looks up a localized string similar to Data Connector Cannot Currently Be Deleted.
        /// </summary>
        internal static string DataConnectorCannotCurrentlyBeDeleted {
            get {
                return ResourceManager.GetString("DataConnectorCannotCurrentlyBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Context Is0 But1 Is Expected {0} {1}.
        /// </summary>
        internal static string DataContextIs0But1IsExpected {
            get {
                return ResourceManager.GetString("DataContextIs0But1IsExpected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List Sync Details Not Found.
        /// </summary>
        internal static string ListSyncDetailsNotFound {
            get {
                return ResourceManager.GetString("ListSyncDetailsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Workflow Command Handler Has Been Registered.
        /// </summary>
        internal static string NoWorkflowCommandHandlerHasBeenRegistered {
            get {
                return ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", resourceCulture);
            }
        }
    }
}
