namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class TwitterTailoredAudience {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal TwitterTailoredAudience() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.TwitterTailoredAudience", typeof(TwitterTailoredAudience).Assembly);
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
            ///   Looks up a localized string similar to API Consumer Key Is Missing.
            /// </summary>
            internal static string APIConsumerKeyIsMissing {
                get {
                    return ResourceManager.GetString("APIConsumerKeyIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to API Consumer Secret Is Missing.
            /// </summary>
            internal static string APIConsumerSecretIsMissing {
                get {
                    return ResourceManager.GetString("APIConsumerSecretIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Access Token Is Missing.
            /// </summary>
            internal static string AccessTokenIsMissing {
                get {
                    return ResourceManager.GetString("AccessTokenIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Access Token Secret Is Missing.
            /// </summary>
            internal static string AccessTokenSecretIsMissing {
                get {
                    return ResourceManager.GetString("AccessTokenSecretIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Attribute Cannot Be Used More Than Once With Args {0}.
            /// </summary>
            internal static string AttributeCannotBeUsedMoreThanOnceWithArgs {
                get {
                    return ResourceManager.GetString("AttributeCannotBeUsedMoreThanOnceWithArgs", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Authorization Code Is Missing.
            /// </summary>
            internal static string AuthorizationCodeIsMissing {
                get {
                    return ResourceManager.GetString("AuthorizationCodeIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Authorization Token Is Missing.
            /// </summary>
            internal static string AuthorizationTokenIsMissing {
                get {
                    return ResourceManager.GetString("AuthorizationTokenIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Synchronize With Twitter Ads.
            /// </summary>
            internal static string FailedToSynchronizeWithTwitterAds {
                get {
                    return ResourceManager.GetString("FailedToSynchronizeWithTwitterAds", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Select Valid Advertising Account.
            /// </summary>
            internal static string PleaseSelectValidAdvertisingAccount {
                get {
                    return ResourceManager.GetString("PleaseSelectValidAdvertisingAccount", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Request For Access Token Has Failed.
            /// </summary>
            internal static string RequestForAccessTokenHasFailed {
                get {
                    return ResourceManager.GetString("RequestForAccessTokenHasFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Selected Channel Not Found.
            /// </summary>
            internal static string SelectedChannelNotFound {
                get {
                    return ResourceManager.GetString("SelectedChannelNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Generate Authorization URL.
            /// </summary>
            internal static string UnableToGenerateAuthorizationURL {
                get {
                    return ResourceManager.GetString("UnableToGenerateAuthorizationURL", resourceCulture);
                }
            }
        }
    }
}
