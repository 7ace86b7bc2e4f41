namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class MongoDB {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal MongoDB() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.MongoDB", typeof(MongoDB).Assembly);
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
            ///   Looks up a localized string similar to Collection Was Not Found {0}.
            /// </summary>
            internal static string CollectionWasNotFound {
                get {
                    return ResourceManager.GetString("CollectionWasNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Connection String Was Not Set.
            /// </summary>
            internal static string ConnectionStringWasNotSet {
                get {
                    return ResourceManager.GetString("ConnectionStringWasNotSet", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Decision Attribute Is Not Supported {0}.
            /// </summary>
            internal static string DecisionAttributeIsNotSupported {
                get {
                    return ResourceManager.GetString("DecisionAttributeIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Delete Is Not Permitted Without A Filter.
            /// </summary>
            internal static string DeleteIsNotPermittedWithoutAFilter {
                get {
                    return ResourceManager.GetString("DeleteIsNotPermittedWithoutAFilter", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid Context Type.
            /// </summary>
            internal static string InvalidContextType {
                get {
                    return ResourceManager.GetString("InvalidContextType", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Mongo DB Database Is Not Set.
            /// </summary>
            internal static string MongoDBDatabaseIsNotSet {
                get {
                    return ResourceManager.GetString("MongoDBDatabaseIsNotSet", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Mongo DB Plugin Does Not Currently Support Count Distinct Aggregations.
            /// </summary>
            internal static string MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations {
                get {
                    return ResourceManager.GetString("MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Mongodb Operation Failed.
            /// </summary>
            internal static string MongodbOperationFailed {
                get {
                    return ResourceManager.GetString("MongodbOperationFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Odbc Command Was Not Set.
            /// </summary>
            internal static string OdbcCommandWasNotSet {
                get {
                    return ResourceManager.GetString("OdbcCommandWasNotSet", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to There Are No Results Have Been Returned.
            /// </summary>
            internal static string ThereAreNoResultsHaveBeenReturned {
                get {
                    return ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unexpected Database Connector.
            /// </summary>
            internal static string UnexpectedDatabaseConnector {
                get {
                    return ResourceManager.GetString("UnexpectedDatabaseConnector", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unexpected Decision Rule Type.
            /// </summary>
            internal static string UnexpectedDecisionRuleType {
                get {
                    return ResourceManager.GetString("UnexpectedDecisionRuleType", resourceCulture);
                }
            }
        }
    }
}
