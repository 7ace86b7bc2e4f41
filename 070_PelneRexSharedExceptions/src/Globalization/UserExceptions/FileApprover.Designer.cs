namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileApprover {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FileApprover() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileApprover", typeof(FileApprover).Assembly);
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
        ///   Looks up a localized string similar to Approval Denial Is Not Available.
        /// </summary>
        internal static string ApprovalDenialIsNotAvailable {
            get {
                return ResourceManager.GetString("ApprovalDenialIsNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approval Has Already Been Requested For This File.
        /// </summary>
        internal static string ApprovalHasAlreadyBeenRequestedForThisFile {
            get {
                return ResourceManager.GetString("ApprovalHasAlreadyBeenRequestedForThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approval Has Not Been Requested For This File.
        /// </summary>
        internal static string ApprovalHasNotBeenRequestedForThisFile {
            get {
                return ResourceManager.GetString("ApprovalHasNotBeenRequestedForThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Approval Has Been Denied.
        /// </summary>
        internal static string FileApprovalHasBeenDenied {
            get {
                return ResourceManager.GetString("FileApprovalHasBeenDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Approval Is Not Available.
        /// </summary>
        internal static string FileApprovalIsNotAvailable {
            get {
                return ResourceManager.GetString("FileApprovalIsNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Approval Is Not Enabled For This File Type.
        /// </summary>
        internal static string FileApprovalIsNotEnabledForThisFileType {
            get {
                return ResourceManager.GetString("FileApprovalIsNotEnabledForThisFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Approval Request Is Not Granted.
        /// </summary>
        internal static string FileApprovalRequestIsNotGranted {
            get {
                return ResourceManager.GetString("FileApprovalRequestIsNotGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Has Already Been Approved.
        /// </summary>
        internal static string FileHasAlreadyBeenApproved {
            get {
                return ResourceManager.GetString("FileHasAlreadyBeenApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Is No Longer In State To Approve Your Approval Status May Need To Be Refreshed.
        /// </summary>
        internal static string FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed {
            get {
                return ResourceManager.GetString("FileIsNoLongerInStateToApproveYourApprovalStatusMayNeedToBeRefreshed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Is No Longer In State To Cancel The Approval Request Your Approval Status May Need To Be Refreshed.
        /// </summary>
        internal static string FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed {
            get {
                return ResourceManager.GetString("FileIsNoLongerInStateToCancelTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Is No Longer In State To Deny Approval Your Approval Status May Need To Be Refreshed.
        /// </summary>
        internal static string FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed {
            get {
                return ResourceManager.GetString("FileIsNoLongerInStateToDenyApprovalYourApprovalStatusMayNeedToBeRefreshed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Is No Longer In State To Request Approval Your Approval Status May Need To Be Refreshed.
        /// </summary>
        internal static string FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed {
            get {
                return ResourceManager.GetString("FileIsNoLongerInStateToRequestApprovalYourApprovalStatusMayNeedToBeRefreshed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Is No Longer In State To Resend The Approval Request Your Approval Status May Need To Be Refreshed.
        /// </summary>
        internal static string FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed {
            get {
                return ResourceManager.GetString("FileIsNoLongerInStateToResendTheApprovalRequestYourApprovalStatusMayNeedToBeRefreshed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resending Approval Requests Is Not Enabled For This Approval Type.
        /// </summary>
        internal static string ResendingApprovalRequestsIsNotEnabledForThisApprovalType {
            get {
                return ResourceManager.GetString("ResendingApprovalRequestsIsNotEnabledForThisApprovalType", resourceCulture);
            }
        }
    }
}
