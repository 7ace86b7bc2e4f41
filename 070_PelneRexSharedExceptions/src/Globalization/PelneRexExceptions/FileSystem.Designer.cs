namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileSystem {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FileSystem() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem", typeof(FileSystem).Assembly);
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
        ///   Looks up a localized string similar to An Error Occurred While Creating Creating Share For Folder {0} {1}.
        /// </summary>
        internal static string AnErrorOccurredWhileCreatingCreatingShareForFolder {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShareForFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Find Domain Account {0} {1}.
        /// </summary>
        internal static string CouldNotFindDomainAccount {
            get {
                return ResourceManager.GetString("CouldNotFindDomainAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Extracting Security Descriptor Of Shared Path {0}.
        /// </summary>
        internal static string ErrorExtractingSecurityDescriptorOfSharedPath {
            get {
                return ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfSharedPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Extracting Security Descriptor Of Shared Path Error Code {0} {1}.
        /// </summary>
        internal static string ErrorExtractingSecurityDescriptorOfSharedPathErrorCode {
            get {
                return ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfSharedPathErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply Read Write Delete Permissions To Folder {0}.
        /// </summary>
        internal static string FailedToApplyReadWriteDeletePermissionsToFolder {
            get {
                return ResourceManager.GetString("FailedToApplyReadWriteDeletePermissionsToFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Share For Folder Return Code {0} {1} {2}.
        /// </summary>
        internal static string FailedToCreateShareForFolderReturnCode {
            get {
                return ResourceManager.GetString("FailedToCreateShareForFolderReturnCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Overwrite Connection String Details Name New Value New Provider Name {0} {1} {2}.
        /// </summary>
        internal static string FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName {
            get {
                return ResourceManager.GetString("FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shared Folder With Given Name Does Not Exist.
        /// </summary>
        internal static string SharedFolderWithGivenNameDoesNotExist {
            get {
                return ResourceManager.GetString("SharedFolderWithGivenNameDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified File Name Is Not Disk Based File {0}.
        /// </summary>
        internal static string SpecifiedFileNameIsNotDiskBasedFile {
            get {
                return ResourceManager.GetString("SpecifiedFileNameIsNotDiskBasedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified Mode Is Not Supported {0}.
        /// </summary>
        internal static string SpecifiedModeIsNotSupported {
            get {
                return ResourceManager.GetString("SpecifiedModeIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified Stream Name Contains Invalid Characters {0}.
        /// </summary>
        internal static string SpecifiedStreamNameContainsInvalidCharacters {
            get {
                return ResourceManager.GetString("SpecifiedStreamNameContainsInvalidCharacters", resourceCulture);
            }
        }
    }
}
