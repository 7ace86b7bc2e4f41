namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class BoxDotCom {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal BoxDotCom() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom", typeof(BoxDotCom).Assembly);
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
            ///   Looks up a localized string similar to Access Token Could Not Be Generated Please Re Authorize Credentials.
            /// </summary>
            internal static string AccessTokenCouldNotBeGeneratedPleaseReAuthorizeCredentials {
                get {
                    return ResourceManager.GetString("AccessTokenCouldNotBeGeneratedPleaseReAuthorizeCredentials", resourceCulture);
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
            ///   Looks up a localized string similar to Duplicate Key Is Not Allowed.
            /// </summary>
            internal static string DuplicateKeyIsNotAllowed {
                get {
                    return ResourceManager.GetString("DuplicateKeyIsNotAllowed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Folder.
            /// </summary>
            internal static string FailedToCreateFolder {
                get {
                    return ResourceManager.GetString("FailedToCreateFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder Cannot Be Deleted Because It Has Contents.
            /// </summary>
            internal static string FolderCannotBeDeletedBecauseItHasContents {
                get {
                    return ResourceManager.GetString("FolderCannotBeDeletedBecauseItHasContents", resourceCulture);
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
            ///   Looks up a localized string similar to Refresh Token Is Missing Please Re Authorize Credentials.
            /// </summary>
            internal static string RefreshTokenIsMissingPleaseReAuthorizeCredentials {
                get {
                    return ResourceManager.GetString("RefreshTokenIsMissingPleaseReAuthorizeCredentials", resourceCulture);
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
        
            /// <summary>
            ///   Looks up a localized string similar to Tenant Id Not Set.
            /// </summary>
            internal static string TenantIdNotSet {
                get {
                    return ResourceManager.GetString("TenantIdNotSet", resourceCulture);
                }
            }
        }
    }
}
