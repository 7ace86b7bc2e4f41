namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataIntake {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataIntake() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataIntake", typeof(DataIntake).Assembly);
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
        ///   Looks up a localized string similar to Decompression Has Timed Out.
        /// </summary>
        internal static string DecompressionHasTimedOut {
            get {
                return ResourceManager.GetString("DecompressionHasTimedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty Excel File Detected.
        /// </summary>
        internal static string EmptyExcelFileDetected {
            get {
                return ResourceManager.GetString("EmptyExcelFileDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty Xml File Detected.
        /// </summary>
        internal static string EmptyXmlFileDetected {
            get {
                return ResourceManager.GetString("EmptyXmlFileDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Latest Data Project File Instance Results For Project ID {0}.
        /// </summary>
        internal static string FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID {
            get {
                return ResourceManager.GetString("FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Latest Data Project Load Results For Project ID {0}.
        /// </summary>
        internal static string FailedToRetrieveLatestDataProjectLoadResultsForProjectID {
            get {
                return ResourceManager.GetString("FailedToRetrieveLatestDataProjectLoadResultsForProjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Set The File Options To New Options Provided.
        /// </summary>
        internal static string FailedToSetTheFileOptionsToNewOptionsProvided {
            get {
                return ResourceManager.GetString("FailedToSetTheFileOptionsToNewOptionsProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fatal Error Occurred During Decompression If Password Protected Check Password Is Correct.
        /// </summary>
        internal static string FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect {
            get {
                return ResourceManager.GetString("FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Not Found {0}.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Schema Is Not Assigned.
        /// </summary>
        internal static string InputSchemaIsNotAssigned {
            get {
                return ResourceManager.GetString("InputSchemaIsNotAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest Project File Instance Is Null For Project ID {0}.
        /// </summary>
        internal static string LatestProjectFileInstanceIsNullForProjectID {
            get {
                return ResourceManager.GetString("LatestProjectFileInstanceIsNullForProjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Data Source Parameter In Connection String.
        /// </summary>
        internal static string MissingDataSourceParameterInConnectionString {
            get {
                return ResourceManager.GetString("MissingDataSourceParameterInConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Initial Catalog Parameter In Connection String.
        /// </summary>
        internal static string MissingInitialCatalogParameterInConnectionString {
            get {
                return ResourceManager.GetString("MissingInitialCatalogParameterInConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Password Parameter In Connection String.
        /// </summary>
        internal static string MissingPasswordParameterInConnectionString {
            get {
                return ResourceManager.GetString("MissingPasswordParameterInConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing User ID Parameter In Connection String.
        /// </summary>
        internal static string MissingUserIDParameterInConnectionString {
            get {
                return ResourceManager.GetString("MissingUserIDParameterInConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Supported Extension.
        /// </summary>
        internal static string NotSupportedExtension {
            get {
                return ResourceManager.GetString("NotSupportedExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Name Validation Failed.
        /// </summary>
        internal static string TableNameValidationFailed {
            get {
                return ResourceManager.GetString("TableNameValidationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Load Strategy Is Not Currently Supported {0}.
        /// </summary>
        internal static string ThisLoadStrategyIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ThisLoadStrategyIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Error Hit During Decompression.
        /// </summary>
        internal static string UnexpectedErrorHitDuringDecompression {
            get {
                return ResourceManager.GetString("UnexpectedErrorHitDuringDecompression", resourceCulture);
            }
        }
    }
}
