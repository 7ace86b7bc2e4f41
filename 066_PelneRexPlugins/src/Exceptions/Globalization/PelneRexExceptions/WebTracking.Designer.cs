namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class WebTracking {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal WebTracking() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.WebTracking", typeof(WebTracking).Assembly);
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
            ///   Looks up a localized string similar to Link Does Not Contain A Exid Query Parameter.
            /// </summary>
            internal static string LinkDoesNotContainAExidQueryParameter {
                get {
                    return ResourceManager.GetString("LinkDoesNotContainAExidQueryParameter", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Link Does Not Contain A Rpcid Query Parameter.
            /// </summary>
            internal static string LinkDoesNotContainARpcidQueryParameter {
                get {
                    return ResourceManager.GetString("LinkDoesNotContainARpcidQueryParameter", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Metric Value Should Be Numeric.
            /// </summary>
            internal static string MetricValueShouldBeNumeric {
                get {
                    return ResourceManager.GetString("MetricValueShouldBeNumeric", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Provide Valid Link.
            /// </summary>
            internal static string PleaseProvideValidLink {
                get {
                    return ResourceManager.GetString("PleaseProvideValidLink", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Provide Valid State Metric Parameter Name.
            /// </summary>
            internal static string PleaseProvideValidStateMetricParameterName {
                get {
                    return ResourceManager.GetString("PleaseProvideValidStateMetricParameterName", resourceCulture);
                }
            }
        }
    }
}
