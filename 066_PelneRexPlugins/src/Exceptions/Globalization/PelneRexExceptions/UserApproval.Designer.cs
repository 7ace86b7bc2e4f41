namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class UserApproval {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal UserApproval() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.UserApproval", typeof(UserApproval).Assembly);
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
            ///   Looks up a localized string similar to Failed To Create New File Approver User Group Object.
            /// </summary>
            internal static string FailedToCreateNewFileApproverUserGroupObject {
                get {
                    return ResourceManager.GetString("FailedToCreateNewFileApproverUserGroupObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Handle Change In Current File Approver.
            /// </summary>
            internal static string FailedToHandleChangeInCurrentFileApprover {
                get {
                    return ResourceManager.GetString("FailedToHandleChangeInCurrentFileApprover", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load List Of System User Groups After User Approval Admin Designer Loaded.
            /// </summary>
            internal static string FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded {
                get {
                    return ResourceManager.GetString("FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Refresh Details Of User Approval Panel.
            /// </summary>
            internal static string FailedToRefreshDetailsOfUserApprovalPanel {
                get {
                    return ResourceManager.GetString("FailedToRefreshDetailsOfUserApprovalPanel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update List Of User Groups Using Current File Approver.
            /// </summary>
            internal static string FailedToUpdateListOfUserGroupsUsingCurrentFileApprover {
                get {
                    return ResourceManager.GetString("FailedToUpdateListOfUserGroupsUsingCurrentFileApprover", resourceCulture);
                }
            }
        }
    }
}
