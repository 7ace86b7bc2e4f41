namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class LuxSci {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal LuxSci() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.LuxSci", typeof(LuxSci).Assembly);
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
            ///   Looks up a localized string similar to External Content Folder Must Be Selected.
            /// </summary>
            internal static string ExternalContentFolderMustBeSelected {
                get {
                    return ResourceManager.GetString("ExternalContentFolderMustBeSelected", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Root Folders0 {0}.
            /// </summary>
            internal static string FailedToLoadRootFolders0 {
                get {
                    return ResourceManager.GetString("FailedToLoadRootFolders0", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Mail Merge External Folder Must Be Selected.
            /// </summary>
            internal static string MailMergeExternalFolderMustBeSelected {
                get {
                    return ResourceManager.GetString("MailMergeExternalFolderMustBeSelected", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Select External Content Folder.
            /// </summary>
            internal static string PleaseSelectExternalContentFolder {
                get {
                    return ResourceManager.GetString("PleaseSelectExternalContentFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Select Mail Merge External Folder.
            /// </summary>
            internal static string PleaseSelectMailMergeExternalFolder {
                get {
                    return ResourceManager.GetString("PleaseSelectMailMergeExternalFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Select Valid External Content Folder.
            /// </summary>
            internal static string PleaseSelectValidExternalContentFolder {
                get {
                    return ResourceManager.GetString("PleaseSelectValidExternalContentFolder", resourceCulture);
                }
            }
        }
    }
}
