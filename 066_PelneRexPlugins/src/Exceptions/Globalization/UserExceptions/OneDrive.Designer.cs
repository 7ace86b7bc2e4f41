namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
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
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.OneDrive", typeof(OneDrive).Assembly);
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
            ///   Looks up a localized string similar to Authorizing Code Has Failed.
            /// </summary>
            internal static string AuthorizingCodeHasFailed {
                get {
                    return ResourceManager.GetString("AuthorizingCodeHasFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Check Folder Contents.
            /// </summary>
            internal static string FailedToCheckFolderContents {
                get {
                    return ResourceManager.GetString("FailedToCheckFolderContents", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Delete Folder.
            /// </summary>
            internal static string FailedToDeleteFolder {
                get {
                    return ResourceManager.GetString("FailedToDeleteFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Contents.
            /// </summary>
            internal static string FailedToLoadContents {
                get {
                    return ResourceManager.GetString("FailedToLoadContents", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Contents Or Contents Not Found.
            /// </summary>
            internal static string FailedToLoadContentsOrContentsNotFound {
                get {
                    return ResourceManager.GetString("FailedToLoadContentsOrContentsNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Root Folders.
            /// </summary>
            internal static string FailedToLoadRootFolders {
                get {
                    return ResourceManager.GetString("FailedToLoadRootFolders", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Make File Publicly Available.
            /// </summary>
            internal static string FailedToMakeFilePubliclyAvailable {
                get {
                    return ResourceManager.GetString("FailedToMakeFilePubliclyAvailable", resourceCulture);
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
            ///   Looks up a localized string similar to File With The Name Already Exists {0}.
            /// </summary>
            internal static string FileWithTheNameAlreadyExists {
                get {
                    return ResourceManager.GetString("FileWithTheNameAlreadyExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder Has Contents.
            /// </summary>
            internal static string FolderHasContents {
                get {
                    return ResourceManager.GetString("FolderHasContents", resourceCulture);
                }
            }
        }
    }
}
