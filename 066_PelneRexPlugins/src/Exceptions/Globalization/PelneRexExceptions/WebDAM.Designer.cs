namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class WebDAM {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal WebDAM() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.WebDAM", typeof(WebDAM).Assembly);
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
            ///   Looks up a localized string similar to Access Token Could Not Be Generated.
            /// </summary>
            internal static string AccessTokenCouldNotBeGenerated {
                get {
                    return ResourceManager.GetString("AccessTokenCouldNotBeGenerated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Cannot Add Blank Metadata.
            /// </summary>
            internal static string CannotAddBlankMetadata {
                get {
                    return ResourceManager.GetString("CannotAddBlankMetadata", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Wedam Connector Object.
            /// </summary>
            internal static string FailedToCreateANewWedamConnectorObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewWedamConnectorObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Http Request Has Failed {0}.
            /// </summary>
            internal static string HttpRequestHasFailed {
                get {
                    return ResourceManager.GetString("HttpRequestHasFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Request Failed Received HTTP {0}.
            /// </summary>
            internal static string RequestFailedReceivedHTTP {
                get {
                    return ResourceManager.GetString("RequestFailedReceivedHTTP", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Root Folder With Name Not Found {0}.
            /// </summary>
            internal static string RootFolderWithNameNotFound {
                get {
                    return ResourceManager.GetString("RootFolderWithNameNotFound", resourceCulture);
                }
            }
        }
    }
}
