namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Magento {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Magento() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Magento", typeof(Magento).Assembly);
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
            ///   Looks up a localized string similar to A File With The Name Already Exists {0}.
            /// </summary>
            internal static string AFileWithTheNameAlreadyExists {
                get {
                    return ResourceManager.GetString("AFileWithTheNameAlreadyExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Disallowed File Type.
            /// </summary>
            internal static string DisallowedFileType {
                get {
                    return ResourceManager.GetString("DisallowedFileType", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Magento Connector Object.
            /// </summary>
            internal static string FailedToCreateANewMagentoConnectorObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewMagentoConnectorObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Folder Contents.
            /// </summary>
            internal static string FailedToLoadFolderContents {
                get {
                    return ResourceManager.GetString("FailedToLoadFolderContents", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Root Folder.
            /// </summary>
            internal static string FailedToLoadRootFolder {
                get {
                    return ResourceManager.GetString("FailedToLoadRootFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Search File.
            /// </summary>
            internal static string FailedToSearchFile {
                get {
                    return ResourceManager.GetString("FailedToSearchFile", resourceCulture);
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
            ///   Looks up a localized string similar to Failed Upload File Folder Longer Exists.
            /// </summary>
            internal static string FailedUploadFileFolderLongerExists {
                get {
                    return ResourceManager.GetString("FailedUploadFileFolderLongerExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Folder Exist.
            /// </summary>
            internal static string NoFolderExist {
                get {
                    return ResourceManager.GetString("NoFolderExist", resourceCulture);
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
        }
    }
}
