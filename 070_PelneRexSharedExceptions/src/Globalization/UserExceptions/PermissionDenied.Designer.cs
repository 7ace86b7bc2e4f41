namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PermissionDenied {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PermissionDenied() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.PermissionDenied", typeof(PermissionDenied).Assembly);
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
        ///   Looks up a localized string similar to Change Password For User Denied {0}.
        /// </summary>
        internal static string ChangePasswordForUserDenied {
            get {
                return ResourceManager.GetString("ChangePasswordForUserDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission Denied To User {0}.
        /// </summary>
        internal static string PermissionDeniedToUser {
            get {
                return ResourceManager.GetString("PermissionDeniedToUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission Denied To User With Permission Name {0} {1}.
        /// </summary>
        internal static string PermissionDeniedToUserWithPermissionName {
            get {
                return ResourceManager.GetString("PermissionDeniedToUserWithPermissionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Do Not Have Any Permission Assigned {0}.
        /// </summary>
        internal static string UserDoNotHaveAnyPermissionAssigned {
            get {
                return ResourceManager.GetString("UserDoNotHaveAnyPermissionAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Donot Have Permission Assigned {0}.
        /// </summary>
        internal static string UserDonotHavePermissionAssigned {
            get {
                return ResourceManager.GetString("UserDonotHavePermissionAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Is Not Cluster Admin.
        /// </summary>
        internal static string UserIsNotClusterAdmin {
            get {
                return ResourceManager.GetString("UserIsNotClusterAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Permissions.
        /// </summary>
        internal static string UserPermissions {
            get {
                return ResourceManager.GetString("UserPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Approve Files.
        /// </summary>
        internal static string YouDoNotHavePermissionToApproveFiles {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToApproveFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Edit Custom SQL Expressions.
        /// </summary>
        internal static string YouDoNotHavePermissionToEditCustomSQLExpressions {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToEditCustomSQLExpressions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With Dynamic Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithDynamicAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithDynamicAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With File Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithFileAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithFileAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With Goal Driven Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithGoalDrivenAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithGoalDrivenAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With HTML Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithHTMLAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithHTMLAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With Image Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithImageAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithImageAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With Table Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithTableAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithTableAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With Text Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithTextAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithTextAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Do Not Have Permission To Work With Web Form Assets.
        /// </summary>
        internal static string YouDoNotHavePermissionToWorkWithWebFormAssets {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToWorkWithWebFormAssets", resourceCulture);
            }
        }
    }
}
