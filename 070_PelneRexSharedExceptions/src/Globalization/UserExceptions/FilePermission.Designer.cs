namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FilePermission {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FilePermission() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission", typeof(FilePermission).Assembly);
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
        ///   Looks up a localized string similar to There Is Already Folder Called That You Do Not Have Permission To Read {0}.
        /// </summary>
        internal static string ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead {
            get {
                return ResourceManager.GetString("ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Delete Folder As It Is Not Empty {0}.
        /// </summary>
        internal static string YouCannotDeleteFolderAsItIsNotEmpty {
            get {
                return ResourceManager.GetString("YouCannotDeleteFolderAsItIsNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Access This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToAccessThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToAccessThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Copy Items To This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToCopyItemsToThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToCopyItemsToThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Copy To This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToCopyToThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToCopyToThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Delete This File {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToDeleteThisFile {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToDeleteThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Delete This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToDeleteThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToDeleteThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Modify This File {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToModifyThisFile {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToModifyThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Modify This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToModifyThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToModifyThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Move Items To This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToMoveItemsToThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToMoveItemsToThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Restore Into This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToRestoreIntoThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToRestoreIntoThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Restore This File {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToRestoreThisFile {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToRestoreThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Save To This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToSaveToThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToSaveToThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Update This File {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToUpdateThisFile {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToUpdateThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Update This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToUpdateThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToUpdateThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To View This File {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToViewThisFile {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToViewThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To View This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToViewThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToViewThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Write To This File {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToWriteToThisFile {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWriteToThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Write To This Folder {0}.
        /// </summary>
        internal static string YouDoNotHavePermissionToWriteToThisFolder {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWriteToThisFolder", resourceCulture);
            }
        }
    }
}
