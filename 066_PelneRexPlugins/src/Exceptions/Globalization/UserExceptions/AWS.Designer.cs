namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class AWS {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal AWS() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AWS", typeof(AWS).Assembly);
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
            ///   Looks up a localized string similar to Folder With Name Already Exists {0}.
            /// </summary>
            internal static string FolderWithNameAlreadyExists {
                get {
                    return ResourceManager.GetString("FolderWithNameAlreadyExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Only Empty Folders Can Be Deleted.
            /// </summary>
            internal static string OnlyEmptyFoldersCanBeDeleted {
                get {
                    return ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Selected Folder With Name Was Created Using Other Region {0} {1}.
            /// </summary>
            internal static string SelectedFolderWithNameWasCreatedUsingOtherRegion {
                get {
                    return ResourceManager.GetString("SelectedFolderWithNameWasCreatedUsingOtherRegion", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Selected Folder With Name Was Created From Another Region {0}.
            /// </summary>
            internal static string TheSelectedFolderWithNameWasCreatedFromAnotherRegion {
                get {
                    return ResourceManager.GetString("TheSelectedFolderWithNameWasCreatedFromAnotherRegion", resourceCulture);
                }
            }
        }
    }
}
