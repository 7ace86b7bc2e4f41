namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Bitly {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Bitly() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bitly", typeof(Bitly).Assembly);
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
            ///   Looks up a localized string similar to Autorization Error {0}.
            /// </summary>
            internal static string AutorizationError {
                get {
                    return ResourceManager.GetString("AutorizationError", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Bitly API Returned The Following Error From Status Code Reason {0} {1} {2}.
            /// </summary>
            internal static string BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason {
                get {
                    return ResourceManager.GetString("BitlyAPIReturnedTheFollowingErrorFromStatusCodeReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A Bitlink For The URL.
            /// </summary>
            internal static string FailedToCreateABitlinkForTheURL {
                get {
                    return ResourceManager.GetString("FailedToCreateABitlinkForTheURL", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Bitly Adapter Object.
            /// </summary>
            internal static string FailedToCreateANewBitlyAdapterObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewBitlyAdapterObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve A Default Group Associated To The Bitly Account.
            /// </summary>
            internal static string FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount {
                get {
                    return ResourceManager.GetString("FailedToRetrieveADefaultGroupAssociatedToTheBitlyAccount", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve The Authentication URL For The Bitly Channel.
            /// </summary>
            internal static string FailedToRetrieveTheAuthenticationURLForTheBitlyChannel {
                get {
                    return ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheBitlyChannel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Shortened Url Not Found In Response From Bitly.
            /// </summary>
            internal static string ShortenedUrlNotFoundInResponseFromBitly {
                get {
                    return ResourceManager.GetString("ShortenedUrlNotFoundInResponseFromBitly", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unexpected Response Received From Bitly API.
            /// </summary>
            internal static string UnexpectedResponseReceivedFromBitlyAPI {
                get {
                    return ResourceManager.GetString("UnexpectedResponseReceivedFromBitlyAPI", resourceCulture);
                }
            }
        }
    }
}
