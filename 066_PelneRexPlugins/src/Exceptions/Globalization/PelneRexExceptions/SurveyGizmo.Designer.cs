namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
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
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SurveyGizmo", typeof(SurveyGizmo).Assembly);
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
            ///   Looks up a localized string similar to Account Was Not Able To Retrieve.
            /// </summary>
            internal static string AccountWasNotAbleToRetrieve {
                get {
                    return ResourceManager.GetString("AccountWasNotAbleToRetrieve", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Alchemer Channel Instance Not Found.
            /// </summary>
            internal static string AlchemerChannelInstanceNotFound {
                get {
                    return ResourceManager.GetString("AlchemerChannelInstanceNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Endpoint Url Is Not Supported.
            /// </summary>
            internal static string EndpointUrlIsNotSupported {
                get {
                    return ResourceManager.GetString("EndpointUrlIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve Survey Links.
            /// </summary>
            internal static string FailedToRetrieveSurveyLinks {
                get {
                    return ResourceManager.GetString("FailedToRetrieveSurveyLinks", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Survey Subscription Has Been Configured.
            /// </summary>
            internal static string NoSurveySubscriptionHasBeenConfigured {
                get {
                    return ResourceManager.GetString("NoSurveySubscriptionHasBeenConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Survey Gizmo Channel Instance Not Found.
            /// </summary>
            internal static string SurveyGizmoChannelInstanceNotFound {
                get {
                    return ResourceManager.GetString("SurveyGizmoChannelInstanceNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Survey Gizmo Channel Not Found.
            /// </summary>
            internal static string SurveyGizmoChannelNotFound {
                get {
                    return ResourceManager.GetString("SurveyGizmoChannelNotFound", resourceCulture);
                }
            }
        }
    }
}
