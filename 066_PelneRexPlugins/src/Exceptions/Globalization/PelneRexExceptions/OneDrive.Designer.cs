namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class OneDrive {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal OneDrive() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OneDrive", typeof(OneDrive).Assembly);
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
            ///   Looks up a localized string similar to Failed To Create A New One Drive Connector Object.
            /// </summary>
            internal static string FailedToCreateANewOneDriveConnectorObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewOneDriveConnectorObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create New Folder.
            /// </summary>
            internal static string FailedToCreateNewFolder {
                get {
                    return ResourceManager.GetString("FailedToCreateNewFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Subfolder.
            /// </summary>
            internal static string FailedToCreateSubfolder {
                get {
                    return ResourceManager.GetString("FailedToCreateSubfolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Download File.
            /// </summary>
            internal static string FailedToDownloadFile {
                get {
                    return ResourceManager.GetString("FailedToDownloadFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Generate Public Url.
            /// </summary>
            internal static string FailedToGeneratePublicUrl {
                get {
                    return ResourceManager.GetString("FailedToGeneratePublicUrl", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Create Folder.
            /// </summary>
            internal static string FailedToLoadCreateFolder {
                get {
                    return ResourceManager.GetString("FailedToLoadCreateFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Upload File.
            /// </summary>
            internal static string FailedToUploadFile {
                get {
                    return ResourceManager.GetString("FailedToUploadFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder With Name Already Exists {0}.
            /// </summary>
            internal static string FolderWithNameAlreadyExists {
                get {
                    return ResourceManager.GetString("FolderWithNameAlreadyExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid File Url {0}.
            /// </summary>
            internal static string InvalidFileUrl {
                get {
                    return ResourceManager.GetString("InvalidFileUrl", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid File Url Failed To Download File.
            /// </summary>
            internal static string InvalidFileUrlFailedToDownloadFile {
                get {
                    return ResourceManager.GetString("InvalidFileUrlFailedToDownloadFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Root Folder With Name Not Found {0}.
            /// </summary>
            internal static string RootFolderWithNameNotFound {
                get {
                    return ResourceManager.GetString("RootFolderWithNameNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unauthorize To Download File.
            /// </summary>
            internal static string UnauthorizeToDownloadFile {
                get {
                    return ResourceManager.GetString("UnauthorizeToDownloadFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unauthorize To Upload File.
            /// </summary>
            internal static string UnauthorizeToUploadFile {
                get {
                    return ResourceManager.GetString("UnauthorizeToUploadFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unexpected Response From One Drive Authentication No Access Token.
            /// </summary>
            internal static string UnexpectedResponseFromOneDriveAuthenticationNoAccessToken {
                get {
                    return ResourceManager.GetString("UnexpectedResponseFromOneDriveAuthenticationNoAccessToken", resourceCulture);
                }
            }
        }
    }
}
