namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class CheetahDigital {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal CheetahDigital() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.CheetahDigital", typeof(CheetahDigital).Assembly);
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
            ///   Looks up a localized string similar to Attribute Column Was Not Found In The List Data Field Mappings {0}.
            /// </summary>
            internal static string AttributeColumnWasNotFoundInTheListDataFieldMappings {
                get {
                    return ResourceManager.GetString("AttributeColumnWasNotFoundInTheListDataFieldMappings", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Nested Dynamic Content Is Not Supported For Type Email Offer {0}.
            /// </summary>
            internal static string NestedDynamicContentIsNotSupportedForTypeEmailOffer {
                get {
                    return ResourceManager.GetString("NestedDynamicContentIsNotSupportedForTypeEmailOffer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Only Attribute Values Are Supported For Dynamic Asset Content Selection.
            /// </summary>
            internal static string OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection {
                get {
                    return ResourceManager.GetString("OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Select Database Entity.
            /// </summary>
            internal static string PleaseSelectDatabaseEntity {
                get {
                    return ResourceManager.GetString("PleaseSelectDatabaseEntity", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Specify Valid JSON Content.
            /// </summary>
            internal static string PleaseSpecifyValidJSONContent {
                get {
                    return ResourceManager.GetString("PleaseSpecifyValidJSONContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Property Map Is Not Provided.
            /// </summary>
            internal static string PropertyMapIsNotProvided {
                get {
                    return ResourceManager.GetString("PropertyMapIsNotProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Table Assets Are Not Supported For Type Of Email Offer {0}.
            /// </summary>
            internal static string TableAssetsAreNotSupportedForTypeOfEmailOffer {
                get {
                    return ResourceManager.GetString("TableAssetsAreNotSupportedForTypeOfEmailOffer", resourceCulture);
                }
            }
        }
    }
}
