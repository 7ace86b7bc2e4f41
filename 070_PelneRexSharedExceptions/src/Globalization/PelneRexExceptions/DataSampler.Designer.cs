namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataSampler {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataSampler() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler", typeof(DataSampler).Assembly);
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
        ///   Looks up a localized string similar to Error Importing Data.
        /// </summary>
        internal static string ErrorImportingData {
            get {
                return ResourceManager.GetString("ErrorImportingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Importing Data Batch.
        /// </summary>
        internal static string ErrorImportingDataBatch {
            get {
                return ResourceManager.GetString("ErrorImportingDataBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Import Keys For Auxiliary Filters.
        /// </summary>
        internal static string FailedToImportKeysForAuxiliaryFilters {
            get {
                return ResourceManager.GetString("FailedToImportKeysForAuxiliaryFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Join Key {0}.
        /// </summary>
        internal static string UnexpectedJoinKey {
            get {
                return ResourceManager.GetString("UnexpectedJoinKey", resourceCulture);
            }
        }
    }
}
