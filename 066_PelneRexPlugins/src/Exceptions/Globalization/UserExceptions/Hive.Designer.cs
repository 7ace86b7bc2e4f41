namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Hive {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Hive() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Hive", typeof(Hive).Assembly);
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
            ///   Looks up a localized string similar to Cannot Output Data Sample To Same Table As The Resolution Table.
            /// </summary>
            internal static string CannotOutputDataSampleToSameTableAsTheResolutionTable {
                get {
                    return ResourceManager.GetString("CannotOutputDataSampleToSameTableAsTheResolutionTable", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Query Generated In The Context Of Exclude Is Not Yet Supported In Hive.
            /// </summary>
            internal static string QueryGeneratedInTheContextOfExcludeIsNotYetSupportedInHive {
                get {
                    return ResourceManager.GetString("QueryGeneratedInTheContextOfExcludeIsNotYetSupportedInHive", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to This Attribute Comparison Is Not Currently Supported.
            /// </summary>
            internal static string ThisAttributeComparisonIsNotCurrentlySupported {
                get {
                    return ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", resourceCulture);
                }
            }
        }
    }
}
