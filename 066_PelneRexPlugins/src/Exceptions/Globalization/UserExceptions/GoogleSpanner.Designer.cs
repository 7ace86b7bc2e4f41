namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class GoogleSpanner {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal GoogleSpanner() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.GoogleSpanner", typeof(GoogleSpanner).Assembly);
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
            ///   Looks up a localized string similar to Attribute Aggregate Join Not Found.
            /// </summary>
            internal static string AttributeAggregateJoinNotFound {
                get {
                    return ResourceManager.GetString("AttributeAggregateJoinNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Attribute Comparison Is Not Currently Supported.
            /// </summary>
            internal static string AttributeComparisonIsNotCurrentlySupported {
                get {
                    return ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Attribute Type Does Not Support Getting Values {0}.
            /// </summary>
            internal static string AttributeTypeDoesNotSupportGettingValues {
                get {
                    return ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Cannot Output Data Sample To Same Table.
            /// </summary>
            internal static string CannotOutputDataSampleToSameTable {
                get {
                    return ResourceManager.GetString("CannotOutputDataSampleToSameTable", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unknown Date Part.
            /// </summary>
            internal static string UnknownDatePart {
                get {
                    return ResourceManager.GetString("UnknownDatePart", resourceCulture);
                }
            }
        }
    }
}
