namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Facebook {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Facebook() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Facebook", typeof(Facebook).Assembly);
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
            ///   Looks up a localized string similar to Authentication Was Not Successful Due To The Following Reason {0}.
            /// </summary>
            internal static string AuthenticationWasNotSuccessfulDueToTheFollowingReason {
                get {
                    return ResourceManager.GetString("AuthenticationWasNotSuccessfulDueToTheFollowingReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Authentication Was Not Successful See Error Log.
            /// </summary>
            internal static string AuthenticationWasNotSuccessfulSeeErrorLog {
                get {
                    return ResourceManager.GetString("AuthenticationWasNotSuccessfulSeeErrorLog", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Validating Client Secret.
            /// </summary>
            internal static string ErrorValidatingClientSecret {
                get {
                    return ResourceManager.GetString("ErrorValidatingClientSecret", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook App Ad Template Is Not Provided.
            /// </summary>
            internal static string FacebookAppAdTemplateIsNotProvided {
                get {
                    return ResourceManager.GetString("FacebookAppAdTemplateIsNotProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook Did Not Find Any Valid Interest From Your Selection.
            /// </summary>
            internal static string FacebookDidNotFindAnyValidInterestFromYourSelection {
                get {
                    return ResourceManager.GetString("FacebookDidNotFindAnyValidInterestFromYourSelection", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook Did Not Find Any Valid Location From Your Selection.
            /// </summary>
            internal static string FacebookDidNotFindAnyValidLocationFromYourSelection {
                get {
                    return ResourceManager.GetString("FacebookDidNotFindAnyValidLocationFromYourSelection", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook Marketing Authentication Was Not Successful.
            /// </summary>
            internal static string FacebookMarketingAuthenticationWasNotSuccessful {
                get {
                    return ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook Marketing Authentication Was Not Successful2 {0}.
            /// </summary>
            internal static string FacebookMarketingAuthenticationWasNotSuccessful2 {
                get {
                    return ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful2", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook Marketing Authentication Was Not Successful3.
            /// </summary>
            internal static string FacebookMarketingAuthenticationWasNotSuccessful3 {
                get {
                    return ResourceManager.GetString("FacebookMarketingAuthenticationWasNotSuccessful3", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook Marketing Channel Credentials Are Invalid.
            /// </summary>
            internal static string FacebookMarketingChannelCredentialsAreInvalid {
                get {
                    return ResourceManager.GetString("FacebookMarketingChannelCredentialsAreInvalid", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Facebook Template Is Not Provided.
            /// </summary>
            internal static string FacebookTemplateIsNotProvided {
                get {
                    return ResourceManager.GetString("FacebookTemplateIsNotProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Message Supplied With The Post.
            /// </summary>
            internal static string NoMessageSuppliedWithThePost {
                get {
                    return ResourceManager.GetString("NoMessageSuppliedWithThePost", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Offline Event Authentication Was Not Successful Due To Error Validating Client Secret.
            /// </summary>
            internal static string OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret {
                get {
                    return ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulDueToErrorValidatingClientSecret", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Offline Event Authentication Was Not Successful Due To The Following Reason0 {0}.
            /// </summary>
            internal static string OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0 {
                get {
                    return ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulDueToTheFollowingReason0", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Offline Event Authentication Was Not Successful See Error Log.
            /// </summary>
            internal static string OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog {
                get {
                    return ResourceManager.GetString("OfflineEventAuthenticationWasNotSuccessfulSeeErrorLog", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Session Does Not Match Current Stored Session.
            /// </summary>
            internal static string SessionDoesNotMatchCurrentStoredSession {
                get {
                    return ResourceManager.GetString("SessionDoesNotMatchCurrentStoredSession", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Facebook Channel S Credentials Are Invalid.
            /// </summary>
            internal static string TheFacebookChannelSCredentialsAreInvalid {
                get {
                    return ResourceManager.GetString("TheFacebookChannelSCredentialsAreInvalid", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Verification Url You Have Entered Is Not Valid.
            /// </summary>
            internal static string TheVerificationUrlYouHaveEnteredIsNotValid {
                get {
                    return ResourceManager.GetString("TheVerificationUrlYouHaveEnteredIsNotValid", resourceCulture);
                }
            }
        }
    }
}
