namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class AWS {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal AWS() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.AWS", typeof(AWS).Assembly);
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
            ///   Looks up a localized string similar to Check Provided AWS Credentials.
            /// </summary>
            internal static string CheckProvidedAWSCredentials {
                get {
                    return ResourceManager.GetString("CheckProvidedAWSCredentials", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Number Occurred When Getting Full File Details {0} {1}.
            /// </summary>
            internal static string ErrorNumberOccurredWhenGettingFullFileDetails {
                get {
                    return ResourceManager.GetString("ErrorNumberOccurredWhenGettingFullFileDetails", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Number Occurred When Listing Buckets With The Message {0} {1}.
            /// </summary>
            internal static string ErrorNumberOccurredWhenListingBucketsWithTheMessage {
                get {
                    return ResourceManager.GetString("ErrorNumberOccurredWhenListingBucketsWithTheMessage", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Number Occurred When Listing Objects With Message {0} {1}.
            /// </summary>
            internal static string ErrorNumberOccurredWhenListingObjectsWithMessage {
                get {
                    return ResourceManager.GetString("ErrorNumberOccurredWhenListingObjectsWithMessage", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create New Amazon Web Services S3 Connector Object.
            /// </summary>
            internal static string FailedToCreateNewAmazonWebServicesS3ConnectorObject {
                get {
                    return ResourceManager.GetString("FailedToCreateNewAmazonWebServicesS3ConnectorObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder Path Does Not Exists {0}.
            /// </summary>
            internal static string FolderPathDoesNotExists {
                get {
                    return ResourceManager.GetString("FolderPathDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to New Folder Not Found.
            /// </summary>
            internal static string NewFolderNotFound {
                get {
                    return ResourceManager.GetString("NewFolderNotFound", resourceCulture);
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
