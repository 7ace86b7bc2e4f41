namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Kissmetrics {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Kissmetrics() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Kissmetrics", typeof(Kissmetrics).Assembly);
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
            ///   Looks up a localized string similar to Failed To Create A New Kissmetrics Adapter Object.
            /// </summary>
            internal static string FailedToCreateANewKissmetricsAdapterObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewKissmetricsAdapterObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Extract Get Accounts Response.
            /// </summary>
            internal static string FailedToExtractGetAccountsResponse {
                get {
                    return ResourceManager.GetString("FailedToExtractGetAccountsResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Extract Get Metrics By Segment Result Response.
            /// </summary>
            internal static string FailedToExtractGetMetricsBySegmentResultResponse {
                get {
                    return ResourceManager.GetString("FailedToExtractGetMetricsBySegmentResultResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Extract Get Metrics Response.
            /// </summary>
            internal static string FailedToExtractGetMetricsResponse {
                get {
                    return ResourceManager.GetString("FailedToExtractGetMetricsResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Extract Get Properties Response.
            /// </summary>
            internal static string FailedToExtractGetPropertiesResponse {
                get {
                    return ResourceManager.GetString("FailedToExtractGetPropertiesResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Extract Get Query Status Response.
            /// </summary>
            internal static string FailedToExtractGetQueryStatusResponse {
                get {
                    return ResourceManager.GetString("FailedToExtractGetQueryStatusResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Extract Run Query Metrics By Segment Response.
            /// </summary>
            internal static string FailedToExtractRunQueryMetricsBySegmentResponse {
                get {
                    return ResourceManager.GetString("FailedToExtractRunQueryMetricsBySegmentResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get Properties.
            /// </summary>
            internal static string FailedToGetProperties {
                get {
                    return ResourceManager.GetString("FailedToGetProperties", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Query Status Url Is Empty.
            /// </summary>
            internal static string QueryStatusUrlIsEmpty {
                get {
                    return ResourceManager.GetString("QueryStatusUrlIsEmpty", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Time Out Period For Request Has Expired {0}.
            /// </summary>
            internal static string TimeOutPeriodForRequestHasExpired {
                get {
                    return ResourceManager.GetString("TimeOutPeriodForRequestHasExpired", resourceCulture);
                }
            }
        }
    }
}
