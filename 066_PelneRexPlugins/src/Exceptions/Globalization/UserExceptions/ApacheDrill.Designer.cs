namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class ApacheDrill {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal ApacheDrill() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.ApacheDrill", typeof(ApacheDrill).Assembly);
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
            ///   Looks up a localized string similar to Aggregate Attribute Table Requires Primary Configured.
            /// </summary>
            internal static string AggregateAttributeTableRequiresPrimaryConfigured {
                get {
                    return ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Attribute Aggregate Join Found.
            /// </summary>
            internal static string AttributeAggregateJoinFound {
                get {
                    return ResourceManager.GetString("AttributeAggregateJoinFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Attribute Type Does Support Getting Values {0}.
            /// </summary>
            internal static string AttributeTypeDoesSupportGettingValues {
                get {
                    return ResourceManager.GetString("AttributeTypeDoesSupportGettingValues", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Date Interval0 Is Not Currently Supported {0}.
            /// </summary>
            internal static string DateInterval0IsNotCurrentlySupported {
                get {
                    return ResourceManager.GetString("DateInterval0IsNotCurrentlySupported", resourceCulture);
                }
            }
        }
    }
}
