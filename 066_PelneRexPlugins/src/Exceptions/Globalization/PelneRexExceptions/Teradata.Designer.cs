namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Teradata {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Teradata() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Teradata", typeof(Teradata).Assembly);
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
            ///   Looks up a localized string similar to Map Attributes Must Be Based On String Columns Containing Valid JSON.
            /// </summary>
            internal static string MapAttributesMustBeBasedOnStringColumnsContainingValidJSON {
                get {
                    return ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Attribute Key Value Is Specified.
            /// </summary>
            internal static string NoAttributeKeyValueIsSpecified {
                get {
                    return ResourceManager.GetString("NoAttributeKeyValueIsSpecified", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Map Column Is Specified.
            /// </summary>
            internal static string NoMapColumnIsSpecified {
                get {
                    return ResourceManager.GetString("NoMapColumnIsSpecified", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Open Connection {0}.
            /// </summary>
            internal static string OpenConnection {
                get {
                    return ResourceManager.GetString("OpenConnection", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Perform Bulk Insert {0}.
            /// </summary>
            internal static string PerformBulkInsert {
                get {
                    return ResourceManager.GetString("PerformBulkInsert", resourceCulture);
                }
            }
        }
    }
}
