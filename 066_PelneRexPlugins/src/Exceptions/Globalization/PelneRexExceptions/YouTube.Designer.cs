namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class YouTube {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal YouTube() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.YouTube", typeof(YouTube).Assembly);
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
            ///   Looks up a localized string similar to Client ID Is Missing Or Was Not Provided.
            /// </summary>
            internal static string ClientIDIsMissingOrWasNotProvided {
                get {
                    return ResourceManager.GetString("ClientIDIsMissingOrWasNotProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Client Secret Is Missing Or Was Not Provided.
            /// </summary>
            internal static string ClientSecretIsMissingOrWasNotProvided {
                get {
                    return ResourceManager.GetString("ClientSecretIsMissingOrWasNotProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create New You Tube Channel Object.
            /// </summary>
            internal static string FailedToCreateNewYouTubeChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateNewYouTubeChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve The Authentication URL For The You Tube Channel.
            /// </summary>
            internal static string FailedToRetrieveTheAuthenticationURLForTheYouTubeChannel {
                get {
                    return ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheYouTubeChannel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Offer Contains Already Uploaded Videos.
            /// </summary>
            internal static string OfferContainsAlreadyUploadedVideos {
                get {
                    return ResourceManager.GetString("OfferContainsAlreadyUploadedVideos", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Request Is Not A Http Request.
            /// </summary>
            internal static string RequestIsNotAHttpRequest {
                get {
                    return ResourceManager.GetString("RequestIsNotAHttpRequest", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to You Tube Template Is Not Of The Correct Type.
            /// </summary>
            internal static string YouTubeTemplateIsNotOfTheCorrectType {
                get {
                    return ResourceManager.GetString("YouTubeTemplateIsNotOfTheCorrectType", resourceCulture);
                }
            }
        }
    }
}
