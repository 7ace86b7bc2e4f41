namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WebDAV {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WebDAV() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.WebDAV", typeof(WebDAV).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string FailedCreatingFolderStatusCode {
            get {
                return ResourceManager.GetString("FailedCreatingFolderStatusCode", resourceCulture);
            }
        }
        
        internal static string FailedDeletingItemStatusCode {
            get {
                return ResourceManager.GetString("FailedDeletingItemStatusCode", resourceCulture);
            }
        }
        
        internal static string FailedDeserializingDataReturnedFromServer {
            get {
                return ResourceManager.GetString("FailedDeserializingDataReturnedFromServer", resourceCulture);
            }
        }
        
        internal static string FailedRetrievingFileStatusCode {
            get {
                return ResourceManager.GetString("FailedRetrievingFileStatusCode", resourceCulture);
            }
        }
        
        internal static string FailedRetrievingItemFolderStatusCode {
            get {
                return ResourceManager.GetString("FailedRetrievingItemFolderStatusCode", resourceCulture);
            }
        }
        
        internal static string FailedRetrievingItemsInFolderStatusCode {
            get {
                return ResourceManager.GetString("FailedRetrievingItemsInFolderStatusCode", resourceCulture);
            }
        }
        
        internal static string FailedToCreateANewWebDAVConnectorObject {
            get {
                return ResourceManager.GetString("FailedToCreateANewWebDAVConnectorObject", resourceCulture);
            }
        }
        
        internal static string FailedUploadingFileStatusCode {
            get {
                return ResourceManager.GetString("FailedUploadingFileStatusCode", resourceCulture);
            }
        }
    }
}
}
