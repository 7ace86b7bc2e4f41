namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class GoogleBigQuery {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal GoogleBigQuery() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.GoogleBigQuery", typeof(GoogleBigQuery).Assembly);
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
            ///   Looks up a localized string similar to Attribute Column Cannot Be Used In This Context As It Holds A List Of Complex Types Of Records That Is Not Currently Supported {0}.
            /// </summary>
            internal static string AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported {
                get {
                    return ResourceManager.GetString("AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Attribute Type Does Not Support Geting Values {0}.
            /// </summary>
            internal static string AttributeTypeDoesNotSupportGetingValues {
                get {
                    return ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to For Google Big Query Map Attributes Must Be Based On String Columns Containing Valid JSON.
            /// </summary>
            internal static string ForGoogleBigQueryMapAttributesMustBeBasedOnStringColumnsContainingValidJSON {
                get {
                    return ResourceManager.GetString("ForGoogleBigQueryMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Greater Than Operator Using Attribute Column Of Type Is Not Supported In Google Big Query {0}.
            /// </summary>
            internal static string GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery {
                get {
                    return ResourceManager.GetString("GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Greater Than Or Equal Operator Using Attribute Column Of Type Is Not Supported In Google Big Query {0}.
            /// </summary>
            internal static string GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery {
                get {
                    return ResourceManager.GetString("GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Less Than Operator Using Attribute Column Of Type Is Not Supported In Google Big Query {0}.
            /// </summary>
            internal static string LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery {
                get {
                    return ResourceManager.GetString("LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Less Than Or Equal To Operator Using Attribute Column Of Type Is Not Supported In Google Big Query {0}.
            /// </summary>
            internal static string LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery {
                get {
                    return ResourceManager.GetString("LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Nthing Is Not Not Supported With Goggle Big Query.
            /// </summary>
            internal static string NthingIsNotNotSupportedWithGoggleBigQuery {
                get {
                    return ResourceManager.GetString("NthingIsNotNotSupportedWithGoggleBigQuery", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Query Is Not Supported In Google Big Query.
            /// </summary>
            internal static string TheQueryIsNotSupportedInGoogleBigQuery {
                get {
                    return ResourceManager.GetString("TheQueryIsNotSupportedInGoogleBigQuery", resourceCulture);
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
