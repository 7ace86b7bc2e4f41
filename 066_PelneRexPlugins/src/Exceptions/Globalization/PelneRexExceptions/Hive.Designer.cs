namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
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
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Hive", typeof(Hive).Assembly);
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
            ///   Looks up a localized string similar to Aggregate Attribute Table Requires A Primary Key To Be Configured.
            /// </summary>
            internal static string AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured {
                get {
                    return ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Bulk Insert Is Not Supported.
            /// </summary>
            internal static string BulkInsertIsNotSupported {
                get {
                    return ResourceManager.GetString("BulkInsertIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Database Transaction Is Not Supported.
            /// </summary>
            internal static string DatabaseTransactionIsNotSupported {
                get {
                    return ResourceManager.GetString("DatabaseTransactionIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Either IDENTITY Or SEQUENCE Is Not Supported.
            /// </summary>
            internal static string EitherIDENTITYOrSEQUENCEIsNotSupported {
                get {
                    return ResourceManager.GetString("EitherIDENTITYOrSEQUENCEIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No End Command Marker Found In The Query.
            /// </summary>
            internal static string NoEndCommandMarkerFoundInTheQuery {
                get {
                    return ResourceManager.GetString("NoEndCommandMarkerFoundInTheQuery", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Primary Key Is Defined For Table0 This Is Required As Database Does Not Support Sub Queries {0}.
            /// </summary>
            internal static string NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubQueries {
                get {
                    return ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable0ThisIsRequiredAsDatabaseDoesNotSupportSubQueries", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to ODBC Command Is Required.
            /// </summary>
            internal static string ODBCCommandIsRequired {
                get {
                    return ResourceManager.GetString("ODBCCommandIsRequired", resourceCulture);
                }
            }
        }
    }
}
