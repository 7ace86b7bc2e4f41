namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Accelerator {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Accelerator() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator", typeof(Accelerator).Assembly);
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
        ///   Looks up a localized string similar to Client With Database Suffix Already Exists {0}.
        /// </summary>
        internal static string ClientWithDatabaseSuffixAlreadyExists {
            get {
                return ResourceManager.GetString("ClientWithDatabaseSuffixAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Suffix Contains Illegal Characters {0}.
        /// </summary>
        internal static string DatabaseSuffixContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("DatabaseSuffixContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Creating Tenant {0} {1}.
        /// </summary>
        internal static string ErrorCreatingTenant {
            get {
                return ResourceManager.GetString("ErrorCreatingTenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Running Tenant Config SQL Script {0}.
        /// </summary>
        internal static string ErrorRunningTenantConfigSQLScript {
            get {
                return ResourceManager.GetString("ErrorRunningTenantConfigSQLScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Length Of Tenant Database Suffix Is30 Charterers.
        /// </summary>
        internal static string MaximumLengthOfTenantDatabaseSuffixIs30Charterers {
            get {
                return ResourceManager.GetString("MaximumLengthOfTenantDatabaseSuffixIs30Charterers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Length Of Tenant Name100 Charterers.
        /// </summary>
        internal static string MaximumLengthOfTenantName100Charterers {
            get {
                return ResourceManager.GetString("MaximumLengthOfTenantName100Charterers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Tenant Name Provided.
        /// </summary>
        internal static string NoTenantNameProvided {
            get {
                return ResourceManager.GetString("NoTenantNameProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Named Already Exists {0}.
        /// </summary>
        internal static string TenantNamedAlreadyExists {
            get {
                return ResourceManager.GetString("TenantNamedAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant With ID Already Exists {0}.
        /// </summary>
        internal static string TenantWithIDAlreadyExists {
            get {
                return ResourceManager.GetString("TenantWithIDAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Job Status {0}.
        /// </summary>
        internal static string UnexpectedJobStatus {
            get {
                return ResourceManager.GetString("UnexpectedJobStatus", resourceCulture);
            }
        }
    }
}
