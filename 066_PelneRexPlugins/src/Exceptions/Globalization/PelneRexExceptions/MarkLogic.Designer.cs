namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class MarkLogic {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal MarkLogic() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.MarkLogic", typeof(MarkLogic).Assembly);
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
            ///   Looks up a localized string similar to Alter Column Is Not Supported.
            /// </summary>
            internal static string AlterColumnIsNotSupported {
                get {
                    return ResourceManager.GetString("AlterColumnIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Identity Function Is Not Supported.
            /// </summary>
            internal static string IdentityFunctionIsNotSupported {
                get {
                    return ResourceManager.GetString("IdentityFunctionIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Primary Key Is Defined For Table {0}.
            /// </summary>
            internal static string NoPrimaryKeyIsDefinedForTable {
                get {
                    return ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", resourceCulture);
                }
            }
        }
    }
}
