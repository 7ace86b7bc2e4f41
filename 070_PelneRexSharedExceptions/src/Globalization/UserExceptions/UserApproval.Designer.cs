namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.UserApproval", typeof(UserApproval).Assembly);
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
        ///   Looks up a localized string similar to Insufficient Users To Meet The Minimum Required Approvers Configured For This Approval Type.
        /// </summary>
        internal static string InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType {
            get {
                return ResourceManager.GetString("InsufficientUsersToMeetTheMinimumRequiredApproversConfiguredForThisApprovalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insufficient Users With Approval Permission To Meet Minimum Required Approvers.
        /// </summary>
        internal static string InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers {
            get {
                return ResourceManager.GetString("InsufficientUsersWithApprovalPermissionToMeetMinimumRequiredApprovers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Users Have Been Associated With Approval User Groups.
        /// </summary>
        internal static string NoUsersHaveBeenAssociatedWithApprovalUserGroups {
            get {
                return ResourceManager.GetString("NoUsersHaveBeenAssociatedWithApprovalUserGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not All Approval Users Associated With This Approval.
        /// </summary>
        internal static string NotAllApprovalUsersAssociatedWithThisApproval {
            get {
                return ResourceManager.GetString("NotAllApprovalUsersAssociatedWithThisApproval", resourceCulture);
            }
        }
    }
}
