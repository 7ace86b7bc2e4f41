namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake", typeof(DataIntake).Assembly);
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
        ///   Looks up a localized string similar to Cannot Add Divisions Unless File Is Fixed Width.
        /// </summary>
        internal static string CannotAddDivisionsUnlessFileIsFixedWidth {
            get {
                return ResourceManager.GetString("CannotAddDivisionsUnlessFileIsFixedWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Analyze A Compressed File Containing More Than One File.
        /// </summary>
        internal static string CannotAnalyzeACompressedFileContainingMoreThanOneFile {
            get {
                return ResourceManager.GetString("CannotAnalyzeACompressedFileContainingMoreThanOneFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Remove First Column.
        /// </summary>
        internal static string CannotRemoveFirstColumn {
            get {
                return ResourceManager.GetString("CannotRemoveFirstColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errors Were Found After Analyzing Records {0} {1}.
        /// </summary>
        internal static string ErrorsWereFoundAfterAnalyzingRecords {
            get {
                return ResourceManager.GetString("ErrorsWereFoundAfterAnalyzingRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Simple Join.
        /// </summary>
        internal static string FailedToCreateSimpleJoin {
            get {
                return ResourceManager.GetString("FailedToCreateSimpleJoin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File0 Does Not Exist {0}.
        /// </summary>
        internal static string File0DoesNotExist {
            get {
                return ResourceManager.GetString("File0DoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Is Not Parseable With Options Selected.
        /// </summary>
        internal static string FileIsNotParseableWithOptionsSelected {
            get {
                return ResourceManager.GetString("FileIsNotParseableWithOptionsSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Line Of This File Is Not Parseable With Options Selected.
        /// </summary>
        internal static string FirstLineOfThisFileIsNotParseableWithOptionsSelected {
            get {
                return ResourceManager.GetString("FirstLineOfThisFileIsNotParseableWithOptionsSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Column To Remove At This Position.
        /// </summary>
        internal static string NoColumnToRemoveAtThisPosition {
            get {
                return ResourceManager.GetString("NoColumnToRemoveAtThisPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Column To Split At This Position.
        /// </summary>
        internal static string NoColumnToSplitAtThisPosition {
            get {
                return ResourceManager.GetString("NoColumnToSplitAtThisPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Delimiter Has Been Provided.
        /// </summary>
        internal static string NoDelimiterHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDelimiterHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You May Not Remove Last Column From File.
        /// </summary>
        internal static string YouMayNotRemoveLastColumnFromFile {
            get {
                return ResourceManager.GetString("YouMayNotRemoveLastColumnFromFile", resourceCulture);
            }
        }
    }
}
