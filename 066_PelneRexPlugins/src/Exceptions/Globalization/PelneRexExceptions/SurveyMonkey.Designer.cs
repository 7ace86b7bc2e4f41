namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class SurveyMonkey {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal SurveyMonkey() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SurveyMonkey", typeof(SurveyMonkey).Assembly);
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
            ///   Looks up a localized string similar to Configured Survey Monkey Subscription Group Channel Not Match To The Current Executing Channel.
            /// </summary>
            internal static string ConfiguredSurveyMonkeySubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel {
                get {
                    return ResourceManager.GetString("ConfiguredSurveyMonkeySubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Getting Survey Respondent Answers On Survey With Args {0} {1}.
            /// </summary>
            internal static string ErrorGettingSurveyRespondentAnswersOnSurveyWithArgs {
                get {
                    return ResourceManager.GetString("ErrorGettingSurveyRespondentAnswersOnSurveyWithArgs", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Getting Survey With Args {0} {1}.
            /// </summary>
            internal static string ErrorGettingSurveyWithArgs {
                get {
                    return ResourceManager.GetString("ErrorGettingSurveyWithArgs", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Survey Has Been Configured.
            /// </summary>
            internal static string NoSurveyHasBeenConfigured {
                get {
                    return ResourceManager.GetString("NoSurveyHasBeenConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Survey Monkey Survey With Id Does Not Exists {0}.
            /// </summary>
            internal static string SurveyMonkeySurveyWithIdDoesNotExists {
                get {
                    return ResourceManager.GetString("SurveyMonkeySurveyWithIdDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to This Channel Is Not Authorize To Use Survey Monkey API.
            /// </summary>
            internal static string ThisChannelIsNotAuthorizeToUseSurveyMonkeyAPI {
                get {
                    return ResourceManager.GetString("ThisChannelIsNotAuthorizeToUseSurveyMonkeyAPI", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Get Access Token {0}.
            /// </summary>
            internal static string UnableToGetAccessToken {
                get {
                    return ResourceManager.GetString("UnableToGetAccessToken", resourceCulture);
                }
            }
        }
    }
}
