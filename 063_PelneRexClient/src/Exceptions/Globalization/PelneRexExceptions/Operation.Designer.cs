namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Operation {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Operation() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Operation", typeof(Operation).Assembly);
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
        ///   Looks up a localized string similar to Failed To Apply Sorting To Workflow Summary Tree View {0}.
        /// </summary>
        internal static string FailedToApplySortingToWorkflowSummaryTreeView {
            get {
                return ResourceManager.GetString("FailedToApplySortingToWorkflowSummaryTreeView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Operations Page Host.
        /// </summary>
        internal static string FailedToFindOperationsPageHost {
            get {
                return ResourceManager.GetString("FailedToFindOperationsPageHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get File Summary Using Currently Selected Treeview Item {0}.
        /// </summary>
        internal static string FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem {
            get {
                return ResourceManager.GetString("FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Latest Workflow Managers Status {0}.
        /// </summary>
        internal static string FailedToRetrieveLatestWorkflowManagersStatus {
            get {
                return ResourceManager.GetString("FailedToRetrieveLatestWorkflowManagersStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force Workflow Status Completed But No Updated Workflow Info Was Provided.
        /// </summary>
        internal static string ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided {
            get {
                return ResourceManager.GetString("ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Refresh Completed But No Result Or Error Was Returned.
        /// </summary>
        internal static string LogRefreshCompletedButNoResultOrErrorWasReturned {
            get {
                return ResourceManager.GetString("LogRefreshCompletedButNoResultOrErrorWasReturned", resourceCulture);
            }
        }
    }
}
