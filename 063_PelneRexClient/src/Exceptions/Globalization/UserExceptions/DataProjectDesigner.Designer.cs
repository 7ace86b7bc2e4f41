namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataProjectDesigner {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataProjectDesigner() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner", typeof(DataProjectDesigner).Assembly);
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
        ///   Looks up a localized string similar to Current Data Project Has Not Been Initialized To Preview File.
        /// </summary>
        internal static string CurrentDataProjectHasNotBeenInitializedToPreviewFile {
            get {
                return ResourceManager.GetString("CurrentDataProjectHasNotBeenInitializedToPreviewFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Join Key Pair {0}.
        /// </summary>
        internal static string FailedToAddNewJoinKeyPair {
            get {
                return ResourceManager.GetString("FailedToAddNewJoinKeyPair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Join Key Pairs {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedJoinKeyPairs {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedJoinKeyPairs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Preview Is Empty So No Load Preview Can Be Generated.
        /// </summary>
        internal static string FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated {
            get {
                return ResourceManager.GetString("FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File To Analyze Is Empty Or Could Not Be Found.
        /// </summary>
        internal static string FileToAnalyzeIsEmptyOrCouldNotBeFound {
            get {
                return ResourceManager.GetString("FileToAnalyzeIsEmptyOrCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File To Preview Is Empty Or Could Not Be Found.
        /// </summary>
        internal static string FileToPreviewIsEmptyOrCouldNotBeFound {
            get {
                return ResourceManager.GetString("FileToPreviewIsEmptyOrCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No File Name Is Available For Data Project Project To Preview.
        /// </summary>
        internal static string NoFileNameIsAvailableForDataProjectProjectToPreview {
            get {
                return ResourceManager.GetString("NoFileNameIsAvailableForDataProjectProjectToPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Ensure That The Expiry Date Is Greater Than Or Equal The Current Date.
        /// </summary>
        internal static string PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate {
            get {
                return ResourceManager.GetString("PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Aws Ecp.
        /// </summary>
        internal static string SelectAwsEcp {
            get {
                return ResourceManager.GetString("SelectAwsEcp", resourceCulture);
            }
        }
    }
}
