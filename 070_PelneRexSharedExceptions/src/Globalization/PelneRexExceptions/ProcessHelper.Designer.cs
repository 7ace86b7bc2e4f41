namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ProcessHelper {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProcessHelper() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ProcessHelper", typeof(ProcessHelper).Assembly);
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
        ///   Looks up a localized string similar to Destination Folder Not Found.
        /// </summary>
        internal static string DestinationFolderNotFound {
            get {
                return ResourceManager.GetString("DestinationFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execution Record Not Found.
        /// </summary>
        internal static string ExecutionRecordNotFound {
            get {
                return ResourceManager.GetString("ExecutionRecordNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File ID Does Not Relate To An Offer.
        /// </summary>
        internal static string FileIDDoesNotRelateToAnOffer {
            get {
                return ResourceManager.GetString("FileIDDoesNotRelateToAnOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File ID Does Not Relate To Previewable File.
        /// </summary>
        internal static string FileIDDoesNotRelateToPreviewableFile {
            get {
                return ResourceManager.GetString("FileIDDoesNotRelateToPreviewableFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Action.
        /// </summary>
        internal static string InvalidAction {
            get {
                return ResourceManager.GetString("InvalidAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Content Not Found.
        /// </summary>
        internal static string OfferContentNotFound {
            get {
                return ResourceManager.GetString("OfferContentNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Template Not Found.
        /// </summary>
        internal static string OfferTemplateNotFound {
            get {
                return ResourceManager.GetString("OfferTemplateNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Type Not Currently Supported.
        /// </summary>
        internal static string OfferTypeNotCurrentlySupported {
            get {
                return ResourceManager.GetString("OfferTypeNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Roll Back Workflow Association Instance Not Found.
        /// </summary>
        internal static string UnableToRollBackWorkflowAssociationInstanceNotFound {
            get {
                return ResourceManager.GetString("UnableToRollBackWorkflowAssociationInstanceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workflow Type Not Supported.
        /// </summary>
        internal static string WorkflowTypeNotSupported {
            get {
                return ResourceManager.GetString("WorkflowTypeNotSupported", resourceCulture);
            }
        }
    }
}
