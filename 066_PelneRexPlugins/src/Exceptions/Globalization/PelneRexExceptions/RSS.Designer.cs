namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class RSS {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal RSS() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.RSS", typeof(RSS).Assembly);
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
            ///   Looks up a localized string similar to Channel Must Be Configured With A Web Publish Site.
            /// </summary>
            internal static string ChannelMustBeConfiguredWithAWebPublishSite {
                get {
                    return ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Empty Stream.
            /// </summary>
            internal static string EmptyStream {
                get {
                    return ResourceManager.GetString("EmptyStream", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New RSS Channel Object.
            /// </summary>
            internal static string FailedToCreateANewRSSChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewRSSChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Extract Json Result {0}.
            /// </summary>
            internal static string FailedToExtractJsonResult {
                get {
                    return ResourceManager.GetString("FailedToExtractJsonResult", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get Subscribers {0} {1}.
            /// </summary>
            internal static string FailedToGetSubscribers {
                get {
                    return ResourceManager.GetString("FailedToGetSubscribers", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get Total Number Of Hits {0} {1}.
            /// </summary>
            internal static string FailedToGetTotalNumberOfHits {
                get {
                    return ResourceManager.GetString("FailedToGetTotalNumberOfHits", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve The Authentication URL.
            /// </summary>
            internal static string FailedToRetrieveTheAuthenticationURL {
                get {
                    return ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Publish Location Type Not Supported.
            /// </summary>
            internal static string PublishLocationTypeNotSupported {
                get {
                    return ResourceManager.GetString("PublishLocationTypeNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to RSS Template Is Not Of The Correct Type.
            /// </summary>
            internal static string RSSTemplateIsNotOfTheCorrectType {
                get {
                    return ResourceManager.GetString("RSSTemplateIsNotOfTheCorrectType", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to XML Becomes Invalid After Refactoring.
            /// </summary>
            internal static string XMLBecomesInvalidAfterRefactoring {
                get {
                    return ResourceManager.GetString("XMLBecomesInvalidAfterRefactoring", resourceCulture);
                }
            }
        }
    }
}
