namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Drupal {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Drupal() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Drupal", typeof(Drupal).Assembly);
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
            ///   Looks up a localized string similar to Cannot Find Folder Name From The List Of Available Directory.
            /// </summary>
            internal static string CannotFindFolderNameFromTheListOfAvailableDirectory {
                get {
                    return ResourceManager.GetString("CannotFindFolderNameFromTheListOfAvailableDirectory", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get Article Title Info.
            /// </summary>
            internal static string FailedToGetArticleTitleInfo {
                get {
                    return ResourceManager.GetString("FailedToGetArticleTitleInfo", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder Cannot Be Deleted As It Contains One Or More Contents.
            /// </summary>
            internal static string FolderCannotBeDeletedAsItContainsOneOrMoreContents {
                get {
                    return ResourceManager.GetString("FolderCannotBeDeletedAsItContainsOneOrMoreContents", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder With Name Already Exists.
            /// </summary>
            internal static string FolderWithNameAlreadyExists {
                get {
                    return ResourceManager.GetString("FolderWithNameAlreadyExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder With Name Does Not Exists.
            /// </summary>
            internal static string FolderWithNameDoesNotExists {
                get {
                    return ResourceManager.GetString("FolderWithNameDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Root Folder Not Found.
            /// </summary>
            internal static string RootFolderNotFound {
                get {
                    return ResourceManager.GetString("RootFolderNotFound", resourceCulture);
                }
            }
        }
    }
}
