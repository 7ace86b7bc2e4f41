namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class SurveyGizmo {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal SurveyGizmo() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SurveyGizmo", typeof(SurveyGizmo).Assembly);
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
            ///   Looks up a localized string similar to Configured Survey Gizmo Subscription Group Channel Not Match To The Current Executing Channel.
            /// </summary>
            internal static string ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel {
                get {
                    return ResourceManager.GetString("ConfiguredSurveyGizmoSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Survey With Id Not Found {0}.
            /// </summary>
            internal static string SurveyWithIdNotFound {
                get {
                    return ResourceManager.GetString("SurveyWithIdNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Configured Alcheme Subscription Group Channel Does Not Match The Current Existing Channel.
            /// </summary>
            internal static string TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel {
                get {
                    return ResourceManager.GetString("TheConfiguredAlchemeSubscriptionGroupChannelDoesNotMatchTheCurrentExistingChannel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Load Surveys Please See Logs For More Details.
            /// </summary>
            internal static string UnableToLoadSurveysPleaseSeeLogsForMoreDetails {
                get {
                    return ResourceManager.GetString("UnableToLoadSurveysPleaseSeeLogsForMoreDetails", resourceCulture);
                }
            }
        }
    }
}
