namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class GoogleDataStore {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal GoogleDataStore() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.GoogleDataStore", typeof(GoogleDataStore).Assembly);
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
            ///   Looks up a localized string similar to Datetime Operator Is Not Currently Supported By Google Data Store {0}.
            /// </summary>
            internal static string DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore {
                get {
                    return ResourceManager.GetString("DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Entity Joins Are Not Supported By Google Data Store.
            /// </summary>
            internal static string EntityJoinsAreNotSupportedByGoogleDataStore {
                get {
                    return ResourceManager.GetString("EntityJoinsAreNotSupportedByGoogleDataStore", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Not Operator Is Not Supported By Google Data Store.
            /// </summary>
            internal static string NotOperatorIsNotSupportedByGoogleDataStore {
                get {
                    return ResourceManager.GetString("NotOperatorIsNotSupportedByGoogleDataStore", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Numeric Operator Is Not Currently Supported By Google Data Store {0}.
            /// </summary>
            internal static string NumericOperatorIsNotCurrentlySupportedByGoogleDataStore {
                get {
                    return ResourceManager.GetString("NumericOperatorIsNotCurrentlySupportedByGoogleDataStore", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Or Operator Is Not Supported By Google Data Store.
            /// </summary>
            internal static string OrOperatorIsNotSupportedByGoogleDataStore {
                get {
                    return ResourceManager.GetString("OrOperatorIsNotSupportedByGoogleDataStore", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to String Operator Is Not Currently Supported By Google Data Store {0}.
            /// </summary>
            internal static string StringOperatorIsNotCurrentlySupportedByGoogleDataStore {
                get {
                    return ResourceManager.GetString("StringOperatorIsNotCurrentlySupportedByGoogleDataStore", resourceCulture);
                }
            }
        }
    }
}
